/*
 * Checks that the generated bindings let Lua and C# call each other: Lua functions turned into
 * typed C# delegates, nil turned into a default delegate, wrapped C# types and enums used from
 * script, and EventManager firing into Lua subscribers. Each test owns a fresh LuaState bound in
 * the constructor and disposed after EventManager is cleared. Make is the bridge: it defines a Lua
 * function f and asks DelegateTraits for the delegate of the wanted type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using DragonBones;
using FairyGUI;
using GameFramework;
using LuaInterface;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;
using EventObject = DragonBones.EventObject;

/// <summary>The bindings on a Lua state made as LuaManager makes it: LuaBinder.Bind, then DelegateFactory.Init.</summary>
public class LuaBindingTests : GameTest
{
    /// <summary>
    /// xUnit builds a new class instance per test, so each test gets its own state.
    /// </summary>
    readonly LuaState lua = new LuaState();

    public LuaBindingTests()
    {
        // Bind comes before Init, the order LuaManager uses.
        LuaBinder.Bind(lua);
        DelegateFactory.Init();
    }

    public override void Dispose()
    {
        // Lua callbacks held by EventManager are dropped before the state they belong to is
        // disposed.
        EventManager.ForceClearAll();
        lua.Dispose();
        base.Dispose();
    }

    /// <summary>The delegate C# gets for the Lua function f(args) body, bound to the table obj when withSelf.</summary>
    T Make<T>(string args, string body, bool withSelf = false) where T : Delegate
    {
        // Each call redefines the globals obj and f before fetching f.
        lua.DoString("obj = {name = 'self'} function f(" + args + ") " + body + " end");
        LuaFunction f = lua.GetFunction("f");
        // With withSelf the table is bound so Lua receives it as the first argument.
        return (T)(withSelf ? DelegateTraits<T>.Create(f, (LuaTable)lua["obj"]) : DelegateTraits<T>.Create(f));
    }

    [Fact]
    public void LuaFunctionsAreCalledAsTheDelegatesCSharpExpects()
    {
        // No arguments, no result.
        Make<System.Action>("", "n = (n or 0) + 1")();
        Make<TweenCallback>("", "n = n + 1")();
        Make<FairyGUI.EventCallback0>("", "n = n + 1")();
        // Lua numbers come back to C# as double.
        Assert.Equal(3.0, lua["n"]);
        // Arguments of each kind reach Lua whole.
        Make<InputManager.OnTouchHandle>("x, y", "got = x + y")(1.5f, 2f);
        Assert.Equal(3.5, lua["got"]);
        // 1 << 40 = 1099511627776 reaches Lua without loss of its 64-bit value.
        Make<TimeManager.EveryHandle>("id, t", "got = id .. ':' .. t")(7, 1L << 40);
        Assert.Equal("7:1099511627776", lua["got"]);
        // The handler's argument array arrives as a Lua array: args[1] is 'a', args[2] is 1.
        Make<MsgDispatcher.EventHandler>("args", "got = args[1] .. args[2]")("a", 1);
        Assert.Equal("a1", lua["got"]);
        var complete = new EventObject();
        Make<ListenerDelegate<EventObject>>("type, e", "got = {type, e}")("complete", complete);
        // Table2Dictionary gives the array keys as the doubles 1.0 and 2.0, flattened here into
        // key, value pairs.
        Assert.Equal(new object[] { 1.0, "complete", 2.0, complete }, LuaHelper.Table2Dictionary((LuaTable)lua["got"]).SelectMany(p => new[] { p.Key, p.Value }));
        // Results come back as the delegate's return type.
        Assert.Equal(42, Make<Func<int, int>>("x", "return x * 2")(21));
        Assert.True(Make<Predicate<int>>("x", "return x > 0")(1));
        Assert.Equal(1L << 40, Make<DOGetter<long>>("", "return 1 << 40")());
        Assert.Equal("hi", Make<DOGetter<string>>("", "return 'hi'")());
        Assert.Equal(new Vector3(1, 2, 3), Make<DOGetter<Vector3>>("", "return {x = 1, y = 2, z = 3}")());
        // The char 'a' reaches Lua as a number, and c + 1 comes back as the char 'b'.
        Assert.Equal('b', Make<InputField.OnValidateInput>("text, i, c", "return c + 1")("", 0, 'a'));
        Assert.Equal("item3", Make<ListItemProvider>("i", "return 'item' .. i")(3));
        // The first Lua result is the return value and the second fills the out parameter, giving
        // DestroyMethod.None here.
        Assert.Equal("ab", Make<UIPackage.LoadResource>("n, e, t", "return n .. e, 2")("a", "b", typeof(string), out DestroyMethod how));
        Assert.Equal(DestroyMethod.None, how);
        // With self, the table comes first.
        Make<System.Action>("self", "got = self.name", true)();
        Assert.Equal("self", lua["got"]);
        // x + #self.name = 1 + 4 = 5.
        Assert.Equal(5, Make<Func<int, int>>("self, x", "return x + #self.name", true)(1));
        Make<DOSetter<string>>("self, s", "got = self.name .. s", true)("!");
        Assert.Equal("self!", lua["got"]);
    }

    [Fact]
    public void ANilFunctionGivesTheHarmlessDefault()
    {
        ((System.Action)DelegateTraits<System.Action>.Create(null))();
        Assert.False(((Func<bool>)DelegateTraits<Func<bool>>.Create(null))());
        Assert.Equal(0, ((Comparison<int>)DelegateTraits<Comparison<int>>.Create(null))(1, 2));
        Assert.Equal(0f, ((DOGetter<float>)DelegateTraits<DOGetter<float>>.Create(null))());
        // The string default is an empty string, not null.
        Assert.Equal("", ((DOGetter<string>)DelegateTraits<DOGetter<string>>.Create(null))());
        Assert.Null(((UIObjectFactory.GComponentCreator)DelegateTraits<UIObjectFactory.GComponentCreator>.Create(null))());
        // A validator without a function lets every character through.
        Assert.Equal('x', ((InputField.OnValidateInput)DelegateTraits<InputField.OnValidateInput>.Create(null))("", 0, 'x'));
        // The resource loader's default is one shared delegate: nothing loaded, destroyed as usual.
        var load = (UIPackage.LoadResource)DelegateTraits<UIPackage.LoadResource>.Create(null);
        // A second nil request returns the very same instance.
        Assert.Same(load, DelegateTraits<UIPackage.LoadResource>.Create(null));
        Assert.Null(load("a", ".png", typeof(Texture2D), out DestroyMethod how));
        Assert.Equal(DestroyMethod.Destroy, how);
    }

    [Fact]
    public void EachWrapInTheBuildIsCalledFromLua()
    {
        // Each object below becomes a Lua global and is inspected from C# after the script runs.
        var tween = new TweenerCore<float, float, FloatOptions>();
        var item = new PackageItem { id = "a", width = 5 };
        var go = new GameObject("button");
        var dispatcher = go.AddComponent<UnityEventDispatcher<EventObject>>();
        lua["tween"] = tween;
        lua["item"] = item;
        lua["go"] = go;
        lua["dispatcher"] = dispatcher;
        // Extension methods are called as static functions of their class, so SetLoops returns the
        // tween that OnComplete then receives.
        lua.DoString(@"
            local T = DG.Tweening.TweenSettingsExtensions
            T.OnComplete(T.SetLoops(tween, 3), function() done = true end)
            item.name = item.id .. item.width
            same = item:getBranch() == item
            local armature = DragonBones.Armature.New()
            armature.flipX = true
            flip, bone = armature.flipX, armature:GetBone('none')
            dispatcher:AddEventListener('complete', function(type, e) heard = type end)
            local listener = UGUIEventListener.Get(go)
            listener.onClick = function() clicked = true end
            listener.onDown = UGUIEventListener.EventDelegate(function(e) down = e end)
            music, sound, fill = AudioEnums.MusicId.Background, AudioEnums.SoundId.IntToEnum(2), UnityEngine.UI.Image.FillMethod.Radial360
            loop, composite = GameFramework.EffectLoopType.Looping, GameFramework.AudioCompositeType.Single
            msg = SendMessageType.UserServer_ServerNowTimestamp");
        // SetLoops(3) and OnComplete from Lua landed on the C# tween's settings.
        Assert.Equal(3, tween.settings.loops);
        // Calling the stored callback runs the Lua closure that sets done.
        tween.settings.onComplete();
        Assert.Equal(true, lua["done"]);
        Assert.Equal("a5", item.name);
        Assert.Equal(true, lua["same"]);
        Assert.Equal(true, lua["flip"]);
        // An unknown bone name comes back as nil.
        Assert.Null(lua["bone"]);
        dispatcher.DispatchEvent("complete", new EventObject());
        Assert.Equal("complete", lua["heard"]);
        // UGUIEventListener.Get in Lua added the component that this finds.
        var listener = go.GetComponent<UGUIEventListener>();
        listener.onClick();
        var press = new PointerEventData();
        // onDown was wrapped by EventDelegate, so the C# event object reaches Lua as the same
        // instance.
        listener.onDown(press);
        Assert.Equal(true, lua["clicked"]);
        Assert.Same(press, lua["down"]);
        Assert.Equal(AudioEnums.MusicId.Background, lua["music"]);
        // IntToEnum turns the plain number 2 into the enum value.
        Assert.Equal((AudioEnums.SoundId)2, lua["sound"]);
        Assert.Equal(Image.FillMethod.Radial360, lua["fill"]);
        Assert.Equal(EffectLoopType.Looping, lua["loop"]);
        Assert.Equal(AudioCompositeType.Single, lua["composite"]);
        Assert.Equal(SendMessageType.UserServer_ServerNowTimestamp, lua["msg"]);
    }

    [Fact]
    public void EventManagerFiresToTheLuaCallbacksSubscribed()
    {
        // Two subscribers on 'coin' each append once per Fire; 'other' has none, so firing it with
        // defaultParam changes nothing.
        lua.DoString(@"
            got = {}
            EventManager.Subscribe('coin', function(data) got[#got + 1] = data.coinCount end)
            EventManager.Subscribe('coin', function(data) got[#got + 1] = -data.coinCount end)
            EventManager.Fire('coin', {coinCount = 1})
            EventManager.Fire('other', EventManager.defaultParam)");
        // A C# dictionary fired from C# reaches the Lua handlers, which read it as data.coinCount.
        EventManager.Fire("coin", new Dictionary<string, int> { { "coinCount", 2 } });
        // Unsubscribe by name drops both handlers, so the third Fire adds nothing and the log
        // stays at four entries.
        lua.DoString("EventManager.Unsubscribe('coin') EventManager.Fire('coin', {coinCount = 3}) got = table.concat(got, ' ')");
        Assert.Equal("1 -1 2 -2", lua["got"]);
    }
}

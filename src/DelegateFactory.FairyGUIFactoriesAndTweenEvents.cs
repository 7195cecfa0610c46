public partial class DelegateFactory
{
    /// <summary>
    /// Builds a `UIPackage.CreateObjectCallback` that forwards to a Lua function. With `flag`
    /// false, the delegate calls `func` with the callback's arguments alone. With `flag` true, it
    /// also passes `self` first, so a Lua method written with `:` syntax sees its table as `self`.
    /// The same three-way shape (null, plain, with-self) repeats in every factory method below;
    /// only the delegate type and the wrapper class change.
    /// </summary>
    public FairyGUI.UIPackage.CreateObjectCallback FairyGUI_UIPackage_CreateObjectCallback(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // A null `func` yields a do-nothing delegate rather than null, so callers can always
        // invoke the result without a null check.
        if (func == null) { FairyGUI.UIPackage.CreateObjectCallback fn = (param0) => { }; return fn; }
        // The wrapper keeps `func`, and the delegate is bound to its `Call` method. The delegate's
        // own `MethodInfo` is stored back on the wrapper's `method` field, so the wrapper records
        // which of its methods the delegate points to.
        if (!flag) {DelegateFactory.FairyGUI_UIPackage_CreateObjectCallback_Event target=new DelegateFactory.FairyGUI_UIPackage_CreateObjectCallback_Event(func);FairyGUI.UIPackage.CreateObjectCallback d=target.Call;target.method=d.Method;return d;}
// Reached only when `flag` is true. The wrapper also holds `self`, and the delegate is bound to
// `CallWithSelf`, which pushes `self` ahead of the real arguments.
DelegateFactory.FairyGUI_UIPackage_CreateObjectCallback_Event target1=new DelegateFactory.FairyGUI_UIPackage_CreateObjectCallback_Event(func,self);FairyGUI.UIPackage.CreateObjectCallback d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    /// <summary>
    /// Reports whether the Lua value at stack slot `pos` of state `L` can be converted to this
    /// delegate type. `TypeChecker.CheckDelegateType` does the actual test.
    /// </summary>
    bool Check_FairyGUI_UIPackage_CreateObjectCallback(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(FairyGUI.UIPackage.CreateObjectCallback), L, pos);
    }
    /// <summary>
    /// Pushes a C# delegate of this type onto the Lua stack of `L`, so Lua code can receive it as a
    /// value.
    /// </summary>
    void Push_FairyGUI_UIPackage_CreateObjectCallback(System.IntPtr L, FairyGUI.UIPackage.CreateObjectCallback o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// Same pattern for `GObjectPool.InitCallbackDelegate`, which takes one argument and returns
    /// nothing.
    /// </summary>
    public FairyGUI.GObjectPool.InitCallbackDelegate FairyGUI_GObjectPool_InitCallbackDelegate(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // The one-parameter empty lambda matches the delegate's single argument and ignores it.
        if (func == null) { FairyGUI.GObjectPool.InitCallbackDelegate fn = (param0) => { }; return fn; }
        if (!flag) {DelegateFactory.FairyGUI_GObjectPool_InitCallbackDelegate_Event target=new DelegateFactory.FairyGUI_GObjectPool_InitCallbackDelegate_Event(func);FairyGUI.GObjectPool.InitCallbackDelegate d=target.Call;target.method=d.Method;return d;}
DelegateFactory.FairyGUI_GObjectPool_InitCallbackDelegate_Event target1=new DelegateFactory.FairyGUI_GObjectPool_InitCallbackDelegate_Event(func,self);FairyGUI.GObjectPool.InitCallbackDelegate d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    bool Check_FairyGUI_GObjectPool_InitCallbackDelegate(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(FairyGUI.GObjectPool.InitCallbackDelegate), L, pos);
    }
    void Push_FairyGUI_GObjectPool_InitCallbackDelegate(System.IntPtr L, FairyGUI.GObjectPool.InitCallbackDelegate o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// Same pattern for `FairyGUI.TimerCallback`, a one-argument callback with no result.
    /// </summary>
    public FairyGUI.TimerCallback FairyGUI_TimerCallback(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null) { FairyGUI.TimerCallback fn = (param0) => { }; return fn; }
        if (!flag) {DelegateFactory.FairyGUI_TimerCallback_Event target=new DelegateFactory.FairyGUI_TimerCallback_Event(func);FairyGUI.TimerCallback d=target.Call;target.method=d.Method;return d;}
DelegateFactory.FairyGUI_TimerCallback_Event target1=new DelegateFactory.FairyGUI_TimerCallback_Event(func,self);FairyGUI.TimerCallback d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    bool Check_FairyGUI_TimerCallback(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(FairyGUI.TimerCallback), L, pos);
    }
    void Push_FairyGUI_TimerCallback(System.IntPtr L, FairyGUI.TimerCallback o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// Same pattern for `GTweenCallback`, which takes no arguments.
    /// </summary>
    public FairyGUI.GTweenCallback FairyGUI_GTweenCallback(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // The fallback lambda takes no parameters because this delegate type has none.
        if (func == null) { FairyGUI.GTweenCallback fn = () => { }; return fn; }
        if (!flag) {DelegateFactory.FairyGUI_GTweenCallback_Event target=new DelegateFactory.FairyGUI_GTweenCallback_Event(func);FairyGUI.GTweenCallback d=target.Call;target.method=d.Method;return d;}
DelegateFactory.FairyGUI_GTweenCallback_Event target1=new DelegateFactory.FairyGUI_GTweenCallback_Event(func,self);FairyGUI.GTweenCallback d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    bool Check_FairyGUI_GTweenCallback(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(FairyGUI.GTweenCallback), L, pos);
    }
    void Push_FairyGUI_GTweenCallback(System.IntPtr L, FairyGUI.GTweenCallback o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// Same pattern for `GTweenCallback1`, the one-argument variant of the tween callback.
    /// </summary>
    public FairyGUI.GTweenCallback1 FairyGUI_GTweenCallback1(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null) { FairyGUI.GTweenCallback1 fn = (param0) => { }; return fn; }
        if (!flag) {DelegateFactory.FairyGUI_GTweenCallback1_Event target=new DelegateFactory.FairyGUI_GTweenCallback1_Event(func);FairyGUI.GTweenCallback1 d=target.Call;target.method=d.Method;return d;}
DelegateFactory.FairyGUI_GTweenCallback1_Event target1=new DelegateFactory.FairyGUI_GTweenCallback1_Event(func,self);FairyGUI.GTweenCallback1 d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    bool Check_FairyGUI_GTweenCallback1(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(FairyGUI.GTweenCallback1), L, pos);
    }
    void Push_FairyGUI_GTweenCallback1(System.IntPtr L, FairyGUI.GTweenCallback1 o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// Same pattern for a creator delegate that takes no arguments and returns an object to the
    /// caller.
    /// </summary>
    public FairyGUI.UIObjectFactory.GComponentCreator FairyGUI_UIObjectFactory_GComponentCreator(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // Because this delegate returns a value, the fallback for a null `func` returns null. A
        // caller that asks this creator for an object receives null, not an instance.
        if (func == null) { FairyGUI.UIObjectFactory.GComponentCreator fn = () => { return null; }; return fn; }
        if (!flag) {DelegateFactory.FairyGUI_UIObjectFactory_GComponentCreator_Event target=new DelegateFactory.FairyGUI_UIObjectFactory_GComponentCreator_Event(func);FairyGUI.UIObjectFactory.GComponentCreator d=target.Call;target.method=d.Method;return d;}
DelegateFactory.FairyGUI_UIObjectFactory_GComponentCreator_Event target1=new DelegateFactory.FairyGUI_UIObjectFactory_GComponentCreator_Event(func,self);FairyGUI.UIObjectFactory.GComponentCreator d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    bool Check_FairyGUI_UIObjectFactory_GComponentCreator(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(FairyGUI.UIObjectFactory.GComponentCreator), L, pos);
    }
    void Push_FairyGUI_UIObjectFactory_GComponentCreator(System.IntPtr L, FairyGUI.UIObjectFactory.GComponentCreator o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// Same pattern as the component creator, for `GLoaderCreator`.
    /// </summary>
    public FairyGUI.UIObjectFactory.GLoaderCreator FairyGUI_UIObjectFactory_GLoaderCreator(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // The fallback returns null, matching the component creator's fallback.
        if (func == null) { FairyGUI.UIObjectFactory.GLoaderCreator fn = () => { return null; }; return fn; }
        if (!flag) {DelegateFactory.FairyGUI_UIObjectFactory_GLoaderCreator_Event target=new DelegateFactory.FairyGUI_UIObjectFactory_GLoaderCreator_Event(func);FairyGUI.UIObjectFactory.GLoaderCreator d=target.Call;target.method=d.Method;return d;}
DelegateFactory.FairyGUI_UIObjectFactory_GLoaderCreator_Event target1=new DelegateFactory.FairyGUI_UIObjectFactory_GLoaderCreator_Event(func,self);FairyGUI.UIObjectFactory.GLoaderCreator d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    bool Check_FairyGUI_UIObjectFactory_GLoaderCreator(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(FairyGUI.UIObjectFactory.GLoaderCreator), L, pos);
    }
    void Push_FairyGUI_UIObjectFactory_GLoaderCreator(System.IntPtr L, FairyGUI.UIObjectFactory.GLoaderCreator o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// Same pattern for `UIConfig.SoundLoader`, which takes one argument and returns a value.
    /// </summary>
    public FairyGUI.UIConfig.SoundLoader FairyGUI_UIConfig_SoundLoader(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // The fallback ignores its argument and returns null, so any load through it yields
        // nothing.
        if (func == null) { FairyGUI.UIConfig.SoundLoader fn = (param0) => { return null; }; return fn; }
        if (!flag) {DelegateFactory.FairyGUI_UIConfig_SoundLoader_Event target=new DelegateFactory.FairyGUI_UIConfig_SoundLoader_Event(func);FairyGUI.UIConfig.SoundLoader d=target.Call;target.method=d.Method;return d;}
DelegateFactory.FairyGUI_UIConfig_SoundLoader_Event target1=new DelegateFactory.FairyGUI_UIConfig_SoundLoader_Event(func,self);FairyGUI.UIConfig.SoundLoader d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    bool Check_FairyGUI_UIConfig_SoundLoader(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(FairyGUI.UIConfig.SoundLoader), L, pos);
    }
    void Push_FairyGUI_UIConfig_SoundLoader(System.IntPtr L, FairyGUI.UIConfig.SoundLoader o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// Same pattern for the generic `System.Action&lt;FairyGUI.UpdateContext&gt;`. The method name
    /// flattens the generic type name into an identifier.
    /// </summary>
    public System.Action<FairyGUI.UpdateContext> System_Action_FairyGUI_UpdateContext(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null) { System.Action<FairyGUI.UpdateContext> fn = (param0) => { }; return fn; }
        if (!flag) {DelegateFactory.System_Action_FairyGUI_UpdateContext_Event target=new DelegateFactory.System_Action_FairyGUI_UpdateContext_Event(func);System.Action<FairyGUI.UpdateContext> d=target.Call;target.method=d.Method;return d;}
DelegateFactory.System_Action_FairyGUI_UpdateContext_Event target1=new DelegateFactory.System_Action_FairyGUI_UpdateContext_Event(func,self);System.Action<FairyGUI.UpdateContext> d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    bool Check_System_Action_FairyGUI_UpdateContext(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(System.Action<FairyGUI.UpdateContext>), L, pos);
    }
    void Push_System_Action_FairyGUI_UpdateContext(System.IntPtr L, System.Action<FairyGUI.UpdateContext> o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// Same pattern for `MsgDispatcher.EventHandler`, a one-argument handler with no result.
    /// </summary>
    public GameFramework.MsgDispatcher.EventHandler GameFramework_MsgDispatcher_EventHandler(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null) { GameFramework.MsgDispatcher.EventHandler fn = (param0) => { }; return fn; }
        if (!flag) {DelegateFactory.GameFramework_MsgDispatcher_EventHandler_Event target=new DelegateFactory.GameFramework_MsgDispatcher_EventHandler_Event(func);GameFramework.MsgDispatcher.EventHandler d=target.Call;target.method=d.Method;return d;}
DelegateFactory.GameFramework_MsgDispatcher_EventHandler_Event target1=new DelegateFactory.GameFramework_MsgDispatcher_EventHandler_Event(func,self);GameFramework.MsgDispatcher.EventHandler d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    bool Check_GameFramework_MsgDispatcher_EventHandler(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(GameFramework.MsgDispatcher.EventHandler), L, pos);
    }
    void Push_GameFramework_MsgDispatcher_EventHandler(System.IntPtr L, GameFramework.MsgDispatcher.EventHandler o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// Same pattern for `EventManager.EvtCallback`, a one-argument callback.
    /// </summary>
    public EventManager.EvtCallback EventManager_EvtCallback(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null) { EventManager.EvtCallback fn = (param0) => { }; return fn; }
        if (!flag) {DelegateFactory.EventManager_EvtCallback_Event target=new DelegateFactory.EventManager_EvtCallback_Event(func);EventManager.EvtCallback d=target.Call;target.method=d.Method;return d;}
DelegateFactory.EventManager_EvtCallback_Event target1=new DelegateFactory.EventManager_EvtCallback_Event(func,self);EventManager.EvtCallback d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    bool Check_EventManager_EvtCallback(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(EventManager.EvtCallback), L, pos);
    }
    void Push_EventManager_EvtCallback(System.IntPtr L, EventManager.EvtCallback o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// Same pattern for `DynamicDownLoadPic.LoadTexture2d`, a one-argument callback with no result.
    /// </summary>
    public GameFramework.DynamicDownLoadPic.LoadTexture2d GameFramework_DynamicDownLoadPic_LoadTexture2d(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null) { GameFramework.DynamicDownLoadPic.LoadTexture2d fn = (param0) => { }; return fn; }
        if (!flag) {DelegateFactory.GameFramework_DynamicDownLoadPic_LoadTexture2d_Event target=new DelegateFactory.GameFramework_DynamicDownLoadPic_LoadTexture2d_Event(func);GameFramework.DynamicDownLoadPic.LoadTexture2d d=target.Call;target.method=d.Method;return d;}
DelegateFactory.GameFramework_DynamicDownLoadPic_LoadTexture2d_Event target1=new DelegateFactory.GameFramework_DynamicDownLoadPic_LoadTexture2d_Event(func,self);GameFramework.DynamicDownLoadPic.LoadTexture2d d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    bool Check_GameFramework_DynamicDownLoadPic_LoadTexture2d(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(GameFramework.DynamicDownLoadPic.LoadTexture2d), L, pos);
    }
    void Push_GameFramework_DynamicDownLoadPic_LoadTexture2d(System.IntPtr L, GameFramework.DynamicDownLoadPic.LoadTexture2d o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// A single shared instance, created when the class is first initialised. It is held in a
    /// static field, so the instance Check_ and Push_ methods can be reached from static code.
    /// </summary>
    static DelegateFactory factory=new DelegateFactory();
    /// <summary>
    /// Wrapper that lets a parameterless, void Lua function stand in for a `System.Action`. The
    /// base `LuaDelegate` holds `func` and, for the two-argument constructor, `self`.
    /// </summary>
    private class System_Action_Event : LuaInterface.LuaDelegate
    {
        /// <summary>
        /// Plain form: only the function is kept, so `self` stays unset and only `Call` is meant to
        /// be used.
        /// </summary>
        public System_Action_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        /// <summary>
        /// Method form: the table given here is pushed as the first Lua argument by `CallWithSelf`.
        /// </summary>
        public System_Action_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public void Call()
        {
            // With no arguments to push and no result to read, the one-step `func.Call()` is
            // enough.
            func.Call();
        }

        public void CallWithSelf()
        {
            // The call is opened first; values pushed before `BeginPCall` would not belong to this
            // call.
            func.BeginPCall();
            // `self` must be the first value pushed, so it lands in the Lua function's first
            // parameter, just as `obj:method()` passes `obj`.
            func.Push(self);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Same wrapper as `System_Action_Event`, for `UnityEngine.Events.UnityAction`.
    /// </summary>
    private class UnityEngine_Events_UnityAction_Event : LuaInterface.LuaDelegate
    {
        public UnityEngine_Events_UnityAction_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public UnityEngine_Events_UnityAction_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public void Call()
        {
            func.Call();
        }

        public void CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Adapts a Lua function to `System.Predicate&lt;int&gt;`: it passes one integer and reads back
    /// a boolean.
    /// </summary>
    private class System_Predicate_int_Event : LuaInterface.LuaDelegate
    {
        public System_Predicate_int_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public System_Predicate_int_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public bool Call(int param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            // The boolean result is read after `PCall` has run but before `EndPCall` closes the
            // call. `CheckBoolean` is used to take that value as a bool.
            bool ret = func.CheckBoolean();
            func.EndPCall();
            return ret;
        }

        /// <summary>
        /// Same as `Call`, but the Lua function receives `self` first and the integer second.
        /// </summary>
        public bool CallWithSelf(int param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            bool ret = func.CheckBoolean();
            func.EndPCall();
            return ret;
        }
    }
    /// <summary>
    /// Adapts a Lua function to `System.Action&lt;int&gt;`: it pushes the integer and discards any
    /// Lua return values.
    /// </summary>
    private class System_Action_int_Event : LuaInterface.LuaDelegate
    {
        public System_Action_int_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public System_Action_int_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        /// <summary>
        /// There is no result to read, so `EndPCall` follows `PCall` directly.
        /// </summary>
        public void Call(int param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(int param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Adapts a Lua function to `System.Comparison&lt;int&gt;`. Its numeric result is taken as
    /// negative, zero or positive, in the usual comparer convention.
    /// </summary>
    private class System_Comparison_int_Event : LuaInterface.LuaDelegate
    {
        public System_Comparison_int_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public System_Comparison_int_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        /// <summary>
        /// The two integers are pushed in order, so the Lua function receives them as its first and
        /// second parameters.
        /// </summary>
        public int Call(int param0, int param1)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            // Lua numbers come back as double, and the cast to int truncates toward zero. A Lua
            // result of 0.5 or -0.5 becomes 0, which a sort then treats as "equal". A result of
            // -1.9 becomes -1 and still means "less than".
            int ret = (int)func.CheckNumber();
            func.EndPCall();
            return ret;
        }

        /// <summary>
        /// Method form: the Lua function receives `self`, then the two integers to compare.
        /// </summary>
        public int CallWithSelf(int param0, int param1)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            int ret = (int)func.CheckNumber();
            func.EndPCall();
            return ret;
        }
    }
    /// <summary>
    /// Adapts a Lua function to `System.Func&lt;int,int&gt;`, mapping one integer to another.
    /// </summary>
    private class System_Func_int_int_Event : LuaInterface.LuaDelegate
    {
        public System_Func_int_int_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public System_Func_int_int_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public int Call(int param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            // The cast truncates the Lua number toward zero. A Lua result of 7.9 is returned as 7,
            // and -7.9 as -7.
            int ret = (int)func.CheckNumber();
            func.EndPCall();
            return ret;
        }

        public int CallWithSelf(int param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            int ret = (int)func.CheckNumber();
            func.EndPCall();
            return ret;
        }
    }
    /// <summary>
    /// Same void, parameterless wrapper as `System_Action_Event`, used for
    /// `DG.Tweening.TweenCallback`.
    /// </summary>
    private class DG_Tweening_TweenCallback_Event : LuaInterface.LuaDelegate
    {
        public DG_Tweening_TweenCallback_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public DG_Tweening_TweenCallback_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        /// <summary>
        /// A tween callback runs with no arguments, so the one-step `func.Call()` is used.
        /// </summary>
        public void Call()
        {
            func.Call();
        }

        public void CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Adapts a Lua function to `System.Action&lt;FairyGUI.GObject&gt;`.
    /// </summary>
    private class System_Action_FairyGUI_GObject_Event : LuaInterface.LuaDelegate
    {
        public System_Action_FairyGUI_GObject_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public System_Action_FairyGUI_GObject_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public void Call(FairyGUI.GObject param0)
        {
            func.BeginPCall();
            // The `GObject` is pushed with `PushObject`, the general object push, rather than one
            // of the numeric or table overloads.
            func.PushObject(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(FairyGUI.GObject param0)
        {
            func.BeginPCall();
            func.Push(self);
            // `self` goes first, then the object, so the Lua method sees the object as its second
            // parameter.
            func.PushObject(param0);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Adapts a Lua getter that takes no arguments to a float-returning delegate, so a tween can
    /// read a value from Lua.
    /// </summary>
    private class DG_Tweening_Core_DOGetter_float_Event : LuaInterface.LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_float_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public DG_Tweening_Core_DOGetter_float_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public float Call()
        {
            func.BeginPCall();
            func.PCall();
            // The double from Lua is narrowed to float, so precision beyond float's range of about
            // seven significant digits is lost.
            float ret = (float)func.CheckNumber();
            func.EndPCall();
            return ret;
        }

        /// <summary>
        /// Method form: the only argument pushed is `self`, and the result is read as in `Call`.
        /// </summary>
        public float CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            float ret = (float)func.CheckNumber();
            func.EndPCall();
            return ret;
        }
    }
    /// <summary>
    /// Adapts a Lua setter to a float-taking delegate, so each tween step can push the new value
    /// into Lua.
    /// </summary>
    private class DG_Tweening_Core_DOSetter_float_Event : LuaInterface.LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_float_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public DG_Tweening_Core_DOSetter_float_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public void Call(float param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(float param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Double getter. No narrowing cast is needed because `CheckNumber` already yields the type the
    /// delegate returns.
    /// </summary>
    private class DG_Tweening_Core_DOGetter_double_Event : LuaInterface.LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_double_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public DG_Tweening_Core_DOGetter_double_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public double Call()
        {
            func.BeginPCall();
            func.PCall();
            // The Lua number passes through unchanged as a double.
            double ret = func.CheckNumber();
            func.EndPCall();
            return ret;
        }

        public double CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            double ret = func.CheckNumber();
            func.EndPCall();
            return ret;
        }
    }
    /// <summary>
    /// Double setter. The value is pushed to Lua and nothing is read back.
    /// </summary>
    private class DG_Tweening_Core_DOSetter_double_Event : LuaInterface.LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_double_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public DG_Tweening_Core_DOSetter_double_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public void Call(double param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(double param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Integer getter built on the same numeric read as the float and double getters.
    /// </summary>
    private class DG_Tweening_Core_DOGetter_int_Event : LuaInterface.LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_int_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public DG_Tweening_Core_DOGetter_int_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public int Call()
        {
            func.BeginPCall();
            func.PCall();
            // The Lua number is truncated toward zero, so a Lua value of 3.99 reads as 3.
            int ret = (int)func.CheckNumber();
            func.EndPCall();
            return ret;
        }

        public int CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            int ret = (int)func.CheckNumber();
            func.EndPCall();
            return ret;
        }
    }
    /// <summary>
    /// Integer setter. The value is pushed and the call is closed without reading a result.
    /// </summary>
    private class DG_Tweening_Core_DOSetter_int_Event : LuaInterface.LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_int_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public DG_Tweening_Core_DOSetter_int_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public void Call(int param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(int param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Unsigned integer getter.
    /// </summary>
    private class DG_Tweening_Core_DOGetter_uint_Event : LuaInterface.LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_uint_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public DG_Tweening_Core_DOGetter_uint_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public uint Call()
        {
            func.BeginPCall();
            func.PCall();
            // The Lua number is cast to uint, so any fractional part is dropped.
            uint ret = (uint)func.CheckNumber();
            func.EndPCall();
            return ret;
        }

        public uint CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            uint ret = (uint)func.CheckNumber();
            func.EndPCall();
            return ret;
        }
    }
    /// <summary>
    /// Unsigned integer setter. The value is pushed as uint and nothing is returned.
    /// </summary>
    private class DG_Tweening_Core_DOSetter_uint_Event : LuaInterface.LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_uint_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public DG_Tweening_Core_DOSetter_uint_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public void Call(uint param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(uint param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }
    private partial class DG_Tweening_Core_DOGetter_long_Event : LuaInterface.LuaDelegate
    {
        /// <summary>
        /// Plain form for the long getter: only `func` is kept, so no `self` is pushed.
        /// </summary>
        public DG_Tweening_Core_DOGetter_long_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        /// <summary>
        /// Method form for the long getter: `self` is stored so it can be passed to Lua ahead of
        /// any arguments.
        /// </summary>
        public DG_Tweening_Core_DOGetter_long_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }
    }
    /// <summary>
    /// Static loader that produces no resource, whatever name, extension or type is asked for.
    /// </summary>
    static object LoadNoResource(string param0, string param1, System.Type param2, out FairyGUI.DestroyMethod param3)
    {
        // The out parameter has to be assigned before the method returns. It is set to
        // `DestroyMethod.Destroy`, and the null return reports that nothing was loaded.
        param3=FairyGUI.DestroyMethod.Destroy;return null;
    }
    /// <summary>
    /// Registry keyed by delegate `System.Type`, whose values are `DelegateCreate` entries. It
    /// starts empty here, and a lookup for a type never added finds nothing.
    /// </summary>
    public static System.Collections.Generic.Dictionary<System.Type,DelegateCreate> dict=new System.Collections.Generic.Dictionary<System.Type,DelegateCreate>();
}

/*
 * Builds the Lua-side lookup tables for a fixed list of 87 delegate types, going over the same
 * types in the same order in four passes. The first pass empties dict and maps each delegate's
 * Type to a DelegateCreate that wraps a factory method. The second pass reads each of those
 * entries back and passes it to LuaInterface.DelegateTraits<T>.Init. The third pass gives
 * LuaInterface.TypeTraits<T>.Init a Check_ method. The fourth assigns a Push_ method to
 * LuaInterface.StackTraits<T>.Push. The second pass reads only what the first wrote, so the first
 * must run before it.
 */
using System;

public partial class DelegateFactory
{
    /// <summary>
    /// Register is static and reaches dict and factory without an instance, so both must be
    /// reachable from static code in this partial class. Each registered type gets four hooks: a
    /// dict entry, a DelegateTraits entry, a TypeTraits check and a StackTraits push. A delegate
    /// type counts as registered only when all four lines exist for it. Adding a type means adding
    /// one line in each pass, with the same type written in each.
    /// </summary>
    public static void Register()
    {
        // Clearing first lets Register run more than once. The Add list below names each type
        // exactly once, so a second run without this Clear would try to add every type again to a
        // table that already holds it. The Clear also removes any entries that other code put into
        // dict before this call, so afterwards dict holds only the types listed here.
        dict.Clear();
        // Each key is the exact runtime Type of a delegate. Each value wraps the matching factory
        // method in a DelegateCreate so it can be stored in the table and called later.
        // System.Action here and UnityAction on the next line have the same shape, with no
        // arguments and no result. .NET delegate types are still not interchangeable, so each
        // needs its own key and its own factory method.
        dict.Add(typeof(System.Action), new DelegateCreate(factory.System_Action));
        dict.Add(typeof(UnityEngine.Events.UnityAction), new DelegateCreate(factory.UnityEngine_Events_UnityAction));
        // Closed generic types are separate keys: typeof(Predicate<int>) and typeof(Action<int>)
        // differ, and Action<long> would be a third key that is not listed. A delegate of an
        // unlisted closed type finds no entry here, even when other instantiations of the same
        // open generic are listed.
        dict.Add(typeof(System.Predicate<int>), new DelegateCreate(factory.System_Predicate_int));
        // Worked example for one type, Action<int>. Here it maps to factory.System_Action_int.
        // Later, DelegateTraits<Action<int>>.Init receives that same DelegateCreate,
        // TypeTraits<Action<int>>.Init receives factory.Check_System_Action_int, and
        // StackTraits<Action<int>>.Push is set to factory.Push_System_Action_int. The factory
        // member names follow the full type name with dots and type-argument separators turned
        // into underscores.
        dict.Add(typeof(System.Action<int>), new DelegateCreate(factory.System_Action_int));
        dict.Add(typeof(System.Comparison<int>), new DelegateCreate(factory.System_Comparison_int));
        // Func<int, int> takes two type arguments, and both appear in the factory name as
        // System_Func_int_int. Func<int, long> or Func<long, int> would each be a separate key
        // needing its own method.
        dict.Add(typeof(System.Func<int, int>), new DelegateCreate(factory.System_Func_int_int));
        // This is the non-generic DOTween TweenCallback. TweenCallback<int> further down is a
        // different type, so both are listed, each with its own factory method.
        dict.Add(typeof(DG.Tweening.TweenCallback), new DelegateCreate(factory.DG_Tweening_TweenCallback));
        // This key is Action with a FairyGUI type argument. It is separate from the
        // Action<FairyGUI.PackageItem> and Action<FairyGUI.UpdateContext> entries further down,
        // even though all three close the same open generic.
        dict.Add(typeof(System.Action<FairyGUI.GObject>), new DelegateCreate(factory.System_Action_FairyGUI_GObject));
        // DOTween getters and setters are listed in pairs, one pair per value type: float, double,
        // int, uint, long, ulong, string, Vector2, Vector3, Vector4, Quaternion, Color, Rect and
        // RectOffset. That gives 14 pairs and 28 entries. A DOTween getter returns the current
        // value and a setter receives the new one, so both halves of a pair are listed. Adding a
        // value type means adding two keys here and two lines in each later pass.
        dict.Add(typeof(DG.Tweening.Core.DOGetter<float>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_float));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<float>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_float));
        // double and float are distinct type arguments, so DOGetter<double> has its own key and
        // factory method. A double getter is never served by the float entry above.
        dict.Add(typeof(DG.Tweening.Core.DOGetter<double>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_double));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<double>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_double));
        // The int pair here is unrelated to Action<int>, Predicate<int> and the other int-based
        // delegates near the top. Only the exact closed type DOGetter<int> or DOSetter<int>
        // matches these keys.
        dict.Add(typeof(DG.Tweening.Core.DOGetter<int>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_int));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<int>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_int));
        // Signed and unsigned integers are distinct type arguments, so DOGetter<uint> and
        // DOGetter<int> are separate keys. A uint getter never falls back to the int entry, and
        // the same holds for ulong against long below.
        dict.Add(typeof(DG.Tweening.Core.DOGetter<uint>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_uint));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<uint>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_uint));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<long>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_long));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<long>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_long));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<ulong>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_ulong));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<ulong>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_ulong));
        // string is a reference type among mostly value-type arguments. The key is still just the
        // closed generic Type, so it is registered the same way as the numeric pairs.
        dict.Add(typeof(DG.Tweening.Core.DOGetter<string>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_string));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<string>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_string));
        // The Unity struct pairs follow the same pattern. The factory name spells out the
        // namespace, as in DG_Tweening_Core_DOGetter_UnityEngine_Vector2, so names stay unique if
        // another library has a type with the same short name.
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector2>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector2));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector2>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector2));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector3>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector3));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector3>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector3));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector4>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector4));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector4>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector4));
        // Quaternion and Color each get a getter and a setter like the vector types. Nothing here
        // ties one pair to another, so a missing half affects only that one delegate type.
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Quaternion));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Quaternion));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Color>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Color));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Color>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Color));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Rect>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Rect));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Rect>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Rect));
        // RectOffset closes the DOTween getter and setter pairs. Its setter entry on the next line
        // is the last DOSetter key.
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_RectOffset));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_RectOffset));
        // TweenCallback<int> is the generic form, kept apart from the parameterless TweenCallback
        // registered near the top.
        dict.Add(typeof(DG.Tweening.TweenCallback<int>), new DelegateCreate(factory.DG_Tweening_TweenCallback_int));
        // Nested delegate types such as Camera.CameraCallback are written through their outer
        // class. typeof yields the nested delegate's own Type, so the key is the delegate and not
        // Camera.
        dict.Add(typeof(UnityEngine.Camera.CameraCallback), new DelegateCreate(factory.UnityEngine_Camera_CameraCallback));
        dict.Add(typeof(UnityEngine.Application.AdvertisingIdentifierCallback), new DelegateCreate(factory.UnityEngine_Application_AdvertisingIdentifierCallback));
        // Application declares several nested delegate types, and each is listed on its own line.
        // Two types declared in the same outer class still get independent keys.
        dict.Add(typeof(UnityEngine.Application.LowMemoryCallback), new DelegateCreate(factory.UnityEngine_Application_LowMemoryCallback));
        dict.Add(typeof(UnityEngine.Application.LogCallback), new DelegateCreate(factory.UnityEngine_Application_LogCallback));
        // Func<bool> returns a value. Its key differs from the parameterless Action and
        // UnityAction above because the result type is part of the delegate type.
        dict.Add(typeof(System.Func<bool>), new DelegateCreate(factory.System_Func_bool));
        // The two AudioClip callbacks are separate nested types with separate factory methods.
        // They can be registered in either order because each key stands alone.
        dict.Add(typeof(UnityEngine.AudioClip.PCMReaderCallback), new DelegateCreate(factory.UnityEngine_AudioClip_PCMReaderCallback));
        dict.Add(typeof(UnityEngine.AudioClip.PCMSetPositionCallback), new DelegateCreate(factory.UnityEngine_AudioClip_PCMSetPositionCallback));
        // This Action closes over UnityEngine.AsyncOperation. Like every closed generic here, it
        // needs its own line and its own factory method.
        dict.Add(typeof(System.Action<UnityEngine.AsyncOperation>), new DelegateCreate(factory.System_Action_UnityEngine_AsyncOperation));
        dict.Add(typeof(UnityEngine.Font.FontTextureRebuildCallback), new DelegateCreate(factory.UnityEngine_Font_FontTextureRebuildCallback));
        dict.Add(typeof(System.Action<UnityEngine.Font>), new DelegateCreate(factory.System_Action_UnityEngine_Font));
        // UnityAction<bool> and UnityAction<string> two lines down are separate closed types, and
        // both differ from the parameterless UnityAction near the top.
        dict.Add(typeof(UnityEngine.Events.UnityAction<bool>), new DelegateCreate(factory.UnityEngine_Events_UnityAction_bool));
        // A nested delegate under UnityEngine.UI.InputField, registered by exact Type like the
        // Unity callbacks above.
        dict.Add(typeof(UnityEngine.UI.InputField.OnValidateInput), new DelegateCreate(factory.UnityEngine_UI_InputField_OnValidateInput));
        dict.Add(typeof(UnityEngine.Events.UnityAction<string>), new DelegateCreate(factory.UnityEngine_Events_UnityAction_string));
        dict.Add(typeof(UnityEngine.RectTransform.ReapplyDrivenProperties), new DelegateCreate(factory.UnityEngine_RectTransform_ReapplyDrivenProperties));
        // From here the keys include the project's own nested delegates, under UGUIEventListener,
        // GameFramework and InputManager. They are registered exactly like the engine and library
        // types, by their exact Type.
        dict.Add(typeof(UGUIEventListener.EventDelegate), new DelegateCreate(factory.UGUIEventListener_EventDelegate));
        // The two TimeManager delegates nested in GameFramework get one key each. Their factory
        // names carry the GameFramework prefix.
        dict.Add(typeof(GameFramework.TimeManager.CompleteHandler), new DelegateCreate(factory.GameFramework_TimeManager_CompleteHandler));
        dict.Add(typeof(GameFramework.TimeManager.EveryHandle), new DelegateCreate(factory.GameFramework_TimeManager_EveryHandle));
        // Seven InputManager delegate types follow in a row, each a distinct key. Removing one
        // here also means removing its lines in all three later passes.
        dict.Add(typeof(InputManager.OnTouchHandle), new DelegateCreate(factory.InputManager_OnTouchHandle));
        dict.Add(typeof(InputManager.OnMulTouchHandle), new DelegateCreate(factory.InputManager_OnMulTouchHandle));
        dict.Add(typeof(InputManager.OnMulTouchEndHandle), new DelegateCreate(factory.InputManager_OnMulTouchEndHandle));
        dict.Add(typeof(InputManager.OnScaleHandle), new DelegateCreate(factory.InputManager_OnScaleHandle));
        dict.Add(typeof(InputManager.OnTouchDebugHandle), new DelegateCreate(factory.InputManager_OnTouchDebugHandle));
        dict.Add(typeof(InputManager.OnKeyHandle), new DelegateCreate(factory.InputManager_OnKeyHandle));
        dict.Add(typeof(InputManager.OnKeyHoldHandle), new DelegateCreate(factory.InputManager_OnKeyHoldHandle));
        // byte[] is an array type argument. It is the one place where the factory name departs
        // from the type spelling, using bytes as in System_Action_bytes.
        dict.Add(typeof(System.Action<byte[]>), new DelegateCreate(factory.System_Action_bytes));
        // Action<string, AudioClip> takes two arguments. Swapping them would give a different
        // closed type that has no entry here.
        dict.Add(typeof(System.Action<string, UnityEngine.AudioClip>), new DelegateCreate(factory.System_Action_string_UnityEngine_AudioClip));
        // Here the delegate's only argument is itself a delegate, Action<string, string, string>.
        // The key is the outer closed type, which is distinct from every other Action key in the
        // list.
        dict.Add(typeof(System.Action<System.Action<string, string, string>>), new DelegateCreate(factory.System_Action_System_Action_string_string_string));
        // The DragonBones listener is a generic delegate closed over DragonBones.EventObject, so
        // its key is that one closed instantiation.
        dict.Add(typeof(DragonBones.ListenerDelegate<DragonBones.EventObject>), new DelegateCreate(factory.DragonBones_ListenerDelegate_DragonBones_EventObject));
        // Action<string> comes well after UnityAction<string>. Position in the list does not
        // matter, because each Add uses its own key and later lookups go by Type.
        dict.Add(typeof(System.Action<string>), new DelegateCreate(factory.System_Action_string));
        // The two FairyGUI event callback types are distinct delegates with separate keys and
        // separate factory methods. They are listed together but do not share an entry.
        dict.Add(typeof(FairyGUI.EventCallback1), new DelegateCreate(factory.FairyGUI_EventCallback1));
        dict.Add(typeof(FairyGUI.EventCallback0), new DelegateCreate(factory.FairyGUI_EventCallback0));
        dict.Add(typeof(FairyGUI.ListItemRenderer), new DelegateCreate(factory.FairyGUI_ListItemRenderer));
        dict.Add(typeof(FairyGUI.ListItemProvider), new DelegateCreate(factory.FairyGUI_ListItemProvider));
        dict.Add(typeof(FairyGUI.PlayCompleteCallback), new DelegateCreate(factory.FairyGUI_PlayCompleteCallback));
        dict.Add(typeof(FairyGUI.TransitionHook), new DelegateCreate(factory.FairyGUI_TransitionHook));
        dict.Add(typeof(System.Action<FairyGUI.PackageItem>), new DelegateCreate(factory.System_Action_FairyGUI_PackageItem));
        // LoadResource and LoadResourceAsync on the next line are separate nested delegates under
        // FairyGUI.UIPackage, each with its own key.
        dict.Add(typeof(FairyGUI.UIPackage.LoadResource), new DelegateCreate(factory.FairyGUI_UIPackage_LoadResource));
        dict.Add(typeof(FairyGUI.UIPackage.LoadResourceAsync), new DelegateCreate(factory.FairyGUI_UIPackage_LoadResourceAsync));
        dict.Add(typeof(FairyGUI.UIPackage.CreateObjectCallback), new DelegateCreate(factory.FairyGUI_UIPackage_CreateObjectCallback));
        dict.Add(typeof(FairyGUI.GObjectPool.InitCallbackDelegate), new DelegateCreate(factory.FairyGUI_GObjectPool_InitCallbackDelegate));
        dict.Add(typeof(FairyGUI.TimerCallback), new DelegateCreate(factory.FairyGUI_TimerCallback));
        dict.Add(typeof(FairyGUI.GTweenCallback), new DelegateCreate(factory.FairyGUI_GTweenCallback));
        dict.Add(typeof(FairyGUI.GTweenCallback1), new DelegateCreate(factory.FairyGUI_GTweenCallback1));
        // The two UIObjectFactory creators are nested delegate types with one key each. A third
        // creator type would need a new line in each of the four passes.
        dict.Add(typeof(FairyGUI.UIObjectFactory.GComponentCreator), new DelegateCreate(factory.FairyGUI_UIObjectFactory_GComponentCreator));
        dict.Add(typeof(FairyGUI.UIObjectFactory.GLoaderCreator), new DelegateCreate(factory.FairyGUI_UIObjectFactory_GLoaderCreator));
        dict.Add(typeof(FairyGUI.UIConfig.SoundLoader), new DelegateCreate(factory.FairyGUI_UIConfig_SoundLoader));
        dict.Add(typeof(System.Action<FairyGUI.UpdateContext>), new DelegateCreate(factory.System_Action_FairyGUI_UpdateContext));
        // The remaining keys are project delegates under GameFramework and EventManager,
        // registered by exact Type like all the others.
        dict.Add(typeof(GameFramework.MsgDispatcher.EventHandler), new DelegateCreate(factory.GameFramework_MsgDispatcher_EventHandler));
        dict.Add(typeof(EventManager.EvtCallback), new DelegateCreate(factory.EventManager_EvtCallback));
        // This is the 87th and last key. The DelegateTraits pass below reads back each key added
        // above, so an Add removed here also needs its DelegateTraits line removed, or that lookup
        // has nothing to find.
        dict.Add(typeof(GameFramework.DynamicDownLoadPic.LoadTexture2d), new DelegateCreate(factory.GameFramework_DynamicDownLoadPic_LoadTexture2d));



        // Each Init reads back the DelegateCreate stored above under the same Type. The same
        // object is then reachable both by Type through dict and by type argument through
        // DelegateTraits<T>. This pass depends on the Add pass, because it only reads entries that
        // pass created.
        LuaInterface.DelegateTraits<System.Action>.Init(dict[typeof(System.Action)]);
        // Nothing on a line ties the type argument to the typeof key except that both are written
        // the same. Each line must name one type twice, or the traits for one delegate would
        // receive the factory for another.
        LuaInterface.DelegateTraits<UnityEngine.Events.UnityAction>.Init(dict[typeof(UnityEngine.Events.UnityAction)]);
        LuaInterface.DelegateTraits<System.Predicate<int>>.Init(dict[typeof(System.Predicate<int>)]);
        LuaInterface.DelegateTraits<System.Action<int>>.Init(dict[typeof(System.Action<int>)]);
        LuaInterface.DelegateTraits<System.Comparison<int>>.Init(dict[typeof(System.Comparison<int>)]);
        LuaInterface.DelegateTraits<System.Func<int, int>>.Init(dict[typeof(System.Func<int, int>)]);
        // The DOTween TweenCallback traits receive the DelegateCreate stored under
        // typeof(DG.Tweening.TweenCallback), which is separate from the TweenCallback<int> entry
        // read further down.
        LuaInterface.DelegateTraits<DG.Tweening.TweenCallback>.Init(dict[typeof(DG.Tweening.TweenCallback)]);
        LuaInterface.DelegateTraits<System.Action<FairyGUI.GObject>>.Init(dict[typeof(System.Action<FairyGUI.GObject>)]);
        // The 28 DOTween getter and setter lines repeat the Add order. Each reads the entry stored
        // under its own closed type, so DOGetter<float> gets the float getter factory and not the
        // double one.
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<float>>.Init(dict[typeof(DG.Tweening.Core.DOGetter<float>)]);
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<float>>.Init(dict[typeof(DG.Tweening.Core.DOSetter<float>)]);
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<double>>.Init(dict[typeof(DG.Tweening.Core.DOGetter<double>)]);
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<double>>.Init(dict[typeof(DG.Tweening.Core.DOSetter<double>)]);
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<int>>.Init(dict[typeof(DG.Tweening.Core.DOGetter<int>)]);
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<int>>.Init(dict[typeof(DG.Tweening.Core.DOSetter<int>)]);
        // The uint and ulong traits read their own dict entries. As in the Add pass, they are
        // separate from the signed int and long entries.
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<uint>>.Init(dict[typeof(DG.Tweening.Core.DOGetter<uint>)]);
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<uint>>.Init(dict[typeof(DG.Tweening.Core.DOSetter<uint>)]);
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<long>>.Init(dict[typeof(DG.Tweening.Core.DOGetter<long>)]);
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<long>>.Init(dict[typeof(DG.Tweening.Core.DOSetter<long>)]);
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<ulong>>.Init(dict[typeof(DG.Tweening.Core.DOGetter<ulong>)]);
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<ulong>>.Init(dict[typeof(DG.Tweening.Core.DOSetter<ulong>)]);
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<string>>.Init(dict[typeof(DG.Tweening.Core.DOGetter<string>)]);
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<string>>.Init(dict[typeof(DG.Tweening.Core.DOSetter<string>)]);
        // The Unity struct getter and setter traits are initialised in the same pairs as their
        // dict entries, one Init for each half.
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector2>>.Init(dict[typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector2>)]);
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector2>>.Init(dict[typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector2>)]);
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector3>>.Init(dict[typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector3>)]);
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector3>>.Init(dict[typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector3>)]);
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector4>>.Init(dict[typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector4>)]);
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector4>>.Init(dict[typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector4>)]);
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>>.Init(dict[typeof(DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>)]);
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>>.Init(dict[typeof(DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>)]);
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Color>>.Init(dict[typeof(DG.Tweening.Core.DOGetter<UnityEngine.Color>)]);
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Color>>.Init(dict[typeof(DG.Tweening.Core.DOSetter<UnityEngine.Color>)]);
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Rect>>.Init(dict[typeof(DG.Tweening.Core.DOGetter<UnityEngine.Rect>)]);
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Rect>>.Init(dict[typeof(DG.Tweening.Core.DOSetter<UnityEngine.Rect>)]);
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>>.Init(dict[typeof(DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>)]);
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>>.Init(dict[typeof(DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>)]);
        // TweenCallback<int> traits read the generic entry, not the non-generic TweenCallback one
        // initialised near the top of this pass.
        LuaInterface.DelegateTraits<DG.Tweening.TweenCallback<int>>.Init(dict[typeof(DG.Tweening.TweenCallback<int>)]);
        // The Unity nested callback traits each read their own entry. A dict lookup keyed on the
        // nested delegate type returns the factory for that delegate only.
        LuaInterface.DelegateTraits<UnityEngine.Camera.CameraCallback>.Init(dict[typeof(UnityEngine.Camera.CameraCallback)]);
        LuaInterface.DelegateTraits<UnityEngine.Application.AdvertisingIdentifierCallback>.Init(dict[typeof(UnityEngine.Application.AdvertisingIdentifierCallback)]);
        LuaInterface.DelegateTraits<UnityEngine.Application.LowMemoryCallback>.Init(dict[typeof(UnityEngine.Application.LowMemoryCallback)]);
        LuaInterface.DelegateTraits<UnityEngine.Application.LogCallback>.Init(dict[typeof(UnityEngine.Application.LogCallback)]);
        LuaInterface.DelegateTraits<System.Func<bool>>.Init(dict[typeof(System.Func<bool>)]);
        LuaInterface.DelegateTraits<UnityEngine.AudioClip.PCMReaderCallback>.Init(dict[typeof(UnityEngine.AudioClip.PCMReaderCallback)]);
        LuaInterface.DelegateTraits<UnityEngine.AudioClip.PCMSetPositionCallback>.Init(dict[typeof(UnityEngine.AudioClip.PCMSetPositionCallback)]);
        LuaInterface.DelegateTraits<System.Action<UnityEngine.AsyncOperation>>.Init(dict[typeof(System.Action<UnityEngine.AsyncOperation>)]);
        LuaInterface.DelegateTraits<UnityEngine.Font.FontTextureRebuildCallback>.Init(dict[typeof(UnityEngine.Font.FontTextureRebuildCallback)]);
        LuaInterface.DelegateTraits<System.Action<UnityEngine.Font>>.Init(dict[typeof(System.Action<UnityEngine.Font>)]);
        LuaInterface.DelegateTraits<UnityEngine.Events.UnityAction<bool>>.Init(dict[typeof(UnityEngine.Events.UnityAction<bool>)]);
        LuaInterface.DelegateTraits<UnityEngine.UI.InputField.OnValidateInput>.Init(dict[typeof(UnityEngine.UI.InputField.OnValidateInput)]);
        LuaInterface.DelegateTraits<UnityEngine.Events.UnityAction<string>>.Init(dict[typeof(UnityEngine.Events.UnityAction<string>)]);
        LuaInterface.DelegateTraits<UnityEngine.RectTransform.ReapplyDrivenProperties>.Init(dict[typeof(UnityEngine.RectTransform.ReapplyDrivenProperties)]);
        // The project delegate traits follow the same one-to-one pattern as the engine and library
        // types: one Init per dict key, in the same order as the Adds.
        LuaInterface.DelegateTraits<UGUIEventListener.EventDelegate>.Init(dict[typeof(UGUIEventListener.EventDelegate)]);
        LuaInterface.DelegateTraits<GameFramework.TimeManager.CompleteHandler>.Init(dict[typeof(GameFramework.TimeManager.CompleteHandler)]);
        LuaInterface.DelegateTraits<GameFramework.TimeManager.EveryHandle>.Init(dict[typeof(GameFramework.TimeManager.EveryHandle)]);
        LuaInterface.DelegateTraits<InputManager.OnTouchHandle>.Init(dict[typeof(InputManager.OnTouchHandle)]);
        LuaInterface.DelegateTraits<InputManager.OnMulTouchHandle>.Init(dict[typeof(InputManager.OnMulTouchHandle)]);
        LuaInterface.DelegateTraits<InputManager.OnMulTouchEndHandle>.Init(dict[typeof(InputManager.OnMulTouchEndHandle)]);
        LuaInterface.DelegateTraits<InputManager.OnScaleHandle>.Init(dict[typeof(InputManager.OnScaleHandle)]);
        LuaInterface.DelegateTraits<InputManager.OnTouchDebugHandle>.Init(dict[typeof(InputManager.OnTouchDebugHandle)]);
        LuaInterface.DelegateTraits<InputManager.OnKeyHandle>.Init(dict[typeof(InputManager.OnKeyHandle)]);
        LuaInterface.DelegateTraits<InputManager.OnKeyHoldHandle>.Init(dict[typeof(InputManager.OnKeyHoldHandle)]);
        LuaInterface.DelegateTraits<System.Action<byte[]>>.Init(dict[typeof(System.Action<byte[]>)]);
        LuaInterface.DelegateTraits<System.Action<string, UnityEngine.AudioClip>>.Init(dict[typeof(System.Action<string, UnityEngine.AudioClip>)]);
        // The nested Action<Action<string, string, string>> is looked up by its outer closed type.
        // Its Init receives the factory stored for that outer type.
        LuaInterface.DelegateTraits<System.Action<System.Action<string, string, string>>>.Init(dict[typeof(System.Action<System.Action<string, string, string>>)]);
        LuaInterface.DelegateTraits<DragonBones.ListenerDelegate<DragonBones.EventObject>>.Init(dict[typeof(DragonBones.ListenerDelegate<DragonBones.EventObject>)]);
        LuaInterface.DelegateTraits<System.Action<string>>.Init(dict[typeof(System.Action<string>)]);
        // The FairyGUI traits read entries added for each FairyGUI delegate. EventCallback1 and
        // EventCallback0 get different DelegateCreate values.
        LuaInterface.DelegateTraits<FairyGUI.EventCallback1>.Init(dict[typeof(FairyGUI.EventCallback1)]);
        LuaInterface.DelegateTraits<FairyGUI.EventCallback0>.Init(dict[typeof(FairyGUI.EventCallback0)]);
        LuaInterface.DelegateTraits<FairyGUI.ListItemRenderer>.Init(dict[typeof(FairyGUI.ListItemRenderer)]);
        LuaInterface.DelegateTraits<FairyGUI.ListItemProvider>.Init(dict[typeof(FairyGUI.ListItemProvider)]);
        LuaInterface.DelegateTraits<FairyGUI.PlayCompleteCallback>.Init(dict[typeof(FairyGUI.PlayCompleteCallback)]);
        LuaInterface.DelegateTraits<FairyGUI.TransitionHook>.Init(dict[typeof(FairyGUI.TransitionHook)]);
        LuaInterface.DelegateTraits<System.Action<FairyGUI.PackageItem>>.Init(dict[typeof(System.Action<FairyGUI.PackageItem>)]);
        LuaInterface.DelegateTraits<FairyGUI.UIPackage.LoadResource>.Init(dict[typeof(FairyGUI.UIPackage.LoadResource)]);
        LuaInterface.DelegateTraits<FairyGUI.UIPackage.LoadResourceAsync>.Init(dict[typeof(FairyGUI.UIPackage.LoadResourceAsync)]);
        LuaInterface.DelegateTraits<FairyGUI.UIPackage.CreateObjectCallback>.Init(dict[typeof(FairyGUI.UIPackage.CreateObjectCallback)]);
        LuaInterface.DelegateTraits<FairyGUI.GObjectPool.InitCallbackDelegate>.Init(dict[typeof(FairyGUI.GObjectPool.InitCallbackDelegate)]);
        LuaInterface.DelegateTraits<FairyGUI.TimerCallback>.Init(dict[typeof(FairyGUI.TimerCallback)]);
        LuaInterface.DelegateTraits<FairyGUI.GTweenCallback>.Init(dict[typeof(FairyGUI.GTweenCallback)]);
        LuaInterface.DelegateTraits<FairyGUI.GTweenCallback1>.Init(dict[typeof(FairyGUI.GTweenCallback1)]);
        LuaInterface.DelegateTraits<FairyGUI.UIObjectFactory.GComponentCreator>.Init(dict[typeof(FairyGUI.UIObjectFactory.GComponentCreator)]);
        LuaInterface.DelegateTraits<FairyGUI.UIObjectFactory.GLoaderCreator>.Init(dict[typeof(FairyGUI.UIObjectFactory.GLoaderCreator)]);
        LuaInterface.DelegateTraits<FairyGUI.UIConfig.SoundLoader>.Init(dict[typeof(FairyGUI.UIConfig.SoundLoader)]);
        LuaInterface.DelegateTraits<System.Action<FairyGUI.UpdateContext>>.Init(dict[typeof(System.Action<FairyGUI.UpdateContext>)]);
        LuaInterface.DelegateTraits<GameFramework.MsgDispatcher.EventHandler>.Init(dict[typeof(GameFramework.MsgDispatcher.EventHandler)]);
        LuaInterface.DelegateTraits<EventManager.EvtCallback>.Init(dict[typeof(EventManager.EvtCallback)]);
        // Last DelegateTraits line. After it, every one of the 87 dict keys has been handed to its
        // DelegateTraits<T>.
        LuaInterface.DelegateTraits<GameFramework.DynamicDownLoadPic.LoadTexture2d>.Init(dict[typeof(GameFramework.DynamicDownLoadPic.LoadTexture2d)]);
        
        

        

        // TypeTraits<T>.Init receives a Check_ method group instead of a dict entry, so this pass
        // reads nothing from dict. It still needs factory to expose one Check_ member per type,
        // named like the factory methods with a Check_ prefix.
        LuaInterface.TypeTraits<System.Action>.Init(factory.Check_System_Action);
        LuaInterface.TypeTraits<UnityEngine.Events.UnityAction>.Init(factory.Check_UnityEngine_Events_UnityAction);
        LuaInterface.TypeTraits<System.Predicate<int>>.Init(factory.Check_System_Predicate_int);
        LuaInterface.TypeTraits<System.Action<int>>.Init(factory.Check_System_Action_int);
        LuaInterface.TypeTraits<System.Comparison<int>>.Init(factory.Check_System_Comparison_int);
        LuaInterface.TypeTraits<System.Func<int, int>>.Init(factory.Check_System_Func_int_int);
        LuaInterface.TypeTraits<DG.Tweening.TweenCallback>.Init(factory.Check_DG_Tweening_TweenCallback);
        LuaInterface.TypeTraits<System.Action<FairyGUI.GObject>>.Init(factory.Check_System_Action_FairyGUI_GObject);
        // Each DOTween getter and setter gets its own Check_ method, with one line per closed type
        // in the same order as the Add pass.
        LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<float>>.Init(factory.Check_DG_Tweening_Core_DOGetter_float);
        LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<float>>.Init(factory.Check_DG_Tweening_Core_DOSetter_float);
        LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<double>>.Init(factory.Check_DG_Tweening_Core_DOGetter_double);
        LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<double>>.Init(factory.Check_DG_Tweening_Core_DOSetter_double);
        LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<int>>.Init(factory.Check_DG_Tweening_Core_DOGetter_int);
        LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<int>>.Init(factory.Check_DG_Tweening_Core_DOSetter_int);
        LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<uint>>.Init(factory.Check_DG_Tweening_Core_DOGetter_uint);
        LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<uint>>.Init(factory.Check_DG_Tweening_Core_DOSetter_uint);
        LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<long>>.Init(factory.Check_DG_Tweening_Core_DOGetter_long);
        LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<long>>.Init(factory.Check_DG_Tweening_Core_DOSetter_long);
        LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<ulong>>.Init(factory.Check_DG_Tweening_Core_DOGetter_ulong);
        LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<ulong>>.Init(factory.Check_DG_Tweening_Core_DOSetter_ulong);
        LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<string>>.Init(factory.Check_DG_Tweening_Core_DOGetter_string);
        LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<string>>.Init(factory.Check_DG_Tweening_Core_DOSetter_string);
        // The Unity struct getter and setter checks are registered per closed type. A check
        // registered for DOGetter<Vector2> applies only to that type argument.
        LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector2>>.Init(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector2);
        LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector2>>.Init(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector2);
        LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector3>>.Init(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector3);
        LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector3>>.Init(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector3);
        LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector4>>.Init(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector4);
        LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector4>>.Init(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector4);
        LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>>.Init(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Quaternion);
        LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>>.Init(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Quaternion);
        LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Color>>.Init(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Color);
        LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Color>>.Init(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Color);
        LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Rect>>.Init(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Rect);
        LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Rect>>.Init(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Rect);
        LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>>.Init(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_RectOffset);
        LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>>.Init(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_RectOffset);
        LuaInterface.TypeTraits<DG.Tweening.TweenCallback<int>>.Init(factory.Check_DG_Tweening_TweenCallback_int);
        // The nested Unity callback checks are keyed by the nested delegate type through the
        // generic argument of TypeTraits.
        LuaInterface.TypeTraits<UnityEngine.Camera.CameraCallback>.Init(factory.Check_UnityEngine_Camera_CameraCallback);
        LuaInterface.TypeTraits<UnityEngine.Application.AdvertisingIdentifierCallback>.Init(factory.Check_UnityEngine_Application_AdvertisingIdentifierCallback);
        LuaInterface.TypeTraits<UnityEngine.Application.LowMemoryCallback>.Init(factory.Check_UnityEngine_Application_LowMemoryCallback);
        LuaInterface.TypeTraits<UnityEngine.Application.LogCallback>.Init(factory.Check_UnityEngine_Application_LogCallback);
        LuaInterface.TypeTraits<System.Func<bool>>.Init(factory.Check_System_Func_bool);
        LuaInterface.TypeTraits<UnityEngine.AudioClip.PCMReaderCallback>.Init(factory.Check_UnityEngine_AudioClip_PCMReaderCallback);
        LuaInterface.TypeTraits<UnityEngine.AudioClip.PCMSetPositionCallback>.Init(factory.Check_UnityEngine_AudioClip_PCMSetPositionCallback);
        LuaInterface.TypeTraits<System.Action<UnityEngine.AsyncOperation>>.Init(factory.Check_System_Action_UnityEngine_AsyncOperation);
        LuaInterface.TypeTraits<UnityEngine.Font.FontTextureRebuildCallback>.Init(factory.Check_UnityEngine_Font_FontTextureRebuildCallback);
        LuaInterface.TypeTraits<System.Action<UnityEngine.Font>>.Init(factory.Check_System_Action_UnityEngine_Font);
        LuaInterface.TypeTraits<UnityEngine.Events.UnityAction<bool>>.Init(factory.Check_UnityEngine_Events_UnityAction_bool);
        LuaInterface.TypeTraits<UnityEngine.UI.InputField.OnValidateInput>.Init(factory.Check_UnityEngine_UI_InputField_OnValidateInput);
        LuaInterface.TypeTraits<UnityEngine.Events.UnityAction<string>>.Init(factory.Check_UnityEngine_Events_UnityAction_string);
        LuaInterface.TypeTraits<UnityEngine.RectTransform.ReapplyDrivenProperties>.Init(factory.Check_UnityEngine_RectTransform_ReapplyDrivenProperties);
        // Project delegate checks follow, one Check_ method per type, in the same order as the Add
        // and DelegateTraits passes.
        LuaInterface.TypeTraits<UGUIEventListener.EventDelegate>.Init(factory.Check_UGUIEventListener_EventDelegate);
        LuaInterface.TypeTraits<GameFramework.TimeManager.CompleteHandler>.Init(factory.Check_GameFramework_TimeManager_CompleteHandler);
        LuaInterface.TypeTraits<GameFramework.TimeManager.EveryHandle>.Init(factory.Check_GameFramework_TimeManager_EveryHandle);
        LuaInterface.TypeTraits<InputManager.OnTouchHandle>.Init(factory.Check_InputManager_OnTouchHandle);
        LuaInterface.TypeTraits<InputManager.OnMulTouchHandle>.Init(factory.Check_InputManager_OnMulTouchHandle);
        LuaInterface.TypeTraits<InputManager.OnMulTouchEndHandle>.Init(factory.Check_InputManager_OnMulTouchEndHandle);
        LuaInterface.TypeTraits<InputManager.OnScaleHandle>.Init(factory.Check_InputManager_OnScaleHandle);
        LuaInterface.TypeTraits<InputManager.OnTouchDebugHandle>.Init(factory.Check_InputManager_OnTouchDebugHandle);
        LuaInterface.TypeTraits<InputManager.OnKeyHandle>.Init(factory.Check_InputManager_OnKeyHandle);
        LuaInterface.TypeTraits<InputManager.OnKeyHoldHandle>.Init(factory.Check_InputManager_OnKeyHoldHandle);
        // As in the Add pass, the byte[] argument shows up as bytes in the member name, here
        // Check_System_Action_bytes.
        LuaInterface.TypeTraits<System.Action<byte[]>>.Init(factory.Check_System_Action_bytes);
        LuaInterface.TypeTraits<System.Action<string, UnityEngine.AudioClip>>.Init(factory.Check_System_Action_string_UnityEngine_AudioClip);
        LuaInterface.TypeTraits<System.Action<System.Action<string, string, string>>>.Init(factory.Check_System_Action_System_Action_string_string_string);
        LuaInterface.TypeTraits<DragonBones.ListenerDelegate<DragonBones.EventObject>>.Init(factory.Check_DragonBones_ListenerDelegate_DragonBones_EventObject);
        LuaInterface.TypeTraits<System.Action<string>>.Init(factory.Check_System_Action_string);
        // FairyGUI delegate checks are registered one per type. Their order matches the FairyGUI
        // entries in the earlier passes.
        LuaInterface.TypeTraits<FairyGUI.EventCallback1>.Init(factory.Check_FairyGUI_EventCallback1);
        LuaInterface.TypeTraits<FairyGUI.EventCallback0>.Init(factory.Check_FairyGUI_EventCallback0);
        LuaInterface.TypeTraits<FairyGUI.ListItemRenderer>.Init(factory.Check_FairyGUI_ListItemRenderer);
        LuaInterface.TypeTraits<FairyGUI.ListItemProvider>.Init(factory.Check_FairyGUI_ListItemProvider);
        LuaInterface.TypeTraits<FairyGUI.PlayCompleteCallback>.Init(factory.Check_FairyGUI_PlayCompleteCallback);
        LuaInterface.TypeTraits<FairyGUI.TransitionHook>.Init(factory.Check_FairyGUI_TransitionHook);
        LuaInterface.TypeTraits<System.Action<FairyGUI.PackageItem>>.Init(factory.Check_System_Action_FairyGUI_PackageItem);
        LuaInterface.TypeTraits<FairyGUI.UIPackage.LoadResource>.Init(factory.Check_FairyGUI_UIPackage_LoadResource);
        LuaInterface.TypeTraits<FairyGUI.UIPackage.LoadResourceAsync>.Init(factory.Check_FairyGUI_UIPackage_LoadResourceAsync);
        LuaInterface.TypeTraits<FairyGUI.UIPackage.CreateObjectCallback>.Init(factory.Check_FairyGUI_UIPackage_CreateObjectCallback);
        LuaInterface.TypeTraits<FairyGUI.GObjectPool.InitCallbackDelegate>.Init(factory.Check_FairyGUI_GObjectPool_InitCallbackDelegate);
        LuaInterface.TypeTraits<FairyGUI.TimerCallback>.Init(factory.Check_FairyGUI_TimerCallback);
        LuaInterface.TypeTraits<FairyGUI.GTweenCallback>.Init(factory.Check_FairyGUI_GTweenCallback);
        LuaInterface.TypeTraits<FairyGUI.GTweenCallback1>.Init(factory.Check_FairyGUI_GTweenCallback1);
        LuaInterface.TypeTraits<FairyGUI.UIObjectFactory.GComponentCreator>.Init(factory.Check_FairyGUI_UIObjectFactory_GComponentCreator);
        LuaInterface.TypeTraits<FairyGUI.UIObjectFactory.GLoaderCreator>.Init(factory.Check_FairyGUI_UIObjectFactory_GLoaderCreator);
        LuaInterface.TypeTraits<FairyGUI.UIConfig.SoundLoader>.Init(factory.Check_FairyGUI_UIConfig_SoundLoader);
        LuaInterface.TypeTraits<System.Action<FairyGUI.UpdateContext>>.Init(factory.Check_System_Action_FairyGUI_UpdateContext);
        LuaInterface.TypeTraits<GameFramework.MsgDispatcher.EventHandler>.Init(factory.Check_GameFramework_MsgDispatcher_EventHandler);
        LuaInterface.TypeTraits<EventManager.EvtCallback>.Init(factory.Check_EventManager_EvtCallback);
        // Last TypeTraits line. After it, every type registered in dict also has a Check_ method
        // passed to TypeTraits.
        LuaInterface.TypeTraits<GameFramework.DynamicDownLoadPic.LoadTexture2d>.Init(factory.Check_GameFramework_DynamicDownLoadPic_LoadTexture2d);

        // Push is assigned directly rather than passed to an Init call. Each closed generic such
        // as StackTraits<Action<int>> has its own static Push, so each line sets one type's slot
        // without touching the others. Running Register again simply reassigns the same methods.
        LuaInterface.StackTraits<System.Action>.Push = factory.Push_System_Action;
        LuaInterface.StackTraits<UnityEngine.Events.UnityAction>.Push = factory.Push_UnityEngine_Events_UnityAction;
        LuaInterface.StackTraits<System.Predicate<int>>.Push = factory.Push_System_Predicate_int;
        LuaInterface.StackTraits<System.Action<int>>.Push = factory.Push_System_Action_int;
        LuaInterface.StackTraits<System.Comparison<int>>.Push = factory.Push_System_Comparison_int;
        LuaInterface.StackTraits<System.Func<int, int>>.Push = factory.Push_System_Func_int_int;
        LuaInterface.StackTraits<DG.Tweening.TweenCallback>.Push = factory.Push_DG_Tweening_TweenCallback;
        LuaInterface.StackTraits<System.Action<FairyGUI.GObject>>.Push = factory.Push_System_Action_FairyGUI_GObject;
        // The DOTween getter and setter Push methods are assigned per closed type, matching the 28
        // lines in each earlier pass.
        LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<float>>.Push = factory.Push_DG_Tweening_Core_DOGetter_float;
        LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<float>>.Push = factory.Push_DG_Tweening_Core_DOSetter_float;
        LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<double>>.Push = factory.Push_DG_Tweening_Core_DOGetter_double;
        LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<double>>.Push = factory.Push_DG_Tweening_Core_DOSetter_double;
        LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<int>>.Push = factory.Push_DG_Tweening_Core_DOGetter_int;
        LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<int>>.Push = factory.Push_DG_Tweening_Core_DOSetter_int;
        // The unsigned getter and setter slots are set apart from the signed ones, since
        // StackTraits<DOGetter<uint>> and StackTraits<DOGetter<int>> are different instantiations.
        LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<uint>>.Push = factory.Push_DG_Tweening_Core_DOGetter_uint;
        LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<uint>>.Push = factory.Push_DG_Tweening_Core_DOSetter_uint;
        LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<long>>.Push = factory.Push_DG_Tweening_Core_DOGetter_long;
        LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<long>>.Push = factory.Push_DG_Tweening_Core_DOSetter_long;
        LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<ulong>>.Push = factory.Push_DG_Tweening_Core_DOGetter_ulong;
        LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<ulong>>.Push = factory.Push_DG_Tweening_Core_DOSetter_ulong;
        LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<string>>.Push = factory.Push_DG_Tweening_Core_DOGetter_string;
        LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<string>>.Push = factory.Push_DG_Tweening_Core_DOSetter_string;
        LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector2>>.Push = factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector2;
        LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector2>>.Push = factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector2;
        LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector3>>.Push = factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector3;
        LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector3>>.Push = factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector3;
        LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector4>>.Push = factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector4;
        LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector4>>.Push = factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector4;
        LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>>.Push = factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Quaternion;
        LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>>.Push = factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Quaternion;
        LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Color>>.Push = factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Color;
        LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Color>>.Push = factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Color;
        LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Rect>>.Push = factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Rect;
        LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Rect>>.Push = factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Rect;
        LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>>.Push = factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_RectOffset;
        LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>>.Push = factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_RectOffset;
        LuaInterface.StackTraits<DG.Tweening.TweenCallback<int>>.Push = factory.Push_DG_Tweening_TweenCallback_int;
        // Nested Unity callback Push slots are assigned one per delegate type, through the nested
        // type as the generic argument.
        LuaInterface.StackTraits<UnityEngine.Camera.CameraCallback>.Push = factory.Push_UnityEngine_Camera_CameraCallback;
        LuaInterface.StackTraits<UnityEngine.Application.AdvertisingIdentifierCallback>.Push = factory.Push_UnityEngine_Application_AdvertisingIdentifierCallback;
        LuaInterface.StackTraits<UnityEngine.Application.LowMemoryCallback>.Push = factory.Push_UnityEngine_Application_LowMemoryCallback;
        LuaInterface.StackTraits<UnityEngine.Application.LogCallback>.Push = factory.Push_UnityEngine_Application_LogCallback;
        LuaInterface.StackTraits<System.Func<bool>>.Push = factory.Push_System_Func_bool;
        LuaInterface.StackTraits<UnityEngine.AudioClip.PCMReaderCallback>.Push = factory.Push_UnityEngine_AudioClip_PCMReaderCallback;
        LuaInterface.StackTraits<UnityEngine.AudioClip.PCMSetPositionCallback>.Push = factory.Push_UnityEngine_AudioClip_PCMSetPositionCallback;
        LuaInterface.StackTraits<System.Action<UnityEngine.AsyncOperation>>.Push = factory.Push_System_Action_UnityEngine_AsyncOperation;
        LuaInterface.StackTraits<UnityEngine.Font.FontTextureRebuildCallback>.Push = factory.Push_UnityEngine_Font_FontTextureRebuildCallback;
        LuaInterface.StackTraits<System.Action<UnityEngine.Font>>.Push = factory.Push_System_Action_UnityEngine_Font;
        LuaInterface.StackTraits<UnityEngine.Events.UnityAction<bool>>.Push = factory.Push_UnityEngine_Events_UnityAction_bool;
        LuaInterface.StackTraits<UnityEngine.UI.InputField.OnValidateInput>.Push = factory.Push_UnityEngine_UI_InputField_OnValidateInput;
        LuaInterface.StackTraits<UnityEngine.Events.UnityAction<string>>.Push = factory.Push_UnityEngine_Events_UnityAction_string;
        LuaInterface.StackTraits<UnityEngine.RectTransform.ReapplyDrivenProperties>.Push = factory.Push_UnityEngine_RectTransform_ReapplyDrivenProperties;
        // Project delegate Push methods follow in the same order as in the other passes, one
        // assignment per type.
        LuaInterface.StackTraits<UGUIEventListener.EventDelegate>.Push = factory.Push_UGUIEventListener_EventDelegate;
        LuaInterface.StackTraits<GameFramework.TimeManager.CompleteHandler>.Push = factory.Push_GameFramework_TimeManager_CompleteHandler;
        LuaInterface.StackTraits<GameFramework.TimeManager.EveryHandle>.Push = factory.Push_GameFramework_TimeManager_EveryHandle;
        LuaInterface.StackTraits<InputManager.OnTouchHandle>.Push = factory.Push_InputManager_OnTouchHandle;
        LuaInterface.StackTraits<InputManager.OnMulTouchHandle>.Push = factory.Push_InputManager_OnMulTouchHandle;
        LuaInterface.StackTraits<InputManager.OnMulTouchEndHandle>.Push = factory.Push_InputManager_OnMulTouchEndHandle;
        LuaInterface.StackTraits<InputManager.OnScaleHandle>.Push = factory.Push_InputManager_OnScaleHandle;
        LuaInterface.StackTraits<InputManager.OnTouchDebugHandle>.Push = factory.Push_InputManager_OnTouchDebugHandle;
        LuaInterface.StackTraits<InputManager.OnKeyHandle>.Push = factory.Push_InputManager_OnKeyHandle;
        LuaInterface.StackTraits<InputManager.OnKeyHoldHandle>.Push = factory.Push_InputManager_OnKeyHoldHandle;
        LuaInterface.StackTraits<System.Action<byte[]>>.Push = factory.Push_System_Action_bytes;
        LuaInterface.StackTraits<System.Action<string, UnityEngine.AudioClip>>.Push = factory.Push_System_Action_string_UnityEngine_AudioClip;
        // The nested-delegate Action gets a Push slot keyed on its outer closed type, the same
        // type used for its dict key and its traits.
        LuaInterface.StackTraits<System.Action<System.Action<string, string, string>>>.Push = factory.Push_System_Action_System_Action_string_string_string;
        LuaInterface.StackTraits<DragonBones.ListenerDelegate<DragonBones.EventObject>>.Push = factory.Push_DragonBones_ListenerDelegate_DragonBones_EventObject;
        LuaInterface.StackTraits<System.Action<string>>.Push = factory.Push_System_Action_string;
        // The FairyGUI Push slots are assigned one per FairyGUI delegate, in the order of the
        // earlier passes.
        LuaInterface.StackTraits<FairyGUI.EventCallback1>.Push = factory.Push_FairyGUI_EventCallback1;
        LuaInterface.StackTraits<FairyGUI.EventCallback0>.Push = factory.Push_FairyGUI_EventCallback0;
        LuaInterface.StackTraits<FairyGUI.ListItemRenderer>.Push = factory.Push_FairyGUI_ListItemRenderer;
        LuaInterface.StackTraits<FairyGUI.ListItemProvider>.Push = factory.Push_FairyGUI_ListItemProvider;
        LuaInterface.StackTraits<FairyGUI.PlayCompleteCallback>.Push = factory.Push_FairyGUI_PlayCompleteCallback;
        LuaInterface.StackTraits<FairyGUI.TransitionHook>.Push = factory.Push_FairyGUI_TransitionHook;
        LuaInterface.StackTraits<System.Action<FairyGUI.PackageItem>>.Push = factory.Push_System_Action_FairyGUI_PackageItem;
        LuaInterface.StackTraits<FairyGUI.UIPackage.LoadResource>.Push = factory.Push_FairyGUI_UIPackage_LoadResource;
        LuaInterface.StackTraits<FairyGUI.UIPackage.LoadResourceAsync>.Push = factory.Push_FairyGUI_UIPackage_LoadResourceAsync;
        LuaInterface.StackTraits<FairyGUI.UIPackage.CreateObjectCallback>.Push = factory.Push_FairyGUI_UIPackage_CreateObjectCallback;
        LuaInterface.StackTraits<FairyGUI.GObjectPool.InitCallbackDelegate>.Push = factory.Push_FairyGUI_GObjectPool_InitCallbackDelegate;
        LuaInterface.StackTraits<FairyGUI.TimerCallback>.Push = factory.Push_FairyGUI_TimerCallback;
        LuaInterface.StackTraits<FairyGUI.GTweenCallback>.Push = factory.Push_FairyGUI_GTweenCallback;
        LuaInterface.StackTraits<FairyGUI.GTweenCallback1>.Push = factory.Push_FairyGUI_GTweenCallback1;
        LuaInterface.StackTraits<FairyGUI.UIObjectFactory.GComponentCreator>.Push = factory.Push_FairyGUI_UIObjectFactory_GComponentCreator;
        LuaInterface.StackTraits<FairyGUI.UIObjectFactory.GLoaderCreator>.Push = factory.Push_FairyGUI_UIObjectFactory_GLoaderCreator;
        LuaInterface.StackTraits<FairyGUI.UIConfig.SoundLoader>.Push = factory.Push_FairyGUI_UIConfig_SoundLoader;
        LuaInterface.StackTraits<System.Action<FairyGUI.UpdateContext>>.Push = factory.Push_System_Action_FairyGUI_UpdateContext;
        LuaInterface.StackTraits<GameFramework.MsgDispatcher.EventHandler>.Push = factory.Push_GameFramework_MsgDispatcher_EventHandler;
        LuaInterface.StackTraits<EventManager.EvtCallback>.Push = factory.Push_EventManager_EvtCallback;
        // Last assignment. At this point each of the 87 types has its dict entry, DelegateTraits
        // entry, TypeTraits check and StackTraits Push.
        LuaInterface.StackTraits<GameFramework.DynamicDownLoadPic.LoadTexture2d>.Push = factory.Push_GameFramework_DynamicDownLoadPic_LoadTexture2d;

    }
}

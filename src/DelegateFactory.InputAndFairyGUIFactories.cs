/*
 * Turns Lua callbacks into typed C# delegates and gives each delegate type a Lua stack check and a
 * push helper. Each factory method takes a LuaFunction, a LuaTable and a flag. With no function,
 * it returns a delegate that does nothing; for LoadResource that delegate is cached. With a
 * function, it builds a per-type _Event wrapper around the function, and around the table too when
 * the flag is set. It binds the wrapper's Call or CallWithSelf, stores that delegate's MethodInfo
 * on the wrapper and returns the delegate, while the Check_ methods ask TypeChecker about a stack
 * slot and the Push_ methods hand a delegate to ToLua.Push.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
 public partial class DelegateFactory
{
    /// <summary>
    /// Builds an InputManager.OnTouchHandle from a Lua function. The return value is not null on
    /// any path, so a caller can invoke it without a null check. The flag alone decides whether
    /// self is used. For example, (func, tbl, false) binds Call on a wrapper built from func only,
    /// and tbl is dropped.
    /// </summary>
    public InputManager.OnTouchHandle InputManager_OnTouchHandle(LuaFunction func, LuaTable self, bool flag)
    {
        // A missing Lua function is not an error here. It yields a stand-alone C# lambda and no
        // wrapper is created.
        if (func == null) {
            // The body is empty, so both float arguments are discarded and nothing is forwarded to
            // Lua.
            InputManager.OnTouchHandle fn = (float _param0, float _param1) => {
                        
            };
            return fn;
        }
    
        // Only the flag is tested. self is never checked for null, so (func, null, true) still
        // takes the two-argument constructor in the else branch.
        if (!flag) {
            // This single-argument constructor leaves self out of the wrapper, whatever was passed
            // in.
            DelegateFactory.InputManager_OnTouchHandle_Event target = new DelegateFactory.InputManager_OnTouchHandle_Event(func);
            InputManager.OnTouchHandle d = target.Call;
            // Delegate.Method gives the MethodInfo of the bound Call. The wrapper can only receive
            // it after the delegate exists, so this assignment must come after the line above.
            target.method = d.Method;
            return d;
        } else {
            // In this branch the wrapper is built from both the function and the table.
            DelegateFactory.InputManager_OnTouchHandle_Event target1 = new DelegateFactory.InputManager_OnTouchHandle_Event(func,self);
            // This branch binds CallWithSelf instead of Call. That, together with the constructor
            // arguments, is the only difference from the branch above.
            InputManager.OnTouchHandle d1 = target1.CallWithSelf;
            // As in the other branch, the stored MethodInfo belongs to the method actually bound,
            // here CallWithSelf.
            target1.method = d1.Method;
            return d1;
        }
    }

    /// <summary>
    /// Reports whether the Lua value at stack index pos of state L can serve as an OnTouchHandle.
    /// The answer comes wholly from TypeChecker.CheckDelegateType, which is given the delegate's
    /// Type.
    /// </summary>
    bool Check_InputManager_OnTouchHandle(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(InputManager.OnTouchHandle), L, pos);
    }

    /// <summary>
    /// Pushes o onto the stack of L through the general ToLua.Push call. No OnTouchHandle-specific
    /// conversion happens here.
    /// </summary>
    void Push_InputManager_OnTouchHandle(IntPtr L, InputManager.OnTouchHandle o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Same three-way choice as the touch factory, here for a handler that takes an int and a
    /// List&lt;MulTouchData&gt;. The fallback never reads either argument, so fn(2, null) simply
    /// returns.
    /// </summary>
    public InputManager.OnMulTouchHandle InputManager_OnMulTouchHandle(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null) {
            InputManager.OnMulTouchHandle fn = (int _param0, List<MulTouchData> _param1) => {
                        
            };
            return fn;
        }
    
        // With the flag unset, only func reaches the wrapper, and self is not stored anywhere.
        if (!flag) {
            DelegateFactory.InputManager_OnMulTouchHandle_Event target = new DelegateFactory.InputManager_OnMulTouchHandle_Event(func);
            InputManager.OnMulTouchHandle d = target.Call;
            target.method = d.Method;
            return d;
        } else {
            // With the flag set, func and self are both handed to the wrapper, which is then bound
            // through CallWithSelf.
            DelegateFactory.InputManager_OnMulTouchHandle_Event target1 = new DelegateFactory.InputManager_OnMulTouchHandle_Event(func,self);
            InputManager.OnMulTouchHandle d1 = target1.CallWithSelf;
            target1.method = d1.Method;
            return d1;
        }
    }

    /// <summary>
    /// Checks the slot at pos against the multi-touch delegate type, not against the single-touch
    /// one above.
    /// </summary>
    bool Check_InputManager_OnMulTouchHandle(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(InputManager.OnMulTouchHandle), L, pos);
    }

    void Push_InputManager_OnMulTouchHandle(IntPtr L, InputManager.OnMulTouchHandle o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// For this parameterless handler the fallback takes no arguments. Every later step matches the
    /// other factories.
    /// </summary>
    public InputManager.OnMulTouchEndHandle InputManager_OnMulTouchEndHandle(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null) {
            InputManager.OnMulTouchEndHandle fn = () => {
                        
            };
            return fn;
        }
    
        if (!flag) {
            DelegateFactory.InputManager_OnMulTouchEndHandle_Event target = new DelegateFactory.InputManager_OnMulTouchEndHandle_Event(func);
            InputManager.OnMulTouchEndHandle d = target.Call;
            target.method = d.Method;
            return d;
        } else {
            DelegateFactory.InputManager_OnMulTouchEndHandle_Event target1 = new DelegateFactory.InputManager_OnMulTouchEndHandle_Event(func,self);
            InputManager.OnMulTouchEndHandle d1 = target1.CallWithSelf;
            target1.method = d1.Method;
            return d1;
        }
    }

    /// <summary>
    /// TypeChecker receives the Type of OnMulTouchEndHandle, so a value that fits another
    /// InputManager handler type is judged against this type instead.
    /// </summary>
    bool Check_InputManager_OnMulTouchEndHandle(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(InputManager.OnMulTouchEndHandle), L, pos);
    }

    void Push_InputManager_OnMulTouchEndHandle(IntPtr L, InputManager.OnMulTouchEndHandle o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Wraps a Lua function as an InputManager.OnScaleHandle, which takes one float. When no
    /// function is given, the fallback drops that float unread.
    /// </summary>
    public InputManager.OnScaleHandle InputManager_OnScaleHandle(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null) {
            InputManager.OnScaleHandle fn = (float _param0) => {
                        
            };
            return fn;
        }
    
        // The branch that receives no table binds Call on a wrapper that holds the function alone.
        if (!flag) {
            DelegateFactory.InputManager_OnScaleHandle_Event target = new DelegateFactory.InputManager_OnScaleHandle_Event(func);
            InputManager.OnScaleHandle d = target.Call;
            target.method = d.Method;
            return d;
        } else {
            DelegateFactory.InputManager_OnScaleHandle_Event target1 = new DelegateFactory.InputManager_OnScaleHandle_Event(func,self);
            InputManager.OnScaleHandle d1 = target1.CallWithSelf;
            target1.method = d1.Method;
            return d1;
        }
    }

    /// <summary>
    /// Delegates the whole test to TypeChecker, giving it the Type of OnScaleHandle.
    /// </summary>
    bool Check_InputManager_OnScaleHandle(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(InputManager.OnScaleHandle), L, pos);
    }

    void Push_InputManager_OnScaleHandle(IntPtr L, InputManager.OnScaleHandle o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Wraps a Lua function as an InputManager.OnTouchDebugHandle, which takes a string. When no
    /// function is given, the fallback ignores the text, whether it is null or empty.
    /// </summary>
    public InputManager.OnTouchDebugHandle InputManager_OnTouchDebugHandle(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null) {
            InputManager.OnTouchDebugHandle fn = (string _param0) => {
                        
            };
            return fn;
        }
    
        if (!flag) {
            DelegateFactory.InputManager_OnTouchDebugHandle_Event target = new DelegateFactory.InputManager_OnTouchDebugHandle_Event(func);
            InputManager.OnTouchDebugHandle d = target.Call;
            target.method = d.Method;
            return d;
        } else {
            // Here the table is passed into the wrapper alongside the function.
            DelegateFactory.InputManager_OnTouchDebugHandle_Event target1 = new DelegateFactory.InputManager_OnTouchDebugHandle_Event(func,self);
            InputManager.OnTouchDebugHandle d1 = target1.CallWithSelf;
            target1.method = d1.Method;
            return d1;
        }
    }

    /// <summary>
    /// The answer for stack index pos depends only on TypeChecker and the OnTouchDebugHandle Type.
    /// </summary>
    bool Check_InputManager_OnTouchDebugHandle(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(InputManager.OnTouchDebugHandle), L, pos);
    }

    void Push_InputManager_OnTouchDebugHandle(IntPtr L, InputManager.OnTouchDebugHandle o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Wraps a Lua function as an InputManager.OnKeyHandle, which takes one UnityEngine.KeyCode.
    /// When no function is given, any key code is accepted and ignored.
    /// </summary>
    public InputManager.OnKeyHandle InputManager_OnKeyHandle(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null) {
            InputManager.OnKeyHandle fn = (UnityEngine.KeyCode _param0) => {
                        
            };
            return fn;
        }
    
        if (!flag) {
            DelegateFactory.InputManager_OnKeyHandle_Event target = new DelegateFactory.InputManager_OnKeyHandle_Event(func);
            InputManager.OnKeyHandle d = target.Call;
            target.method = d.Method;
            return d;
        } else {
            // The table-carrying wrapper is bound through CallWithSelf, exactly as in the touch
            // factories.
            DelegateFactory.InputManager_OnKeyHandle_Event target1 = new DelegateFactory.InputManager_OnKeyHandle_Event(func,self);
            InputManager.OnKeyHandle d1 = target1.CallWithSelf;
            target1.method = d1.Method;
            return d1;
        }
    }

    /// <summary>
    /// The Type passed to TypeChecker is InputManager.OnKeyHandle. A value that matches only
    /// OnKeyHoldHandle is judged against this type instead.
    /// </summary>
    bool Check_InputManager_OnKeyHandle(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(InputManager.OnKeyHandle), L, pos);
    }

    void Push_InputManager_OnKeyHandle(IntPtr L, InputManager.OnKeyHandle o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Wraps a Lua function as an InputManager.OnKeyHoldHandle, which takes a List&lt;KeyCode&gt;.
    /// When no function is given, the fallback never enumerates the list, so it accepts an empty or
    /// null list alike.
    /// </summary>
    public InputManager.OnKeyHoldHandle InputManager_OnKeyHoldHandle(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null) {
            InputManager.OnKeyHoldHandle fn = (List<UnityEngine.KeyCode> _param0) => {
                        
            };
            return fn;
        }
    
        if (!flag) {
            DelegateFactory.InputManager_OnKeyHoldHandle_Event target = new DelegateFactory.InputManager_OnKeyHoldHandle_Event(func);
            InputManager.OnKeyHoldHandle d = target.Call;
            target.method = d.Method;
            return d;
        } else {
            // This wrapper stores both the function and the table.
            DelegateFactory.InputManager_OnKeyHoldHandle_Event target1 = new DelegateFactory.InputManager_OnKeyHoldHandle_Event(func,self);
            InputManager.OnKeyHoldHandle d1 = target1.CallWithSelf;
            target1.method = d1.Method;
            return d1;
        }
    }

    bool Check_InputManager_OnKeyHoldHandle(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(InputManager.OnKeyHoldHandle), L, pos);
    }

    void Push_InputManager_OnKeyHoldHandle(IntPtr L, InputManager.OnKeyHoldHandle o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Wraps a Lua function as a System.Action&lt;byte[]&gt;. When no function is given, the
    /// fallback ignores the array, whether it is null, empty or of any length.
    /// </summary>
    public System.Action<byte[]> System_Action_bytes(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null) {
            System.Action<byte[]> fn = (byte[] _param0) => {
                        
            };
            return fn;
        }
    
        // The plain path binds Call, and the wrapper receives only func.
        if (!flag) {
            DelegateFactory.System_Action_bytes_Event target = new DelegateFactory.System_Action_bytes_Event(func);
            System.Action<byte[]> d = target.Call;
            target.method = d.Method;
            return d;
        } else {
            DelegateFactory.System_Action_bytes_Event target1 = new DelegateFactory.System_Action_bytes_Event(func,self);
            System.Action<byte[]> d1 = target1.CallWithSelf;
            target1.method = d1.Method;
            return d1;
        }
    }

    /// <summary>
    /// The generic Action&lt;byte[]&gt; Type is what TypeChecker matches the slot at pos against.
    /// </summary>
    bool Check_System_Action_bytes(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<byte[]>), L, pos);
    }

    void Push_System_Action_bytes(IntPtr L, System.Action<byte[]> o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Wraps a Lua function as a System.Action&lt;string, UnityEngine.AudioClip&gt;. When no
    /// function is given, the fallback takes both arguments and uses neither.
    /// </summary>
    public System.Action<string,UnityEngine.AudioClip> System_Action_string_UnityEngine_AudioClip(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null) {
            System.Action<string,UnityEngine.AudioClip> fn = (string _param0, UnityEngine.AudioClip _param1) => {
                        
            };
            return fn;
        }
    
        if (!flag) {
            DelegateFactory.System_Action_string_UnityEngine_AudioClip_Event target = new DelegateFactory.System_Action_string_UnityEngine_AudioClip_Event(func);
            System.Action<string,UnityEngine.AudioClip> d = target.Call;
            target.method = d.Method;
            return d;
        } else {
            // Here the wrapper is given the table as well as the function, and CallWithSelf is
            // bound.
            DelegateFactory.System_Action_string_UnityEngine_AudioClip_Event target1 = new DelegateFactory.System_Action_string_UnityEngine_AudioClip_Event(func,self);
            System.Action<string,UnityEngine.AudioClip> d1 = target1.CallWithSelf;
            target1.method = d1.Method;
            return d1;
        }
    }

    bool Check_System_Action_string_UnityEngine_AudioClip(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<string,UnityEngine.AudioClip>), L, pos);
    }

    void Push_System_Action_string_UnityEngine_AudioClip(IntPtr L, System.Action<string,UnityEngine.AudioClip> o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// The delegate built here takes another delegate, an Action of three strings, as its only
    /// argument. The fallback neither invokes nor keeps that inner action, so when no Lua function
    /// is given the inner action is never called.
    /// </summary>
    public System.Action<System.Action<string,string,string>> System_Action_System_Action_string_string_string(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null) {
            // The inner Action<string,string,string> passed to this lambda is dropped without
            // being invoked.
            System.Action<System.Action<string,string,string>> fn = (System.Action<string,string,string> _param0) => {
                        
            };
            return fn;
        }
    
        if (!flag) {
            DelegateFactory.System_Action_System_Action_string_string_string_Event target = new DelegateFactory.System_Action_System_Action_string_string_string_Event(func);
            System.Action<System.Action<string,string,string>> d = target.Call;
            target.method = d.Method;
            return d;
        } else {
            DelegateFactory.System_Action_System_Action_string_string_string_Event target1 = new DelegateFactory.System_Action_System_Action_string_string_string_Event(func,self);
            System.Action<System.Action<string,string,string>> d1 = target1.CallWithSelf;
            target1.method = d1.Method;
            return d1;
        }
    }

    /// <summary>
    /// TypeChecker checks against the outer Action type whose argument is an
    /// Action&lt;string,string,string&gt;, not against the inner action type.
    /// </summary>
    bool Check_System_Action_System_Action_string_string_string(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<System.Action<string,string,string>>), L, pos);
    }

    void Push_System_Action_System_Action_string_string_string(IntPtr L, System.Action<System.Action<string,string,string>> o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Wraps a Lua function as a DragonBones.ListenerDelegate&lt;EventObject&gt;. As the fallback's
    /// parameters show, this delegate receives a string and an EventObject.
    /// </summary>
    public DragonBones.ListenerDelegate<DragonBones.EventObject> DragonBones_ListenerDelegate_DragonBones_EventObject(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null) {
            // Both the string and the EventObject are ignored, so a listener with no Lua function
            // does nothing for every event.
            DragonBones.ListenerDelegate<DragonBones.EventObject> fn = (string _param0, DragonBones.EventObject _param1) => {
                        
            };
            return fn;
        }
    
        if (!flag) {
            DelegateFactory.DragonBones_ListenerDelegate_DragonBones_EventObject_Event target = new DelegateFactory.DragonBones_ListenerDelegate_DragonBones_EventObject_Event(func);
            DragonBones.ListenerDelegate<DragonBones.EventObject> d = target.Call;
            target.method = d.Method;
            return d;
        } else {
            DelegateFactory.DragonBones_ListenerDelegate_DragonBones_EventObject_Event target1 = new DelegateFactory.DragonBones_ListenerDelegate_DragonBones_EventObject_Event(func,self);
            DragonBones.ListenerDelegate<DragonBones.EventObject> d1 = target1.CallWithSelf;
            target1.method = d1.Method;
            return d1;
        }
    }

    /// <summary>
    /// TypeChecker receives the closed generic type ListenerDelegate&lt;EventObject&gt;, so the
    /// type argument is part of the test.
    /// </summary>
    bool Check_DragonBones_ListenerDelegate_DragonBones_EventObject(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DragonBones.ListenerDelegate<DragonBones.EventObject>), L, pos);
    }

    void Push_DragonBones_ListenerDelegate_DragonBones_EventObject(IntPtr L, DragonBones.ListenerDelegate<DragonBones.EventObject> o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Wraps a Lua function as a System.Action&lt;string&gt;. Its signature matches
    /// OnTouchDebugHandle, but the two are separate delegate types with separate wrapper classes,
    /// and C# does not assign one delegate type to the other.
    /// </summary>
    public System.Action<string> System_Action_string(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null) {
            System.Action<string> fn = (string _param0) => {
                        
            };
            return fn;
        }
    
        if (!flag) {
            DelegateFactory.System_Action_string_Event target = new DelegateFactory.System_Action_string_Event(func);
            System.Action<string> d = target.Call;
            target.method = d.Method;
            return d;
        } else {
            // The table is passed into the wrapper here, and nowhere else in this method.
            DelegateFactory.System_Action_string_Event target1 = new DelegateFactory.System_Action_string_Event(func,self);
            System.Action<string> d1 = target1.CallWithSelf;
            target1.method = d1.Method;
            return d1;
        }
    }

    bool Check_System_Action_string(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<string>), L, pos);
    }

    void Push_System_Action_string(IntPtr L, System.Action<string> o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Wraps a Lua function as a FairyGUI.EventCallback1, which takes an EventContext. When no
    /// function is given, the fallback leaves the context unread.
    /// </summary>
    public FairyGUI.EventCallback1 FairyGUI_EventCallback1(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null) {
            FairyGUI.EventCallback1 fn = (FairyGUI.EventContext _param0) => {
                        
            };
            return fn;
        }
    
        if (!flag) {
            // The wrapper is built from func alone, and Call is bound.
            DelegateFactory.FairyGUI_EventCallback1_Event target = new DelegateFactory.FairyGUI_EventCallback1_Event(func);
            FairyGUI.EventCallback1 d = target.Call;
            target.method = d.Method;
            return d;
        } else {
            DelegateFactory.FairyGUI_EventCallback1_Event target1 = new DelegateFactory.FairyGUI_EventCallback1_Event(func,self);
            FairyGUI.EventCallback1 d1 = target1.CallWithSelf;
            target1.method = d1.Method;
            return d1;
        }
    }

    /// <summary>
    /// Matches the slot at pos against EventCallback1, the overload that takes a context, rather
    /// than the parameterless EventCallback0.
    /// </summary>
    bool Check_FairyGUI_EventCallback1(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(FairyGUI.EventCallback1), L, pos);
    }

    void Push_FairyGUI_EventCallback1(IntPtr L, FairyGUI.EventCallback1 o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Wraps a Lua function as a FairyGUI.EventCallback0, which takes no arguments. When no
    /// function is given, invoking the fallback has no effect.
    /// </summary>
    public FairyGUI.EventCallback0 FairyGUI_EventCallback0(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null) {
            FairyGUI.EventCallback0 fn = () => {
                        
            };
            return fn;
        }
    
        if (!flag) {
            DelegateFactory.FairyGUI_EventCallback0_Event target = new DelegateFactory.FairyGUI_EventCallback0_Event(func);
            FairyGUI.EventCallback0 d = target.Call;
            target.method = d.Method;
            return d;
        } else {
            // The self variant wraps both the function and the table, and binds CallWithSelf.
            DelegateFactory.FairyGUI_EventCallback0_Event target1 = new DelegateFactory.FairyGUI_EventCallback0_Event(func,self);
            FairyGUI.EventCallback0 d1 = target1.CallWithSelf;
            target1.method = d1.Method;
            return d1;
        }
    }

    bool Check_FairyGUI_EventCallback0(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(FairyGUI.EventCallback0), L, pos);
    }

    void Push_FairyGUI_EventCallback0(IntPtr L, FairyGUI.EventCallback0 o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Wraps a Lua function as a FairyGUI.ListItemRenderer, which takes an int and a GObject. The
    /// fallback leaves the object untouched for every index.
    /// </summary>
    public FairyGUI.ListItemRenderer FairyGUI_ListItemRenderer(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null) {
            FairyGUI.ListItemRenderer fn = (int _param0, FairyGUI.GObject _param1) => {
                        
            };
            return fn;
        }
    
        if (!flag) {
            DelegateFactory.FairyGUI_ListItemRenderer_Event target = new DelegateFactory.FairyGUI_ListItemRenderer_Event(func);
            FairyGUI.ListItemRenderer d = target.Call;
            target.method = d.Method;
            return d;
        } else {
            // With the flag set, the table reaches the wrapper and CallWithSelf is bound.
            DelegateFactory.FairyGUI_ListItemRenderer_Event target1 = new DelegateFactory.FairyGUI_ListItemRenderer_Event(func,self);
            FairyGUI.ListItemRenderer d1 = target1.CallWithSelf;
            target1.method = d1.Method;
            return d1;
        }
    }

    bool Check_FairyGUI_ListItemRenderer(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(FairyGUI.ListItemRenderer), L, pos);
    }

    void Push_FairyGUI_ListItemRenderer(IntPtr L, FairyGUI.ListItemRenderer o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Wraps a Lua function as a FairyGUI.ListItemProvider. This is the one factory here whose
    /// fallback returns a value, as the body below shows.
    /// </summary>
    public FairyGUI.ListItemProvider FairyGUI_ListItemProvider(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null) {
            FairyGUI.ListItemProvider fn = (int _param0) => {
                        
                // The fallback gives null for every index; fn(0) and fn(99) both return null.
                // Callers of the no-function delegate get null whatever index they pass.
                return null;
            };
            return fn;
        }
    
        // When a function is given, the value returned comes from the wrapper's bound method, not
        // from the null fallback.
        if (!flag) {
            DelegateFactory.FairyGUI_ListItemProvider_Event target = new DelegateFactory.FairyGUI_ListItemProvider_Event(func);
            FairyGUI.ListItemProvider d = target.Call;
            target.method = d.Method;
            return d;
        } else {
            DelegateFactory.FairyGUI_ListItemProvider_Event target1 = new DelegateFactory.FairyGUI_ListItemProvider_Event(func,self);
            FairyGUI.ListItemProvider d1 = target1.CallWithSelf;
            target1.method = d1.Method;
            return d1;
        }
    }

    bool Check_FairyGUI_ListItemProvider(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(FairyGUI.ListItemProvider), L, pos);
    }

    void Push_FairyGUI_ListItemProvider(IntPtr L, FairyGUI.ListItemProvider o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Wraps a Lua function as a FairyGUI.PlayCompleteCallback, which takes no arguments. When no
    /// function is given, the completion call is silently absorbed.
    /// </summary>
    public FairyGUI.PlayCompleteCallback FairyGUI_PlayCompleteCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null) {
            FairyGUI.PlayCompleteCallback fn = () => {
                        
            };
            return fn;
        }
    
        if (!flag) {
            DelegateFactory.FairyGUI_PlayCompleteCallback_Event target = new DelegateFactory.FairyGUI_PlayCompleteCallback_Event(func);
            FairyGUI.PlayCompleteCallback d = target.Call;
            target.method = d.Method;
            return d;
        } else {
            // The table-carrying branch builds its wrapper from func and self.
            DelegateFactory.FairyGUI_PlayCompleteCallback_Event target1 = new DelegateFactory.FairyGUI_PlayCompleteCallback_Event(func,self);
            FairyGUI.PlayCompleteCallback d1 = target1.CallWithSelf;
            target1.method = d1.Method;
            return d1;
        }
    }

    bool Check_FairyGUI_PlayCompleteCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(FairyGUI.PlayCompleteCallback), L, pos);
    }

    void Push_FairyGUI_PlayCompleteCallback(IntPtr L, FairyGUI.PlayCompleteCallback o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Wraps a Lua function as a FairyGUI.TransitionHook, which takes no arguments. When no
    /// function is given, the empty fallback is returned.
    /// </summary>
    public FairyGUI.TransitionHook FairyGUI_TransitionHook(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null) {
            FairyGUI.TransitionHook fn = () => {
                        
            };
            return fn;
        }
    
        if (!flag) {
            DelegateFactory.FairyGUI_TransitionHook_Event target = new DelegateFactory.FairyGUI_TransitionHook_Event(func);
            FairyGUI.TransitionHook d = target.Call;
            target.method = d.Method;
            return d;
        } else {
            DelegateFactory.FairyGUI_TransitionHook_Event target1 = new DelegateFactory.FairyGUI_TransitionHook_Event(func,self);
            FairyGUI.TransitionHook d1 = target1.CallWithSelf;
            target1.method = d1.Method;
            return d1;
        }
    }

    /// <summary>
    /// Delegates the test to TypeChecker with the TransitionHook Type. PlayCompleteCallback has the
    /// same shape, but it is checked separately.
    /// </summary>
    bool Check_FairyGUI_TransitionHook(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(FairyGUI.TransitionHook), L, pos);
    }

    void Push_FairyGUI_TransitionHook(IntPtr L, FairyGUI.TransitionHook o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Wraps a Lua function as a System.Action&lt;FairyGUI.PackageItem&gt;. When no function is
    /// given, the item passed in is ignored.
    /// </summary>
    public System.Action<FairyGUI.PackageItem> System_Action_FairyGUI_PackageItem(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null) {
            System.Action<FairyGUI.PackageItem> fn = (FairyGUI.PackageItem _param0) => {
                        
            };
            return fn;
        }
    
        if (!flag) {
            DelegateFactory.System_Action_FairyGUI_PackageItem_Event target = new DelegateFactory.System_Action_FairyGUI_PackageItem_Event(func);
            System.Action<FairyGUI.PackageItem> d = target.Call;
            target.method = d.Method;
            return d;
        } else {
            // With the flag set, the wrapper receives both the function and the table.
            DelegateFactory.System_Action_FairyGUI_PackageItem_Event target1 = new DelegateFactory.System_Action_FairyGUI_PackageItem_Event(func,self);
            System.Action<FairyGUI.PackageItem> d1 = target1.CallWithSelf;
            target1.method = d1.Method;
            return d1;
        }
    }

    bool Check_System_Action_FairyGUI_PackageItem(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<FairyGUI.PackageItem>), L, pos);
    }

    void Push_System_Action_FairyGUI_PackageItem(IntPtr L, System.Action<FairyGUI.PackageItem> o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Wraps a Lua function as a FairyGUI.UIPackage.LoadResource. This is the only factory in the
    /// file whose no-function result is shared between calls instead of being built anew each time.
    /// </summary>
    public FairyGUI.UIPackage.LoadResource FairyGUI_UIPackage_LoadResource(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null) {
            // A null function does not get a fresh empty lambda. One delegate over LoadNoResource
            // is built on first use and kept in defaultLoadResource. Every later call without a
            // function gets that same instance.
            if (defaultLoadResource == null) {
                // The allocation happens only while defaultLoadResource is still null.
                defaultLoadResource = new FairyGUI.UIPackage.LoadResource(LoadNoResource);
            }
            return defaultLoadResource;
        }
    
        // The caching covers only the null-function path. Every call that passes a function
        // allocates a new wrapper and a new delegate, so two such calls never return the same
        // instance.
        if (!flag) {
            DelegateFactory.FairyGUI_UIPackage_LoadResource_Event target = new DelegateFactory.FairyGUI_UIPackage_LoadResource_Event(func);
            FairyGUI.UIPackage.LoadResource d = target.Call;
            // This records the MethodInfo of Call on the new wrapper, as the other factories do.
            target.method = d.Method;
            return d;
        } else {
            DelegateFactory.FairyGUI_UIPackage_LoadResource_Event target1 = new DelegateFactory.FairyGUI_UIPackage_LoadResource_Event(func,self);
            FairyGUI.UIPackage.LoadResource d1 = target1.CallWithSelf;
            target1.method = d1.Method;
            return d1;
        }
    }

    /// <summary>
    /// The check uses the LoadResource Type. LoadResourceAsync below has its own check and is not
    /// matched here.
    /// </summary>
    bool Check_FairyGUI_UIPackage_LoadResource(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(FairyGUI.UIPackage.LoadResource), L, pos);
    }

    void Push_FairyGUI_UIPackage_LoadResource(IntPtr L, FairyGUI.UIPackage.LoadResource o)
    {
        ToLua.Push(L, o);
    }
    /// <summary>
    /// Wraps a Lua function as a FairyGUI.UIPackage.LoadResourceAsync, which takes two strings, a
    /// System.Type and a PackageItem. Unlike LoadResource above, its fallback is a new lambda on
    /// every call.
    /// </summary>
    public FairyGUI.UIPackage.LoadResourceAsync FairyGUI_UIPackage_LoadResourceAsync(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null) {
            // All four arguments are dropped and nothing is returned, so no load happens through
            // this fallback.
            FairyGUI.UIPackage.LoadResourceAsync fn = (string _param0, string _param1, System.Type _param2, FairyGUI.PackageItem _param3) => {
                        
            };
            return fn;
        }
    
        if (!flag) {
            DelegateFactory.FairyGUI_UIPackage_LoadResourceAsync_Event target = new DelegateFactory.FairyGUI_UIPackage_LoadResourceAsync_Event(func);
            FairyGUI.UIPackage.LoadResourceAsync d = target.Call;
            target.method = d.Method;
            return d;
        } else {
            // With the flag set, the wrapper receives both the function and the table, and
            // CallWithSelf is bound.
            DelegateFactory.FairyGUI_UIPackage_LoadResourceAsync_Event target1 = new DelegateFactory.FairyGUI_UIPackage_LoadResourceAsync_Event(func,self);
            FairyGUI.UIPackage.LoadResourceAsync d1 = target1.CallWithSelf;
            target1.method = d1.Method;
            return d1;
        }
    }

    /// <summary>
    /// TypeChecker tests the slot at pos against the LoadResourceAsync Type.
    /// </summary>
    bool Check_FairyGUI_UIPackage_LoadResourceAsync(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(FairyGUI.UIPackage.LoadResourceAsync), L, pos);
    }

    /// <summary>
    /// Like every Push_ method in this file, this only forwards o to ToLua.Push.
    /// </summary>
    void Push_FairyGUI_UIPackage_LoadResourceAsync(IntPtr L, FairyGUI.UIPackage.LoadResourceAsync o)
    {
        ToLua.Push(L, o);
    }

}

public partial class DelegateFactory
{
    /// <summary>
    /// Makes a delegate of one registered type from a Lua function: bound to self when flag is set.
    /// </summary>
    public delegate System.Delegate DelegateCreate(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag);
    /// <summary>
    /// The shared default of FairyGUI_UIPackage_LoadResource for a missing function, made on first use.
    /// </summary>
    static FairyGUI.UIPackage.LoadResource defaultLoadResource;
    /// <summary>
    /// Turns a Lua function into a System.Action for C# code. The bool chooses the wrapper: without
    /// it the Lua function gets only the delegate's own arguments, with it the table self is passed
    /// first. The returned delegate is bound to an instance method of a new System_Action_Event, so
    /// the Lua function stays reachable for as long as the delegate is held.
    /// </summary>
    public System.Action System_Action(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // With no Lua function the caller still gets a callable Action that does nothing, so code
        // that invokes the result needs no null check of its own.
        if (func == null) { System.Action fn = () => { }; return fn; }
        // Unbound case: the delegate points at Call, which passes nothing but the delegate's own
        // arguments. target.method keeps the MethodInfo of this bound delegate on the wrapper.
        if (!flag) {DelegateFactory.System_Action_Event target=new DelegateFactory.System_Action_Event(func);System.Action d=target.Call;target.method=d.Method;return d;}
// Bound case: the delegate points at CallWithSelf, which pushes self ahead of the arguments. The
// Lua side then receives the table as its first parameter, as a function written with colon syntax
// expects.
DelegateFactory.System_Action_Event target1=new DelegateFactory.System_Action_Event(func,self);System.Action d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    /// <summary>
    /// Reports whether the Lua value at stack index pos can be taken as a System.Action.
    /// TypeChecker.CheckDelegateType makes the decision from the delegate's Type.
    /// </summary>
    bool Check_System_Action(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(System.Action), L, pos);
    }
    /// <summary>
    /// The reverse direction of the factory above: the C# Action is handed to ToLua.Push as it is,
    /// for Lua code to receive.
    /// </summary>
    void Push_System_Action(System.IntPtr L, System.Action o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// Same three-way choice as System_Action, for UnityEngine.Events.UnityAction, the
    /// parameterless type UnityEvent listeners such as button clicks use.
    /// </summary>
    public UnityEngine.Events.UnityAction UnityEngine_Events_UnityAction(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // The fallback for a missing function is an empty UnityAction, so adding it as a listener
        // is harmless.
        if (func == null) { UnityEngine.Events.UnityAction fn = () => { }; return fn; }
        if (!flag) {DelegateFactory.UnityEngine_Events_UnityAction_Event target=new DelegateFactory.UnityEngine_Events_UnityAction_Event(func);UnityEngine.Events.UnityAction d=target.Call;target.method=d.Method;return d;}
// Self-bound variant: each invocation runs CallWithSelf on a UnityEngine_Events_UnityAction_Event
// that holds both func and self.
DelegateFactory.UnityEngine_Events_UnityAction_Event target1=new DelegateFactory.UnityEngine_Events_UnityAction_Event(func,self);UnityEngine.Events.UnityAction d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    /// <summary>
    /// Type test for a UnityAction argument at position pos, used before the factory is asked to
    /// build one.
    /// </summary>
    bool Check_UnityEngine_Events_UnityAction(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction), L, pos);
    }
    /// <summary>
    /// Pushes an existing UnityAction to Lua through the generic ToLua.Push.
    /// </summary>
    void Push_UnityEngine_Events_UnityAction(System.IntPtr L, UnityEngine.Events.UnityAction o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// Builds a Predicate&lt;int&gt; from a Lua function. The Lua function's result decides the
    /// predicate; its conversion happens in the System_Predicate_int_Event wrapper.
    /// </summary>
    public System.Predicate<int> System_Predicate_int(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // The no-function default answers false for every int. For example, List<int>.FindAll with
        // it yields an empty list and Exists yields false.
        if (func == null) { System.Predicate<int> fn = (param0) => { return false; }; return fn; }
        if (!flag) {DelegateFactory.System_Predicate_int_Event target=new DelegateFactory.System_Predicate_int_Event(func);System.Predicate<int> d=target.Call;target.method=d.Method;return d;}
DelegateFactory.System_Predicate_int_Event target1=new DelegateFactory.System_Predicate_int_Event(func,self);System.Predicate<int> d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    /// <summary>
    /// Type test for a Predicate&lt;int&gt; value at stack position pos.
    /// </summary>
    bool Check_System_Predicate_int(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(System.Predicate<int>), L, pos);
    }
    void Push_System_Predicate_int(System.IntPtr L, System.Predicate<int> o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// Builds an Action&lt;int&gt;: the single int is forwarded to Lua, after self when flag is
    /// set.
    /// </summary>
    public System.Action<int> System_Action_int(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // Missing function: the int argument is accepted and ignored.
        if (func == null) { System.Action<int> fn = (param0) => { }; return fn; }
        if (!flag) {DelegateFactory.System_Action_int_Event target=new DelegateFactory.System_Action_int_Event(func);System.Action<int> d=target.Call;target.method=d.Method;return d;}
DelegateFactory.System_Action_int_Event target1=new DelegateFactory.System_Action_int_Event(func,self);System.Action<int> d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    /// <summary>
    /// Type test for an Action&lt;int&gt; value at stack position pos.
    /// </summary>
    bool Check_System_Action_int(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(System.Action<int>), L, pos);
    }
    void Push_System_Action_int(System.IntPtr L, System.Action<int> o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// Builds a Comparison&lt;int&gt; from a Lua comparer, for example for List&lt;int&gt;.Sort.
    /// </summary>
    public System.Comparison<int> System_Comparison_int(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // The default returns 0 for every pair, so every pair of ints compares as equal and the
        // comparer imposes no order of its own.
        if (func == null) { System.Comparison<int> fn = (param0, param1) => { return 0; }; return fn; }
        if (!flag) {DelegateFactory.System_Comparison_int_Event target=new DelegateFactory.System_Comparison_int_Event(func);System.Comparison<int> d=target.Call;target.method=d.Method;return d;}
DelegateFactory.System_Comparison_int_Event target1=new DelegateFactory.System_Comparison_int_Event(func,self);System.Comparison<int> d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    /// <summary>
    /// Type test for a Comparison&lt;int&gt; value at stack position pos.
    /// </summary>
    bool Check_System_Comparison_int(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(System.Comparison<int>), L, pos);
    }
    void Push_System_Comparison_int(System.IntPtr L, System.Comparison<int> o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// Builds a Func&lt;int,int&gt; that maps one int to another through Lua.
    /// </summary>
    public System.Func<int,int> System_Func_int_int(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // The fallback maps every input to 0, not to itself: 5 gives 0, and so does -5.
        if (func == null) { System.Func<int,int> fn = (param0) => { return 0; }; return fn; }
        if (!flag) {DelegateFactory.System_Func_int_int_Event target=new DelegateFactory.System_Func_int_int_Event(func);System.Func<int,int> d=target.Call;target.method=d.Method;return d;}
DelegateFactory.System_Func_int_int_Event target1=new DelegateFactory.System_Func_int_int_Event(func,self);System.Func<int,int> d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    /// <summary>
    /// Type test for a Func&lt;int,int&gt; value at stack position pos.
    /// </summary>
    bool Check_System_Func_int_int(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(System.Func<int,int>), L, pos);
    }
    void Push_System_Func_int_int(System.IntPtr L, System.Func<int,int> o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// Builds a DOTween TweenCallback, the parameterless delegate that tween events such as
    /// completion invoke.
    /// </summary>
    public DG.Tweening.TweenCallback DG_Tweening_TweenCallback(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // Missing function: the tween still gets a callback, and it does nothing when the tween
        // calls it.
        if (func == null) { DG.Tweening.TweenCallback fn = () => { }; return fn; }
        if (!flag) {DelegateFactory.DG_Tweening_TweenCallback_Event target=new DelegateFactory.DG_Tweening_TweenCallback_Event(func);DG.Tweening.TweenCallback d=target.Call;target.method=d.Method;return d;}
DelegateFactory.DG_Tweening_TweenCallback_Event target1=new DelegateFactory.DG_Tweening_TweenCallback_Event(func,self);DG.Tweening.TweenCallback d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    /// <summary>
    /// Type test for a TweenCallback value at stack position pos.
    /// </summary>
    bool Check_DG_Tweening_TweenCallback(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.TweenCallback), L, pos);
    }
    void Push_DG_Tweening_TweenCallback(System.IntPtr L, DG.Tweening.TweenCallback o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// Builds an Action&lt;FairyGUI.GObject&gt;. The GObject argument reaches Lua together with
    /// self when flag is set.
    /// </summary>
    public System.Action<FairyGUI.GObject> System_Action_FairyGUI_GObject(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // Empty default: the GObject is received and dropped.
        if (func == null) { System.Action<FairyGUI.GObject> fn = (param0) => { }; return fn; }
        if (!flag) {DelegateFactory.System_Action_FairyGUI_GObject_Event target=new DelegateFactory.System_Action_FairyGUI_GObject_Event(func);System.Action<FairyGUI.GObject> d=target.Call;target.method=d.Method;return d;}
DelegateFactory.System_Action_FairyGUI_GObject_Event target1=new DelegateFactory.System_Action_FairyGUI_GObject_Event(func,self);System.Action<FairyGUI.GObject> d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    /// <summary>
    /// Type test for an Action&lt;GObject&gt; value at stack position pos.
    /// </summary>
    bool Check_System_Action_FairyGUI_GObject(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(System.Action<FairyGUI.GObject>), L, pos);
    }
    void Push_System_Action_FairyGUI_GObject(System.IntPtr L, System.Action<FairyGUI.GObject> o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// Builds a DOTween getter for a float; DOTween calls such a getter to read the current value
    /// of the property being tweened.
    /// </summary>
    public DG.Tweening.Core.DOGetter<float> DG_Tweening_Core_DOGetter_float(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // With no Lua function the getter reports 0, so a tween built on it starts from 0.
        if (func == null) { DG.Tweening.Core.DOGetter<float> fn = () => { return 0; }; return fn; }
        if (!flag) {DelegateFactory.DG_Tweening_Core_DOGetter_float_Event target=new DelegateFactory.DG_Tweening_Core_DOGetter_float_Event(func);DG.Tweening.Core.DOGetter<float> d=target.Call;target.method=d.Method;return d;}
DelegateFactory.DG_Tweening_Core_DOGetter_float_Event target1=new DelegateFactory.DG_Tweening_Core_DOGetter_float_Event(func,self);DG.Tweening.Core.DOGetter<float> d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    /// <summary>
    /// Type test for a DOGetter&lt;float&gt; value at stack position pos.
    /// </summary>
    bool Check_DG_Tweening_Core_DOGetter_float(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<float>), L, pos);
    }
    void Push_DG_Tweening_Core_DOGetter_float(System.IntPtr L, DG.Tweening.Core.DOGetter<float> o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// Builds a DOTween setter for a float; DOTween calls it with each new interpolated value.
    /// </summary>
    public DG.Tweening.Core.DOSetter<float> DG_Tweening_Core_DOSetter_float(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // The default setter discards every value, so a tween driving it changes nothing.
        if (func == null) { DG.Tweening.Core.DOSetter<float> fn = (param0) => { }; return fn; }
        if (!flag) {DelegateFactory.DG_Tweening_Core_DOSetter_float_Event target=new DelegateFactory.DG_Tweening_Core_DOSetter_float_Event(func);DG.Tweening.Core.DOSetter<float> d=target.Call;target.method=d.Method;return d;}
DelegateFactory.DG_Tweening_Core_DOSetter_float_Event target1=new DelegateFactory.DG_Tweening_Core_DOSetter_float_Event(func,self);DG.Tweening.Core.DOSetter<float> d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    bool Check_DG_Tweening_Core_DOSetter_float(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<float>), L, pos);
    }
    void Push_DG_Tweening_Core_DOSetter_float(System.IntPtr L, DG.Tweening.Core.DOSetter<float> o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// Getter counterpart of the float version for double-valued properties.
    /// </summary>
    public DG.Tweening.Core.DOGetter<double> DG_Tweening_Core_DOGetter_double(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // No function: the getter reports 0.0.
        if (func == null) { DG.Tweening.Core.DOGetter<double> fn = () => { return 0; }; return fn; }
        if (!flag) {DelegateFactory.DG_Tweening_Core_DOGetter_double_Event target=new DelegateFactory.DG_Tweening_Core_DOGetter_double_Event(func);DG.Tweening.Core.DOGetter<double> d=target.Call;target.method=d.Method;return d;}
DelegateFactory.DG_Tweening_Core_DOGetter_double_Event target1=new DelegateFactory.DG_Tweening_Core_DOGetter_double_Event(func,self);DG.Tweening.Core.DOGetter<double> d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    bool Check_DG_Tweening_Core_DOGetter_double(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<double>), L, pos);
    }
    void Push_DG_Tweening_Core_DOGetter_double(System.IntPtr L, DG.Tweening.Core.DOGetter<double> o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// Setter for double values. The double is passed to Lua by the
    /// DG_Tweening_Core_DOSetter_double_Event wrapper.
    /// </summary>
    public DG.Tweening.Core.DOSetter<double> DG_Tweening_Core_DOSetter_double(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // No function: each double the tween produces is discarded.
        if (func == null) { DG.Tweening.Core.DOSetter<double> fn = (param0) => { }; return fn; }
        if (!flag) {DelegateFactory.DG_Tweening_Core_DOSetter_double_Event target=new DelegateFactory.DG_Tweening_Core_DOSetter_double_Event(func);DG.Tweening.Core.DOSetter<double> d=target.Call;target.method=d.Method;return d;}
DelegateFactory.DG_Tweening_Core_DOSetter_double_Event target1=new DelegateFactory.DG_Tweening_Core_DOSetter_double_Event(func,self);DG.Tweening.Core.DOSetter<double> d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    bool Check_DG_Tweening_Core_DOSetter_double(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<double>), L, pos);
    }
    void Push_DG_Tweening_Core_DOSetter_double(System.IntPtr L, DG.Tweening.Core.DOSetter<double> o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// Getter for int properties. The Lua function's number is turned into an int by the
    /// DG_Tweening_Core_DOGetter_int_Event wrapper.
    /// </summary>
    public DG.Tweening.Core.DOGetter<int> DG_Tweening_Core_DOGetter_int(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // Missing function yields 0.
        if (func == null) { DG.Tweening.Core.DOGetter<int> fn = () => { return 0; }; return fn; }
        if (!flag) {DelegateFactory.DG_Tweening_Core_DOGetter_int_Event target=new DelegateFactory.DG_Tweening_Core_DOGetter_int_Event(func);DG.Tweening.Core.DOGetter<int> d=target.Call;target.method=d.Method;return d;}
DelegateFactory.DG_Tweening_Core_DOGetter_int_Event target1=new DelegateFactory.DG_Tweening_Core_DOGetter_int_Event(func,self);DG.Tweening.Core.DOGetter<int> d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    bool Check_DG_Tweening_Core_DOGetter_int(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<int>), L, pos);
    }
    void Push_DG_Tweening_Core_DOGetter_int(System.IntPtr L, DG.Tweening.Core.DOGetter<int> o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// Setter for int properties; each step's int value goes to Lua.
    /// </summary>
    public DG.Tweening.Core.DOSetter<int> DG_Tweening_Core_DOSetter_int(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // No Lua function: every int value is ignored.
        if (func == null) { DG.Tweening.Core.DOSetter<int> fn = (param0) => { }; return fn; }
        if (!flag) {DelegateFactory.DG_Tweening_Core_DOSetter_int_Event target=new DelegateFactory.DG_Tweening_Core_DOSetter_int_Event(func);DG.Tweening.Core.DOSetter<int> d=target.Call;target.method=d.Method;return d;}
DelegateFactory.DG_Tweening_Core_DOSetter_int_Event target1=new DelegateFactory.DG_Tweening_Core_DOSetter_int_Event(func,self);DG.Tweening.Core.DOSetter<int> d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    bool Check_DG_Tweening_Core_DOSetter_int(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<int>), L, pos);
    }
    void Push_DG_Tweening_Core_DOSetter_int(System.IntPtr L, DG.Tweening.Core.DOSetter<int> o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// Getter for uint properties through DG_Tweening_Core_DOGetter_uint_Event.
    /// </summary>
    public DG.Tweening.Core.DOGetter<uint> DG_Tweening_Core_DOGetter_uint(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // Missing function yields 0u, the lowest uint.
        if (func == null) { DG.Tweening.Core.DOGetter<uint> fn = () => { return 0; }; return fn; }
        if (!flag) {DelegateFactory.DG_Tweening_Core_DOGetter_uint_Event target=new DelegateFactory.DG_Tweening_Core_DOGetter_uint_Event(func);DG.Tweening.Core.DOGetter<uint> d=target.Call;target.method=d.Method;return d;}
DelegateFactory.DG_Tweening_Core_DOGetter_uint_Event target1=new DelegateFactory.DG_Tweening_Core_DOGetter_uint_Event(func,self);DG.Tweening.Core.DOGetter<uint> d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    bool Check_DG_Tweening_Core_DOGetter_uint(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<uint>), L, pos);
    }
    void Push_DG_Tweening_Core_DOGetter_uint(System.IntPtr L, DG.Tweening.Core.DOGetter<uint> o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// Setter for uint properties.
    /// </summary>
    public DG.Tweening.Core.DOSetter<uint> DG_Tweening_Core_DOSetter_uint(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // Empty fallback ignores each uint.
        if (func == null) { DG.Tweening.Core.DOSetter<uint> fn = (param0) => { }; return fn; }
        if (!flag) {DelegateFactory.DG_Tweening_Core_DOSetter_uint_Event target=new DelegateFactory.DG_Tweening_Core_DOSetter_uint_Event(func);DG.Tweening.Core.DOSetter<uint> d=target.Call;target.method=d.Method;return d;}
DelegateFactory.DG_Tweening_Core_DOSetter_uint_Event target1=new DelegateFactory.DG_Tweening_Core_DOSetter_uint_Event(func,self);DG.Tweening.Core.DOSetter<uint> d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    bool Check_DG_Tweening_Core_DOSetter_uint(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<uint>), L, pos);
    }
    void Push_DG_Tweening_Core_DOSetter_uint(System.IntPtr L, DG.Tweening.Core.DOSetter<uint> o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// Getter for long properties. The wrapper reads Lua's number as a double and casts it, which
    /// is exact only for whole values up to 2^53 in magnitude.
    /// </summary>
    public DG.Tweening.Core.DOGetter<long> DG_Tweening_Core_DOGetter_long(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // Default long getter returns 0.
        if (func == null) { DG.Tweening.Core.DOGetter<long> fn = () => { return 0; }; return fn; }
        if (!flag) {DelegateFactory.DG_Tweening_Core_DOGetter_long_Event target=new DelegateFactory.DG_Tweening_Core_DOGetter_long_Event(func);DG.Tweening.Core.DOGetter<long> d=target.Call;target.method=d.Method;return d;}
DelegateFactory.DG_Tweening_Core_DOGetter_long_Event target1=new DelegateFactory.DG_Tweening_Core_DOGetter_long_Event(func,self);DG.Tweening.Core.DOGetter<long> d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    bool Check_DG_Tweening_Core_DOGetter_long(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<long>), L, pos);
    }
    void Push_DG_Tweening_Core_DOGetter_long(System.IntPtr L, DG.Tweening.Core.DOGetter<long> o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// Setter for long properties. Its wrapper passes the value with PushObject rather than a
    /// number overload.
    /// </summary>
    public DG.Tweening.Core.DOSetter<long> DG_Tweening_Core_DOSetter_long(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // Empty fallback ignores each long.
        if (func == null) { DG.Tweening.Core.DOSetter<long> fn = (param0) => { }; return fn; }
        if (!flag) {DelegateFactory.DG_Tweening_Core_DOSetter_long_Event target=new DelegateFactory.DG_Tweening_Core_DOSetter_long_Event(func);DG.Tweening.Core.DOSetter<long> d=target.Call;target.method=d.Method;return d;}
DelegateFactory.DG_Tweening_Core_DOSetter_long_Event target1=new DelegateFactory.DG_Tweening_Core_DOSetter_long_Event(func,self);DG.Tweening.Core.DOSetter<long> d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    bool Check_DG_Tweening_Core_DOSetter_long(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<long>), L, pos);
    }
    void Push_DG_Tweening_Core_DOSetter_long(System.IntPtr L, DG.Tweening.Core.DOSetter<long> o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// Getter for ulong properties. As with long, the value arrives as a double before the cast.
    /// </summary>
    public DG.Tweening.Core.DOGetter<ulong> DG_Tweening_Core_DOGetter_ulong(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // Default ulong getter returns 0.
        if (func == null) { DG.Tweening.Core.DOGetter<ulong> fn = () => { return 0; }; return fn; }
        if (!flag) {DelegateFactory.DG_Tweening_Core_DOGetter_ulong_Event target=new DelegateFactory.DG_Tweening_Core_DOGetter_ulong_Event(func);DG.Tweening.Core.DOGetter<ulong> d=target.Call;target.method=d.Method;return d;}
DelegateFactory.DG_Tweening_Core_DOGetter_ulong_Event target1=new DelegateFactory.DG_Tweening_Core_DOGetter_ulong_Event(func,self);DG.Tweening.Core.DOGetter<ulong> d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    bool Check_DG_Tweening_Core_DOGetter_ulong(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<ulong>), L, pos);
    }
    void Push_DG_Tweening_Core_DOGetter_ulong(System.IntPtr L, DG.Tweening.Core.DOGetter<ulong> o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// Setter for ulong properties, also passed with PushObject.
    /// </summary>
    public DG.Tweening.Core.DOSetter<ulong> DG_Tweening_Core_DOSetter_ulong(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // Empty fallback ignores each ulong.
        if (func == null) { DG.Tweening.Core.DOSetter<ulong> fn = (param0) => { }; return fn; }
        if (!flag) {DelegateFactory.DG_Tweening_Core_DOSetter_ulong_Event target=new DelegateFactory.DG_Tweening_Core_DOSetter_ulong_Event(func);DG.Tweening.Core.DOSetter<ulong> d=target.Call;target.method=d.Method;return d;}
DelegateFactory.DG_Tweening_Core_DOSetter_ulong_Event target1=new DelegateFactory.DG_Tweening_Core_DOSetter_ulong_Event(func,self);DG.Tweening.Core.DOSetter<ulong> d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    bool Check_DG_Tweening_Core_DOSetter_ulong(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<ulong>), L, pos);
    }
    void Push_DG_Tweening_Core_DOSetter_ulong(System.IntPtr L, DG.Tweening.Core.DOSetter<ulong> o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// Getter for string properties, as used by text tweens.
    /// </summary>
    public DG.Tweening.Core.DOGetter<string> DG_Tweening_Core_DOGetter_string(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // The missing-function getter returns the empty string "", not null, so callers that
        // measure or append the text keep working.
        if (func == null) { DG.Tweening.Core.DOGetter<string> fn = () => { return ""; }; return fn; }
        if (!flag) {DelegateFactory.DG_Tweening_Core_DOGetter_string_Event target=new DelegateFactory.DG_Tweening_Core_DOGetter_string_Event(func);DG.Tweening.Core.DOGetter<string> d=target.Call;target.method=d.Method;return d;}
DelegateFactory.DG_Tweening_Core_DOGetter_string_Event target1=new DelegateFactory.DG_Tweening_Core_DOGetter_string_Event(func,self);DG.Tweening.Core.DOGetter<string> d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    bool Check_DG_Tweening_Core_DOGetter_string(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<string>), L, pos);
    }
    void Push_DG_Tweening_Core_DOGetter_string(System.IntPtr L, DG.Tweening.Core.DOGetter<string> o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// Setter for string properties; each intermediate string goes to Lua.
    /// </summary>
    public DG.Tweening.Core.DOSetter<string> DG_Tweening_Core_DOSetter_string(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // Empty fallback ignores each string.
        if (func == null) { DG.Tweening.Core.DOSetter<string> fn = (param0) => { }; return fn; }
        if (!flag) {DelegateFactory.DG_Tweening_Core_DOSetter_string_Event target=new DelegateFactory.DG_Tweening_Core_DOSetter_string_Event(func);DG.Tweening.Core.DOSetter<string> d=target.Call;target.method=d.Method;return d;}
DelegateFactory.DG_Tweening_Core_DOSetter_string_Event target1=new DelegateFactory.DG_Tweening_Core_DOSetter_string_Event(func,self);DG.Tweening.Core.DOSetter<string> d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    bool Check_DG_Tweening_Core_DOSetter_string(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<string>), L, pos);
    }
    void Push_DG_Tweening_Core_DOSetter_string(System.IntPtr L, DG.Tweening.Core.DOSetter<string> o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// Getter for Vector2 properties such as UI anchored positions.
    /// </summary>
    public DG.Tweening.Core.DOGetter<UnityEngine.Vector2> DG_Tweening_Core_DOGetter_UnityEngine_Vector2(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // default(Vector2) is (0, 0), the value reported when no Lua function was given.
        if (func == null) { DG.Tweening.Core.DOGetter<UnityEngine.Vector2> fn = () => { return default(UnityEngine.Vector2); }; return fn; }
        if (!flag) {DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event target=new DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event(func);DG.Tweening.Core.DOGetter<UnityEngine.Vector2> d=target.Call;target.method=d.Method;return d;}
DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event target1=new DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event(func,self);DG.Tweening.Core.DOGetter<UnityEngine.Vector2> d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector2(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector2>), L, pos);
    }
    void Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector2(System.IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Vector2> o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// Setter for Vector2; the struct is pushed with the Push overload, not PushObject.
    /// </summary>
    public DG.Tweening.Core.DOSetter<UnityEngine.Vector2> DG_Tweening_Core_DOSetter_UnityEngine_Vector2(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // Empty fallback ignores each Vector2.
        if (func == null) { DG.Tweening.Core.DOSetter<UnityEngine.Vector2> fn = (param0) => { }; return fn; }
        if (!flag) {DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event target=new DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event(func);DG.Tweening.Core.DOSetter<UnityEngine.Vector2> d=target.Call;target.method=d.Method;return d;}
DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event target1=new DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event(func,self);DG.Tweening.Core.DOSetter<UnityEngine.Vector2> d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector2(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector2>), L, pos);
    }
    void Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector2(System.IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Vector2> o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// Getter for Vector3 properties such as positions and scales.
    /// </summary>
    public DG.Tweening.Core.DOGetter<UnityEngine.Vector3> DG_Tweening_Core_DOGetter_UnityEngine_Vector3(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // default(Vector3) is (0, 0, 0). For a scale that means the object would be tweened from
        // zero size.
        if (func == null) { DG.Tweening.Core.DOGetter<UnityEngine.Vector3> fn = () => { return default(UnityEngine.Vector3); }; return fn; }
        if (!flag) {DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event target=new DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(func);DG.Tweening.Core.DOGetter<UnityEngine.Vector3> d=target.Call;target.method=d.Method;return d;}
DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event target1=new DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(func,self);DG.Tweening.Core.DOGetter<UnityEngine.Vector3> d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector3(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector3>), L, pos);
    }
    void Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector3(System.IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Vector3> o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// Setter for Vector3 values.
    /// </summary>
    public DG.Tweening.Core.DOSetter<UnityEngine.Vector3> DG_Tweening_Core_DOSetter_UnityEngine_Vector3(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // Empty fallback ignores each Vector3.
        if (func == null) { DG.Tweening.Core.DOSetter<UnityEngine.Vector3> fn = (param0) => { }; return fn; }
        if (!flag) {DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event target=new DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(func);DG.Tweening.Core.DOSetter<UnityEngine.Vector3> d=target.Call;target.method=d.Method;return d;}
DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event target1=new DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(func,self);DG.Tweening.Core.DOSetter<UnityEngine.Vector3> d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector3(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector3>), L, pos);
    }
    void Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector3(System.IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Vector3> o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// Getter for Vector4 values.
    /// </summary>
    public DG.Tweening.Core.DOGetter<UnityEngine.Vector4> DG_Tweening_Core_DOGetter_UnityEngine_Vector4(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // default(Vector4) has all four components 0.
        if (func == null) { DG.Tweening.Core.DOGetter<UnityEngine.Vector4> fn = () => { return default(UnityEngine.Vector4); }; return fn; }
        if (!flag) {DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event target=new DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event(func);DG.Tweening.Core.DOGetter<UnityEngine.Vector4> d=target.Call;target.method=d.Method;return d;}
DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event target1=new DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event(func,self);DG.Tweening.Core.DOGetter<UnityEngine.Vector4> d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector4(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector4>), L, pos);
    }
    void Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector4(System.IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Vector4> o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// Setter for Vector4 values.
    /// </summary>
    public DG.Tweening.Core.DOSetter<UnityEngine.Vector4> DG_Tweening_Core_DOSetter_UnityEngine_Vector4(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // Empty fallback ignores each Vector4.
        if (func == null) { DG.Tweening.Core.DOSetter<UnityEngine.Vector4> fn = (param0) => { }; return fn; }
        if (!flag) {DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event target=new DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event(func);DG.Tweening.Core.DOSetter<UnityEngine.Vector4> d=target.Call;target.method=d.Method;return d;}
DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event target1=new DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event(func,self);DG.Tweening.Core.DOSetter<UnityEngine.Vector4> d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector4(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector4>), L, pos);
    }
    void Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector4(System.IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Vector4> o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// Getter for Quaternion rotations.
    /// </summary>
    public DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> DG_Tweening_Core_DOGetter_UnityEngine_Quaternion(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // default(Quaternion) is (0, 0, 0, 0), not the identity rotation (0, 0, 0, 1); a rotation
        // tween starting here does not start from no rotation.
        if (func == null) { DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> fn = () => { return default(UnityEngine.Quaternion); }; return fn; }
        if (!flag) {DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event target=new DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event(func);DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> d=target.Call;target.method=d.Method;return d;}
DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event target1=new DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event(func,self);DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Quaternion(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>), L, pos);
    }
    void Push_DG_Tweening_Core_DOGetter_UnityEngine_Quaternion(System.IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// Setter for Quaternion rotations.
    /// </summary>
    public DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> DG_Tweening_Core_DOSetter_UnityEngine_Quaternion(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // Empty fallback ignores each rotation.
        if (func == null) { DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> fn = (param0) => { }; return fn; }
        if (!flag) {DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event target=new DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event(func);DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> d=target.Call;target.method=d.Method;return d;}
DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event target1=new DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event(func,self);DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Quaternion(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>), L, pos);
    }
    void Push_DG_Tweening_Core_DOSetter_UnityEngine_Quaternion(System.IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// Getter for Color properties.
    /// </summary>
    public DG.Tweening.Core.DOGetter<UnityEngine.Color> DG_Tweening_Core_DOGetter_UnityEngine_Color(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // default(Color) is (0, 0, 0, 0): black with alpha 0, which is fully transparent, not
        // white.
        if (func == null) { DG.Tweening.Core.DOGetter<UnityEngine.Color> fn = () => { return default(UnityEngine.Color); }; return fn; }
        if (!flag) {DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Color_Event target=new DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Color_Event(func);DG.Tweening.Core.DOGetter<UnityEngine.Color> d=target.Call;target.method=d.Method;return d;}
DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Color_Event target1=new DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Color_Event(func,self);DG.Tweening.Core.DOGetter<UnityEngine.Color> d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Color(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Color>), L, pos);
    }
    void Push_DG_Tweening_Core_DOGetter_UnityEngine_Color(System.IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Color> o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// Setter for Color values; each interpolated colour goes to Lua.
    /// </summary>
    public DG.Tweening.Core.DOSetter<UnityEngine.Color> DG_Tweening_Core_DOSetter_UnityEngine_Color(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // Empty fallback ignores each colour.
        if (func == null) { DG.Tweening.Core.DOSetter<UnityEngine.Color> fn = (param0) => { }; return fn; }
        if (!flag) {DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Color_Event target=new DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Color_Event(func);DG.Tweening.Core.DOSetter<UnityEngine.Color> d=target.Call;target.method=d.Method;return d;}
DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Color_Event target1=new DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Color_Event(func,self);DG.Tweening.Core.DOSetter<UnityEngine.Color> d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Color(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Color>), L, pos);
    }
    void Push_DG_Tweening_Core_DOSetter_UnityEngine_Color(System.IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Color> o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// Getter for Rect values.
    /// </summary>
    public DG.Tweening.Core.DOGetter<UnityEngine.Rect> DG_Tweening_Core_DOGetter_UnityEngine_Rect(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // default(Rect) has x, y, width and height all 0.
        if (func == null) { DG.Tweening.Core.DOGetter<UnityEngine.Rect> fn = () => { return default(UnityEngine.Rect); }; return fn; }
        if (!flag) {DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event target=new DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(func);DG.Tweening.Core.DOGetter<UnityEngine.Rect> d=target.Call;target.method=d.Method;return d;}
DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event target1=new DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(func,self);DG.Tweening.Core.DOGetter<UnityEngine.Rect> d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Rect(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Rect>), L, pos);
    }
    void Push_DG_Tweening_Core_DOGetter_UnityEngine_Rect(System.IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Rect> o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// Setter for Rect values.
    /// </summary>
    public DG.Tweening.Core.DOSetter<UnityEngine.Rect> DG_Tweening_Core_DOSetter_UnityEngine_Rect(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // Empty fallback ignores each Rect.
        if (func == null) { DG.Tweening.Core.DOSetter<UnityEngine.Rect> fn = (param0) => { }; return fn; }
        if (!flag) {DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event target=new DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(func);DG.Tweening.Core.DOSetter<UnityEngine.Rect> d=target.Call;target.method=d.Method;return d;}
DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event target1=new DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(func,self);DG.Tweening.Core.DOSetter<UnityEngine.Rect> d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Rect(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Rect>), L, pos);
    }
    void Push_DG_Tweening_Core_DOSetter_UnityEngine_Rect(System.IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Rect> o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// Getter for RectOffset values.
    /// </summary>
    public DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> DG_Tweening_Core_DOGetter_UnityEngine_RectOffset(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // RectOffset is a class, so the missing-function getter yields null rather than a zero
        // offset. Code reading its fields would meet a null reference.
        if (func == null) { DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> fn = () => { return null; }; return fn; }
        if (!flag) {DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event target=new DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(func);DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> d=target.Call;target.method=d.Method;return d;}
DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event target1=new DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(func,self);DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    bool Check_DG_Tweening_Core_DOGetter_UnityEngine_RectOffset(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>), L, pos);
    }
    void Push_DG_Tweening_Core_DOGetter_UnityEngine_RectOffset(System.IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// Setter for RectOffset; its wrapper passes the object with PushObject.
    /// </summary>
    public DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> DG_Tweening_Core_DOSetter_UnityEngine_RectOffset(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // Empty fallback ignores each RectOffset.
        if (func == null) { DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> fn = (param0) => { }; return fn; }
        if (!flag) {DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event target=new DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(func);DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> d=target.Call;target.method=d.Method;return d;}
DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event target1=new DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(func,self);DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    bool Check_DG_Tweening_Core_DOSetter_UnityEngine_RectOffset(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>), L, pos);
    }
    void Push_DG_Tweening_Core_DOSetter_UnityEngine_RectOffset(System.IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// Builds DOTween's one-argument TweenCallback&lt;int&gt;, whose int reaches Lua as the only
    /// argument, or after self.
    /// </summary>
    public DG.Tweening.TweenCallback<int> DG_Tweening_TweenCallback_int(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // Empty default ignores the int.
        if (func == null) { DG.Tweening.TweenCallback<int> fn = (param0) => { }; return fn; }
        if (!flag) {DelegateFactory.DG_Tweening_TweenCallback_int_Event target=new DelegateFactory.DG_Tweening_TweenCallback_int_Event(func);DG.Tweening.TweenCallback<int> d=target.Call;target.method=d.Method;return d;}
DelegateFactory.DG_Tweening_TweenCallback_int_Event target1=new DelegateFactory.DG_Tweening_TweenCallback_int_Event(func,self);DG.Tweening.TweenCallback<int> d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    bool Check_DG_Tweening_TweenCallback_int(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.TweenCallback<int>), L, pos);
    }
    void Push_DG_Tweening_TweenCallback_int(System.IntPtr L, DG.Tweening.TweenCallback<int> o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// Builds a Camera.CameraCallback, which receives the Camera involved; the camera goes to Lua
    /// through PushObject.
    /// </summary>
    public UnityEngine.Camera.CameraCallback UnityEngine_Camera_CameraCallback(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // Empty default ignores the camera.
        if (func == null) { UnityEngine.Camera.CameraCallback fn = (param0) => { }; return fn; }
        if (!flag) {DelegateFactory.UnityEngine_Camera_CameraCallback_Event target=new DelegateFactory.UnityEngine_Camera_CameraCallback_Event(func);UnityEngine.Camera.CameraCallback d=target.Call;target.method=d.Method;return d;}
DelegateFactory.UnityEngine_Camera_CameraCallback_Event target1=new DelegateFactory.UnityEngine_Camera_CameraCallback_Event(func,self);UnityEngine.Camera.CameraCallback d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    bool Check_UnityEngine_Camera_CameraCallback(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(UnityEngine.Camera.CameraCallback), L, pos);
    }
    void Push_UnityEngine_Camera_CameraCallback(System.IntPtr L, UnityEngine.Camera.CameraCallback o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// Builds Application.AdvertisingIdentifierCallback. Its three values, a string, a bool and a
    /// string, reach Lua in that order.
    /// </summary>
    public UnityEngine.Application.AdvertisingIdentifierCallback UnityEngine_Application_AdvertisingIdentifierCallback(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // Empty default takes all three values and does nothing.
        if (func == null) { UnityEngine.Application.AdvertisingIdentifierCallback fn = (param0, param1, param2) => { }; return fn; }
        if (!flag) {DelegateFactory.UnityEngine_Application_AdvertisingIdentifierCallback_Event target=new DelegateFactory.UnityEngine_Application_AdvertisingIdentifierCallback_Event(func);UnityEngine.Application.AdvertisingIdentifierCallback d=target.Call;target.method=d.Method;return d;}
DelegateFactory.UnityEngine_Application_AdvertisingIdentifierCallback_Event target1=new DelegateFactory.UnityEngine_Application_AdvertisingIdentifierCallback_Event(func,self);UnityEngine.Application.AdvertisingIdentifierCallback d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    bool Check_UnityEngine_Application_AdvertisingIdentifierCallback(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(UnityEngine.Application.AdvertisingIdentifierCallback), L, pos);
    }
    void Push_UnityEngine_Application_AdvertisingIdentifierCallback(System.IntPtr L, UnityEngine.Application.AdvertisingIdentifierCallback o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// Builds Application.LowMemoryCallback, which takes no arguments.
    /// </summary>
    public UnityEngine.Application.LowMemoryCallback UnityEngine_Application_LowMemoryCallback(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // No function: the low-memory notice is received and ignored.
        if (func == null) { UnityEngine.Application.LowMemoryCallback fn = () => { }; return fn; }
        if (!flag) {DelegateFactory.UnityEngine_Application_LowMemoryCallback_Event target=new DelegateFactory.UnityEngine_Application_LowMemoryCallback_Event(func);UnityEngine.Application.LowMemoryCallback d=target.Call;target.method=d.Method;return d;}
DelegateFactory.UnityEngine_Application_LowMemoryCallback_Event target1=new DelegateFactory.UnityEngine_Application_LowMemoryCallback_Event(func,self);UnityEngine.Application.LowMemoryCallback d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    bool Check_UnityEngine_Application_LowMemoryCallback(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(UnityEngine.Application.LowMemoryCallback), L, pos);
    }
    void Push_UnityEngine_Application_LowMemoryCallback(System.IntPtr L, UnityEngine.Application.LowMemoryCallback o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// Builds Application.LogCallback. Its two strings and the LogType reach Lua in declaration
    /// order.
    /// </summary>
    public UnityEngine.Application.LogCallback UnityEngine_Application_LogCallback(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // Empty default drops every log entry passed to it.
        if (func == null) { UnityEngine.Application.LogCallback fn = (param0, param1, param2) => { }; return fn; }
        if (!flag) {DelegateFactory.UnityEngine_Application_LogCallback_Event target=new DelegateFactory.UnityEngine_Application_LogCallback_Event(func);UnityEngine.Application.LogCallback d=target.Call;target.method=d.Method;return d;}
DelegateFactory.UnityEngine_Application_LogCallback_Event target1=new DelegateFactory.UnityEngine_Application_LogCallback_Event(func,self);UnityEngine.Application.LogCallback d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    bool Check_UnityEngine_Application_LogCallback(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(UnityEngine.Application.LogCallback), L, pos);
    }
    void Push_UnityEngine_Application_LogCallback(System.IntPtr L, UnityEngine.Application.LogCallback o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// Builds a Func&lt;bool&gt;; the Lua result is read as a boolean by System_Func_bool_Event.
    /// </summary>
    public System.Func<bool> System_Func_bool(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // No function: the condition reports false every time it is asked.
        if (func == null) { System.Func<bool> fn = () => { return false; }; return fn; }
        if (!flag) {DelegateFactory.System_Func_bool_Event target=new DelegateFactory.System_Func_bool_Event(func);System.Func<bool> d=target.Call;target.method=d.Method;return d;}
DelegateFactory.System_Func_bool_Event target1=new DelegateFactory.System_Func_bool_Event(func,self);System.Func<bool> d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    bool Check_System_Func_bool(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(System.Func<bool>), L, pos);
    }
    void Push_System_Func_bool(System.IntPtr L, System.Func<bool> o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// Builds AudioClip.PCMReaderCallback, which gets a float[] sample buffer to fill.
    /// </summary>
    public UnityEngine.AudioClip.PCMReaderCallback UnityEngine_AudioClip_PCMReaderCallback(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // The empty default leaves the buffer exactly as the caller passed it.
        if (func == null) { UnityEngine.AudioClip.PCMReaderCallback fn = (param0) => { }; return fn; }
        if (!flag) {DelegateFactory.UnityEngine_AudioClip_PCMReaderCallback_Event target=new DelegateFactory.UnityEngine_AudioClip_PCMReaderCallback_Event(func);UnityEngine.AudioClip.PCMReaderCallback d=target.Call;target.method=d.Method;return d;}
DelegateFactory.UnityEngine_AudioClip_PCMReaderCallback_Event target1=new DelegateFactory.UnityEngine_AudioClip_PCMReaderCallback_Event(func,self);UnityEngine.AudioClip.PCMReaderCallback d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    bool Check_UnityEngine_AudioClip_PCMReaderCallback(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(UnityEngine.AudioClip.PCMReaderCallback), L, pos);
    }
    void Push_UnityEngine_AudioClip_PCMReaderCallback(System.IntPtr L, UnityEngine.AudioClip.PCMReaderCallback o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// Builds AudioClip.PCMSetPositionCallback, which gets the new position as an int.
    /// </summary>
    public UnityEngine.AudioClip.PCMSetPositionCallback UnityEngine_AudioClip_PCMSetPositionCallback(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // Empty default ignores the position.
        if (func == null) { UnityEngine.AudioClip.PCMSetPositionCallback fn = (param0) => { }; return fn; }
        if (!flag) {DelegateFactory.UnityEngine_AudioClip_PCMSetPositionCallback_Event target=new DelegateFactory.UnityEngine_AudioClip_PCMSetPositionCallback_Event(func);UnityEngine.AudioClip.PCMSetPositionCallback d=target.Call;target.method=d.Method;return d;}
DelegateFactory.UnityEngine_AudioClip_PCMSetPositionCallback_Event target1=new DelegateFactory.UnityEngine_AudioClip_PCMSetPositionCallback_Event(func,self);UnityEngine.AudioClip.PCMSetPositionCallback d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    bool Check_UnityEngine_AudioClip_PCMSetPositionCallback(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(UnityEngine.AudioClip.PCMSetPositionCallback), L, pos);
    }
    void Push_UnityEngine_AudioClip_PCMSetPositionCallback(System.IntPtr L, UnityEngine.AudioClip.PCMSetPositionCallback o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// Builds an Action&lt;AsyncOperation&gt;, passed to Lua with PushObject.
    /// </summary>
    public System.Action<UnityEngine.AsyncOperation> System_Action_UnityEngine_AsyncOperation(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // Empty default ignores the operation.
        if (func == null) { System.Action<UnityEngine.AsyncOperation> fn = (param0) => { }; return fn; }
        if (!flag) {DelegateFactory.System_Action_UnityEngine_AsyncOperation_Event target=new DelegateFactory.System_Action_UnityEngine_AsyncOperation_Event(func);System.Action<UnityEngine.AsyncOperation> d=target.Call;target.method=d.Method;return d;}
DelegateFactory.System_Action_UnityEngine_AsyncOperation_Event target1=new DelegateFactory.System_Action_UnityEngine_AsyncOperation_Event(func,self);System.Action<UnityEngine.AsyncOperation> d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    bool Check_System_Action_UnityEngine_AsyncOperation(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(System.Action<UnityEngine.AsyncOperation>), L, pos);
    }
    void Push_System_Action_UnityEngine_AsyncOperation(System.IntPtr L, System.Action<UnityEngine.AsyncOperation> o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// Builds Font.FontTextureRebuildCallback, which takes no arguments.
    /// </summary>
    public UnityEngine.Font.FontTextureRebuildCallback UnityEngine_Font_FontTextureRebuildCallback(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // Empty default: the rebuild notice is ignored.
        if (func == null) { UnityEngine.Font.FontTextureRebuildCallback fn = () => { }; return fn; }
        if (!flag) {DelegateFactory.UnityEngine_Font_FontTextureRebuildCallback_Event target=new DelegateFactory.UnityEngine_Font_FontTextureRebuildCallback_Event(func);UnityEngine.Font.FontTextureRebuildCallback d=target.Call;target.method=d.Method;return d;}
DelegateFactory.UnityEngine_Font_FontTextureRebuildCallback_Event target1=new DelegateFactory.UnityEngine_Font_FontTextureRebuildCallback_Event(func,self);UnityEngine.Font.FontTextureRebuildCallback d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    bool Check_UnityEngine_Font_FontTextureRebuildCallback(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(UnityEngine.Font.FontTextureRebuildCallback), L, pos);
    }
    void Push_UnityEngine_Font_FontTextureRebuildCallback(System.IntPtr L, UnityEngine.Font.FontTextureRebuildCallback o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// Builds an Action&lt;Font&gt;; the Font is passed to Lua with PushObject.
    /// </summary>
    public System.Action<UnityEngine.Font> System_Action_UnityEngine_Font(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // Empty default ignores the Font.
        if (func == null) { System.Action<UnityEngine.Font> fn = (param0) => { }; return fn; }
        if (!flag) {DelegateFactory.System_Action_UnityEngine_Font_Event target=new DelegateFactory.System_Action_UnityEngine_Font_Event(func);System.Action<UnityEngine.Font> d=target.Call;target.method=d.Method;return d;}
DelegateFactory.System_Action_UnityEngine_Font_Event target1=new DelegateFactory.System_Action_UnityEngine_Font_Event(func,self);System.Action<UnityEngine.Font> d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    bool Check_System_Action_UnityEngine_Font(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(System.Action<UnityEngine.Font>), L, pos);
    }
    void Push_System_Action_UnityEngine_Font(System.IntPtr L, System.Action<UnityEngine.Font> o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// Builds UnityAction&lt;bool&gt;, the listener shape used by toggles and other bool-valued UI
    /// events.
    /// </summary>
    public UnityEngine.Events.UnityAction<bool> UnityEngine_Events_UnityAction_bool(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // Empty default ignores the bool.
        if (func == null) { UnityEngine.Events.UnityAction<bool> fn = (param0) => { }; return fn; }
        if (!flag) {DelegateFactory.UnityEngine_Events_UnityAction_bool_Event target=new DelegateFactory.UnityEngine_Events_UnityAction_bool_Event(func);UnityEngine.Events.UnityAction<bool> d=target.Call;target.method=d.Method;return d;}
DelegateFactory.UnityEngine_Events_UnityAction_bool_Event target1=new DelegateFactory.UnityEngine_Events_UnityAction_bool_Event(func,self);UnityEngine.Events.UnityAction<bool> d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    bool Check_UnityEngine_Events_UnityAction_bool(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<bool>), L, pos);
    }
    void Push_UnityEngine_Events_UnityAction_bool(System.IntPtr L, UnityEngine.Events.UnityAction<bool> o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// Builds InputField.OnValidateInput: given the text, the insert index and the typed char, it
    /// returns the char to insert.
    /// </summary>
    public UnityEngine.UI.InputField.OnValidateInput UnityEngine_UI_InputField_OnValidateInput(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // The default hands back param2, the typed char itself. Typing 'a' inserts 'a', so input
        // passes through unchanged.
        if (func == null) { UnityEngine.UI.InputField.OnValidateInput fn = (param0, param1, param2) => { return param2; }; return fn; }
        if (!flag) {DelegateFactory.UnityEngine_UI_InputField_OnValidateInput_Event target=new DelegateFactory.UnityEngine_UI_InputField_OnValidateInput_Event(func);UnityEngine.UI.InputField.OnValidateInput d=target.Call;target.method=d.Method;return d;}
DelegateFactory.UnityEngine_UI_InputField_OnValidateInput_Event target1=new DelegateFactory.UnityEngine_UI_InputField_OnValidateInput_Event(func,self);UnityEngine.UI.InputField.OnValidateInput d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    bool Check_UnityEngine_UI_InputField_OnValidateInput(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(UnityEngine.UI.InputField.OnValidateInput), L, pos);
    }
    void Push_UnityEngine_UI_InputField_OnValidateInput(System.IntPtr L, UnityEngine.UI.InputField.OnValidateInput o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// Builds UnityAction&lt;string&gt;, the listener shape for string-valued UI events.
    /// </summary>
    public UnityEngine.Events.UnityAction<string> UnityEngine_Events_UnityAction_string(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // Empty default ignores the string.
        if (func == null) { UnityEngine.Events.UnityAction<string> fn = (param0) => { }; return fn; }
        if (!flag) {DelegateFactory.UnityEngine_Events_UnityAction_string_Event target=new DelegateFactory.UnityEngine_Events_UnityAction_string_Event(func);UnityEngine.Events.UnityAction<string> d=target.Call;target.method=d.Method;return d;}
DelegateFactory.UnityEngine_Events_UnityAction_string_Event target1=new DelegateFactory.UnityEngine_Events_UnityAction_string_Event(func,self);UnityEngine.Events.UnityAction<string> d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    bool Check_UnityEngine_Events_UnityAction_string(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<string>), L, pos);
    }
    void Push_UnityEngine_Events_UnityAction_string(System.IntPtr L, UnityEngine.Events.UnityAction<string> o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// Builds RectTransform.ReapplyDrivenProperties, which receives the RectTransform concerned.
    /// </summary>
    public UnityEngine.RectTransform.ReapplyDrivenProperties UnityEngine_RectTransform_ReapplyDrivenProperties(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // Empty default ignores the RectTransform.
        if (func == null) { UnityEngine.RectTransform.ReapplyDrivenProperties fn = (param0) => { }; return fn; }
        if (!flag) {DelegateFactory.UnityEngine_RectTransform_ReapplyDrivenProperties_Event target=new DelegateFactory.UnityEngine_RectTransform_ReapplyDrivenProperties_Event(func);UnityEngine.RectTransform.ReapplyDrivenProperties d=target.Call;target.method=d.Method;return d;}
DelegateFactory.UnityEngine_RectTransform_ReapplyDrivenProperties_Event target1=new DelegateFactory.UnityEngine_RectTransform_ReapplyDrivenProperties_Event(func,self);UnityEngine.RectTransform.ReapplyDrivenProperties d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    bool Check_UnityEngine_RectTransform_ReapplyDrivenProperties(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(UnityEngine.RectTransform.ReapplyDrivenProperties), L, pos);
    }
    void Push_UnityEngine_RectTransform_ReapplyDrivenProperties(System.IntPtr L, UnityEngine.RectTransform.ReapplyDrivenProperties o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// Builds UGUIEventListener.EventDelegate. Its one argument is forwarded to Lua through
    /// UGUIEventListener_EventDelegate_Event.
    /// </summary>
    public UGUIEventListener.EventDelegate UGUIEventListener_EventDelegate(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // Empty default ignores the event data.
        if (func == null) { UGUIEventListener.EventDelegate fn = (param0) => { }; return fn; }
        if (!flag) {DelegateFactory.UGUIEventListener_EventDelegate_Event target=new DelegateFactory.UGUIEventListener_EventDelegate_Event(func);UGUIEventListener.EventDelegate d=target.Call;target.method=d.Method;return d;}
DelegateFactory.UGUIEventListener_EventDelegate_Event target1=new DelegateFactory.UGUIEventListener_EventDelegate_Event(func,self);UGUIEventListener.EventDelegate d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    bool Check_UGUIEventListener_EventDelegate(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(UGUIEventListener.EventDelegate), L, pos);
    }
    void Push_UGUIEventListener_EventDelegate(System.IntPtr L, UGUIEventListener.EventDelegate o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// Builds GameFramework.TimeManager.CompleteHandler, whose single argument the wrapper forwards
    /// as an int.
    /// </summary>
    public GameFramework.TimeManager.CompleteHandler GameFramework_TimeManager_CompleteHandler(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // Empty default ignores the argument.
        if (func == null) { GameFramework.TimeManager.CompleteHandler fn = (param0) => { }; return fn; }
        if (!flag) {DelegateFactory.GameFramework_TimeManager_CompleteHandler_Event target=new DelegateFactory.GameFramework_TimeManager_CompleteHandler_Event(func);GameFramework.TimeManager.CompleteHandler d=target.Call;target.method=d.Method;return d;}
DelegateFactory.GameFramework_TimeManager_CompleteHandler_Event target1=new DelegateFactory.GameFramework_TimeManager_CompleteHandler_Event(func,self);GameFramework.TimeManager.CompleteHandler d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    bool Check_GameFramework_TimeManager_CompleteHandler(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(GameFramework.TimeManager.CompleteHandler), L, pos);
    }
    void Push_GameFramework_TimeManager_CompleteHandler(System.IntPtr L, GameFramework.TimeManager.CompleteHandler o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    /// <summary>
    /// Builds GameFramework.TimeManager.EveryHandle. Its two arguments, an int and then a long,
    /// reach Lua in that order.
    /// </summary>
    public GameFramework.TimeManager.EveryHandle GameFramework_TimeManager_EveryHandle(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        // Empty default ignores both values.
        if (func == null) { GameFramework.TimeManager.EveryHandle fn = (param0, param1) => { }; return fn; }
        if (!flag) {DelegateFactory.GameFramework_TimeManager_EveryHandle_Event target=new DelegateFactory.GameFramework_TimeManager_EveryHandle_Event(func);GameFramework.TimeManager.EveryHandle d=target.Call;target.method=d.Method;return d;}
DelegateFactory.GameFramework_TimeManager_EveryHandle_Event target1=new DelegateFactory.GameFramework_TimeManager_EveryHandle_Event(func,self);GameFramework.TimeManager.EveryHandle d1=target1.CallWithSelf;target1.method=d1.Method;return d1;    }
    /// <summary>
    /// Type test for an EveryHandle value at stack position pos, the last of the type checks here.
    /// </summary>
    bool Check_GameFramework_TimeManager_EveryHandle(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(GameFramework.TimeManager.EveryHandle), L, pos);
    }
    /// <summary>
    /// Pushes an existing EveryHandle to Lua unchanged.
    /// </summary>
    void Push_GameFramework_TimeManager_EveryHandle(System.IntPtr L, GameFramework.TimeManager.EveryHandle o)
    {
        LuaInterface.ToLua.Push(L, o);
    }
    private partial class DG_Tweening_Core_DOGetter_long_Event
    {
        /// <summary>
        /// The getter takes no arguments, so PCall runs the Lua function with none. Its first
        /// result is read with CheckNumber as a double, then cast to long, which truncates toward
        /// zero: 3.9 gives 3 and -3.9 gives -3.
        /// </summary>
        public long Call()
        {
            func.BeginPCall();
            func.PCall();
            // The result is read after PCall and before EndPCall ends the call.
            long ret = (long)func.CheckNumber();
            func.EndPCall();
            return ret;
        }

        /// <summary>
        /// As Call, but self is pushed first, so a Lua method defined with colon syntax sees the
        /// table as self.
        /// </summary>
        public long CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            long ret = (long)func.CheckNumber();
            func.EndPCall();
            return ret;
        }
    }
    /// <summary>
    /// Wraps a Lua function as a DOTween long setter. The factory creates one per delegate and
    /// points the delegate at Call or CallWithSelf.
    /// </summary>
    private class DG_Tweening_Core_DOSetter_long_Event : LuaInterface.LuaDelegate
    {
        /// <summary>
        /// Unbound form: only func is kept, and self stays unset, which only Call can work with.
        /// </summary>
        public DG_Tweening_Core_DOSetter_long_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        /// <summary>
        /// Bound form: self is kept for CallWithSelf to push ahead of each argument.
        /// </summary>
        public DG_Tweening_Core_DOSetter_long_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public void Call(long param0)
        {
            func.BeginPCall();
            // The long goes through PushObject, not the number overloads used for int and float
            // values elsewhere here.
            func.PushObject(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(long param0)
        {
            func.BeginPCall();
            func.Push(self);
            // self must precede the value: Lua assigns arguments by position, so the table fills
            // the method's self slot and the long the next one.
            func.PushObject(param0);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Wraps a Lua function as a DOTween ulong getter.
    /// </summary>
    private class DG_Tweening_Core_DOGetter_ulong_Event : LuaInterface.LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_ulong_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public DG_Tweening_Core_DOGetter_ulong_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public ulong Call()
        {
            func.BeginPCall();
            func.PCall();
            // The double from CheckNumber is cast to ulong with its fraction dropped: 7.5 gives 7.
            ulong ret = (ulong)func.CheckNumber();
            func.EndPCall();
            return ret;
        }

        public ulong CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            // Bound variant of the read, after self has been pushed as the only argument.
            ulong ret = (ulong)func.CheckNumber();
            func.EndPCall();
            return ret;
        }
    }
    /// <summary>
    /// Wraps a Lua function as a DOTween ulong setter.
    /// </summary>
    private class DG_Tweening_Core_DOSetter_ulong_Event : LuaInterface.LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_ulong_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public DG_Tweening_Core_DOSetter_ulong_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public void Call(ulong param0)
        {
            func.BeginPCall();
            // Like the long setter, the ulong is passed with PushObject.
            func.PushObject(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(ulong param0)
        {
            func.BeginPCall();
            func.Push(self);
            // self first, then the ulong.
            func.PushObject(param0);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Wraps a Lua function as a DOTween string getter.
    /// </summary>
    private class DG_Tweening_Core_DOGetter_string_Event : LuaInterface.LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_string_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public DG_Tweening_Core_DOGetter_string_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public string Call()
        {
            func.BeginPCall();
            func.PCall();
            // CheckValue<string> converts the first Lua result to a C# string before EndPCall.
            string ret = func.CheckValue<string>();
            func.EndPCall();
            return ret;
        }

        public string CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            // Same read after self was pushed.
            string ret = func.CheckValue<string>();
            func.EndPCall();
            return ret;
        }
    }
    /// <summary>
    /// Wraps a Lua function as a DOTween string setter.
    /// </summary>
    private class DG_Tweening_Core_DOSetter_string_Event : LuaInterface.LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_string_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public DG_Tweening_Core_DOSetter_string_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public void Call(string param0)
        {
            func.BeginPCall();
            // Strings use the plain Push overload.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(string param0)
        {
            func.BeginPCall();
            func.Push(self);
            // Pushed after self, so the string is the method's first explicit parameter.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Wraps a Lua function as a DOTween Vector2 getter.
    /// </summary>
    private class DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event : LuaInterface.LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public UnityEngine.Vector2 Call()
        {
            func.BeginPCall();
            func.PCall();
            // CheckValue<Vector2> turns the Lua result into a Vector2 struct.
            UnityEngine.Vector2 ret = func.CheckValue<UnityEngine.Vector2>();
            func.EndPCall();
            return ret;
        }

        public UnityEngine.Vector2 CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            // Bound form of the same read.
            UnityEngine.Vector2 ret = func.CheckValue<UnityEngine.Vector2>();
            func.EndPCall();
            return ret;
        }
    }
    /// <summary>
    /// Wraps a Lua function as a DOTween Vector2 setter.
    /// </summary>
    private class DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event : LuaInterface.LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public void Call(UnityEngine.Vector2 param0)
        {
            func.BeginPCall();
            // The Vector2 goes to Lua through Push, the overload used for Unity value types here.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.Vector2 param0)
        {
            func.BeginPCall();
            func.Push(self);
            // self first, then the vector.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Wraps a Lua function as a DOTween Vector3 getter.
    /// </summary>
    private class DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event : LuaInterface.LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public UnityEngine.Vector3 Call()
        {
            func.BeginPCall();
            func.PCall();
            // CheckValue<Vector3> reads the first Lua result as a Vector3.
            UnityEngine.Vector3 ret = func.CheckValue<UnityEngine.Vector3>();
            func.EndPCall();
            return ret;
        }

        public UnityEngine.Vector3 CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            // Bound read after self.
            UnityEngine.Vector3 ret = func.CheckValue<UnityEngine.Vector3>();
            func.EndPCall();
            return ret;
        }
    }
    /// <summary>
    /// Wraps a Lua function as a DOTween Vector3 setter.
    /// </summary>
    private class DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event : LuaInterface.LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public void Call(UnityEngine.Vector3 param0)
        {
            func.BeginPCall();
            // The Vector3 is pushed by value with Push.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.Vector3 param0)
        {
            func.BeginPCall();
            func.Push(self);
            // self precedes the vector.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Wraps a Lua function as a DOTween Vector4 getter.
    /// </summary>
    private class DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event : LuaInterface.LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public UnityEngine.Vector4 Call()
        {
            func.BeginPCall();
            func.PCall();
            // CheckValue<Vector4> converts the result.
            UnityEngine.Vector4 ret = func.CheckValue<UnityEngine.Vector4>();
            func.EndPCall();
            return ret;
        }

        public UnityEngine.Vector4 CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            // Bound read after self.
            UnityEngine.Vector4 ret = func.CheckValue<UnityEngine.Vector4>();
            func.EndPCall();
            return ret;
        }
    }
    /// <summary>
    /// Wraps a Lua function as a DOTween Vector4 setter.
    /// </summary>
    private class DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event : LuaInterface.LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public void Call(UnityEngine.Vector4 param0)
        {
            func.BeginPCall();
            // The Vector4 is pushed by value.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.Vector4 param0)
        {
            func.BeginPCall();
            func.Push(self);
            // self precedes the vector.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Wraps a Lua function as a DOTween Quaternion getter.
    /// </summary>
    private class DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event : LuaInterface.LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public UnityEngine.Quaternion Call()
        {
            func.BeginPCall();
            func.PCall();
            // CheckValue<Quaternion> reads the result; the code does not normalise it.
            UnityEngine.Quaternion ret = func.CheckValue<UnityEngine.Quaternion>();
            func.EndPCall();
            return ret;
        }

        public UnityEngine.Quaternion CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            // Bound read after self.
            UnityEngine.Quaternion ret = func.CheckValue<UnityEngine.Quaternion>();
            func.EndPCall();
            return ret;
        }
    }
    /// <summary>
    /// Wraps a Lua function as a DOTween Quaternion setter.
    /// </summary>
    private class DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event : LuaInterface.LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public void Call(UnityEngine.Quaternion param0)
        {
            func.BeginPCall();
            // The rotation is pushed by value.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.Quaternion param0)
        {
            func.BeginPCall();
            func.Push(self);
            // self precedes the rotation.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Wraps a Lua function as a DOTween Color getter.
    /// </summary>
    private class DG_Tweening_Core_DOGetter_UnityEngine_Color_Event : LuaInterface.LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_Color_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public DG_Tweening_Core_DOGetter_UnityEngine_Color_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public UnityEngine.Color Call()
        {
            func.BeginPCall();
            func.PCall();
            // CheckValue<Color> converts the first result.
            UnityEngine.Color ret = func.CheckValue<UnityEngine.Color>();
            func.EndPCall();
            return ret;
        }

        public UnityEngine.Color CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            // Bound read after self.
            UnityEngine.Color ret = func.CheckValue<UnityEngine.Color>();
            func.EndPCall();
            return ret;
        }
    }
    /// <summary>
    /// Wraps a Lua function as a DOTween Color setter.
    /// </summary>
    private class DG_Tweening_Core_DOSetter_UnityEngine_Color_Event : LuaInterface.LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_Color_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public DG_Tweening_Core_DOSetter_UnityEngine_Color_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public void Call(UnityEngine.Color param0)
        {
            func.BeginPCall();
            // The Color is pushed by value.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.Color param0)
        {
            func.BeginPCall();
            func.Push(self);
            // self precedes the colour.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Wraps a Lua function as a DOTween Rect getter.
    /// </summary>
    private class DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event : LuaInterface.LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public UnityEngine.Rect Call()
        {
            func.BeginPCall();
            func.PCall();
            // CheckValue<Rect> converts the first result.
            UnityEngine.Rect ret = func.CheckValue<UnityEngine.Rect>();
            func.EndPCall();
            return ret;
        }

        public UnityEngine.Rect CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            // Bound read after self.
            UnityEngine.Rect ret = func.CheckValue<UnityEngine.Rect>();
            func.EndPCall();
            return ret;
        }
    }
    /// <summary>
    /// Wraps a Lua function as a DOTween Rect setter.
    /// </summary>
    private class DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event : LuaInterface.LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public void Call(UnityEngine.Rect param0)
        {
            func.BeginPCall();
            // The Rect is pushed by value.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.Rect param0)
        {
            func.BeginPCall();
            func.Push(self);
            // self precedes the Rect.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Wraps a Lua function as a DOTween RectOffset getter; the result is a reference that may be
    /// null.
    /// </summary>
    private class DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event : LuaInterface.LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public UnityEngine.RectOffset Call()
        {
            func.BeginPCall();
            func.PCall();
            // CheckValue<RectOffset> reads the first Lua result as the class type.
            UnityEngine.RectOffset ret = func.CheckValue<UnityEngine.RectOffset>();
            func.EndPCall();
            return ret;
        }

        public UnityEngine.RectOffset CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            // Bound read after self.
            UnityEngine.RectOffset ret = func.CheckValue<UnityEngine.RectOffset>();
            func.EndPCall();
            return ret;
        }
    }
    /// <summary>
    /// Wraps a Lua function as a DOTween RectOffset setter.
    /// </summary>
    private class DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event : LuaInterface.LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public void Call(UnityEngine.RectOffset param0)
        {
            func.BeginPCall();
            // RectOffset is a class, so it goes through PushObject like the other reference types
            // here.
            func.PushObject(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.RectOffset param0)
        {
            func.BeginPCall();
            func.Push(self);
            // self precedes the RectOffset.
            func.PushObject(param0);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Wraps a Lua function as DOTween's one-int TweenCallback.
    /// </summary>
    private class DG_Tweening_TweenCallback_int_Event : LuaInterface.LuaDelegate
    {
        public DG_Tweening_TweenCallback_int_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public DG_Tweening_TweenCallback_int_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public void Call(int param0)
        {
            func.BeginPCall();
            // The int is pushed with the number overload.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(int param0)
        {
            func.BeginPCall();
            func.Push(self);
            // self first, then the int.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Wraps a Lua function as Camera.CameraCallback.
    /// </summary>
    private class UnityEngine_Camera_CameraCallback_Event : LuaInterface.LuaDelegate
    {
        public UnityEngine_Camera_CameraCallback_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public UnityEngine_Camera_CameraCallback_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public void Call(UnityEngine.Camera param0)
        {
            func.BeginPCall();
            // The Camera is a Unity object and goes through PushObject.
            func.PushObject(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.Camera param0)
        {
            func.BeginPCall();
            func.Push(self);
            // self first, then the camera.
            func.PushObject(param0);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Wraps a Lua function as Application.AdvertisingIdentifierCallback.
    /// </summary>
    private class UnityEngine_Application_AdvertisingIdentifierCallback_Event : LuaInterface.LuaDelegate
    {
        public UnityEngine_Application_AdvertisingIdentifierCallback_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public UnityEngine_Application_AdvertisingIdentifierCallback_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public void Call(string param0, bool param1, string param2)
        {
            func.BeginPCall();
            // The three arguments are pushed in declaration order, so the Lua function receives
            // the string, the bool and the string in the same order.
            func.Push(param0);
            func.Push(param1);
            func.Push(param2);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(string param0, bool param1, string param2)
        {
            func.BeginPCall();
            // With self the Lua function receives four values: self, then the three callback
            // arguments.
            func.Push(self);
            func.Push(param0);
            func.Push(param1);
            func.Push(param2);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Wraps a Lua function as Application.LowMemoryCallback.
    /// </summary>
    private class UnityEngine_Application_LowMemoryCallback_Event : LuaInterface.LuaDelegate
    {
        public UnityEngine_Application_LowMemoryCallback_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public UnityEngine_Application_LowMemoryCallback_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        /// <summary>
        /// With nothing to push and no result to read, Call uses the one-step func.Call().
        /// </summary>
        public void Call()
        {
            func.Call();
        }

        /// <summary>
        /// The bound form cannot use func.Call(), since self has to be pushed between BeginPCall
        /// and PCall.
        /// </summary>
        public void CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Wraps a Lua function as Application.LogCallback.
    /// </summary>
    private class UnityEngine_Application_LogCallback_Event : LuaInterface.LuaDelegate
    {
        public UnityEngine_Application_LogCallback_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public UnityEngine_Application_LogCallback_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public void Call(string param0, string param1, UnityEngine.LogType param2)
        {
            func.BeginPCall();
            // Message, stack trace and LogType are pushed in that order; the LogType uses its own
            // Push overload.
            func.Push(param0);
            func.Push(param1);
            func.Push(param2);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(string param0, string param1, UnityEngine.LogType param2)
        {
            func.BeginPCall();
            // Bound form: self, then the three log values.
            func.Push(self);
            func.Push(param0);
            func.Push(param1);
            func.Push(param2);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Wraps a Lua function as Func&lt;bool&gt;.
    /// </summary>
    private class System_Func_bool_Event : LuaInterface.LuaDelegate
    {
        public System_Func_bool_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public System_Func_bool_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public bool Call()
        {
            func.BeginPCall();
            func.PCall();
            // CheckBoolean reads the first Lua result as a bool before EndPCall.
            bool ret = func.CheckBoolean();
            func.EndPCall();
            return ret;
        }

        public bool CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            // Bound read after self.
            bool ret = func.CheckBoolean();
            func.EndPCall();
            return ret;
        }
    }
    /// <summary>
    /// Wraps a Lua function as AudioClip.PCMReaderCallback.
    /// </summary>
    private class UnityEngine_AudioClip_PCMReaderCallback_Event : LuaInterface.LuaDelegate
    {
        public UnityEngine_AudioClip_PCMReaderCallback_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public UnityEngine_AudioClip_PCMReaderCallback_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public void Call(float[] param0)
        {
            func.BeginPCall();
            // The float[] sample buffer is pushed as an array; the code does not copy values back
            // into it after the call.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(float[] param0)
        {
            func.BeginPCall();
            func.Push(self);
            // self first, then the buffer.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Wraps a Lua function as AudioClip.PCMSetPositionCallback.
    /// </summary>
    private class UnityEngine_AudioClip_PCMSetPositionCallback_Event : LuaInterface.LuaDelegate
    {
        public UnityEngine_AudioClip_PCMSetPositionCallback_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public UnityEngine_AudioClip_PCMSetPositionCallback_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public void Call(int param0)
        {
            func.BeginPCall();
            // The new position is pushed as an int.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(int param0)
        {
            func.BeginPCall();
            func.Push(self);
            // self first, then the position.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Wraps a Lua function as Action&lt;AsyncOperation&gt;.
    /// </summary>
    private class System_Action_UnityEngine_AsyncOperation_Event : LuaInterface.LuaDelegate
    {
        public System_Action_UnityEngine_AsyncOperation_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public System_Action_UnityEngine_AsyncOperation_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public void Call(UnityEngine.AsyncOperation param0)
        {
            func.BeginPCall();
            // The AsyncOperation is a reference type and goes through PushObject.
            func.PushObject(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.AsyncOperation param0)
        {
            func.BeginPCall();
            func.Push(self);
            // self first, then the operation.
            func.PushObject(param0);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Wraps a Lua function as Font.FontTextureRebuildCallback.
    /// </summary>
    private class UnityEngine_Font_FontTextureRebuildCallback_Event : LuaInterface.LuaDelegate
    {
        public UnityEngine_Font_FontTextureRebuildCallback_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public UnityEngine_Font_FontTextureRebuildCallback_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        /// <summary>
        /// Nothing to push and nothing to read, so the one-step func.Call() is used.
        /// </summary>
        public void Call()
        {
            func.Call();
        }

        /// <summary>
        /// The bound form needs the full sequence so that self can be pushed.
        /// </summary>
        public void CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Wraps a Lua function as Action&lt;Font&gt;.
    /// </summary>
    private class System_Action_UnityEngine_Font_Event : LuaInterface.LuaDelegate
    {
        public System_Action_UnityEngine_Font_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public System_Action_UnityEngine_Font_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public void Call(UnityEngine.Font param0)
        {
            func.BeginPCall();
            // The Font goes through PushObject.
            func.PushObject(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.Font param0)
        {
            func.BeginPCall();
            func.Push(self);
            // self first, then the Font.
            func.PushObject(param0);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Wraps a Lua function as UnityAction&lt;bool&gt;.
    /// </summary>
    private class UnityEngine_Events_UnityAction_bool_Event : LuaInterface.LuaDelegate
    {
        public UnityEngine_Events_UnityAction_bool_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public UnityEngine_Events_UnityAction_bool_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public void Call(bool param0)
        {
            func.BeginPCall();
            // The bool uses the Push overload for booleans.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(bool param0)
        {
            func.BeginPCall();
            func.Push(self);
            // self first, then the bool.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Wraps a Lua function as InputField.OnValidateInput.
    /// </summary>
    private class UnityEngine_UI_InputField_OnValidateInput_Event : LuaInterface.LuaDelegate
    {
        public UnityEngine_UI_InputField_OnValidateInput_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public UnityEngine_UI_InputField_OnValidateInput_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public char Call(string param0, int param1, char param2)
        {
            func.BeginPCall();
            // Text, index and char are pushed in that order. The char goes through the Push
            // overload that matches its type, and the result is taken back as a number.
            func.Push(param0);
            func.Push(param1);
            func.Push(param2);
            func.PCall();
            // The Lua function must return a number, which the cast turns into a char: 65 gives
            // 'A', and 65.7 also gives 'A' because the fraction is dropped.
            char ret = (char)func.CheckNumber();
            func.EndPCall();
            return ret;
        }

        public char CallWithSelf(string param0, int param1, char param2)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.Push(param1);
            func.Push(param2);
            func.PCall();
            // Same numeric conversion for the bound form, after self and the three inputs were
            // pushed.
            char ret = (char)func.CheckNumber();
            func.EndPCall();
            return ret;
        }
    }
    /// <summary>
    /// Wraps a Lua function as UnityAction&lt;string&gt;.
    /// </summary>
    private class UnityEngine_Events_UnityAction_string_Event : LuaInterface.LuaDelegate
    {
        public UnityEngine_Events_UnityAction_string_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public UnityEngine_Events_UnityAction_string_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public void Call(string param0)
        {
            func.BeginPCall();
            // The string is pushed with the plain overload.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(string param0)
        {
            func.BeginPCall();
            func.Push(self);
            // self first, then the string.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Wraps a Lua function as RectTransform.ReapplyDrivenProperties.
    /// </summary>
    private class UnityEngine_RectTransform_ReapplyDrivenProperties_Event : LuaInterface.LuaDelegate
    {
        public UnityEngine_RectTransform_ReapplyDrivenProperties_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public UnityEngine_RectTransform_ReapplyDrivenProperties_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public void Call(UnityEngine.RectTransform param0)
        {
            func.BeginPCall();
            // The RectTransform goes through PushObject.
            func.PushObject(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.RectTransform param0)
        {
            func.BeginPCall();
            func.Push(self);
            // self first, then the RectTransform.
            func.PushObject(param0);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Wraps a Lua function as UGUIEventListener.EventDelegate; each call carries one
    /// PointerEventData.
    /// </summary>
    private class UGUIEventListener_EventDelegate_Event : LuaInterface.LuaDelegate
    {
        public UGUIEventListener_EventDelegate_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public UGUIEventListener_EventDelegate_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public void Call(UnityEngine.EventSystems.PointerEventData param0)
        {
            func.BeginPCall();
            // PointerEventData is a reference type and goes through PushObject.
            func.PushObject(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.EventSystems.PointerEventData param0)
        {
            func.BeginPCall();
            func.Push(self);
            // self first, then the pointer data.
            func.PushObject(param0);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Wraps a Lua function as TimeManager.CompleteHandler.
    /// </summary>
    private class GameFramework_TimeManager_CompleteHandler_Event : LuaInterface.LuaDelegate
    {
        public GameFramework_TimeManager_CompleteHandler_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public GameFramework_TimeManager_CompleteHandler_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public void Call(int param0)
        {
            func.BeginPCall();
            // The int argument goes to Lua as a number.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(int param0)
        {
            func.BeginPCall();
            func.Push(self);
            // self first, then the int.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Wraps a Lua function as TimeManager.EveryHandle.
    /// </summary>
    private class GameFramework_TimeManager_EveryHandle_Event : LuaInterface.LuaDelegate
    {
        public GameFramework_TimeManager_EveryHandle_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public GameFramework_TimeManager_EveryHandle_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public void Call(int param0, long param1)
        {
            func.BeginPCall();
            // The int uses the number overload, while the long that follows goes through
            // PushObject.
            func.Push(param0);
            func.PushObject(param1);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(int param0, long param1)
        {
            func.BeginPCall();
            // Bound form: self, the int, then the long.
            func.Push(self);
            func.Push(param0);
            func.PushObject(param1);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Wraps a Lua function taking two floats.
    /// </summary>
    private class InputManager_OnTouchHandle_Event : LuaInterface.LuaDelegate
    {
        public InputManager_OnTouchHandle_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public InputManager_OnTouchHandle_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public void Call(float param0, float param1)
        {
            func.BeginPCall();
            // Both floats are pushed in order, so Lua receives them as its first two parameters.
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(float param0, float param1)
        {
            func.BeginPCall();
            // self first, then the two floats.
            func.Push(self);
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Wraps a Lua function taking an int and a List&lt;MulTouchData&gt;.
    /// </summary>
    private class InputManager_OnMulTouchHandle_Event : LuaInterface.LuaDelegate
    {
        public InputManager_OnMulTouchHandle_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public InputManager_OnMulTouchHandle_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public void Call(int param0, System.Collections.Generic.List<MulTouchData> param1)
        {
            func.BeginPCall();
            // The int uses the number overload and the list goes through PushObject, so Lua gets
            // the List object itself, not a Lua table.
            func.Push(param0);
            func.PushObject(param1);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(int param0, System.Collections.Generic.List<MulTouchData> param1)
        {
            func.BeginPCall();
            // self first, then the int and the list.
            func.Push(self);
            func.Push(param0);
            func.PushObject(param1);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Wraps a parameterless Lua function.
    /// </summary>
    private class InputManager_OnMulTouchEndHandle_Event : LuaInterface.LuaDelegate
    {
        public InputManager_OnMulTouchEndHandle_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public InputManager_OnMulTouchEndHandle_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        /// <summary>
        /// Nothing to push and no result, so func.Call() is used.
        /// </summary>
        public void Call()
        {
            func.Call();
        }

        /// <summary>
        /// Full sequence, since self has to be pushed.
        /// </summary>
        public void CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Wraps a Lua function taking one float.
    /// </summary>
    private class InputManager_OnScaleHandle_Event : LuaInterface.LuaDelegate
    {
        public InputManager_OnScaleHandle_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public InputManager_OnScaleHandle_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public void Call(float param0)
        {
            func.BeginPCall();
            // The float is pushed as a number.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(float param0)
        {
            func.BeginPCall();
            func.Push(self);
            // self first, then the float.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Wraps a Lua function taking one string.
    /// </summary>
    private class InputManager_OnTouchDebugHandle_Event : LuaInterface.LuaDelegate
    {
        public InputManager_OnTouchDebugHandle_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public InputManager_OnTouchDebugHandle_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public void Call(string param0)
        {
            func.BeginPCall();
            // The string is pushed with the plain overload.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(string param0)
        {
            func.BeginPCall();
            func.Push(self);
            // self first, then the string.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Wraps a Lua function taking one UnityEngine.KeyCode.
    /// </summary>
    private class InputManager_OnKeyHandle_Event : LuaInterface.LuaDelegate
    {
        public InputManager_OnKeyHandle_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public InputManager_OnKeyHandle_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public void Call(UnityEngine.KeyCode param0)
        {
            func.BeginPCall();
            // KeyCode is an enum and goes through the Push overload chosen for it.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.KeyCode param0)
        {
            func.BeginPCall();
            func.Push(self);
            // self first, then the key code.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Wraps a Lua function taking a List&lt;KeyCode&gt;.
    /// </summary>
    private class InputManager_OnKeyHoldHandle_Event : LuaInterface.LuaDelegate
    {
        public InputManager_OnKeyHoldHandle_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public InputManager_OnKeyHoldHandle_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public void Call(System.Collections.Generic.List<UnityEngine.KeyCode> param0)
        {
            func.BeginPCall();
            // The list goes through PushObject as a C# object.
            func.PushObject(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(System.Collections.Generic.List<UnityEngine.KeyCode> param0)
        {
            func.BeginPCall();
            func.Push(self);
            // self first, then the list.
            func.PushObject(param0);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Wraps a Lua function as Action&lt;byte[]&gt;.
    /// </summary>
    private class System_Action_bytes_Event : LuaInterface.LuaDelegate
    {
        public System_Action_bytes_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public System_Action_bytes_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public void Call(byte[] param0)
        {
            func.BeginPCall();
            // The byte[] is pushed with the array overload.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(byte[] param0)
        {
            func.BeginPCall();
            func.Push(self);
            // self first, then the bytes.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Wraps a Lua function as Action&lt;string, AudioClip&gt;.
    /// </summary>
    private class System_Action_string_UnityEngine_AudioClip_Event : LuaInterface.LuaDelegate
    {
        public System_Action_string_UnityEngine_AudioClip_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public System_Action_string_UnityEngine_AudioClip_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public void Call(string param0, UnityEngine.AudioClip param1)
        {
            func.BeginPCall();
            // The string uses Push and the AudioClip uses PushObject, in declaration order.
            func.Push(param0);
            func.PushObject(param1);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(string param0, UnityEngine.AudioClip param1)
        {
            func.BeginPCall();
            // self first, then the string and the clip.
            func.Push(self);
            func.Push(param0);
            func.PushObject(param1);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Wraps a Lua function whose argument is itself a C# Action&lt;string,string,string&gt;, a
    /// callback the Lua side can call back into.
    /// </summary>
    private class System_Action_System_Action_string_string_string_Event : LuaInterface.LuaDelegate
    {
        public System_Action_System_Action_string_string_string_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public System_Action_System_Action_string_string_string_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public void Call(System.Action<string,string,string> param0)
        {
            func.BeginPCall();
            // The inner Action goes through PushObject.
            func.PushObject(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(System.Action<string,string,string> param0)
        {
            func.BeginPCall();
            func.Push(self);
            // self first, then the inner Action.
            func.PushObject(param0);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Wraps a Lua function for a DragonBones event listener: an event type string and an
    /// EventObject.
    /// </summary>
    private class DragonBones_ListenerDelegate_DragonBones_EventObject_Event : LuaInterface.LuaDelegate
    {
        public DragonBones_ListenerDelegate_DragonBones_EventObject_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public DragonBones_ListenerDelegate_DragonBones_EventObject_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public void Call(string param0, DragonBones.EventObject param1)
        {
            func.BeginPCall();
            // The string goes first, then the EventObject through PushObject.
            func.Push(param0);
            func.PushObject(param1);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(string param0, DragonBones.EventObject param1)
        {
            func.BeginPCall();
            // self first, then the string and the EventObject.
            func.Push(self);
            func.Push(param0);
            func.PushObject(param1);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Wraps a Lua function as Action&lt;string&gt;.
    /// </summary>
    private class System_Action_string_Event : LuaInterface.LuaDelegate
    {
        public System_Action_string_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public System_Action_string_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public void Call(string param0)
        {
            func.BeginPCall();
            // The string is pushed with the plain overload.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(string param0)
        {
            func.BeginPCall();
            func.Push(self);
            // self first, then the string.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Wraps a Lua function for FairyGUI's one-argument event callback, which receives an
    /// EventContext.
    /// </summary>
    private class FairyGUI_EventCallback1_Event : LuaInterface.LuaDelegate
    {
        public FairyGUI_EventCallback1_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public FairyGUI_EventCallback1_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public void Call(FairyGUI.EventContext param0)
        {
            func.BeginPCall();
            // EventContext goes through PushObject.
            func.PushObject(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(FairyGUI.EventContext param0)
        {
            func.BeginPCall();
            func.Push(self);
            // self first, then the context.
            func.PushObject(param0);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Wraps a Lua function for FairyGUI's parameterless event callback.
    /// </summary>
    private class FairyGUI_EventCallback0_Event : LuaInterface.LuaDelegate
    {
        public FairyGUI_EventCallback0_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public FairyGUI_EventCallback0_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        /// <summary>
        /// Nothing to push or read, so func.Call() is used.
        /// </summary>
        public void Call()
        {
            func.Call();
        }

        /// <summary>
        /// self has to be pushed, so the full sequence is used here.
        /// </summary>
        public void CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Wraps a Lua function as FairyGUI's ListItemRenderer, given an item index and the GObject to
    /// fill.
    /// </summary>
    private class FairyGUI_ListItemRenderer_Event : LuaInterface.LuaDelegate
    {
        public FairyGUI_ListItemRenderer_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public FairyGUI_ListItemRenderer_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public void Call(int param0, FairyGUI.GObject param1)
        {
            func.BeginPCall();
            // Index first as a number, then the GObject through PushObject.
            func.Push(param0);
            func.PushObject(param1);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(int param0, FairyGUI.GObject param1)
        {
            func.BeginPCall();
            // self first, then the index and the item.
            func.Push(self);
            func.Push(param0);
            func.PushObject(param1);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Wraps a Lua function as FairyGUI's ListItemProvider, which maps an item index to a string.
    /// </summary>
    private class FairyGUI_ListItemProvider_Event : LuaInterface.LuaDelegate
    {
        public FairyGUI_ListItemProvider_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public FairyGUI_ListItemProvider_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public string Call(int param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            // The index is passed in and the first Lua result is read back with
            // CheckValue<string>.
            string ret = func.CheckValue<string>();
            func.EndPCall();
            return ret;
        }

        public string CallWithSelf(int param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            // Same read after self and the index were pushed.
            string ret = func.CheckValue<string>();
            func.EndPCall();
            return ret;
        }
    }
    /// <summary>
    /// Wraps a Lua function as FairyGUI's PlayCompleteCallback, which takes no arguments.
    /// </summary>
    private class FairyGUI_PlayCompleteCallback_Event : LuaInterface.LuaDelegate
    {
        public FairyGUI_PlayCompleteCallback_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public FairyGUI_PlayCompleteCallback_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        /// <summary>
        /// One-step func.Call(), since nothing is pushed or read.
        /// </summary>
        public void Call()
        {
            func.Call();
        }

        /// <summary>
        /// The full sequence is needed to push self.
        /// </summary>
        public void CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Wraps a Lua function as FairyGUI's TransitionHook, which takes no arguments.
    /// </summary>
    private class FairyGUI_TransitionHook_Event : LuaInterface.LuaDelegate
    {
        public FairyGUI_TransitionHook_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public FairyGUI_TransitionHook_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        /// <summary>
        /// One-step func.Call().
        /// </summary>
        public void Call()
        {
            func.Call();
        }

        /// <summary>
        /// Full sequence with self pushed.
        /// </summary>
        public void CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Wraps a Lua function as Action&lt;PackageItem&gt;.
    /// </summary>
    private class System_Action_FairyGUI_PackageItem_Event : LuaInterface.LuaDelegate
    {
        public System_Action_FairyGUI_PackageItem_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public System_Action_FairyGUI_PackageItem_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public void Call(FairyGUI.PackageItem param0)
        {
            func.BeginPCall();
            // The PackageItem goes through PushObject.
            func.PushObject(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(FairyGUI.PackageItem param0)
        {
            func.BeginPCall();
            func.Push(self);
            // self first, then the PackageItem.
            func.PushObject(param0);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Wraps a Lua function as FairyGUI's UIPackage.LoadResource, which has a return value and an
    /// out parameter.
    /// </summary>
    private class FairyGUI_UIPackage_LoadResource_Event : LuaInterface.LuaDelegate
    {
        public FairyGUI_UIPackage_LoadResource_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public FairyGUI_UIPackage_LoadResource_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public object Call(string param0, string param1, System.Type param2, out FairyGUI.DestroyMethod param3)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            // Two strings, then the Type through PushObject. The out DestroyMethod is not pushed;
            // it comes back as a result.
            func.PushObject(param2);
            func.PCall();
            // The Lua function is expected to return two values: the first is read as the loaded
            // object, the second, just after, as the DestroyMethod.
            object ret = func.CheckValue<object>();
            // The out parameter is assigned before the method returns, as C# requires on every
            // path that returns normally.
            param3 = func.CheckValue<FairyGUI.DestroyMethod>();
            func.EndPCall();
            return ret;
        }

        public object CallWithSelf(string param0, string param1, System.Type param2, out FairyGUI.DestroyMethod param3)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.Push(param1);
            func.PushObject(param2);
            func.PCall();
            // Bound form of the same two reads, after self and the three inputs.
            object ret = func.CheckValue<object>();
            param3 = func.CheckValue<FairyGUI.DestroyMethod>();
            func.EndPCall();
            return ret;
        }
    }
    /// <summary>
    /// Wraps a Lua function as UIPackage.LoadResourceAsync, which returns nothing.
    /// </summary>
    private class FairyGUI_UIPackage_LoadResourceAsync_Event : LuaInterface.LuaDelegate
    {
        public FairyGUI_UIPackage_LoadResourceAsync_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public FairyGUI_UIPackage_LoadResourceAsync_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public void Call(string param0, string param1, System.Type param2, FairyGUI.PackageItem param3)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            // Both strings first, then the Type and the PackageItem through PushObject, in
            // declaration order.
            func.PushObject(param2);
            func.PushObject(param3);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(string param0, string param1, System.Type param2, FairyGUI.PackageItem param3)
        {
            func.BeginPCall();
            // self first, then the four values.
            func.Push(self);
            func.Push(param0);
            func.Push(param1);
            func.PushObject(param2);
            func.PushObject(param3);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Wraps a Lua function as UIPackage.CreateObjectCallback, which receives the created GObject.
    /// </summary>
    private class FairyGUI_UIPackage_CreateObjectCallback_Event : LuaInterface.LuaDelegate
    {
        public FairyGUI_UIPackage_CreateObjectCallback_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public FairyGUI_UIPackage_CreateObjectCallback_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public void Call(FairyGUI.GObject param0)
        {
            func.BeginPCall();
            // The GObject goes through PushObject.
            func.PushObject(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(FairyGUI.GObject param0)
        {
            func.BeginPCall();
            func.Push(self);
            // self first, then the GObject.
            func.PushObject(param0);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Wraps a Lua function as GObjectPool.InitCallbackDelegate, which receives a GObject.
    /// </summary>
    private class FairyGUI_GObjectPool_InitCallbackDelegate_Event : LuaInterface.LuaDelegate
    {
        public FairyGUI_GObjectPool_InitCallbackDelegate_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public FairyGUI_GObjectPool_InitCallbackDelegate_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public void Call(FairyGUI.GObject param0)
        {
            func.BeginPCall();
            // The GObject goes through PushObject.
            func.PushObject(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(FairyGUI.GObject param0)
        {
            func.BeginPCall();
            func.Push(self);
            // self first, then the GObject.
            func.PushObject(param0);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Wraps a Lua function as FairyGUI's TimerCallback, whose one argument is typed object.
    /// </summary>
    private class FairyGUI_TimerCallback_Event : LuaInterface.LuaDelegate
    {
        public FairyGUI_TimerCallback_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public FairyGUI_TimerCallback_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public void Call(object param0)
        {
            func.BeginPCall();
            // The object argument is pushed with the Push overload for object, not PushObject.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(object param0)
        {
            func.BeginPCall();
            func.Push(self);
            // self first, then the object.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Wraps a Lua function as FairyGUI's parameterless GTweenCallback.
    /// </summary>
    private class FairyGUI_GTweenCallback_Event : LuaInterface.LuaDelegate
    {
        public FairyGUI_GTweenCallback_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public FairyGUI_GTweenCallback_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        /// <summary>
        /// One-step func.Call().
        /// </summary>
        public void Call()
        {
            func.Call();
        }

        /// <summary>
        /// Full sequence with self pushed.
        /// </summary>
        public void CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Wraps a Lua function as GTweenCallback1, whose one argument is typed object.
    /// </summary>
    private class FairyGUI_GTweenCallback1_Event : LuaInterface.LuaDelegate
    {
        public FairyGUI_GTweenCallback1_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public FairyGUI_GTweenCallback1_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public void Call(object param0)
        {
            func.BeginPCall();
            // Pushed with the object overload of Push.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(object param0)
        {
            func.BeginPCall();
            func.Push(self);
            // self first, then the object.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Wraps a Lua function as UIObjectFactory.GComponentCreator, which takes nothing and returns a
    /// GComponent.
    /// </summary>
    private class FairyGUI_UIObjectFactory_GComponentCreator_Event : LuaInterface.LuaDelegate
    {
        public FairyGUI_UIObjectFactory_GComponentCreator_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public FairyGUI_UIObjectFactory_GComponentCreator_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public FairyGUI.GComponent Call()
        {
            func.BeginPCall();
            func.PCall();
            // CheckValue<GComponent> reads the first Lua result as the component.
            FairyGUI.GComponent ret = func.CheckValue<FairyGUI.GComponent>();
            func.EndPCall();
            return ret;
        }

        public FairyGUI.GComponent CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            // Same read after self.
            FairyGUI.GComponent ret = func.CheckValue<FairyGUI.GComponent>();
            func.EndPCall();
            return ret;
        }
    }
    /// <summary>
    /// Wraps a Lua function as UIObjectFactory.GLoaderCreator, which returns a GLoader.
    /// </summary>
    private class FairyGUI_UIObjectFactory_GLoaderCreator_Event : LuaInterface.LuaDelegate
    {
        public FairyGUI_UIObjectFactory_GLoaderCreator_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public FairyGUI_UIObjectFactory_GLoaderCreator_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public FairyGUI.GLoader Call()
        {
            func.BeginPCall();
            func.PCall();
            // CheckValue<GLoader> reads the first Lua result.
            FairyGUI.GLoader ret = func.CheckValue<FairyGUI.GLoader>();
            func.EndPCall();
            return ret;
        }

        public FairyGUI.GLoader CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            // Same read after self.
            FairyGUI.GLoader ret = func.CheckValue<FairyGUI.GLoader>();
            func.EndPCall();
            return ret;
        }
    }
    /// <summary>
    /// Wraps a Lua function as UIConfig.SoundLoader, which maps a string to an NAudioClip.
    /// </summary>
    private class FairyGUI_UIConfig_SoundLoader_Event : LuaInterface.LuaDelegate
    {
        public FairyGUI_UIConfig_SoundLoader_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public FairyGUI_UIConfig_SoundLoader_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public FairyGUI.NAudioClip Call(string param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            // The string is passed in, and the first Lua result is read back as an NAudioClip.
            FairyGUI.NAudioClip ret = func.CheckValue<FairyGUI.NAudioClip>();
            func.EndPCall();
            return ret;
        }

        public FairyGUI.NAudioClip CallWithSelf(string param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            // Same read after self and the string.
            FairyGUI.NAudioClip ret = func.CheckValue<FairyGUI.NAudioClip>();
            func.EndPCall();
            return ret;
        }
    }
    /// <summary>
    /// Wraps a Lua function as Action&lt;UpdateContext&gt;.
    /// </summary>
    private class System_Action_FairyGUI_UpdateContext_Event : LuaInterface.LuaDelegate
    {
        public System_Action_FairyGUI_UpdateContext_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public System_Action_FairyGUI_UpdateContext_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public void Call(FairyGUI.UpdateContext param0)
        {
            func.BeginPCall();
            // The UpdateContext goes through PushObject.
            func.PushObject(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(FairyGUI.UpdateContext param0)
        {
            func.BeginPCall();
            func.Push(self);
            // self first, then the context.
            func.PushObject(param0);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Wraps a Lua function as MsgDispatcher.EventHandler, which carries its payload as object[].
    /// </summary>
    private class GameFramework_MsgDispatcher_EventHandler_Event : LuaInterface.LuaDelegate
    {
        public GameFramework_MsgDispatcher_EventHandler_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public GameFramework_MsgDispatcher_EventHandler_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public void Call(object[] param0)
        {
            func.BeginPCall();
            // The whole object[] is pushed as one array argument, not spread into separate Lua
            // arguments.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(object[] param0)
        {
            func.BeginPCall();
            func.Push(self);
            // self first, then the array.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Wraps a Lua function as EventManager.EvtCallback, whose argument is already a LuaTable.
    /// </summary>
    private class EventManager_EvtCallback_Event : LuaInterface.LuaDelegate
    {
        public EventManager_EvtCallback_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public EventManager_EvtCallback_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public void Call(LuaInterface.LuaTable param0)
        {
            func.BeginPCall();
            // The LuaTable is pushed back as a Lua table.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(LuaInterface.LuaTable param0)
        {
            func.BeginPCall();
            func.Push(self);
            // self first, then the table.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }
    /// <summary>
    /// Wraps a Lua function as DynamicDownLoadPic.LoadTexture2d, which receives a Texture2D.
    /// </summary>
    private class GameFramework_DynamicDownLoadPic_LoadTexture2d_Event : LuaInterface.LuaDelegate
    {
        public GameFramework_DynamicDownLoadPic_LoadTexture2d_Event(LuaInterface.LuaFunction func) : base(func)
        {
        }

        public GameFramework_DynamicDownLoadPic_LoadTexture2d_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self)
        {
        }

        public void Call(UnityEngine.Texture2D param0)
        {
            func.BeginPCall();
            // The Texture2D goes through PushObject.
            func.PushObject(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.Texture2D param0)
        {
            func.BeginPCall();
            func.Push(self);
            // self first, then the texture.
            func.PushObject(param0);
            func.PCall();
            func.EndPCall();
        }
    }
}

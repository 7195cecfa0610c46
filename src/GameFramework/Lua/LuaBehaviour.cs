/*
 * Binds a GameObject to a Lua object and forwards Unity lifecycle and UI events to it. Awake
 * builds the Lua instance from a class name and stores a back-reference to this component in it as
 * "lb". Start and OnDestroy then call the instance's onBaseOpen and onBaseDestroy hooks. Click,
 * toggle and input registrations keep their LuaFunction references here, so OnDestroy can dispose
 * them, detach click listeners and reset the fields set on the Lua table. All of this happens
 * after the Lua destroy hook has run.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System;
using LuaInterface;


namespace GameFramework.Lua
{
    //采用ToLua 脚本绑定组件
    public class LuaBehaviour : MonoBehaviour
    {
        /// <summary>
        /// The Lua instance returned by the class's New. Every hook call does nothing while it is
        /// null, for example when New returned no values.
        /// </summary>
        private LuaTable m_Self;
        /// <summary>
        /// The Lua class name to instantiate. When it is empty, the GameObject's own name is used
        /// instead, after GetClassName lowercases its first letter and strips "(Clone)".
        /// </summary>
        [SerializeField]
        private string m_TabName = string.Empty;
        /// <summary>
        /// Lua callbacks registered by AddClick and AddToggle, keyed by target object. There is one
        /// entry per object, and each is disposed on removal or destroy.
        /// </summary>
        private Dictionary<GameObject, LuaFunction> buttons = new Dictionary<GameObject, LuaFunction>();
        /// <summary>
        /// Per-object actions that detach whichever click listener AddClick attached, so
        /// RemoveClick need not know which path was used.
        /// </summary>
        private Dictionary<GameObject, Action> clickRemovers = new Dictionary<GameObject, Action>();
        /// <summary>
        /// Input-field callbacks, kept so OnDestroy can dispose them.
        /// </summary>
        private List<LuaFunction> inputHandlers = new List<LuaFunction>();
        /// <summary>
        /// Field names set on each Lua table through SetMembers, so ClearMembers can reset them to
        /// nil.
        /// </summary>
        private Dictionary<LuaTable, List<string>> bindedItems = new Dictionary<LuaTable, List<string>>();
        protected void Awake()
        {

            // Awake runs before Start, so the Lua instance exists before onBaseOpen is called.
            CallLuaAwake();
        }

        protected void Start()
        {
            OnOpen();
        }

        void CallLuaAwake()
        {
            // Example: a clone named "LoginView(Clone)" with no m_TabName resolves to the Lua
            // class "loginView".
            string name = string.IsNullOrEmpty(m_TabName) ? this.name : m_TabName;
            name = GetClassName(name);

            // Only the first returned value is used, taken as the new instance table. If nothing
            // comes back, m_Self stays null and every later hook is skipped.
            object[] objs = Util.CallMethod(name, "New", this.gameObject);
            if (objs != null && objs.Length > 0)
            {
                m_Self = (LuaTable)objs[0];
                // The back-reference goes through SetMembers so that "lb" is cleared on destroy.
                SetMembers(m_Self, "lb", this);
                CallVoidMethod("onBaseInit", m_Self);
            }
        }

        void CallLuaDestroy()
        {
           CallVoidMethod("onBaseDestroy", m_Self);
        }
        public void OnOpen()
        {
            UnityEngine.Debug.LogError("OnOpen________________");
            CallVoidMethod("onBaseOpen", m_Self);
        }

        public void OnClose()
        {
            UnityEngine.Debug.LogError("OnClose________________");
            CallVoidMethod("onBaseClose", m_Self);
        }

        public LuaTable GetLuaSelf()
        {
            return m_Self;
        }

        public void AddClick(GameObject go, LuaFunction luafunc)
        {
            if (go == null || luafunc == null) { return; }
            // Registering the same object again first detaches and disposes the previous callback,
            // so only the newest handler fires.
            RemoveClick(go);
            buttons.Add(go, luafunc);
            Button btn = go.GetComponent<Button>();
            if (btn != null)
            {
                // The delegate is kept in a variable so the remover can pass the same instance to
                // RemoveListener. The Lua function is called method-style, with self first and the
                // clicked object second.
                UnityEngine.Events.UnityAction call = () => {
                    luafunc.Call<LuaTable, GameObject>(m_Self, go);
                };
                btn.onClick.AddListener(call);
                clickRemovers[go] = () => btn.onClick.RemoveListener(call);
            }
            else
            {
                UGUIEventListener listen = go.GetComponent<UGUIEventListener>();
                if (listen == null) { listen = UGUIEventListener.Get(go); }
                if (listen != null)
                {
                    // Assigning replaces any existing onClick handler, so the remover sets it to
                    // null rather than subtracting a delegate.
                    listen.onClick = delegate()
                    {
                        luafunc.Call<LuaTable, GameObject>(m_Self, go);
                    };
                    clickRemovers[go] = () => listen.onClick = null;
                }
            }
        }

        public void AddInputFieldEndEditHandler(GameObject go, LuaFunction luafunc)
        {
            if (go == null || luafunc == null) { return; }
            InputField input = go.GetComponent<InputField>();
            if (input == null)
            {
                Debug.LogError(go.name + "找不到InputField组件");
                return;
            }
            // Tracked only for disposal in OnDestroy. Unlike click handlers, the Lua function
            // receives just the text, with no self table.
            inputHandlers.Add(luafunc);
            go.GetComponent<InputField>().onEndEdit.AddListener(delegate(string text)
            {
                luafunc.Call<string>(text);
            });
        }

        public void AddInputFieldValueChangedHandler(GameObject go, LuaFunction luafunc)
        {
            if (go == null || luafunc == null) { return; }
            InputField input = go.GetComponent<InputField>();
            if (input == null)
            {
                Debug.LogError(go.name + "找不到InputField组件");
                return;
            }
            inputHandlers.Add(luafunc);
            go.GetComponent<InputField>().onValueChanged.AddListener(delegate(string text)
            {
                luafunc.Call<string>(text);
            });
        }

        public void AddInputFieldSumbitHandler(GameObject go, LuaFunction luafunc)
        {
            if (go == null || luafunc == null) { return; }
            InputFieldSubmit input = go.GetComponent<InputFieldSubmit>();
            if (input == null)
            {
                Debug.LogError(go.name + "找不到InputFieldSubmit组件");
                return;
            }
            inputHandlers.Add(luafunc);
            go.GetComponent<InputFieldSubmit>().onSubmit.AddListener(delegate(string text)
            {
                luafunc.Call<string>(text);
            });
        }

        public void RemoveClick(GameObject go)
        {
            if (go == null) { return; }
            LuaFunction luafunc = null;
            // Either map may hold the object without the other, so both are checked separately.
            // Toggles, and clicks on objects with neither a Button nor a listener, get no remover.
            if (buttons.TryGetValue(go, out luafunc))
            {
                luafunc.Dispose();
                luafunc = null;
                buttons.Remove(go);
            }
            if (clickRemovers.TryGetValue(go, out Action removeClick))
            {
                removeClick();
                clickRemovers.Remove(go);
            }
        }

        public void ClearClick()
        {
            // Every callback is disposed before the map is cleared, and then each stored remover
            // is run to detach its listener.
            foreach (var de in buttons)
            {
                if (de.Value != null)
                {
                    de.Value.Dispose();
                }
            }
            buttons.Clear();
            foreach (Action removeClick in clickRemovers.Values)
            {
                removeClick();
            }
            clickRemovers.Clear();
        }

        /// <summary>
        /// Toggle的value改变事件
        /// </summary>
        /// <param name="go"></param>
        /// <param name="luafunc"></param>
        public void AddToggle(GameObject go, LuaFunction luafunc)
        {
            if (go == null || luafunc == null) { return; }
            // Toggles share the buttons map with AddClick, so RemoveClick or ClearClick disposes
            // their Lua function. Dictionary.Add throws if the object is already registered. The
            // callback receives the toggle object and its new state, without self.
            buttons.Add(go, luafunc);
            go.GetComponent<Toggle>().onValueChanged.AddListener(delegate(bool select)
            {
                luafunc.Call<GameObject, bool>(go, select);
            });
        }

        /// <summary>
        /// Looks up func on the instance table and calls it with args, or with no arguments when
        /// args is null, returning its results. It returns null when there is no instance, no such
        /// function, or the call throws. The fetched function reference is always disposed.
        /// </summary>
        object[] CallMethod<T>(string func, T args)
        {
            if (m_Self == null)
                return null;
            LuaFunction luaFunc = m_Self.GetLuaFunction(func);
            if (luaFunc == null)
                return null;
            object[] retValues = null;
            try
            {
                if (args == null)
                {
                    retValues = luaFunc.Invoke<object[]>();
                }
                else
                {
                    retValues = luaFunc.Invoke<T, object[]>(args);
                }
                return retValues;
            }
            catch (Exception e)
            {
                Util.LogError("call method error:" + e);
                return null;
            }
            finally
            {
                luaFunc.Dispose();
            }
        }

        /// <summary>
        /// Uses the same lookup and disposal as CallMethod but discards the results. Hooks are
        /// passed m_Self as their argument, so a Lua function defined with colon syntax receives it
        /// as self.
        /// </summary>
        void CallVoidMethod<T>(string func, T args)
        {
            if (m_Self == null)
                return;
            LuaFunction luaFunc = m_Self.GetLuaFunction(func);
            if (luaFunc == null)
                return;
            try
            {
                luaFunc.Call<T>(args);
                return;
            }
            catch (Exception e)
            {
                Util.LogError("call method error:" + e);
                return;
            }
            finally
            {
                luaFunc.Dispose();
            }
        }

        void SetMembers(LuaTable tb, string name, object o)
        {
            List<string> list = null;
            // The name list is created on first use for each table. Names are appended even if
            // repeated.
            if (!bindedItems.TryGetValue(tb, out list))
            {
                list = new List<string>();
                bindedItems[tb] = list;
            }
            list.Add(name);
            tb[name] = o;
        }

        void ClearMembers()
        {
            // Only tables that are still alive are touched. Each recorded field is set to nil, and
            // then the table reference is disposed.
            List<LuaTable> list = new List<LuaTable>(bindedItems.Keys);
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].IsAlive)
                {
                    List<string> names = null;
                    bindedItems.TryGetValue(list[i], out names);
                    if (names != null)
                    {
                        for (int j = 0; j < names.Count; j++)
                        {
                            list[i][bindedItems[list[i]][j]] = null;
                        }
                    }
                    list[i].Dispose();
                }
            }

        }
        protected void OnDestroy()
        {
            // The Lua destroy hook runs first, while m_Self and its "lb" field are still set.
            // ClearMembers runs last because it disposes m_Self's table.
            CallLuaDestroy();
            ClearClick();
            foreach (LuaFunction luafunc in inputHandlers)
            {
                luafunc.Dispose();
            }
            inputHandlers.Clear();
            ClearMembers();
        }
        string GetClassName(string n)
        {
            // Lowercases only the first character and removes "(Clone)" wherever it appears, so
            // "LoginView(Clone)" becomes "loginView". An empty string makes Substring throw, so n
            // must be non-empty.
            string name = n.Substring(1,n.Length -1);
            string lower = n.Substring(0, 1);
            lower = lower.ToLower();
            name = lower + name;
            name = name.Replace("(Clone)", string.Empty);
            return name;
        }
    }
}

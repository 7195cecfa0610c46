/*
 * Manages UGUI forms in layered groups under one persistent root. Start builds the root canvas,
 * the UI camera, the form helper and a group object for each UIGroupType except None. OpenUIForm
 * loads a prefab, has the helper instance it under its group, initialises and opens it, and
 * records it both in the group and in a global opening list. CloseUIForm undoes this and renumbers
 * the forms left in the group. A lock counter turns raycast blocking on the group objects off and
 * back on.
 */
using System.Collections.Generic;
using UnityEngine;

namespace GameFramework.UI
{
    /// <summary>The UGUI groups; Lua passes them as numbers. Each sorts above the one before it.</summary>
    public enum UIGroupType
    {
        None = 0,
        Bottom = 1,
        Normal = 2,
        Pop = 3,
        Top = 4,
    }

    public interface IUIGroup
    {
    }

    public interface IUIForm
    {
        int SerialId { get; }

        string UIFormAssetName { get; }

        object Handle { get; }

        IUIGroup UIGroup { get; }

        int DepthInUIGroup { get; }

        void OnInit(int serialId, string uiFormAssetName, IUIGroup uiGroup, bool isNewInstance, object userData);

        void OnRecycle();

        void OnOpen(object userData);

        void OnClose(object userData);

        void OnDepthChanged(int uiGroupDepth, int depthInUIGroup);
    }

    internal class UIGroup : IUIGroup
    {
        public UIGroupType Type;
        public UGuiGroupHelper Helper;
        public readonly List<IUIForm> Forms = new List<IUIForm>();
    }

    /// <summary>
    /// UGUI forms: prefabs loaded through ResourceManager, placed in their group under UIRoot, each
    /// with a UIForm and its LuaBehaviour. Forms open on top of their group; BackUIForm closes the
    /// last one opened.
    /// </summary>
    internal class UIManager : GameFrameModule
    {
        private readonly Dictionary<UIGroupType, UIGroup> m_Groups = new Dictionary<UIGroupType, UIGroup>();
        /// <summary>
        /// Holds every open form, across all groups, in opening order. Lookups by id or asset name
        /// and BackUIForm search this list.
        /// </summary>
        private readonly List<IUIForm> m_OpenOrder = new List<IUIForm>();
        private UIFormHelperBase m_FormHelper;
        /// <summary>
        /// Pre-incremented before use, so serial ids start at 1 and 0 never names a form.
        /// </summary>
        private int m_Serial;
        private int m_LockCount;

        internal override int Priority
        {
            get { return ModulePriority.UIPriority; }
        }

        public GameObject UIRoot { get; private set; }

        public Camera UICamera { get; private set; }

        internal override void Start()
        {
            UIRoot = new GameObject("UIRoot");
            Object.DontDestroyOnLoad(UIRoot);
            UIRoot.AddComponent<Canvas>();
            UICamera = Util.NewGameObject(UIRoot, "UICamera").AddComponent<Camera>();
            m_FormHelper = UIRoot.AddComponent<UGuiFormHelper>();
            // Groups exist only for Bottom through Top. None gets no group, so opening a form in
            // None fails and returns 0.
            foreach (UIGroupType type in System.Enum.GetValues(typeof(UIGroupType)))
            {
                if (type == UIGroupType.None)
                {
                    continue;
                }
                UGuiGroupHelper helper = Util.NewGameObject(UIRoot, type.ToString()).AddComponent<UGuiGroupHelper>();
                // The group's depth is its enum value, from Bottom 1 up to Top 4.
                helper.SetDepth((int)type);
                m_Groups[type] = new UIGroup { Type = type, Helper = helper };
            }
        }

        internal override void Update(float elapseSeconds, float realElapseSeconds)
        {
        }

        internal override void Shutdown()
        {
            CloseAllLoadedUIForms();
        }

        /// <summary>Returns the form's serial id, or 0 when the asset cannot be loaded.</summary>
        public int OpenUIForm(string uiFormAssetName, UIGroupType group)
        {
            GameObject asset = ResourceManager.Instance.LoadAssetDataPath<GameObject>(uiFormAssetName);
            UIGroup uiGroup;
            if (asset == null || !m_Groups.TryGetValue(group, out uiGroup))
            {
                Util.LogError("OpenUIForm failed: " + uiFormAssetName + " in group " + group);
                return 0;
            }
            object instance = m_FormHelper.InstantiateUIForm(asset);
            IUIForm form = m_FormHelper.CreateUIForm(instance, uiGroup, null);
            // Init runs before the form is listed, and OnDepthChanged runs after OnOpen. The new
            // form gets the top index in its group: a group already holding two forms gives it 2.
            form.OnInit(++m_Serial, uiFormAssetName, uiGroup, true, null);
            uiGroup.Forms.Add(form);
            m_OpenOrder.Add(form);
            form.OnOpen(null);
            form.OnDepthChanged((int)group, uiGroup.Forms.Count - 1);
            return form.SerialId;
        }

        public bool HasUIForm(int serialId)
        {
            return m_OpenOrder.Exists(f => f.SerialId == serialId);
        }

        public bool HasUIForm(string uiFormAssetName)
        {
            return m_OpenOrder.Exists(f => f.UIFormAssetName == uiFormAssetName);
        }

        public void BackUIForm()
        {
            if (m_OpenOrder.Count > 0)
            {
                CloseUIForm(m_OpenOrder[m_OpenOrder.Count - 1].SerialId);
            }
        }

        public void CloseUIForm(int serialId)
        {
            IUIForm form = m_OpenOrder.Find(f => f.SerialId == serialId);
            if (form == null)
            {
                return;
            }
            var group = (UIGroup)form.UIGroup;
            // The form leaves both lists before its close callbacks run, so HasUIForm already
            // reports it gone during OnClose.
            m_OpenOrder.Remove(form);
            group.Forms.Remove(form);
            form.OnClose(null);
            form.OnRecycle();
            // The helper destroys the form's GameObject.
            m_FormHelper.ReleaseUIForm(null, form.Handle);
            // Renumbers the remaining forms so depths in the group stay 0 to n-1. Closing B out of
            // A, B, C leaves A at 0 and moves C from 2 to 1.
            for (int i = 0; i < group.Forms.Count; i++)
            {
                group.Forms[i].OnDepthChanged((int)group.Type, i);
            }
        }

        public void CloseGroupUIForms(UIGroupType group)
        {
            // ToArray takes a copy because CloseUIForm removes from m_OpenOrder.
            foreach (IUIForm form in m_OpenOrder.ToArray())
            {
                if (((UIGroup)form.UIGroup).Type == group)
                {
                    CloseUIForm(form.SerialId);
                }
            }
        }

        public void CloseAllLoadedUIForms()
        {
            foreach (IUIForm form in m_OpenOrder.ToArray())
            {
                CloseUIForm(form.SerialId);
            }
        }

        /// <summary>Closes every form and lifts every lock.</summary>
        public void ClearAllUI()
        {
            CloseAllLoadedUIForms();
            UnLockUIEvent(UIGroupType.None, true);
        }

        /// <summary>Stops the groups taking input; each lock needs its own unlock unless forced.</summary>
        public void LockUIEvent()
        {
            m_LockCount++;
            SetBlocksRaycasts(UIGroupType.None, false);
        }

        /// <summary>None means every group.</summary>
        public void UnLockUIEvent(UIGroupType group, bool forceUnLock)
        {
            // Example: two LockUIEvent calls and then one unlock leave the count at 1, and input
            // stays blocked until the second unlock reaches 0. A forced unlock goes to 0 at once,
            // and the count never drops below 0.
            m_LockCount = forceUnLock ? 0 : System.Math.Max(0, m_LockCount - 1);
            if (m_LockCount == 0)
            {
                // At zero only the named group is re-enabled; the others stay blocked until an
                // unlock with None.
                SetBlocksRaycasts(group, true);
            }
        }

        private void SetBlocksRaycasts(UIGroupType group, bool blocks)
        {
            foreach (UIGroup g in m_Groups.Values)
            {
                if (group == UIGroupType.None || g.Type == group)
                {
                    g.Helper.SetBlocksRaycasts(blocks);
                }
            }
        }
    }

    /// <summary>Makes forms from prefabs: an instance under its group, with a UIForm.</summary>
    public class UGuiFormHelper : UIFormHelperBase
    {
        public override object InstantiateUIForm(object uiFormAsset)
        {
            return Instantiate((GameObject)uiFormAsset);
        }

        public override IUIForm CreateUIForm(object uiFormInstance, IUIGroup uiGroup, object userData)
        {
            var go = (GameObject)uiFormInstance;
            // false keeps the prefab's local transform values, now relative to the group object.
            go.transform.SetParent(((UIGroup)uiGroup).Helper.transform, false);
            // Reuses a UIForm already on the prefab, or adds one.
            return go.GetOrAddComponent<UIForm>();
        }

        public override void ReleaseUIForm(object uiFormAsset, object uiFormInstance)
        {
            Destroy((GameObject)uiFormInstance);
        }
    }
}

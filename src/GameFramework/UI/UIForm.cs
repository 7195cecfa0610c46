/*
 * Implements the per-form side of the UI system on a GameObject. OnInit binds the serial id, asset
 * name and group, and on a new instance attaches a LuaBehaviour and renames the object. OnOpen and
 * OnClose forward to that behaviour, and OnDepthChanged reorders the transform among its siblings.
 * OnRecycle resets the id and depth but keeps the group, asset name and Lua behaviour, so a reused
 * instance must be re-initialised with the same group.
 */
using System.IO;
using UnityEngine;

namespace GameFramework.UI
{
    /// <summary>
    /// 界面基类
    /// </summary>
    public sealed class UIForm : MonoBehaviour, IUIForm
    {
        /// <summary>
        /// ID
        /// </summary>
        private int m_SerialId;
        /// <summary>
        /// 界面名称
        /// </summary>
        private string m_UIFormAssetName;
        /// <summary>
        /// 所属界面组
        /// </summary>
        private IUIGroup m_UIGroup;
        /// <summary>
        /// 所属界面组层级
        /// </summary>
        private int m_DepthInUIGroup;
        /// <summary>
        /// Lua 行为脚本
        /// </summary>
        private GameFramework.Lua.LuaBehaviour m_LuaBehaviour = null;

        /// <summary>
        /// 界面 ID。
        /// </summary>
        public int SerialId
        {
            get
            {
                return m_SerialId;
            }
        }

        /// <summary>
        /// 界面资源名称。
        /// </summary>
        public string UIFormAssetName
        {
            get
            {
                return m_UIFormAssetName;
            }
        }
        /// <summary>
        /// The handle is the form's GameObject itself, returned as object.
        /// </summary>
        public object Handle
        {
            get
            {
                return gameObject;
            }
        }

        /// <summary>
        /// 界面所属的界面组
        /// </summary>
        public IUIGroup UIGroup
        {
            get
            {
                return m_UIGroup;
            }
        }
        /// <summary>
        /// 界面所属界面组中的编号
        /// </summary>
        public int DepthInUIGroup
        {
            get
            {
                return m_DepthInUIGroup;
            }
        }
        /// <summary>
        /// Lua 控制脚本
        /// </summary>
        public GameFramework.Lua.LuaBehaviour Logic
        {
            get
            {
                return m_LuaBehaviour;
            }
        }

        /// <summary>
        /// 界面初始化
        /// </summary>
        /// <param name="serialId"></param>
        /// <param name="uiFormAssetName"></param>
        /// <param name="uiGroup"></param>
        /// <param name="isNewInstance"></param>
        /// <param name="userData"></param>
        public void OnInit(int serialId, string uiFormAssetName, IUIGroup uiGroup, bool isNewInstance, object userData)
        {
            m_SerialId = serialId;
            m_UIFormAssetName = uiFormAssetName;
            // The group is bound only on a new instance. A reused instance must get the same
            // group, otherwise the call logs and returns after the serial id and asset name have
            // already been overwritten, and the depth is left unchanged.
            if (isNewInstance)
            {
                m_UIGroup = uiGroup;
            }
            else if (m_UIGroup != uiGroup)
            {
                Util.LogError("UI group is inconsistent for non-new-instance UI form.");
                return;
            }
            m_DepthInUIGroup = 0;
            // A reused instance keeps the LuaBehaviour and object name from its first
            // initialisation.
            if (!isNewInstance)
            {
                return;
            }

            m_LuaBehaviour = this.gameObject.GetOrAddComponent<GameFramework.Lua.LuaBehaviour>();
            // For example, an asset name "UI/Forms/LoginForm.prefab" names the object "LoginForm".
            this.gameObject.name = Path.GetFileNameWithoutExtension(uiFormAssetName);
        }

        /// <summary>
        /// 回收界面
        /// </summary>
        public void OnRecycle()
        {
            // Only the id and depth are reset; the group, asset name and Lua behaviour stay for
            // the next OnInit with isNewInstance false.
            m_SerialId = 0;
            m_DepthInUIGroup = 0;
        }

        /// <summary>
        /// 界面打开
        /// </summary>
        /// <param name="userData"></param>
        public void OnOpen(object userData)
        {
            // m_LuaBehaviour is null only if OnInit never completed for a new instance, in which
            // case opening does nothing.
            if (m_LuaBehaviour != null)
            {
                m_LuaBehaviour.OnOpen();
            }
        }

        /// <summary>
        /// 界面关闭
        /// </summary>
        /// <param name="userData"></param>
        public void OnClose(object userData)
        {
            if (m_LuaBehaviour != null)
            {
                m_LuaBehaviour.OnClose();
            }
        }

        /// <summary>
        ///层级变化
        /// </summary>
        /// <param name="uiGroupDepth"></param>
        /// <param name="depthInUIGroup"></param>
        public void OnDepthChanged(int uiGroupDepth, int depthInUIGroup)
        {
            m_DepthInUIGroup = depthInUIGroup;
            if (transform != null)
            {
                // Only the depth within the group is applied here; the ordering between groups
                // comes from each group's canvas. Index 0 puts the form first among its siblings,
                // so it draws beneath the later ones.
                transform.SetSiblingIndex(depthInUIGroup);
            }
        }

    }
}

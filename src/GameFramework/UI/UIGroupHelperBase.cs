using UnityEngine;

namespace GameFramework.UI
{
    /// <summary>
    /// 界面组辅助器基类
    /// </summary>
    public abstract class UIGroupHelperBase : MonoBehaviour
    {
        /// <summary>
        /// 设置界面组深度。
        /// </summary>
        /// <param name="depth">界面组深度。</param>
        public abstract void SetDepth(int depth);

        /// <summary>
        /// 设置界面组是否可交互。
        /// </summary>
        /// <param name="isLock">是否阻挡射线。</param>
        public abstract void SetBlocksRaycasts(bool isLock);
    }
}

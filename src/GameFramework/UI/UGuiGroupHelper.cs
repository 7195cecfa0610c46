/*
 * Turns a UI group's GameObject into its own Canvas, with a raycaster and a CanvasGroup added in
 * Awake. The canvas sorting order is kept at depth times DepthFactor, so groups with a higher
 * depth draw above lower ones. SetDepth may run before Start; Start reapplies the stored depth and
 * stretches the rect to fill its parent.
 */
using UnityEngine;
using UnityEngine.UI;

namespace GameFramework.UI
{
    /// <summary>
    /// 界面组辅助器。
    /// </summary>
    public class UGuiGroupHelper : UIGroupHelperBase
    {
        public const int DepthFactor = 1000;

        private int m_Depth;
        private Canvas m_CachedCanvas;
        private CanvasGroup m_CachedCanvasGroup;


        /// <summary>
        /// 设置界面组深度。
        /// </summary>
        /// <param name="depth">界面组深度。</param>
        public override void SetDepth(int depth)
        {
            m_Depth = depth;
            m_CachedCanvas.overrideSorting = true;
            // For example, depth 2 gives sortingOrder 2000 and depth 3 gives 3000, leaving orders
            // 2001 to 2999 between the two groups.
            m_CachedCanvas.sortingOrder = DepthFactor * depth;
        }
        private void Awake()
        {
            m_CachedCanvas = gameObject.GetOrAddComponent<Canvas>();
            gameObject.GetOrAddComponent<GraphicRaycaster>();
            m_CachedCanvasGroup = gameObject.GetOrAddComponent<CanvasGroup>();
        }

        private void Start()
        {
            m_CachedCanvas.overrideSorting = true;
            m_CachedCanvas.sortingOrder = DepthFactor * m_Depth;
            RectTransform rect = GetComponent<RectTransform>();
            Util.FullFitRect(rect);
        }

        /// <summary>
        ///是否可交互
        /// </summary>
        /// <param name="isLock">是否阻挡射线。</param>
        public override void SetBlocksRaycasts(bool isLock)
        {
            if (m_CachedCanvasGroup != null)
            {
                // Setting this to false lets raycasts pass through the whole group, so none of its
                // forms receive input.
                m_CachedCanvasGroup.blocksRaycasts = isLock;
            }
        }
    }
}

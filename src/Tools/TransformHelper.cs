/*
 * Finds a descendant Transform by name, searching the whole hierarchy below a parent, depth first,
 * and returning the first hit or null.
 */
using UnityEngine;

namespace Tools
{
    public class TransformHelper
    {
        public TransformHelper()
        {

        }
        /// <summary>
        /// 遍历子节点(获取存储子物体之父节点,查询找回目标子物体)
        /// </summary>
        public static Transform GetChild(Transform parentTF, string childName)
        {
            // Find checks the direct children first (it also accepts a path such as "a/b"), so at
            // each level a direct child wins over a deeper match; recursion then visits the
            // children in index order.
            Transform child = parentTF.Find(childName);
            if (child != null) return child;
           int childCount = parentTF.childCount;
            for (int i = 0; i < childCount; i++)
            {
                child = GetChild(parentTF.GetChild(i), childName);
                if (child != null) return child;
            }
            return null;
        }
    }
}

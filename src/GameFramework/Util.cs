/*
 * General static helpers: logging that joins its arguments into one line, random choice of an
 * unused id, and small GameObject and Transform utilities for parenting, stretching, layering and
 * naming.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GameFramework
{
    public static partial class Util
    {
        /// <summary>
        /// One generator shared by RandomId and GetRandomTimeStamp.
        /// </summary>
        private static readonly System.Random s_Random = new System.Random();

        public static void Log(params object[] msg)
        {
            Debug.Log(Obj2String(msg));
        }

        public static void LogWarning(params object[] msg)
        {
            Debug.LogWarning(Obj2String(msg));
        }

        public static void LogError(params object[] msg)
        {
            Debug.LogError(Obj2String(msg));
        }

        public static string Obj2String(object[] msg)
        {
            if (msg == null)
            {
                return "null";
            }
            // Example: Log("hp", null, 3) prints "hp null 3".
            return string.Join(" ", Array.ConvertAll(msg, m => m == null ? "null" : m.ToString()));
        }

        /// <summary>A random id in [min, max] that is not in arise_lst; -1 when every id is taken.</summary>
        public static int RandomId(int min, int max, List<int> arise_lst)
        {
            // Collects every free id first, so the cost grows with the range size times the list
            // length. A min above max leaves the list empty and gives -1. Example: range 1 to 3
            // with 2 taken picks 1 or 3.
            var free = new List<int>();
            for (int i = min; i <= max; i++)
            {
                if (arise_lst == null || !arise_lst.Contains(i))
                {
                    free.Add(i);
                }
            }
            return free.Count == 0 ? -1 : free[s_Random.Next(free.Count)];
        }

        /// <summary>Stretches the rect over its parent.</summary>
        public static void FullFitRect(RectTransform rect)
        {
            rect.anchorMin = Vector2.zero;
            rect.anchorMax = Vector2.one;
            rect.offsetMin = Vector2.zero;
            rect.offsetMax = Vector2.zero;
            // With anchors at 0 and 1, zero offsets and a zero size delta leave the rect exactly
            // its parent's size.
            rect.sizeDelta = Vector2.zero;
        }

        /// <summary>Puts child under parent; resetTransform puts it at the parent's origin with unit scale.</summary>
        public static void SetParent(GameObject parent, GameObject child, bool resetTransform)
        {
            // false keeps local values, so without resetTransform the child keeps its old local
            // position, rotation and scale.
            child.transform.SetParent(parent.transform, false);
            if (resetTransform)
            {
                child.transform.localPosition = Vector3.zero;
                child.transform.localRotation = Quaternion.identity;
                child.transform.localScale = Vector3.one;
            }
        }

        public static void SetLayerRecursively(GameObject go, int layer)
        {
            go.layer = layer;
            for (int i = 0; i < go.transform.childCount; i++)
            {
                // The recursion reaches every descendant, depth first.
                SetLayerRecursively(go.transform.GetChild(i).gameObject, layer);
            }
        }

        public static string GetRandomTimeStamp()
        {
            // The random part is not padded, so the length varies: a time ending in 123 with 7
            // gives ...1237, and with 70 gives ...12370.
            return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() + "" + s_Random.Next(1000);
        }

        public static GameObject NewGameObject(GameObject parent, string name)
        {
            var go = new GameObject(name);
            if (parent != null)
            {
                // With a null parent the object stays at the scene root.
                go.transform.SetParent(parent.transform, false);
            }
            return go;
        }
    }
}

/*
 * Static wrappers over Unity's Object destroy and instantiate calls. The destroy variants skip the
 * call when the object compares equal to null, which for Unity objects also covers ones already
 * destroyed.
 */
using UnityEngine;

namespace GameFramework
{
    public static class GlobalUnityEngineAPI
    {
        public static void Destroy(Object obj)
        {
            if (obj != null)
                Object.Destroy(obj);
        }

        public static void DestroyImmediate(UnityEngine.Object obj)
        {
            if (obj != null)
                UnityEngine.Object.DestroyImmediate(obj);
        }

        /// <summary>
        /// t is the delay in seconds before Unity destroys the object.
        /// </summary>
        public static void Destroy(UnityEngine.Object obj, float t)
        {
            if (obj != null)
                UnityEngine.Object.Destroy(obj, t);
        }

        public static Object Instantiate(Object original)
        {
            return Object.Instantiate(original);
        }
        
        public static T Instantiate<T>(T original) where T : Object
        {
            return Object.Instantiate(original);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return Object.Instantiate(original, position, rotation);
        }
        
    }
}

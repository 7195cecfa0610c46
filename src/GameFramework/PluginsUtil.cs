/*
 * Calls methods on the current Android activity through JNI. SetVibrator forwards a vibration
 * pattern plus -1 as the repeat argument.
 */
using UnityEngine;
using Debug = UnityEngine.Debug;

namespace GameFramework
{
    public class PluginsUtil
    {
        /// <summary>
        /// 设置手机震动
        /// </summary>
        /// <param name="shock"></param>
        public static void SetVibrator(long[] shock)
        {
            CallJavaFunction("setVibrator", shock, -1); //表示不重复
        }

        /// <summary>
        /// Created on the first call and then reused. The activity object is fetched fresh on every
        /// call and disposed after the method runs.
        /// </summary>
        static AndroidJavaClass m_AndroidJavaClass = null;
        // android 调用java 函数
        internal static void CallJavaFunction(string funcName, params object[] parms)
        {
            if (m_AndroidJavaClass == null)
                m_AndroidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");

            AndroidJavaObject jo = m_AndroidJavaClass.GetStatic<AndroidJavaObject>("currentActivity");
            if (jo != null)
            {
                jo.Call(funcName, parms);
                jo.Dispose();
            }
        }
    }
}

/*
 * Lazily created singleton that binds to the Android UnityPlayer class and its current activity
 * through Unity's Java bridge. Init must run before AFEventSubmit, which does nothing while the
 * activity reference is null. When the reference is set, it only logs the event values.
 */
using UnityEngine;

namespace GameFramework {
	public class SDKManager {	
	
		static bool isInited = false;
		private AndroidJavaClass sdkObj;
		private AndroidJavaObject sdkNode;

        private static SDKManager _Instance;
        public static SDKManager Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new SDKManager();
                }
                return _Instance;
            }
        }
			
		public void Init() {
			sdkObj = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
            if (sdkObj != null)
            {
                sdkNode = sdkObj.GetStatic<AndroidJavaObject>("currentActivity");
                if (sdkNode != null)
                {
                    isInited = true;
                }
                else
                {
                    // The success flag is reset only on this branch; a failure to get the class
                    // leaves it unchanged.
                    isInited = false;
                    Debug.LogError("未能成功获取到当前activity");
                }
            }
            else
            {
                Debug.LogError("未能成功获取到UnityPlayer类");
            }
		}
		
		/// <summary>
		/// 向AF上报事件
		/// </summary>
		/// <param name="eventName">事件名称</param>
		/// <param name="eventValues">事件的参数值列表</param>
		public void AFEventSubmit(string eventName, params string[] eventValues)
        {
            if (sdkNode != null)
            {
                // Values "a" and "b" log as a,b; the event name is not part of the message.
                Debug.Log("将要传输给安卓的数据为：" + string.Join(",", eventValues));
            }
        }
	}
}

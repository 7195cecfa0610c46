/*
 * Keeps one Timer object alive across scene loads and drives the shared timing code. CreateTimer
 * builds it, each LateUpdate passes the wall-clock time and Unity's real time since startup to
 * TimeManager.CheckTime, and Dispose destroys it.
 */
using System;

using UnityEngine;

public class Timer : MonoBehaviour
{
    private static Timer _instance;

    private DateTime now; //实现记录当前时间 一直更新 以时间为参考
    private float unityRealTime; //记录当前实际时间 以该字段为辅助 每一次不停地将 下一次的间隔处理 传进去
    



    public Timer()
    {
    }



    /// <summary>
    /// 创建timer物体
    /// </summary>
    public static void CreateTimer()
    {
        // Repeated calls reuse the existing instance, so only one timer object ticks TimeManager.
        if (_instance == null)
        {
            GameObject NewGO = new GameObject();
            NewGO.name = "timer";
            _instance = NewGO.AddComponent<Timer>();
        }
    }
    /// <summary>
    /// 销毁timer物体 相关计时操作请移至RemoveTime方法中
    /// </summary>
    public static void Dispose()
    {
        if (_instance != null)
        {
            Destroy(_instance.gameObject);
            // Clearing the reference lets a later CreateTimer build a new object.
            _instance = null;
        }
    }



    private void Awake()
    {
        DontDestroyOnLoad(this.gameObject);
    }
    private void LateUpdate()
    {
        this.now = DateTime.Now;
        // This value ignores Time.timeScale, so pausing the game does not stall the timers.
        this.unityRealTime = Time.realtimeSinceStartup;
        GameFramework.TimeManager.CheckTime(this.now, this.unityRealTime);
    }
}

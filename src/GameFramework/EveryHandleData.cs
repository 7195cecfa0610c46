namespace GameFramework
{
    /// <summary>
    /// 用于存放时间园中单个循环处理的回调 和 检查合适调用事件的时间
    /// </summary>
    public class EveryHandleData
    {
        /// <summary>
        /// 每过一段时间调用事件
        /// </summary>
        public TimeManager.EveryHandle handle;
        /// <summary>
        /// 距离下一次调用该事件的时间
        /// </summary>
        public long maxTime;
        /// <summary>
        /// 当前调用事件的时间
        /// </summary>
        public float curTime;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="h"></param>
        /// <param name="t"></param>
        public EveryHandleData(TimeManager.EveryHandle h, long t = 1)
        {
            this.handle = h;
            this.maxTime = t;
            this.curTime = 0;
        }

        /// <summary>
        /// 调用事件
        /// </summary>
        /// <param name="id"></param>
        /// <param name="time"></param>
        /// <param name="addTime"></param>
        public void Call(int id, long time, float addTime = 1)
        {
            this.curTime += addTime;
            // Fires once curTime reaches maxTime: with maxTime 3 and addTime 1 the handle runs on
            // every third call. A maxTime of zero or less fires on every call.
            if (this.curTime >= this.maxTime)
            {
                if (this.handle != null)
                {
                    this.handle(id, time);
                }
                // Reset to zero rather than reduced by maxTime, so any overshoot is dropped. This
                // happens even with no handle.
                this.curTime = 0;
            }
        }
    }
}

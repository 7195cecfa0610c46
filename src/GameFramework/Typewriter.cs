namespace GameFramework
{
    /// <summary>
    /// 打字机类 用于打字机的相关操作
    /// </summary>
    public class Typewriter
    {
        /// <summary>
        /// 打字四个字代表的完整字符串
        /// </summary>
        string wholeStr;
        /// <summary>
        /// 打字机全部打完该字符串的总计时间
        /// </summary>
        float durationTime;

        /// <summary>
        /// 平均一个文字的时间
        /// </summary>
        double spaceTime;
        /// <summary>
        /// 当前截取的文字长度
        /// </summary>
        int curLen;
        /// <summary>
        /// 上一次截取的文字长度
        /// </summary>
        double lastTime;
        /// <summary>
        /// 总计字符串的长度
        /// </summary>
        int len;
        /// <summary>
        /// 打字截取文字时需处理的事件 需传携带当前截取字符串到事件中
        /// </summary>
        EveryHandle everyHandle;
        /// <summary>
        /// 打字机完成打字时调用的事件
        /// </summary>
        CompleteHandle completeHandle;

        /// <summary>
        /// 计时器id标记用 后续操作停止使用
        /// </summary>
        int tId;



        /// <summary>
        /// 打字机构造函数
        /// </summary>
        /// <param name="str"></param>
        /// <param name="duration"></param>
        /// <param name="every"></param>
        /// <param name="complete"></param>
        public Typewriter(string str, float duration, EveryHandle every, CompleteHandle complete = null)
        {
            this.wholeStr = str;
            this.durationTime = duration;
            if (every != null)
            {
                this.everyHandle = every;
            }
            else
            {
                this.everyHandle = null;
            }

            if (complete != null)
            {
                this.completeHandle = complete;
            }
            else
            {
                this.completeHandle = null;
            }

            this.InitTime();
        }
        /// <summary>
        /// 初始化时间相关参数 并 传入毫秒计时器中
        /// </summary>
        void InitTime()
        {
            // A null str throws here. An empty one makes spaceTime infinite under float division,
            // so no partial text is ever emitted.
            this.len = this.wholeStr.Length;
            this.spaceTime = this.durationTime / this.len * 1000;
            // Truncates to whole milliseconds, so 1.5 s gives 1500.
            int dt = (int)(durationTime * 1000);
            this.tId = GameFramework.TimeManager.SetCountDownByMillisecond(dt, this.timeCompleteHandle, this.everyMillisecondHandle);
        }

        /// <summary>
        /// 毫秒计时器中放缓慢截取字符串
        /// </summary>
        /// <param name="id"></param>
        /// <param name="t"></param>
        void everyMillisecondHandle(int id, long t)
        {
            if (this.everyHandle != null)
            {
                // t over spaceTime counts the characters still hidden, so the visible length grows
                // as t falls. For example, 10 chars over 2 s gives spaceTime 200, and t = 1500
                // hides 7 and shows 3.
                int start = (int)(t / this.spaceTime);
                int end = this.len - start;
                // curLen only grows, so the callback fires once per new length and never for a
                // repeated or shorter string. A t above the duration gives a negative end and is
                // ignored.
                if (end > this.curLen)
                {
                    this.curLen = end;
                    string str = this.wholeStr.Substring(0, this.curLen);
                    this.everyHandle(str);
                }
            }
        }
        /// <summary>
        /// 完成打字调用 如果立即完成打字时不调用complete回调
        /// </summary>
        /// <param name="id"></param>
        void timeCompleteHandle(int id)
        {
            if (this.completeHandle != null)
            {
                this.completeHandle(this.wholeStr);
            }
        }

        /// <summary>
        /// 立即打出完整字符串 是停止打字
        /// </summary>
        public void Go2End()
        {
            if(this.everyHandle != null)
            {
                this.everyHandle(this.wholeStr);
            }
            // Only the reveal callback is raised here, and the complete callback is not called
            // directly.
            TimeManager.RemoveTime(this.tId);
        }

        public delegate void CompleteHandle(string str);
        public delegate void EveryHandle(string str);
    }
}

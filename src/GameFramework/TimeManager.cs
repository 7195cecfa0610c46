/*
 * Keeps countdowns and repeating minute timers in one id-ordered table, which CheckTime walks each
 * frame. Add files an entry under the next id and makes sure the Timer object exists. CheckTime
 * reports countdown progress and completion, or makes repeat calls, and removes a countdown once
 * it ends. On resume, SetPauseState pushes every end time forward by the paused span, so paused
 * time does not count.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GameFramework
{
    /// <summary>
    /// Countdowns and repeating timers, checked every frame by the Timer object (made on first use)
    /// against real time in milliseconds. Ids start at 1; RemoveTime is safe inside a callback and
    /// for ids already gone. While paused, timers stand still.
    /// </summary>
    public static class TimeManager
    {
        public delegate void CompleteHandler(int id);
        public delegate void EveryHandle(int id, long time);

        private class TimeData
        {
            public long endTime;
            public long interval;
            public CompleteHandler complete;
            public EveryHandle every;
            public EveryHandleData repeat;
        }

        /// <summary>
        /// Sorted by id, so entries are checked in the order they were added.
        /// </summary>
        private static readonly SortedDictionary<int, TimeData> s_Times = new SortedDictionary<int, TimeData>();
        private static int s_NextId;
        private static bool s_Paused;
        private static long s_PausedAt;

        /// <summary>EveryHandle gets the milliseconds left each check; CompleteHandler fires once at the end.</summary>
        public static int SetCountDownByMillisecond(int totalMs, CompleteHandler onComplete, EveryHandle onEvery)
        {
            // Example: totalMs 3000 at now 10000 gives endTime 13000. A check at 11500 reports
            // 1500 left; one at 13200 reports 0, removes the entry, then calls onComplete.
            return Add(new TimeData { endTime = (long)GetNowTime() + totalMs, complete = onComplete, every = onEvery });
        }

        /// <summary>Calls handle every given number of minutes, counted by an EveryHandleData.</summary>
        public static int SetEveryMinute(EveryHandle handle, int minutes)
        {
            // The first call comes one interval (60000 ms) after the timer is set.
            return Add(new TimeData { interval = 60000, endTime = (long)GetNowTime() + 60000, repeat = new EveryHandleData(handle, minutes) });
        }

        public static void RemoveTime(int id)
        {
            s_Times.Remove(id);
        }

        public static double GetNowTime()
        {
            return Math.Floor(Time.realtimeSinceStartup * 1000.0);
        }

        public static void SetPauseState(bool isPause)
        {
            if (isPause == s_Paused)
            {
                return;
            }
            s_Paused = isPause;
            long now = (long)GetNowTime();
            if (isPause)
            {
                s_PausedAt = now;
                return;
            }
            foreach (TimeData t in s_Times.Values)
            {
                // Example: paused at 5000 and resumed at 8000, an end time of 9000 becomes 12000.
                t.endTime += now - s_PausedAt;
            }
        }

        public static void CheckTime(DateTime now, float realtimeSinceStartup)
        {
            if (s_Paused)
            {
                return;
            }
            long ms = (long)(realtimeSinceStartup * 1000.0);
            // Iterates a copy, so callbacks may add or remove timers. The ContainsKey test skips a
            // timer removed earlier in this pass.
            foreach (var pair in new List<KeyValuePair<int, TimeData>>(s_Times))
            {
                int id = pair.Key;
                TimeData t = pair.Value;
                if (!s_Times.ContainsKey(id))
                {
                    continue;
                }
                if (t.repeat != null)
                {
                    // Catches up on missed intervals. An endTime of 60000 checked at 185000 makes
                    // three calls and leaves endTime at 240000. Each call gets the current ms, and
                    // the loop stops once a call removes the timer.
                    for (; ms >= t.endTime && s_Times.ContainsKey(id); t.endTime += t.interval)
                    {
                        t.repeat.Call(id, ms);
                    }
                    continue;
                }
                long left = Math.Max(0, t.endTime - ms);
                t.every?.Invoke(id, left);
                // Remove returns false when onEvery has already removed the id, and onComplete
                // then does not fire.
                if (left == 0 && s_Times.Remove(id))
                {
                    t.complete?.Invoke(id);
                }
            }
        }

        private static int Add(TimeData data)
        {
            Timer.CreateTimer();
            s_Times[++s_NextId] = data;
            return s_NextId;
        }
    }
}

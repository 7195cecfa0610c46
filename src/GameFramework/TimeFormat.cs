/*
 * Formats a count of seconds into clock-style strings. Each formatter builds its result through
 * Connect, which reuses one shared StringBuilder, and PadZero, which puts a 0 in front of
 * single-digit values. Negative inputs return a fixed zero string, and fractions of a second are
 * dropped by flooring.
 */
using System.Text;
using UnityEngine;
using Object = System.Object;

namespace GameFramework
{
    /// <summary>
    /// 时间字符串转换
    /// </summary>
    public static class TimeFormat
    {
        /// <summary>
        /// Public and shared by every call; Connect recreates it if it has been set to null.
        /// </summary>
        public static StringBuilder TempString = new StringBuilder();
        
        /// <summary>
        /// Nested calls work because the PadZero arguments are built before the outer Connect
        /// clears the builder.
        /// </summary>
        private static string Connect(params string[] strs)
        {
            if(TempString == null)
                TempString = new StringBuilder();
            
            TempString.Clear();
            if (strs != null && strs.Length > 0)
            {
                for (int i = 0; i < strs.Length; i++)
                {
                    TempString.Append(strs[i]);
                }

                return TempString.ToString();
            }
            else return string.Empty;
        }

        private static string PadZero(int value)
        {
            string time = "00";
            // value / 10 > 0 holds from 10 upward, so 7 becomes "07" while 12 stays "12".
            if (value / 10 > 0)
            {
                time = value.ToString();
            }
            else
            {
                time = Connect("0", value.ToString());
            }

            return time;
        }

        /// <summary>
        /// second to 00:00:00
        /// </summary>
        /// <param name="second_time"></param>
        /// <returns></returns>
        public static string SecondToHoursStr(float second_time)
        {
            if (second_time < 0)
            {
                return "00:00:00";
            }

            // Wraps at 24 hours before splitting, so 90061 s (1 day, 1 h, 1 min, 1 s) gives
            // 01:01:01.
            float time = second_time % (3600 * 24);
            int oneHour = Mathf.FloorToInt(time / 3600);
            
            time = time % 3600;
            int oneMin = Mathf.FloorToInt(time / 60);
            
            time = time % 60;
            int oneSecond = Mathf.FloorToInt(time);
            
            return Connect(PadZero(oneHour), ":", PadZero(oneMin), ":", PadZero(oneSecond));
        }

        /// <summary>
        /// 大于24小时处理
        /// </summary>
        /// <param name="second_time"></param>
        /// <returns></returns>
        public static string SecondToLeftHoursStr(float second_time)
        {
            if (second_time < 0)
            {
                return "00:00:00";
            }

            float time = second_time % (3600 * 24);

            // Hours come from the unwrapped total, so past a day they keep growing: 90061 s gives
            // 25:01:01. From 100 hours up there are three digits.
            int oneHour = Mathf.FloorToInt((second_time) / 3600);

            time = time % 3600;
            int oneMin = Mathf.FloorToInt(time / 60);


            time = time % 60;
            int oneSecond = Mathf.FloorToInt(time);

            return Connect(PadZero(oneHour), ":", PadZero(oneMin), ":", PadZero(oneSecond));
        }

        /// <summary>
        /// second to (ex:3h20m)
        /// </summary>
        /// <param name="second_time"></param>
        /// <returns></returns>
        public static string SecondToHoursStr2(float second_time)
        {
            if (second_time < 0)
            {
                return "0h0m";
            }

            float time = second_time % (3600 * 24);
            int allHour = Mathf.FloorToInt(time / 3600);
            time = time % 3600;
            int allMin = Mathf.FloorToInt(time / 60);

            string str = string.Empty;
            // Zero parts are left out. 10800 s gives "3h", 1200 s gives "20m", and anything under
            // a minute, including 0, gives an empty string.
            if (allHour > 0)
                str = Connect(allHour.ToString(), "h");

            if (allMin > 0)
                str = Connect(str, allMin.ToString(), "m");

            return str;
        }

        /// <summary>
        /// second to day (ex: 0Day 0:00:00)
        /// </summary>
        /// <param name="second_time"></param>
        /// <returns></returns>
        public static string SecondToDaysEnglishStr(float second_time)
        {
            if (second_time < 0)
            {
                return "0day 00:00:00";
            }

            float time = second_time % (3600 * 24);
            // The cast to int truncates before the division, so 90061 s gives day 1 and the string
            // "1day 01:01:01".
            int day = (int)second_time / (3600 * 24);
            int oneHour = Mathf.FloorToInt(time / 3600);

            time = time % 3600;
            int oneMin = Mathf.FloorToInt(time / 60);

            time = time % 60;
            int oneSecond = Mathf.FloorToInt(time);

            return Connect(day.ToString(), "day ", PadZero(oneHour), ":", PadZero(oneMin), ":", PadZero(oneSecond));
        }

        /// <summary>
        /// second to 00:00(min)
        /// </summary>
        /// <param name="second_time"></param>
        /// <returns></returns>
        public static string SecondToMinStr(float second_time)
        {
            if (second_time < 0)
            {
                return "00:00";
            }

            // Minutes are not wrapped at an hour, so 3725 s gives "62:05".
            int oneMin = Mathf.FloorToInt(second_time / 60);
            int oneSecond = Mathf.FloorToInt(second_time % 60);

            return Connect(PadZero(oneMin), ":", PadZero(oneSecond));
        }
    }
}

/*
 * Holds a reminder whose Arrived check, called repeatedly, fires once per due time and moves a
 * repeating reminder's Start past the present.
 */
using System;

namespace DRAREREN
{
    /// <summary>
    /// 一条提醒:事件、时间和方式(year, season, month, week, day, hour, one)
    /// </summary>
    public class Timer_Event
    {
        public string Event = "";
        public DateTime Start = DateTime.Now;
        public string Mode = "one";

        /// <summary>
        /// 时间已到返回true。重复的提醒移到下一个周期(晚于现在);一次性的提醒改为"done",不再提醒。
        /// </summary>
        public bool Arrived()
        {
            DateTime now = DateTime.Now;
            if (Start > now)
            {
                return false;
            }
            switch (Mode)
            {
                // Stepping from the old Start keeps its time of day; e.g. in hour mode, Start
                // 08:30 checked at 11:10 returns true once and moves Start to 11:30, skipping the
                // missed runs.
                case "year": while (Start <= now) Start = Start.AddYears(1); return true;
                case "season": while (Start <= now) Start = Start.AddMonths(3); return true;
                case "month": while (Start <= now) Start = Start.AddMonths(1); return true;
                case "week": while (Start <= now) Start = Start.AddDays(7); return true;
                case "day": while (Start <= now) Start = Start.AddDays(1); return true;
                case "hour": while (Start <= now) Start = Start.AddHours(1); return true;
                case "one": Mode = "done"; return true;
            }
            // An unknown Mode, including "done", never fires.
            return false;
        }
    }
}

using System;
using ClientServerCommon;

namespace GameCore
{
    /// <summary>
    /// The game's clock (seconds since start) and the reset-period arithmetic of server times.
    /// Period types are those of ClientServerCommon._TimeDurationType (Year, Month, Week, Day).
    /// </summary>
    public static class TimeSource
    {
        public static float Now
        {
            get { return UnityEngine.Time.time; }
        }

        /// <summary>
        /// Whether now falls between start and end, both taken as times within the period.
        /// </summary>
        public static bool CheckIsValible(DateTime now, DateTime start, DateTime end, int periodType)
        {
            TimeSpan offset = OffsetInPeriod(now, periodType);
            return offset >= OffsetInPeriod(start, periodType) && offset < OffsetInPeriod(end, periodType);
        }

        /// <summary>
        /// The first time after now that has the reset time's place in the period.
        /// </summary>
        public static DateTime ComputeNextTime(DateTime resetTime, DateTime now, int periodType)
        {
            DateTime next = now - OffsetInPeriod(now, periodType) + OffsetInPeriod(resetTime, periodType);
            while (next <= now)
            {
                next = periodType == _TimeDurationType.Day ? next.AddDays(1) : periodType == _TimeDurationType.Week ? next.AddDays(7) : periodType == _TimeDurationType.Month ? next.AddMonths(1) : next.AddYears(1);
            }
            return next;
        }

        private static TimeSpan OffsetInPeriod(DateTime time, int periodType)
        {
            switch (periodType)
            {
                case _TimeDurationType.Day: return time.TimeOfDay;
                case _TimeDurationType.Week: return TimeSpan.FromDays(((int)time.DayOfWeek + 6) % 7) + time.TimeOfDay;
                case _TimeDurationType.Month: return TimeSpan.FromDays(time.Day - 1) + time.TimeOfDay;
                case _TimeDurationType.Year: return TimeSpan.FromDays(time.DayOfYear - 1) + time.TimeOfDay;
                default: return time - DateTime.MinValue;
            }
        }
    }
}

/*
 * Static date helpers that snap a DateTime to the bounds of its day or month and count calendar
 * days between two dates. The Kind of the input is not carried over to the result.
 */
using System;

namespace Gallerex.MonsterDash.SchdulerUtil {
    public sealed class SchedulerUtility {
        public static DateTime GetTodayStartDate(DateTime dateTime) {
            DateTime res = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, 0, 0, 0, 0);
            return res;
        }

        public static DateTime GetTodayEndDate(DateTime dateTime) {
            // The end of the day is 23:59:59.999, so a time at the very end of a day still falls
            // before it.
            DateTime res = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, 23, 59, 59, 999);
            return res;
        }

        public static DateTime GetPrevMonth1stDay() {
            var now = DateTime.Now;
            now = now.AddMonths(-1);

            return GetMonth1stDay(now);
        }

        public static DateTime GetPrevMonth1stDay(DateTime dateTime) {
            // AddMonths clamps the day, so 31 March becomes 28 or 29 February, and the result is 1
            // February 00:00.
            dateTime = dateTime.AddMonths(-1);

            return GetMonth1stDay(dateTime);
        }

        public static DateTime GetMonth1stDay(DateTime dateTime) {
            DateTime res = new DateTime(dateTime.Year, dateTime.Month, 1, 0, 0, 0, 0);
            return res;
        }

        public static DateTime GetNextMonthLastDay() {
            var now = DateTime.Now;
            now = now.AddMonths(1);

            return GetMonthLastDay(now);
        }

        public static DateTime GetNextMonthLastDay(DateTime dateTime) {
            dateTime = dateTime.AddMonths(1);

            return GetMonthLastDay(dateTime);
        }

        /// <summary>
        /// Jumps to the first day of the next month and steps back 1 ms, so any January date gives
        /// 31 January 23:59:59.999.
        /// </summary>
        public static DateTime GetMonthLastDay(DateTime dateTime) {
            dateTime = dateTime.AddMonths(1);
            dateTime = new DateTime(dateTime.Year, dateTime.Month, 1, 0, 0, 0, 0);
            return dateTime.AddMilliseconds(-1);
        }

        public static int GetDiffDays(DateTime dateTime1, DateTime dateTime2) {
            var startDate1 = GetTodayStartDate(dateTime1);
            var endDate2 = GetTodayEndDate(dateTime2);

            TimeSpan ts;
            // dateTime1 is snapped to the start of its day and dateTime2 to the end of its day;
            // reversed arguments are measured from the start of dateTime2's day to the end of
            // dateTime1's day, so swapping them gives the same result.
            if (startDate1 < endDate2) {
                ts = endDate2.Subtract(startDate1);
            }
            else {
                ts = GetTodayEndDate(dateTime1).Subtract(GetTodayStartDate(dateTime2));
            }

            // ts.Days drops the extra 23:59:59.999, so +1 counts both end days inclusively: 1 Jan
            // 15:00 to 3 Jan 09:00 gives 2 days plus that fraction, so 3, and the same day gives
            // 1.
            int diffDays = ts.Days + 1;

            return diffDays;
        }
    }
}

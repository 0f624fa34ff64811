/*
 * Checks the date helpers on a morning in the middle of a month. They give the day's start at
 * midnight and its end at the last millisecond, the first day of this and the previous month, and
 * the last moment of this and the next month. The checks also cover day differences.
 */
using System;
using Gallerex.MonsterDash.SchdulerUtil;
using Xunit;

namespace Gallerex.MonsterDash.Tests
{
    /**
     * 日付計算のテスト
     */
    public class SchedulerUtilityTests
    {
        [Fact]
        public void SchedulerUtility_GivesDayAndMonthBounds()
        {
            DateTime date = new DateTime(2024, 3, 15, 10, 30, 0);

            Assert.Equal(new DateTime(2024, 3, 15), SchedulerUtility.GetTodayStartDate(date));
            Assert.Equal(new DateTime(2024, 3, 15, 23, 59, 59, 999), SchedulerUtility.GetTodayEndDate(date));
            Assert.Equal(new DateTime(2024, 3, 1), SchedulerUtility.GetMonth1stDay(date));
            Assert.Equal(new DateTime(2024, 2, 1), SchedulerUtility.GetPrevMonth1stDay(date));
            // This February has 29 days, so the month end follows the calendar.
            Assert.Equal(new DateTime(2024, 2, 29, 23, 59, 59, 999), SchedulerUtility.GetMonthLastDay(new DateTime(2024, 2, 15)));
            Assert.Equal(new DateTime(2024, 4, 30, 23, 59, 59, 999), SchedulerUtility.GetNextMonthLastDay(date));
            // The difference counts calendar days inclusively and ignores the time of day and the
            // order of the arguments: the same day gives 1 and the next day gives 2.
            Assert.Equal(1, SchedulerUtility.GetDiffDays(date, date.AddHours(-10)));
            Assert.Equal(2, SchedulerUtility.GetDiffDays(date, new DateTime(2024, 3, 16)));
            Assert.Equal(2, SchedulerUtility.GetDiffDays(new DateTime(2024, 3, 16), date));
        }
    }
}

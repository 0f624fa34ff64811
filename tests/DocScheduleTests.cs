/*
 * Checks schedule documents: their texts in both languages, how they find the name of their data,
 * when a date falls inside them, and how the comparator sorts them. Some tests change shared
 * static state, such as the tool language or the document singleton, before reading values that
 * depend on it. The sort test builds pairs of schedules that differ on every key, so only the
 * chosen key can give the order that is asserted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Util;
using Gallerex.MonsterDash.Codes;
using Gallerex.MonsterDash.Documents;
using Xunit;

namespace Gallerex.MonsterDash.Tests
{
    /**
     * スケジュールとソートのテスト
     */
    public class DocScheduleTests
    {
        [Fact]
        public void Texts_ShowIdNamesWeekdaysAndSlots()
        {
            // The schedule id is set after the weekly schedule is built, and the text shows it
            // padded to four digits.
            DocSchedule schedule = DocMonsterDashScheduleTests.CreateWeeklySchedule(DocMonsterDashSchedule.CreateNewDocument());
            schedule.ScheduleId = 7;

            Assert.Equal("0007 : weekly", schedule.ToString());
            Assert.Equal("--------", DocSchedule.INVALID.ToString());
            Assert.Equal("ゲームバランス", schedule.ScheduleKindCodeName);
            Assert.Equal("曜日指定", schedule.ScheduleTypeCodeName);
            Assert.StartsWith("月曜日 水曜日 1 : ", schedule.ScheduleString);
            Assert.Contains("\n月 水 \n1 : ", schedule.ToolTipsString);
            Assert.Equal(4, schedule.ToolTipsString.Split('\n').Count(line => line.Contains(" - ")));

            // Switching to Always empties the schedule text, but the tooltip still has four
            // non-empty lines.
            schedule.ScheduleTypeCode = ScheduleTypeCode.Always;
            Assert.Equal("", schedule.ScheduleString);
            Assert.Equal(4, schedule.ToolTipsString.Split('\n').Count(line => line != ""));

            // The language is shared static state, so the finally block sets it back to Japanese
            // even when an assert fails.
            ToolDataContainer.LanguageCode = LanguageCode.ENGLISH;
            try
            {
                Assert.Equal("Game Balance", schedule.ScheduleKindCodeName);
                Assert.Equal("Always", schedule.ScheduleTypeCodeName);
                Assert.Equal("Marquee : Home", DocScheduleLayer.CreateMarqueeScheduleLayer(DisplayLocationCode.HOME).ScheduleLayerName);
            }
            finally
            {
                ToolDataContainer.LanguageCode = LanguageCode.JAPANESE;
            }
        }

        [Fact]
        public void DataName_ReadsTheListOfTheKind()
        {
            // The singleton is replaced so that DataName reads lists holding only the two entries
            // added here.
            DocMonsterDash.Instance = new DocMonsterDash();
            DocMonsterDash.Instance.DocStageEntityList.Add(new DocStageEntity() { EntityId = 4, StageName = "stage 4" });
            DocMonsterDash.Instance.DocMarqueeEntityList.Add(new DocMarqueeEntity() { EntityId = 5, MarqueeName = "marquee 5" });
            DocSchedule schedule = new DocSchedule() { ScheduleKindCode = ScheduleKindCode.SCHEDULE_STAGE, DataId = 4 };

            Assert.Equal("stage 4", schedule.DataName);
            schedule.DataId = 5;
            // Id 5 exists only in the marquee list, so a stage schedule with that id has an empty
            // name until the kind is changed.
            Assert.Equal("", schedule.DataName);
            schedule.ScheduleKindCode = ScheduleKindCode.SCHEDULE_MARQUEE;
            Assert.Equal("marquee 5", schedule.DataName);
        }

        [Fact]
        public void IsWithinSchedule_ChecksRangeEndsAndWeekdays()
        {
            DocSchedule schedule = DocMonsterDashScheduleTests.CreateWeeklySchedule(DocMonsterDashSchedule.CreateNewDocument());
            // 2026-12-07 は月曜、12-08 は火曜
            Assert.True(schedule.isWithinSchedule(new DateTime(2026, 12, 7)));
            Assert.False(schedule.isWithinSchedule(new DateTime(2026, 12, 8)));

            // Always drops the weekday check but keeps the date range: midnight on the first and
            // the last day is inside, and one second before the range or after its last midnight
            // is outside.
            schedule.ScheduleTypeCode = ScheduleTypeCode.Always;
            Assert.True(schedule.isWithinSchedule(new DateTime(2026, 12, 1)));
            Assert.True(schedule.isWithinSchedule(new DateTime(2026, 12, 31)));
            Assert.False(schedule.isWithinSchedule(new DateTime(2026, 11, 30, 23, 59, 59)));
            Assert.False(schedule.isWithinSchedule(new DateTime(2026, 12, 31, 0, 0, 1)));

            // With an invalid type, a date is outside the schedule even on a listed weekday inside
            // the range.
            schedule.ScheduleTypeCode = ScheduleTypeCode.Invalid;
            Assert.False(schedule.isWithinSchedule(new DateTime(2026, 12, 7)));
        }

        /**
         * key 番目の鍵だけが小さい（lowInKey）か、それだけが大きいスケジュールを作る
         */
        private static DocSchedule CreateSchedule(Int32 key, bool lowInKey)
        {
            // For key 2, the low schedule gets name "a" and the higher value of every other key,
            // and the high one gets "b" and the lower value of every other key. The two schedules
            // differ on all keys, so the asserted order holds only if the comparator decides by
            // the chosen key.
            Func<Int32, bool> low = k => (k == key) == lowInKey;
            return new DocSchedule()
            {
                ScheduleId = low(0) ? 1 : 2,
                DataStatusCode = low(1) ? DataStatusCode.VALID : DataStatusCode.INSERT,
                ScheduleName = low(2) ? "a" : "b",
                ScheduleKindCode = low(3) ? ScheduleKindCode.SCHEDULE_GAME_BALANCE : ScheduleKindCode.SCHEDULE_STAGE,
                ScheduleDateTime = new ScheduleDateTime()
                {
                    StartDateTime = new DateTime(2026, 1, low(4) ? 1 : 2),
                    EndDateTime = new DateTime(2026, 2, low(5) ? 1 : 2),
                },
                DataId = low(6) ? 1 : 2,
            };
        }

        [Theory]
        [InlineData(DocScheduleComparator.Sort.SCHEDULE_ID, 0)]
        [InlineData(DocScheduleComparator.Sort.DATA_STATUS, 1)]
        [InlineData(DocScheduleComparator.Sort.SCHEDULE_NAME, 2)]
        [InlineData(DocScheduleComparator.Sort.SCHEDULE_KIND, 3)]
        [InlineData(DocScheduleComparator.Sort.SCHEDULE_DATE_START, 4)]
        [InlineData(DocScheduleComparator.Sort.SCHEDULE_DATE_END, 5)]
        [InlineData(DocScheduleComparator.Sort.SCHEDULE_DETAIL, 6)]
        public void DocScheduleComparator_SortsByTheChosenKey(DocScheduleComparator.Sort sort, Int32 key)
        {
            DocSchedule first = CreateSchedule(key, true);
            DocSchedule second = CreateSchedule(key, false);
            // The list starts in the wrong order, so the ascending sort has to move the first
            // schedule to the front.
            List<DocSchedule> list = new List<DocSchedule>() { second, first };

            list.Sort(new DocScheduleComparator(sort, SortOrder.ASCENDING));
            Assert.Same(first, list[0]);

            list.Sort(new DocScheduleComparator(sort, SortOrder.DESCENDING));
            Assert.Same(second, list[0]);
        }
    }
}

/*
 * xUnit tests of the schedule document. They cover the fixed layers from CreateNewDocument, how
 * IDs are picked for new layers and schedules, copying, table-row output, change tracking and an
 * XML round trip. CreateWeeklySchedule builds the shared input: a VALID weekly schedule with two
 * weekdays and three time slots added out of time order. The static tool language and master data
 * are shared by all tests, so parallel runs are turned off for the assembly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Gallerex.Sdk.Codes;
using Gallerex.MonsterDash.Codes;
using Gallerex.MonsterDash.Data;
using Gallerex.MonsterDash.Documents;
using Xunit;

// ツール言語とマスタデータは static なので、テストを並行に走らせない
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Gallerex.MonsterDash.Tests
{
    /**
     * スケジュールドキュメントのテスト
     */
    public class DocMonsterDashScheduleTests
    {
        /**
         * 有効で、曜日と時間帯を持つ曜日指定スケジュールを作る
         */
        internal static DocSchedule CreateWeeklySchedule(DocMonsterDashSchedule document)
        {
            // The schedule ID is picked against DocScheduleList and this helper does not add the
            // schedule, so callers add one result before creating the next; into an empty list the
            // ID is 0.
            DocSchedule schedule = document.CreateNewDocSchedule((Int32)DocScheduleLayer.ScheduleLayer.GAME_BALANCE);
            schedule.ScheduleName = "weekly";
            schedule.ScheduleKindCode = ScheduleKindCode.SCHEDULE_GAME_BALANCE;
            schedule.ScheduleTypeCode = ScheduleTypeCode.MultiDayOfWeek;
            schedule.ScheduleDateTime = new ScheduleDateTime() { StartDateTime = new DateTime(2026, 12, 1), EndDateTime = new DateTime(2026, 12, 31) };
            schedule.DayOfWeekCodeList.Add(DayOfWeekCode.MONDAY);
            schedule.DayOfWeekCodeList.Add(DayOfWeekCode.WEDNESDAY);
            // The slots are added out of time order and two share a 12:00 start, so the row tests
            // can check sorting by end hour: 13, 14, 19.
            schedule.ScheduleDateTimeList.Add(new ScheduleDateTime() { StartDateTime = new DateTime(2026, 12, 1, 18, 0, 0), EndDateTime = new DateTime(2026, 12, 1, 19, 0, 0) });
            schedule.ScheduleDateTimeList.Add(new ScheduleDateTime() { StartDateTime = new DateTime(2026, 12, 1, 12, 0, 0), EndDateTime = new DateTime(2026, 12, 1, 14, 0, 0) });
            schedule.ScheduleDateTimeList.Add(new ScheduleDateTime() { StartDateTime = new DateTime(2026, 12, 1, 12, 0, 0), EndDateTime = new DateTime(2026, 12, 1, 13, 0, 0) });
            // Set last, because a new schedule starts as INSERT and GetDataList emits rows only
            // for VALID schedules.
            schedule.DataStatusCode = DataStatusCode.VALID;
            return schedule;
        }

        [Fact]
        public void CreateNewDocument_GivesTwentyFixedLayersAndNoSchedules()
        {
            DocMonsterDashSchedule document = DocMonsterDashSchedule.CreateNewDocument();

            Assert.Empty(document.DocScheduleList);
            // Twenty layers in a fixed order that is not sorted by ID: 3 comes before 2.
            Assert.Equal(new[] { 0, 3, 2, 5, 6, 7, 100, 101, 102, 103, 104, 105, 106, 200, 201, 202, 203, 204, 205, 206 },
                document.DocScheduleLayerList.Select(layer => layer.ScheduleLayerId));
            DocScheduleLayer itemShop = document.DocScheduleLayerList.Single(layer => layer.ScheduleLayerId == 5);
            Assert.Equal(ScheduleKindCode.SCHEDULE_ITEM_SHOP, itemShop.ScheduleKindCode);
            Assert.Equal("アイテムショップ", itemShop.ScheduleLayerName);
            Assert.Equal(Color.Gold, itemShop.LayerColor);
            DocScheduleLayer marquee = document.DocScheduleLayerList.Single(layer => layer.ScheduleLayerId == 206);
            Assert.Equal(DisplayLocationCode.OTHERS_TOP, marquee.DisplayLocationCode);
            // Layer 3 is expected to be the premium gacha layer.
            Assert.Equal(GachaTypeCode.PREMIUM, document.DocScheduleLayerList.Single(layer => layer.ScheduleLayerId == 3).GachaTypeCode);
        }

        /// <summary>
        /// Each kind that can take new layers has its own block of IDs at a multiple of 100000. A
        /// fresh document's layers stop at 206, so the first new ID is the block's start.
        /// </summary>
        [Theory]
        [InlineData(ScheduleKindCode.SCHEDULE_STAGE, 100000)]
        [InlineData(ScheduleKindCode.SCEDULE_MISSION, 200000)]
        [InlineData(ScheduleKindCode.SCHEDULE_MAIL, 300000)]
        [InlineData(ScheduleKindCode.SCHEDULE_GACHA, 400000)]
        [InlineData(ScheduleKindCode.SCHEDULE_CAMPAIGN, 500000)]
        public void CreateNewDocScheduleLayer_StartsAtItsKindsStart(ScheduleKindCode kind, Int32 start)
        {
            DocMonsterDashSchedule document = DocMonsterDashSchedule.CreateNewDocument();

            DocScheduleLayer layer = document.CreateNewDocScheduleLayer(kind);

            Assert.Equal(start, layer.ScheduleLayerId);
            Assert.Equal(kind, layer.ScheduleKindCode);
        }

        [Fact]
        public void CreateNewDocScheduleLayer_TakesLowestGapAndGivesNullForFixedKinds()
        {
            DocMonsterDashSchedule document = DocMonsterDashSchedule.CreateNewDocument();
            // Three stage layers get 100000, 100001 and 100002. Removing 100001 leaves a gap,
            // which the next call must fill instead of taking 100003.
            for (Int32 i = 0; i < 3; i++)
            {
                document.DocScheduleLayerList.Add(document.CreateNewDocScheduleLayer(ScheduleKindCode.SCHEDULE_STAGE));
            }
            document.DocScheduleLayerList.RemoveAll(layer => layer.ScheduleLayerId == 100001);

            Assert.Equal(100001, document.CreateNewDocScheduleLayer(ScheduleKindCode.SCHEDULE_STAGE).ScheduleLayerId);
            // New gacha layers are expected to be EVENT, because the fixed layers already cover
            // the other gacha types.
            Assert.Equal(GachaTypeCode.EVENT, document.CreateNewDocScheduleLayer(ScheduleKindCode.SCHEDULE_GACHA).GachaTypeCode);
            // Kinds with only fixed layers, such as banners, give null, so callers must check
            // before adding the result.
            Assert.Null(document.CreateNewDocScheduleLayer(ScheduleKindCode.SCHEDULE_BANNER));
        }

        [Fact]
        public void CreateNewDocSchedule_TakesLowestFreeIdAsInsertNow()
        {
            DocMonsterDashSchedule document = DocMonsterDashSchedule.CreateNewDocument();
            for (Int32 i = 0; i < 3; i++)
            {
                document.DocScheduleList.Add(document.CreateNewDocSchedule(0));
            }
            // Removing index 1 drops ID 1 and leaves 0 and 2, so the next schedule should reuse 1.
            // The layer ID passed in is stored as given.
            document.DocScheduleList.RemoveAt(1);
            // Both ends are expected to be the creation time, so each is checked to fall between
            // the instants taken before and after the call.
            DateTime before = DateTime.Now;

            DocSchedule schedule = document.CreateNewDocSchedule(100000);

            Assert.Equal(1, schedule.ScheduleId);
            Assert.Equal(100000, schedule.ScheduleLayerId);
            Assert.Equal(DataStatusCode.INSERT, schedule.DataStatusCode);
            Assert.InRange(schedule.ScheduleDateTime.StartDateTime, before, DateTime.Now);
            Assert.InRange(schedule.ScheduleDateTime.EndDateTime, before, DateTime.Now);
        }

        [Fact]
        public void CopyDocSchedule_CopiesUnderFreeIdAndSharesNothing()
        {
            DocMonsterDashSchedule document = DocMonsterDashSchedule.CreateNewDocument();
            DocSchedule original = CreateWeeklySchedule(document);
            document.DocScheduleList.Add(original);

            // The copy gets the next free ID, 1, since the original holds 0. It keeps the source's
            // VALID status, unlike a new schedule, which starts as INSERT.
            DocSchedule copy = document.CopyDocSchedule(original);

            Assert.Equal(1, copy.ScheduleId);
            Assert.Equal(original.ScheduleString, copy.ScheduleString);
            Assert.Equal(original.ScheduleDateTime.EndDateTime, copy.ScheduleDateTime.EndDateTime);
            Assert.Equal(DataStatusCode.VALID, copy.DataStatusCode);
            // Changing the copy's weekday list, one of its slots and its range must leave the
            // original unchanged. This shows that lists and nested objects are copied, not shared.
            copy.DayOfWeekCodeList.Clear();
            copy.ScheduleDateTimeList[0].StartDateTime = DateTime.MinValue;
            copy.ScheduleDateTime.EndDateTime = DateTime.MaxValue;
            Assert.Equal(2, original.DayOfWeekCodeList.Count);
            Assert.Equal(new DateTime(2026, 12, 1, 18, 0, 0), original.ScheduleDateTimeList[0].StartDateTime);
            Assert.Equal(new DateTime(2026, 12, 31), original.ScheduleDateTime.EndDateTime);

            // Clone is expected to keep ID 0, not draw a new one, and also not to share the slot
            // list.
            DocSchedule clone = (DocSchedule)original.Clone();
            clone.ScheduleDateTimeList.Clear();
            Assert.Equal(0, clone.ScheduleId);
            Assert.Equal(3, original.ScheduleDateTimeList.Count);
        }

        [Fact]
        public void GetDataList_GivesRowsOfValidSchedulesOnly()
        {
            DocMonsterDashSchedule document = DocMonsterDashSchedule.CreateNewDocument();
            document.DocScheduleList.Add(CreateWeeklySchedule(document));
            DocSchedule inserted = CreateWeeklySchedule(document);
            // Only the first schedule stays VALID, and the INSERT one must give no rows.
            inserted.DataStatusCode = DataStatusCode.INSERT;
            document.DocScheduleList.Add(inserted);

            DataSchedule row = Assert.IsType<DataSchedule>(Assert.Single(document.GetDataList(typeof(DataSchedule))));
            // 0 because the valid schedule was created first, into an empty list.
            Assert.Equal(0, row.schedule_id);
            // Monday is 1 and Wednesday is 3, so the mask is 2 | 8 = 10.
            Assert.Equal((1 << 1) | (1 << 3), row.day_of_week);
            Assert.Equal((Int32)ScheduleTypeCode.MultiDayOfWeek, row.schedule_type);
            Assert.Equal(new DateTime(2026, 12, 31), row.end_date);

            List<DataScheduleTimeSpan> spans = document.GetDataList(typeof(DataScheduleTimeSpan)).Cast<DataScheduleTimeSpan>().ToList();
            // The slots are renumbered 0 to 2 after sorting. The end hours 13, 14, 19 put the
            // 12:00–13:00 slot first, although it was added last.
            Assert.Equal(new[] { 0, 1, 2 }, spans.Select(span => span.slot_id));
            Assert.All(spans, span => Assert.Equal(0, span.schedule_id));
            Assert.Equal(new[] { 13, 14, 19 }, spans.Select(span => span.end_date.Hour));
            // A type the document has no table for gives an empty list, not an exception.
            Assert.Empty(document.GetDataList(typeof(String)));

            // The mapping config is checked against the name, data name and key constants on the
            // row classes.
            ScheduleTableMappingConfig config = new ScheduleTableMappingConfig();
            Assert.Equal(DataScheduleTimeSpan.TABLE_NAME, config.TableDictionary[typeof(DataScheduleTimeSpan)]);
            Assert.Equal(DataSchedule.DATA_NAME, config.DataNameDictionary[typeof(DataSchedule)]);
            Assert.Equal(new[] { "schedule_id", "slot_id" }, config.PrimaryKeyListDictionary[typeof(DataScheduleTimeSpan)]);
        }

        [Fact]
        public void Modified_FollowsEditsAndResetsForWholeTree()
        {
            DocMonsterDashSchedule document = DocMonsterDashSchedule.CreateNewDocument();
            DocSchedule schedule = document.CreateNewDocSchedule(0);
            document.DocScheduleList.Add(schedule);
            // Adding a new schedule marks the document as modified, so the flag takes list items
            // into account.
            Assert.True(document.Modified);

            document.ResetModified();
            Assert.False(document.Modified);
            // Editing a single schedule field after a reset marks the document again.
            schedule.Memo = "edited";
            Assert.True(document.Modified);

            document.ResetModified();
            // Layers count as well: changing a layer's colour marks the document.
            document.DocScheduleLayerList[0].LayerColor = Color.Red;
            Assert.True(document.Modified);

            document.ResetModified();
            // ResetModified on the document also clears each schedule's own flag.
            Assert.False(schedule.Modified);
            // Setting the document's own DataStatusCode marks it even though no child changed.
            document.DataStatusCode = DataStatusCode.INSERT;
            Assert.True(document.Modified);
        }

        [Fact]
        public void XmlSerializer_KeepsSchedulesAndLayers()
        {
            DocMonsterDashSchedule document = DocMonsterDashSchedule.CreateNewDocument();
            document.DocScheduleList.Add(CreateWeeklySchedule(document));
            // An added gacha layer (400000, EVENT) lets the round trip check a layer made after
            // creation, with its default colour.
            document.DocScheduleLayerList.Add(document.CreateNewDocScheduleLayer(ScheduleKindCode.SCHEDULE_GACHA));
            XmlSerializer serializer = new XmlSerializer(typeof(DocMonsterDashSchedule));
            StringWriter writer = new StringWriter();

            serializer.Serialize(writer, document);
            DocMonsterDashSchedule loaded = (DocMonsterDashSchedule)serializer.Deserialize(new StringReader(writer.ToString()));

            DocSchedule schedule = Assert.Single(loaded.DocScheduleList);
            // The VALID status, the weekday order and the slots must all survive the XML round
            // trip.
            Assert.Equal(DataStatusCode.VALID, schedule.DataStatusCode);
            Assert.Equal(new DateTime(2026, 12, 31), schedule.ScheduleDateTime.EndDateTime);
            Assert.Equal(new[] { DayOfWeekCode.MONDAY, DayOfWeekCode.WEDNESDAY }, schedule.DayOfWeekCodeList);
            Assert.Equal(new DateTime(2026, 12, 1, 14, 0, 0), schedule.ScheduleDateTimeList[1].EndDateTime);
            // Layers are compared by their ToString text in list order.
            Assert.Equal(document.DocScheduleLayerList.Select(layer => layer.ToString()), loaded.DocScheduleLayerList.Select(layer => layer.ToString()));
            DocScheduleLayer eventGacha = loaded.DocScheduleLayerList.Last();
            Assert.Equal(GachaTypeCode.EVENT, eventGacha.GachaTypeCode);
            Assert.Equal(ScheduleKindCode.SCHEDULE_GACHA, eventGacha.ScheduleKindCode);
            // A newly created layer is expected to come back with SystemColors.Control, while
            // fixed layer 5 keeps Color.Gold, so colours survive the XML.
            Assert.Equal(SystemColors.Control, eventGacha.LayerColor);
            Assert.Equal(Color.Gold, loaded.DocScheduleLayerList.Single(layer => layer.ScheduleLayerId == 5).LayerColor);
        }
    }
}

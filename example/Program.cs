/*
 * Builds a schedule document in code instead of through the tool's screens, prints its layers,
 * schedules and the table rows it produces, then saves it as XML and reads it back. Master data
 * goes into the static DocMonsterDash.Instance first, and the schedules' DataId values 1 and 2
 * match its stage EntityId values. Layers and schedules from the Create methods are added to their
 * lists by the caller. Only VALID schedules become table rows. The XML file is written to the
 * user's temp folder and overwritten on each run.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Gallerex.Sdk.Codes;
using Gallerex.MonsterDash.Codes;
using Gallerex.MonsterDash.Data;
using Gallerex.MonsterDash.Documents;

namespace Gallerex.MonsterDash.Example
{
    /**
     * ツールの画面の代わりにスケジュールドキュメントを作って保存する例
     */
    public class Program
    {
        public static void Main()
        {
            // マスタデータ（ツールが読み込むもの）
            DocMonsterDash.Instance = new DocMonsterDash();
            DocMonsterDash.Instance.DocStageEntityList.Add(new DocStageEntity() { EntityId = 1, StageName = "草原ステージ" });
            DocMonsterDash.Instance.DocStageEntityList.Add(new DocStageEntity() { EntityId = 2, StageName = "火山ステージ" });

            // ドキュメントとステージレイヤー
            DocMonsterDashSchedule document = DocMonsterDashSchedule.CreateNewDocument();
            // For a stage kind the tests expect the lowest free ID from 100000 among the listed
            // layers, so this layer gets 100000; it must be added to the list for a later call to
            // move on to 100001.
            DocScheduleLayer stageLayer = document.CreateNewDocScheduleLayer(ScheduleKindCode.SCHEDULE_STAGE);
            document.DocScheduleLayerList.Add(stageLayer);

            // 常時スケジュール
            DocSchedule always = document.CreateNewDocSchedule(stageLayer.ScheduleLayerId);
            always.ScheduleName = "草原 常時";
            always.ScheduleKindCode = ScheduleKindCode.SCHEDULE_STAGE;
            always.DataId = 1;
            always.ScheduleTypeCode = ScheduleTypeCode.Always;
            always.ScheduleDateTime = new ScheduleDateTime() { StartDateTime = new DateTime(2026, 12, 1), EndDateTime = new DateTime(2026, 12, 31, 23, 59, 59) };
            // Set VALID because GetDataList skips INSERT schedules; without this line the schedule
            // would still print but would give no table row.
            always.DataStatusCode = DataStatusCode.VALID;
            document.DocScheduleList.Add(always);

            // 曜日指定スケジュール（月曜と金曜、時間帯ふたつ）
            DocSchedule weekly = document.CreateNewDocSchedule(stageLayer.ScheduleLayerId);
            weekly.ScheduleName = "火山 月金";
            weekly.ScheduleKindCode = ScheduleKindCode.SCHEDULE_STAGE;
            weekly.DataId = 2;
            weekly.ScheduleTypeCode = ScheduleTypeCode.MultiDayOfWeek;
            weekly.ScheduleDateTime = new ScheduleDateTime() { StartDateTime = new DateTime(2026, 12, 1), EndDateTime = new DateTime(2027, 1, 31, 23, 59, 59) };
            weekly.DayOfWeekCodeList.Add(DayOfWeekCode.MONDAY);
            weekly.DayOfWeekCodeList.Add(DayOfWeekCode.FRIDAY);
            // Slots are added out of time order. The row output is expected sorted by time, so the
            // 12:00–13:00 slot gets slot_id 0 and the 18:00–20:00 slot gets 1.
            weekly.ScheduleDateTimeList.Add(new ScheduleDateTime() { StartDateTime = new DateTime(2026, 12, 1, 18, 0, 0), EndDateTime = new DateTime(2026, 12, 1, 20, 0, 0) });
            weekly.ScheduleDateTimeList.Add(new ScheduleDateTime() { StartDateTime = new DateTime(2026, 12, 1, 12, 0, 0), EndDateTime = new DateTime(2026, 12, 1, 13, 0, 0) });
            weekly.DataStatusCode = DataStatusCode.VALID;
            document.DocScheduleList.Add(weekly);

            // Counts the twenty fixed layers of a new document plus the stage layer, 21 in all.
            Console.WriteLine("== レイヤー ({0}) ==", document.DocScheduleLayerList.Count);
            foreach (DocScheduleLayer layer in document.DocScheduleLayerList)
            {
                Console.WriteLine("{0} [{1}]", layer, layer.LayerColorAsString);
            }

            Console.WriteLine("== スケジュール ==");
            foreach (DocSchedule schedule in document.DocScheduleList)
            {
                Console.WriteLine("{0} / {1}", schedule, schedule.DataName);
                Console.Write(schedule.ToolTipsString);
            }

            Console.WriteLine("== {0} ==", DataSchedule.TABLE_NAME);
            foreach (DataSchedule row in document.GetDataList(typeof(DataSchedule)))
            {
                // {4:s} prints the sortable ISO 8601 form. For the weekly schedule, day_of_week is
                // a weekday bitmask, so Monday (1) and Friday (5) give 2 | 32 = 34.
                Console.WriteLine("schedule_id={0} schedule_type={1} schedule_kind={2} data_id={3} start_date={4:s} end_date={5:s} day_of_week={6}",
                    row.schedule_id, row.schedule_type, row.schedule_kind, row.data_id, row.start_date, row.end_date, row.day_of_week);
            }
            Console.WriteLine("== {0} ==", DataScheduleTimeSpan.TABLE_NAME);
            foreach (DataScheduleTimeSpan row in document.GetDataList(typeof(DataScheduleTimeSpan)))
            {
                Console.WriteLine("schedule_id={0} slot_id={1} start_date={2:s} end_date={3:s}", row.schedule_id, row.slot_id, row.start_date, row.end_date);
            }

            // XMLで保存して読み戻す
            String path = Path.Combine(Path.GetTempPath(), "monsterdash-schedule-example.xml");
            XmlSerializer serializer = new XmlSerializer(typeof(DocMonsterDashSchedule));
            // Leaving the using block closes and flushes the file before it is opened again for
            // reading.
            using (StreamWriter writer = new StreamWriter(path))
            {
                serializer.Serialize(writer, document);
            }
            DocMonsterDashSchedule loaded;
            using (StreamReader reader = new StreamReader(path))
            {
                loaded = (DocMonsterDashSchedule)serializer.Deserialize(reader);
            }
            Console.WriteLine("== 読み戻し: {0} ==", path);
            // Expected to print 21 layers and 2 schedules, the same as before saving.
            Console.WriteLine("レイヤー {0} 件, スケジュール {1} 件", loaded.DocScheduleLayerList.Count, loaded.DocScheduleList.Count);
            foreach (DocSchedule schedule in loaded.DocScheduleList)
            {
                Console.WriteLine("{0} {1} {2}", schedule, schedule.DataStatusCode, schedule.ScheduleString);
            }
        }   // Main
    }   // Program
}   // Gallerex.MonsterDash.Example

/*
 * One time-slot row of the schedule_time_span table; the slots of a schedule share its schedule_id
 * and differ by slot_id, the two together being the key.
 */
using System;
using System.Collections.Generic;

namespace Gallerex.MonsterDash.Data
{
    /**
     * スケジュール時間帯テーブルの行
     */
    public class DataScheduleTimeSpan
    {
        /**
         * テーブル名
         */
        public const String TABLE_NAME = "schedule_time_span";

        /**
         * データ名
         */
        public const String DATA_NAME = "スケジュール時間帯";

        /**
         * 主キー
         */
        public static List<String> PrimaryKeyList = new List<String>() { "schedule_id", "slot_id" };

        public Int32 schedule_id;
        /// <summary>
        /// Numbered from 0 within each schedule. The tests expect the numbering to follow the
        /// sorted times, not the order the slots were added.
        /// </summary>
        public Int32 slot_id;
        public DateTime start_date;
        public DateTime end_date;
    }   // DataScheduleTimeSpan
}   // Gallerex.MonsterDash.Data

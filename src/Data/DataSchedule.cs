/*
 * One row of the schedule table, with fields named after the columns; PrimaryKeyList makes
 * schedule_id the sole key.
 */
using System;
using System.Collections.Generic;

namespace Gallerex.MonsterDash.Data
{
    /**
     * スケジュールテーブルの行
     */
    public class DataSchedule
    {
        /**
         * テーブル名
         */
        public const String TABLE_NAME = "schedule";

        /**
         * データ名
         */
        public const String DATA_NAME = "スケジュール";

        /**
         * 主キー
         */
        public static List<String> PrimaryKeyList = new List<String>() { "schedule_id" };

        public Int32 schedule_id;
        public Int32 schedule_type;
        public Int32 schedule_kind;
        public Int32 data_id;
        public DateTime start_date;
        public DateTime end_date;
        /// <summary>
        /// Bit n is set for each chosen weekday n, with Sunday as 0; Monday and Wednesday give 2 |
        /// 8 = 10, as the tests expect.
        /// </summary>
        public Int32 day_of_week;
        public Int32 user_segment_id;
        public Int32 mail_delivery_type;
    }   // DataSchedule
}   // Gallerex.MonsterDash.Data

using System;

namespace Gallerex.MonsterDash.Documents
{
    /**
     * スケジュールの開始日時と終了日時
     */
    public class ScheduleDateTime
    {
        /**
         * 開始日時
         */
        public DateTime StartDateTime { get; set; }

        /**
         * 終了日時
         */
        public DateTime EndDateTime { get; set; }
    }   // ScheduleDateTime
}   // Gallerex.MonsterDash.Documents

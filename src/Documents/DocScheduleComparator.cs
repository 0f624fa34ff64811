/*
 * Orders DocSchedule objects for sorting. The IComparer Compare passes the instance's sort key,
 * sort order and language code to the static Compare, which picks one field per Sort value and
 * hands it, with the order, to the inherited compare helper. The default constructor keeps
 * SCHEDULE_ID and the language code read from ToolDataContainer when the comparator is built.
 */
using System;
using System.Collections.Generic;
using Gallerex.Sdk.Util;
using Gallerex.Sdk.Codes;
using Gallerex.MonsterDash.Codes;
using Gallerex.Sdk;
using Gallerex.Sdk.Documents;

namespace Gallerex.MonsterDash.Documents
{
    /**
     * スケジュールのソート・コンパレータ
     */
    public class DocScheduleComparator : Comparator, IComparer<DocSchedule>
    {
        /**
         * ソート／順序
         */
        public enum Sort
        {
            /**
             * なし
             */
            NONE,

            /**
             * スケジュールID
             */
            SCHEDULE_ID,

            /**
             * データ状態
             */
            DATA_STATUS,

            /**
             * スケジュール名
             */
            SCHEDULE_NAME,

            /**
             * スケジュール種別
             */
            SCHEDULE_KIND,

            /**
             * スケジュール開始日
             */
            SCHEDULE_DATE_START,

            /**
             * スケジュール終了日
             */
            SCHEDULE_DATE_END,

            /**
             * スケジュール詳細
             */
            SCHEDULE_DETAIL,
            /**
             * スケジュール
             */
            SCHEDULE_SCHEDULE,
        }

        /**
         * ソート／順序
         */
        private Sort sort = Sort.SCHEDULE_ID;

        /**
         * 言語コード
         */
        private LanguageCode languageCode = ToolDataContainer.LanguageCode;

        /**
         * コンストラクタ
         */
        public DocScheduleComparator()
            : base()
        {
        }

        /**
         * コンストラクタ
         */
        public DocScheduleComparator(Sort sort, SortOrder sortOrder, LanguageCode languageCode)
        {
            // These assignments replace the field initializers; the two-argument overload supplies
            // ToolDataContainer.LanguageCode, matching the field default.
            this.sort = sort;
            this.SortOrder = sortOrder;
            this.languageCode = languageCode;
        }   // DocScheduleComparator

        /**
         * コンストラクタ
         */
        public DocScheduleComparator(Sort sort, SortOrder sortOrder)
            : this(sort, sortOrder, ToolDataContainer.LanguageCode)
        {
        }   // DocScheduleComparator

        /**
         * 比較を行う
         */
        public int Compare(DocSchedule x, DocSchedule y)
        {
            // The instance and static paths share one implementation, so sorting with this
            // comparator gives the same result as calling the static Compare with the same
            // arguments.
            int result = DocScheduleComparator.Compare(x, y, sort, SortOrder, languageCode);
            return result;
        }   // Compare

        /**
         * ２つのオブジェクトを受け取ってソートをかける
         */
        public static int Compare(DocSchedule x, DocSchedule y, Sort sort, SortOrder sortOrder, LanguageCode languageCode)
        {
            // ソート順
            switch (sort)
            {
                // ID
                case Sort.SCHEDULE_ID:
                    // SCHEDULE_ID orders by the Id property of each schedule.
                    return DocScheduleComparator.compare(x.Id, y.Id, sortOrder);

                // データ状態コード
                case Sort.DATA_STATUS:
                    // Enum codes are cast to Int32, so the order follows their numeric values
                    // rather than their names.
                    return DocScheduleComparator.compare((Int32)x.DataStatusCode, (Int32)y.DataStatusCode, sortOrder);

                // スケジュール名
                case Sort.SCHEDULE_NAME:
                    return DocScheduleComparator.compare(x.ScheduleName, y.ScheduleName, sortOrder);

                // スケジュール種別
                case Sort.SCHEDULE_KIND:
                    return DocScheduleComparator.compare((Int32)x.ScheduleKindCode, (Int32)y.ScheduleKindCode, sortOrder);

                // スケジュール開始日
                case Sort.SCHEDULE_DATE_START:
                    // Dates come from each schedule's ScheduleDateTime: the start here and the end
                    // in the next case.
                    return DocScheduleComparator.compare(x.ScheduleDateTime.StartDateTime, y.ScheduleDateTime.StartDateTime, sortOrder);

                // スケジュール終了日
                case Sort.SCHEDULE_DATE_END:
                    return DocScheduleComparator.compare(x.ScheduleDateTime.EndDateTime, y.ScheduleDateTime.EndDateTime, sortOrder);

                // スケジュール詳細
                case Sort.SCHEDULE_DETAIL:
                    // SCHEDULE_DETAIL orders by DataId.
                    return DocScheduleComparator.compare(x.DataId, y.DataId, sortOrder);

            }
            // NONE, SCHEDULE_SCHEDULE and any other value return 0, treating every pair as equal.
            // List.Sort is unstable, so the order among such schedules is not guaranteed.
            return 0;
        }   // Compare
    }   // DocScheduleComparator
} // Gallerex.MonsterDash.Documents

// 外部ライブラリ Gallerex.Sdk の代替（stubs/）：呼ばれるメンバーだけを実装する。
using System;

namespace Gallerex.Sdk.Codes
{
    /**
     * 曜日コード（値は System.DayOfWeek と同じ）
     */
    public enum DayOfWeekCode
    {
        SUNDAY = DayOfWeek.Sunday,
        MONDAY = DayOfWeek.Monday,
        TUESDAY = DayOfWeek.Tuesday,
        WEDNESDAY = DayOfWeek.Wednesday,
        THURSDAY = DayOfWeek.Thursday,
        FRIDAY = DayOfWeek.Friday,
        SATURDAY = DayOfWeek.Saturday,
    }   // DayOfWeekCode
}   // Gallerex.Sdk.Codes

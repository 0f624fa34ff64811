/*
 * Schedule types, stored as DataSchedule.schedule_type; MultiDayOfWeek is stored as 1.
 */
namespace Gallerex.MonsterDash.Codes
{
    /**
     * スケジュールタイプコード
     */
    public enum ScheduleTypeCode
    {
        Invalid = -1,
        Always,
        MultiDayOfWeek,
    }   // ScheduleTypeCode
}   // Gallerex.MonsterDash.Codes

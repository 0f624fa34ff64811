/*
 * Kinds of schedule. Each value except INVALID has display names in both languages in
 * MonsterDashCodeContainer, so a new member needs entries there.
 */
namespace Gallerex.MonsterDash.Codes
{
    /**
     * スケジュール種別コード
     */
    public enum ScheduleKindCode
    {
        INVALID = -1,
        SCHEDULE_GAME_BALANCE,
        SCHEDULE_STAGE,
        SCHEDULE_GACHA,
        SCHEDULE_ITEM_SHOP,
        SCHEDULE_LOGIN_BONUS,
        SCHEDULE_INVITE_FRIEND,
        SCHEDULE_BANNER,
        SCHEDULE_MARQUEE,
        SCEDULE_MISSION,
        SCHEDULE_MAIL,
        SCHEDULE_CAMPAIGN,
    }   // ScheduleKindCode
}   // Gallerex.MonsterDash.Codes

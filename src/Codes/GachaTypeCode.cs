/*
 * Gacha kinds numbered from zero, with INVALID at -1.
 */
namespace Gallerex.MonsterDash.Codes
{
    /**
     * ガチャ種別コード
     */
    public enum GachaTypeCode
    {
        INVALID = -1,
        NORMAL,
        PREMIUM,
        EVENT,
    }   // GachaTypeCode
}   // Gallerex.MonsterDash.Codes

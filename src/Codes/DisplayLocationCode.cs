/*
 * Screen positions a layer can be shown at, with INVALID at -1 below the zero-based values.
 */
namespace Gallerex.MonsterDash.Codes
{
    /**
     * 表示位置コード
     */
    public enum DisplayLocationCode
    {
        INVALID = -1,
        HOME,
        RACE_TOP,
        MONSTER_TOP,
        SHOP_TOP,
        GACHA_TOP,
        FRIEND_TOP,
        OTHERS_TOP,
    }   // DisplayLocationCode
}   // Gallerex.MonsterDash.Codes

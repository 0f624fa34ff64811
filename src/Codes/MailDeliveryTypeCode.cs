/*
 * Mail delivery types; only Invalid, valued -1, is defined.
 */
namespace Gallerex.MonsterDash.Codes
{
    /**
     * お知らせ配信タイプコード
     */
    public enum MailDeliveryTypeCode
    {
        Invalid = -1,
    }   // MailDeliveryTypeCode
}   // Gallerex.MonsterDash.Codes

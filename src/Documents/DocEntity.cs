/*
 * Master-data entities such as stages, gachas and missions that schedules refer to by number. The
 * base class turns EntityId into the Id that DocBase exposes. Each subclass adds only its own name
 * property.
 */
using System;
using Gallerex.Sdk.Documents;

namespace Gallerex.MonsterDash.Documents
{
    /**
     * マスタデータのエンティティ（Id はエンティティのID）
     */
    public abstract class DocEntity : DocBase
    {
        public Int32 EntityId { get; set; }

        /// <summary>
        /// Generic code that reads Id gets EntityId. Program gives a stage EntityId 1 and a
        /// schedule DataId 1, so the same number ties the two together.
        /// </summary>
        public override Int32 Id { get { return EntityId; } }
    }   // DocEntity

    /** ステージ */
    public class DocStageEntity : DocEntity { public String StageName { get; set; } }
    /** キャンペーン */
    public class DocCampaignEntity : DocEntity { public String CampaignName { get; set; } }
    /** ガチャ */
    public class DocGachaEntity : DocEntity { public String GachaName { get; set; } }
    /** ゲームバランス */
    public class DocGameBalanceEntity : DocEntity { public String GameBalanceName { get; set; } }
    /** ミッション */
    public class DocMissionEntity : DocEntity { public String MissionName { get; set; } }
    /** お知らせ */
    public class DocMailEntity : DocEntity { public String MailName { get; set; } }
    /** アイテムショップ */
    public class DocItemShopEntity : DocEntity { public String ItemShopName { get; set; } }
    /** 告知バナー */
    public class DocBannerEntity : DocEntity { public String BannerName { get; set; } }
    /** ログインボーナス */
    public class DocLoginBonusEntity : DocEntity { public String LoginBonusName { get; set; } }
    /** 告知マーキー */
    public class DocMarqueeEntity : DocEntity { public String MarqueeName { get; set; } }
    /** 友達招待 */
    public class DocInviteFriendEntity : DocEntity { public String InviteFriendName { get; set; } }
}   // Gallerex.MonsterDash.Documents

/*
 * Holds the master-data lists, one per entity kind, in a single static instance read through
 * Instance. Instance is created when the type loads and can be replaced as a whole, as Program
 * does before building schedules. Code still holding the old instance keeps seeing the old lists.
 */
using System.Collections.Generic;

namespace Gallerex.MonsterDash.Documents
{
    /**
     * モンスターDashのマスタデータ（ツールが読み込んで詰める）
     */
    public class DocMonsterDash
    {
        /**
         * 唯一のインスタンスを取得する
         */
        public static DocMonsterDash Instance { get; set; } = new DocMonsterDash();

        /// <summary>
        /// Every list starts empty, so nothing is found by EntityId until the tool or a caller
        /// fills it.
        /// </summary>
        public List<DocStageEntity> DocStageEntityList { get; set; } = new List<DocStageEntity>();
        public List<DocCampaignEntity> DocCampaignEntityList { get; set; } = new List<DocCampaignEntity>();
        public List<DocGachaEntity> DocGachaEntityList { get; set; } = new List<DocGachaEntity>();
        public List<DocGameBalanceEntity> DocGameBalanceEntityList { get; set; } = new List<DocGameBalanceEntity>();
        public List<DocMissionEntity> DocMissionEntityList { get; set; } = new List<DocMissionEntity>();
        public List<DocMailEntity> DocMailEntityList { get; set; } = new List<DocMailEntity>();
        public List<DocItemShopEntity> DocItemShopEntityList { get; set; } = new List<DocItemShopEntity>();
        public List<DocBannerEntity> DocBannerEntityList { get; set; } = new List<DocBannerEntity>();
        public List<DocLoginBonusEntity> DocLoginBonusEntityList { get; set; } = new List<DocLoginBonusEntity>();
        public List<DocMarqueeEntity> DocMarqueeEntityList { get; set; } = new List<DocMarqueeEntity>();
        public List<DocInviteFriendEntity> DocInviteFriendEntityList { get; set; } = new List<DocInviteFriendEntity>();
    }   // DocMonsterDash
}   // Gallerex.MonsterDash.Documents

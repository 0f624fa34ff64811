/*
 * Maps each tool language to its own set of display-text dictionaries for the game's code enums:
 * schedule kind, gacha type, display location and schedule type. Each DocCode pairs a short label
 * with a full name. For example, SCHEDULE_ITEM_SHOP gives "ショップ" and "アイテムショップ" in Japanese, and
 * the tests expect the item-shop layer's name to be that full name. Every enum member except the
 * -1 ones has an entry in both languages, so a new member needs entries in both tables. The
 * dictionaries are built once, in the static initializer, which is the only place their private
 * setters are used.
 */
using System.Collections.Generic;
using Gallerex.Sdk.Codes;

namespace Gallerex.MonsterDash.Codes
{
    /**
     * 言語ごとのモンスターDashのコード辞書
     */
    public class MonsterDashCodeContainer
    {
        /**
         * 言語ごとのコンテナ
         */
        private static Dictionary<LanguageCode, MonsterDashCodeContainer> codeContainerDictionary = new Dictionary<LanguageCode, MonsterDashCodeContainer>()
        {
            {
                LanguageCode.JAPANESE, new MonsterDashCodeContainer()
                {
                    ScheduleKindCodeDictionary = new Dictionary<ScheduleKindCode, DocCode>()
                    {
                        { ScheduleKindCode.SCHEDULE_GAME_BALANCE,   new DocCode("バランス", "ゲームバランス") },
                        { ScheduleKindCode.SCHEDULE_STAGE,          new DocCode("ステージ", "ステージ") },
                        { ScheduleKindCode.SCHEDULE_GACHA,          new DocCode("ガチャ", "ガチャ") },
                        { ScheduleKindCode.SCHEDULE_ITEM_SHOP,      new DocCode("ショップ", "アイテムショップ") },
                        { ScheduleKindCode.SCHEDULE_LOGIN_BONUS,    new DocCode("ログイン", "ログインボーナス") },
                        { ScheduleKindCode.SCHEDULE_INVITE_FRIEND,  new DocCode("招待", "友達招待") },
                        { ScheduleKindCode.SCHEDULE_BANNER,         new DocCode("バナー", "告知バナー") },
                        { ScheduleKindCode.SCHEDULE_MARQUEE,        new DocCode("マーキー", "告知マーキー") },
                        { ScheduleKindCode.SCEDULE_MISSION,         new DocCode("ミッション", "ミッション") },
                        { ScheduleKindCode.SCHEDULE_MAIL,           new DocCode("お知らせ", "お知らせ") },
                        { ScheduleKindCode.SCHEDULE_CAMPAIGN,       new DocCode("キャンペーン", "キャンペーン") },
                    },
                    GachaTypeCodeDictionary = new Dictionary<GachaTypeCode, DocCode>()
                    {
                        { GachaTypeCode.NORMAL,     new DocCode("ノーマル", "ノーマル") },
                        { GachaTypeCode.PREMIUM,    new DocCode("プレミアム", "プレミアム") },
                        { GachaTypeCode.EVENT,      new DocCode("イベント", "イベント") },
                    },
                    DisplayLocationCodeDictionary = new Dictionary<DisplayLocationCode, DocCode>()
                    {
                        { DisplayLocationCode.HOME,         new DocCode("ホーム", "ホーム") },
                        { DisplayLocationCode.RACE_TOP,     new DocCode("レース", "レーストップ") },
                        { DisplayLocationCode.MONSTER_TOP,  new DocCode("モンスター", "モンスタートップ") },
                        { DisplayLocationCode.SHOP_TOP,     new DocCode("ショップ", "ショップトップ") },
                        { DisplayLocationCode.GACHA_TOP,    new DocCode("ガチャ", "ガチャトップ") },
                        { DisplayLocationCode.FRIEND_TOP,   new DocCode("フレンド", "フレンドトップ") },
                        { DisplayLocationCode.OTHERS_TOP,   new DocCode("その他", "その他トップ") },
                    },
                    ScheduleTypeCodeDictionary = new Dictionary<ScheduleTypeCode, DocCode>()
                    {
                        { ScheduleTypeCode.Always,          new DocCode("常時", "常時") },
                        { ScheduleTypeCode.MultiDayOfWeek,  new DocCode("曜日", "曜日指定") },
                    },
                }
            },
            {
                LanguageCode.ENGLISH, new MonsterDashCodeContainer()
                {
                    ScheduleKindCodeDictionary = new Dictionary<ScheduleKindCode, DocCode>()
                    {
                        { ScheduleKindCode.SCHEDULE_GAME_BALANCE,   new DocCode("Balance", "Game Balance") },
                        { ScheduleKindCode.SCHEDULE_STAGE,          new DocCode("Stage", "Stage") },
                        { ScheduleKindCode.SCHEDULE_GACHA,          new DocCode("Gacha", "Gacha") },
                        { ScheduleKindCode.SCHEDULE_ITEM_SHOP,      new DocCode("Shop", "Item Shop") },
                        { ScheduleKindCode.SCHEDULE_LOGIN_BONUS,    new DocCode("Login", "Login Bonus") },
                        { ScheduleKindCode.SCHEDULE_INVITE_FRIEND,  new DocCode("Invite", "Invite Friend") },
                        { ScheduleKindCode.SCHEDULE_BANNER,         new DocCode("Banner", "Banner") },
                        { ScheduleKindCode.SCHEDULE_MARQUEE,        new DocCode("Marquee", "Marquee") },
                        { ScheduleKindCode.SCEDULE_MISSION,         new DocCode("Mission", "Mission") },
                        { ScheduleKindCode.SCHEDULE_MAIL,           new DocCode("Mail", "Mail") },
                        { ScheduleKindCode.SCHEDULE_CAMPAIGN,       new DocCode("Campaign", "Campaign") },
                    },
                    GachaTypeCodeDictionary = new Dictionary<GachaTypeCode, DocCode>()
                    {
                        { GachaTypeCode.NORMAL,     new DocCode("Normal", "Normal") },
                        { GachaTypeCode.PREMIUM,    new DocCode("Premium", "Premium") },
                        { GachaTypeCode.EVENT,      new DocCode("Event", "Event") },
                    },
                    DisplayLocationCodeDictionary = new Dictionary<DisplayLocationCode, DocCode>()
                    {
                        { DisplayLocationCode.HOME,         new DocCode("Home", "Home") },
                        { DisplayLocationCode.RACE_TOP,     new DocCode("Race", "Race Top") },
                        { DisplayLocationCode.MONSTER_TOP,  new DocCode("Monster", "Monster Top") },
                        { DisplayLocationCode.SHOP_TOP,     new DocCode("Shop", "Shop Top") },
                        { DisplayLocationCode.GACHA_TOP,    new DocCode("Gacha", "Gacha Top") },
                        { DisplayLocationCode.FRIEND_TOP,   new DocCode("Friend", "Friend Top") },
                        { DisplayLocationCode.OTHERS_TOP,   new DocCode("Others", "Others Top") },
                    },
                    ScheduleTypeCodeDictionary = new Dictionary<ScheduleTypeCode, DocCode>()
                    {
                        { ScheduleTypeCode.Always,          new DocCode("Always", "Always") },
                        { ScheduleTypeCode.MultiDayOfWeek,  new DocCode("Weekly", "Days of Week") },
                    },
                }
            },
        };

        /**
         * 言語のコンテナを取得する
         */
        public static MonsterDashCodeContainer GetCodeContainer(LanguageCode languageCode)
        {
            // Returns the one shared instance built for that language, so a change to one of its
            // dictionaries is seen by every later caller. A language without an entry here makes
            // the dictionary indexer throw KeyNotFoundException. Looking up a -1 code in a
            // returned dictionary also throws, since none of the tables has that key.
            return codeContainerDictionary[languageCode];
        }   // GetCodeContainer

        /**
         * スケジュール種別コード辞書
         */
        public Dictionary<ScheduleKindCode, DocCode> ScheduleKindCodeDictionary { get; private set; }

        /**
         * ガチャ種別コード辞書
         */
        public Dictionary<GachaTypeCode, DocCode> GachaTypeCodeDictionary { get; private set; }

        /**
         * 表示位置コード辞書
         */
        public Dictionary<DisplayLocationCode, DocCode> DisplayLocationCodeDictionary { get; private set; }

        /**
         * スケジュールタイプコード辞書
         */
        public Dictionary<ScheduleTypeCode, DocCode> ScheduleTypeCodeDictionary { get; private set; }
    }   // MonsterDashCodeContainer
}   // Gallerex.MonsterDash.Codes

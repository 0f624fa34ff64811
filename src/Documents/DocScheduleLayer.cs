/*
 * Holds one schedule layer as an editable document: its id, name, schedule kind, gacha type,
 * display location, color and memo. Static factories build layers in one of two ways. Some take a
 * fixed id from the ScheduleLayer enum or from lookup tables keyed by gacha type or display
 * location. Others take an id from the caller. Each factory names the layer from code names
 * fetched for ToolDataContainer.LanguageCode and then funnels into the private Create, which flags
 * the result for insertion. Every property setter marks the document modified, XML serialization
 * carries the color through LayerColorAsString instead of LayerColor, and instances order by
 * ScheduleLayerId.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Gallerex.Sdk;
using Gallerex.Sdk.Documents;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Util;
using Gallerex.MonsterDash.Codes;
using Gallerex.MonsterDash.Data;
using System.Drawing;

namespace Gallerex.MonsterDash.Documents
{
    public class DocScheduleLayer : DocBase, ICloneable, IComparable
    {
        /// <summary>
        /// Shared placeholder instance for "no layer"; the static constructor replaces this initial
        /// value, so readers always see the instance built there.
        /// </summary>
        public static DocScheduleLayer INVALID = new DocScheduleLayer();

        /// <summary>
        /// Fixed layer ids per gacha type; only NORMAL and PREMIUM are listed, so
        /// CreateGachaScheduleLayer throws KeyNotFoundException for any other type, including
        /// EVENT.
        /// </summary>
        static Dictionary<GachaTypeCode, int> gachaScheduleLayerIdDictionary = new Dictionary<GachaTypeCode, int>()
        {
            { GachaTypeCode.NORMAL,     (int)ScheduleLayer.GACHA_NORMAL },
            { GachaTypeCode.PREMIUM,    (int)ScheduleLayer.GACHA_PREMIUM}
        };

        /// <summary>
        /// Layer colors per gacha type, read by CreateGachaScheduleLayer after the id lookup above
        /// has succeeded.
        /// </summary>
        static Dictionary<GachaTypeCode, Color> gachaScheduleLayerColorDictionary = new Dictionary<GachaTypeCode, Color>()
        {
            { GachaTypeCode.NORMAL,     Color.PaleGreen },
            { GachaTypeCode.PREMIUM,    Color.CornflowerBlue },
            { GachaTypeCode.EVENT,      Color.Violet }
        };

        /// <summary>
        /// Fixed banner layer ids for the seven display locations, mapping to ScheduleLayer values
        /// 100 through 106; DisplayLocationCode.INVALID or any unlisted location throws on lookup.
        /// </summary>
        static Dictionary<DisplayLocationCode, int> bannerScheduleLayerIdDictionary = new Dictionary<DisplayLocationCode, int>()
        {
            { DisplayLocationCode.HOME,            (int)ScheduleLayer.BANNER_HOME },
            { DisplayLocationCode.RACE_TOP,        (int)ScheduleLayer.BANNER_RACE_TOP },
            { DisplayLocationCode.MONSTER_TOP,     (int)ScheduleLayer.BANNER_MONSTER_TOP },
            { DisplayLocationCode.SHOP_TOP,        (int)ScheduleLayer.BANNER_SHOP_TOP },
            { DisplayLocationCode.GACHA_TOP,       (int)ScheduleLayer.BANNER_GACHA_TOP },
            { DisplayLocationCode.FRIEND_TOP,      (int)ScheduleLayer.BANNER_FRIEND_TOP },
            { DisplayLocationCode.OTHERS_TOP,      (int)ScheduleLayer.BANNER_OTHERS_TOP }
        };

        /// <summary>
        /// Every banner location currently gets the same PaleGreen color; the table must list the
        /// same keys as the id table, or CreateBannerScheduleLayer throws after the id lookup.
        /// </summary>
        static Dictionary<DisplayLocationCode, Color> bannerScheduleLayerColorDictionary = new Dictionary<DisplayLocationCode, Color>()
        {
            { DisplayLocationCode.HOME,            Color.PaleGreen },
            { DisplayLocationCode.RACE_TOP,        Color.PaleGreen },
            { DisplayLocationCode.MONSTER_TOP,     Color.PaleGreen },
            { DisplayLocationCode.SHOP_TOP,        Color.PaleGreen },
            { DisplayLocationCode.GACHA_TOP,       Color.PaleGreen },
            { DisplayLocationCode.FRIEND_TOP,      Color.PaleGreen },
            { DisplayLocationCode.OTHERS_TOP,      Color.PaleGreen }
        };

        /// <summary>
        /// Fixed marquee layer ids for the same seven locations, mapping to ScheduleLayer values
        /// 200 through 206.
        /// </summary>
        static Dictionary<DisplayLocationCode, int> marqueeScheduleLayerIdDictionary = new Dictionary<DisplayLocationCode, int>()
        {
            { DisplayLocationCode.HOME,            (int)ScheduleLayer.MARQUEE_HOME },
            { DisplayLocationCode.RACE_TOP,        (int)ScheduleLayer.MARQUEE_RACE_TOP },
            { DisplayLocationCode.MONSTER_TOP,     (int)ScheduleLayer.MARQUEE_MONSTER_TOP },
            { DisplayLocationCode.SHOP_TOP,        (int)ScheduleLayer.MARQUEE_SHOP_TOP },
            { DisplayLocationCode.GACHA_TOP,       (int)ScheduleLayer.MARQUEE_GACHA_TOP },
            { DisplayLocationCode.FRIEND_TOP,      (int)ScheduleLayer.MARQUEE_FRIEND_TOP },
            { DisplayLocationCode.OTHERS_TOP,      (int)ScheduleLayer.MARQUEE_OTHERS_TOP }
        };

        /// <summary>
        /// Marquee colors per location, all PaleGreen; keep the keys in step with
        /// marqueeScheduleLayerIdDictionary.
        /// </summary>
        static Dictionary<DisplayLocationCode, Color> marqueeScheduleLayerColorDictionary = new Dictionary<DisplayLocationCode, Color>()
        {
            { DisplayLocationCode.HOME,            Color.PaleGreen },
            { DisplayLocationCode.RACE_TOP,        Color.PaleGreen },
            { DisplayLocationCode.MONSTER_TOP,     Color.PaleGreen },
            { DisplayLocationCode.SHOP_TOP,        Color.PaleGreen },
            { DisplayLocationCode.GACHA_TOP,       Color.PaleGreen },
            { DisplayLocationCode.FRIEND_TOP,      Color.PaleGreen },
            { DisplayLocationCode.OTHERS_TOP,      Color.PaleGreen }
        };


        /// <summary>
        /// Static constructors run after static field initializers, so this assignment is the value
        /// INVALID keeps; it sets the id through the property setter rather than relying on the
        /// field default.
        /// </summary>
        static DocScheduleLayer()
        {
            INVALID = new DocScheduleLayer() { ScheduleLayerId = (int)ScheduleLayer.INVALID };
        }


        /// <summary>
        /// A new instance starts with id -1 (ScheduleLayer.INVALID), empty name and memo, INVALID
        /// codes and the system control color until a factory or setter fills them in.
        /// </summary>
        int     scheduleLayerId = (int)ScheduleLayer.INVALID;
        string  scheduleLayerName = "";
        ScheduleKindCode scheduleKindCode = ScheduleKindCode.INVALID;
        GachaTypeCode gachaTypeCode = GachaTypeCode.INVALID;
        DisplayLocationCode displayLocationCode = DisplayLocationCode.INVALID;
        Color layerColor = System.Drawing.SystemColors.Control;
        string memo = "";
        

        /// <summary>
        /// Id values for fixed layers; the int backing lets them be cast straight into
        /// ScheduleLayerId and the lookup tables above.
        /// </summary>
        public enum ScheduleLayer : int
        {
            INVALID = -1,

            // スケジュール
            GAME_BALANCE = 0,
            GACHA_NORMAL = 2,
            GACHA_PREMIUM = 3,
            ITEM_SHOP = 5,
            LOGIN_BONUS = 6,
            INVITE_FRIEND = 7,

            // 告知バナー
            BANNER_HOME = 100,
            BANNER_RACE_TOP = 101,          
            BANNER_MONSTER_TOP = 102,       
            BANNER_SHOP_TOP = 103,        
            BANNER_GACHA_TOP = 104,      
            BANNER_FRIEND_TOP = 105,
            BANNER_OTHERS_TOP = 106,

            // 告知マーキー
            MARQUEE_HOME = 200,
            MARQUEE_RACE_TOP = 201,          
            MARQUEE_MONSTER_TOP = 202,       
            MARQUEE_SHOP_TOP = 203,        
            MARQUEE_GACHA_TOP = 204,      
            MARQUEE_FRIEND_TOP = 205,
            MARQUEE_OTHERS_TOP = 206,
            
            /// <summary>
            /// The START_FREE_* values are spaced 100000 apart, far above the fixed ids 0 to 206.
            /// </summary>
            START_FREE_STAGE_SCHEDULE_LAYER_ID = 100000,
            START_FREE_MISSION_SCHEDULE_LAYER_ID = 200000,
            START_FREE_MAIL_SCHEDULE_LAYER_ID = 300000,
            START_FREE_MAIL_EVENT_GACHA_LAYER_ID = 400000,
            START_FREE_CAMPAIGN_LAYER_ID = 500000,
        }


        /// <summary>
        /// オブジェクトのIDを取得します。
        /// </summary>
        [XmlIgnore]
        public override int Id { get { return ScheduleLayerId; } }


        /// <summary>
        /// スケジュールレイヤーIDを取得・設定します。
        /// </summary> 
        public int ScheduleLayerId
        {
            get { return scheduleLayerId; }
            // Each setter flags the document modified even when the new value equals the old one;
            // the same pattern repeats for every property below.
            set { scheduleLayerId = value; modified = true; }
        }


        /// <summary>
        /// スケジュールレイヤー名を取得・設定します。
        /// </summary>
        public string ScheduleLayerName
        {
            get { return scheduleLayerName; }
            set { scheduleLayerName = value; modified = true; }
        }


        /// <summary>
        /// スケジュール種別を取得・設定します。
        /// </summary>
        public ScheduleKindCode ScheduleKindCode
        {
            get { return scheduleKindCode; }
            set { scheduleKindCode = value; modified = true; }
        }


        /// <summary>
        /// ガチャ種別を取得・設定します。
        /// </summary>
        public GachaTypeCode GachaTypeCode
        {
            get { return gachaTypeCode; }
            set { gachaTypeCode = value; modified = true; }
        }


        /// <summary>
        /// 表示位置を取得・設定します。
        /// </summary>
        public DisplayLocationCode DisplayLocationCode
        {
            get { return displayLocationCode; }
            set { displayLocationCode = value; modified = true; }
        }


        /// <summary>
        /// レイヤ色を取得・設定します。
        /// </summary>
        [XmlIgnore]
        public Color LayerColor
        {
            get { return layerColor; }
            // LayerColor is XmlIgnore, so a color set here reaches XML only through
            // LayerColorAsString.
            set { layerColor = value; modified = true; }
        }


        /// <summary>
        /// メモを取得・設定します。
        /// </summary>
        public string Memo
        {
            get { return memo; }
            set { memo = value; modified = true; }
        }


        /// <summary>
        /// オブジェクトのIDが有効かどうかを取得します。
        /// </summary> 
        [XmlIgnore]
        public bool IsValid
        {
            // Validity depends only on the id, decided by Validator.isValidId; name, kind and
            // color play no part.
            get { return Validator.isValidId(ScheduleLayerId); }
        }


        /// <summary>
        /// LayerColor を文字列で取得・設定します。
        /// </summary>
        public string LayerColorAsString
        {
            // The serialized form of the color; its setter goes through LayerColor, so reading a
            // document back from XML also marks it modified.
            get { return ConvertToString<Color>(this.LayerColor); }
            set { LayerColor = ConvertFromString<Color>(value); }
        }


        /// <summary>
        /// この文書オブジェクトの比較を行います。
        /// </summary>
        /// <param name="obj">比較対象</param>
        /// <returns>比較結果: -1 - this &lt; obj, 0 - this = obj, 1 - this &gt; obj</returns>
        public int CompareTo(Object obj)
        {
            // The as-cast yields null for null or for any other type, and the next line then
            // throws NullReferenceException instead of returning a comparison.
            DocScheduleLayer docScheduleLayer = obj as DocScheduleLayer;
            // Ordering is by id alone, so a sorted list puts GAME_BALANCE (0) first, then gacha 2
            // and 3, item shop 5, login bonus 6, invite friend 7, banners 100 to 106, marquees 200
            // to 206, then caller-supplied ids.
            return this.ScheduleLayerId.CompareTo(docScheduleLayer.ScheduleLayerId);
        }


        /// <summary>
        /// オブジェクトのクローンを作成します。
        /// </summary>
        /// <returns>クローンしたオブジェクト</returns>
        public object Clone()
        {
            DocScheduleLayer docScheduleLayer = new DocScheduleLayer();
            // Copies this instance's contents into a fresh instance and returns the object that
            // Util.Copy hands back.
            return Copy(this, docScheduleLayer);
        }


        /// <summary>
        /// このオブジェクトに対し、引数のコピーを作成します。
        /// </summary>
        /// <param name="docScheduleLayer">コピー元の対象オブジェクト</param>
        /// <returns>このオブジェクト</returns>
        public DocScheduleLayer Copy(DocScheduleLayer docScheduleLayer)
        {
            // The argument is the source and this instance is the destination, the reverse of
            // Clone.
            return Copy(docScheduleLayer, this);
        }

        public static DocScheduleLayer Copy(DocScheduleLayer src, DocScheduleLayer dst)
        {
            // Both Clone and the instance Copy route through here, so how fields are duplicated is
            // decided entirely by Util.Copy.
            return Util.Copy<DocScheduleLayer>(src, dst);
        }


        /// <summary>
        /// オブジェクトの内容を表現する文字列を取得します。
        /// </summary>
        /// <returns>文字列</returns>
        public override string ToString()
        {
            // Invalid layers, such as the INVALID sentinel, render as a dashed placeholder instead
            // of id and name.
            if (IsValid)
            {
                // D4 zero-pads to at least four digits: id 5 named "Shop" gives "0005 : Shop",
                // while id 200001 prints all six digits.
                return string.Format("{0:D4} : {1}", ScheduleLayerId, ScheduleLayerName);
            }
            else
            {
                return "--------";
            }
        }

        /// <summary>
        /// ステージスケジュールドキュメントを生成します。
        /// </summary>
        /// <returns>生成したステージスケジュールドキュメントオブジェクト</returns>
        public static DocScheduleLayer CreateStageScheduleLayer(int scheduleLayerId)
        {
            // Each factory looks up display names in the code container for the current tool
            // language, so the generated layer names follow that language.
            var container = MonsterDashCodeContainer.GetCodeContainer(ToolDataContainer.LanguageCode);
            // Indexing the dictionary throws KeyNotFoundException if the container has no entry
            // for this kind.
            var scheduleKindCode = container.ScheduleKindCodeDictionary[ScheduleKindCode.SCHEDULE_STAGE];

            // Caller-id layers append the id to the kind name; a kind named "Stage" with id 100001
            // yields "Stage 100001".
            string name = string.Format("{0} {1}", scheduleKindCode.codeName, scheduleLayerId);

            // Stage layers carry no gacha type or display location and use the default control
            // color.
            return Create(scheduleLayerId, name, ScheduleKindCode.SCHEDULE_STAGE, GachaTypeCode.INVALID, DisplayLocationCode.INVALID, SystemColors.Control);
        }

        /// <summary>
        /// ガチャスケジュールドキュメントを生成します。
        /// </summary>
        /// <returns>生成したガチャスケジュールドキュメントオブジェクト</returns>
        public static DocScheduleLayer CreateGachaScheduleLayer(GachaTypeCode gachaTypeCode)
        {
            var container = MonsterDashCodeContainer.GetCodeContainer(ToolDataContainer.LanguageCode);
            var scheduleKindCode = container.ScheduleKindCodeDictionary[ScheduleKindCode.SCHEDULE_GACHA];
            // The code-name lookup runs before the id lookup, so an unlisted gacha type must also
            // exist in the container, or it throws here first.
            var codeName = container.GachaTypeCodeDictionary[gachaTypeCode];
            // The id comes from the fixed table, not from the caller, so repeated calls for one
            // gacha type produce layers with the same id.
            int scheduleLayerId = gachaScheduleLayerIdDictionary[gachaTypeCode];
            Color color = gachaScheduleLayerColorDictionary[gachaTypeCode];
            // Fixed layers join kind and subtype with " : "; for example "Gacha : Premium" if
            // those are the code names.
            string name = string.Format("{0} : {1}", scheduleKindCode.codeName, codeName.codeName);

            return Create(scheduleLayerId, name, ScheduleKindCode.SCHEDULE_GACHA, gachaTypeCode, DisplayLocationCode.INVALID, color);
        }
        
        /// <summary>
        /// バナースケジュールドキュメントを生成します。
        /// </summary>
        /// <param name="displayLocationCode">表示位置</param>
        /// <returns>生成したバナースケジュールドキュメントオブジェクト</returns>
        public static DocScheduleLayer CreateBannerScheduleLayer(DisplayLocationCode displayLocationCode)
        {
            var container = MonsterDashCodeContainer.GetCodeContainer(ToolDataContainer.LanguageCode);
            var scheduleKindCode = container.ScheduleKindCodeDictionary[ScheduleKindCode.SCHEDULE_BANNER];
            // The location's display name comes from the container, while the id and color come
            // from the static tables keyed by the same code.
            var codeName = container.DisplayLocationCodeDictionary[displayLocationCode];
            int scheduleLayerId = bannerScheduleLayerIdDictionary[displayLocationCode];
            string  name = string.Format("{0} : {1}", scheduleKindCode.codeName, codeName.codeName);
            Color color = bannerScheduleLayerColorDictionary[displayLocationCode];

            // Banner layers record the display location and leave the gacha type INVALID.
            return Create(scheduleLayerId, name, ScheduleKindCode.SCHEDULE_BANNER, GachaTypeCode.INVALID, displayLocationCode, color);
        }

        /// <summary>
        /// マーキースケジュールドキュメントを生成します。
        /// </summary>
        /// <param name="displayLocationCode">表示位置</param>
        /// <returns>生成したマーキースケジュールドキュメントオブジェクト</returns>
        public static DocScheduleLayer CreateMarqueeScheduleLayer(DisplayLocationCode displayLocationCode)
        {
            var container = MonsterDashCodeContainer.GetCodeContainer(ToolDataContainer.LanguageCode);
            var scheduleKindCode = container.ScheduleKindCodeDictionary[ScheduleKindCode.SCHEDULE_MARQUEE];
            var codeName = container.DisplayLocationCodeDictionary[displayLocationCode];
            // Marquee ids use the 200 range, so a banner and a marquee for the same location never
            // share an id.
            int scheduleLayerId = marqueeScheduleLayerIdDictionary[displayLocationCode];
            string  name = string.Format("{0} : {1}", scheduleKindCode.codeName, codeName.codeName);
            Color color = marqueeScheduleLayerColorDictionary[displayLocationCode];

            // Marquee layers differ from banner layers only in kind, id table and color table.
            return Create(scheduleLayerId, name, ScheduleKindCode.SCHEDULE_MARQUEE, GachaTypeCode.INVALID, displayLocationCode, color);
        }

        /// <summary>
        /// ゲームバランススケジュールドキュメントを生成します。
        /// </summary>
        /// <returns>生成したゲームバランススケジュールドキュメントオブジェクト</returns>
        public static DocScheduleLayer CreateGameBalanceScheduleLayer()
        {
            var container = MonsterDashCodeContainer.GetCodeContainer(ToolDataContainer.LanguageCode);
            var scheduleKindCode = container.ScheduleKindCodeDictionary[ScheduleKindCode.SCHEDULE_GAME_BALANCE];
            // Single-instance layers use the bare kind name, with no id suffix.
            string name = scheduleKindCode.codeName;

            // Only one game-balance layer id exists.
            return Create((int)ScheduleLayer.GAME_BALANCE, name, ScheduleKindCode.SCHEDULE_GAME_BALANCE, GachaTypeCode.INVALID, DisplayLocationCode.INVALID, Color.PaleTurquoise);
        }

        /// <summary>
        /// ミッションスケジュールドキュメントを生成します。
        /// </summary>
        /// <returns>生成したミッションスケジュールドキュメントオブジェクト</returns>
        public static DocScheduleLayer CreateMissionScheduleLayer(int scheduleLayerId)
        {
            var container = MonsterDashCodeContainer.GetCodeContainer(ToolDataContainer.LanguageCode);
            // The kind key is spelled SCEDULE_MISSION here and in the Create call below; both must
            // stay the same code.
            var scheduleKindCode = container.ScheduleKindCodeDictionary[ScheduleKindCode.SCEDULE_MISSION];

            // Mission layer names follow the "kind id" pattern, like stage, mail and campaign
            // layers.
            string name = string.Format("{0} {1}", scheduleKindCode.codeName, scheduleLayerId);

            return Create(scheduleLayerId, name, ScheduleKindCode.SCEDULE_MISSION, GachaTypeCode.INVALID, DisplayLocationCode.INVALID, SystemColors.Control);
        }
        
        /// <summary>
        /// お知らせスケジュールドキュメントを生成します。
        /// </summary>
        /// <returns>生成したお知らせスケジュールドキュメントオブジェクト</returns>
        public static DocScheduleLayer CreateMailScheduleLayer(int scheduleLayerId)
        {
            var container = MonsterDashCodeContainer.GetCodeContainer(ToolDataContainer.LanguageCode);
            var scheduleKindCode = container.ScheduleKindCodeDictionary[ScheduleKindCode.SCHEDULE_MAIL];

            string name = string.Format("{0} {1}", scheduleKindCode.codeName, scheduleLayerId);

            // Mail layers, like stage and mission layers, take their id from the caller, and this
            // method does not check the id against any range.
            return Create(scheduleLayerId, name, ScheduleKindCode.SCHEDULE_MAIL, GachaTypeCode.INVALID, DisplayLocationCode.INVALID, SystemColors.Control);
        }
        
        /// <summary>
        /// メールイベント・ガチャスケジュールドキュメントを生成します。
        /// </summary>
        /// <returns>生成したイベントガチャスケジュールドキュメントオブジェクト</returns>
        public static DocScheduleLayer CreateEventGachaScheduleLayer(int scheduleLayerId)
        {
            var container = MonsterDashCodeContainer.GetCodeContainer(ToolDataContainer.LanguageCode);
            // Event gacha layers reuse the SCHEDULE_GACHA kind and are told apart from normal and
            // premium gacha layers by GachaTypeCode.EVENT.
            var scheduleKindCode = container.ScheduleKindCodeDictionary[ScheduleKindCode.SCHEDULE_GACHA];
            var codeName = container.GachaTypeCodeDictionary[GachaTypeCode.EVENT];
            // The gacha type name and kind name are joined with no separator, then the id: "Event"
            // + "Gacha" with id 400001 gives "EventGacha 400001".
            string name = string.Format("{0}{1} {2}", codeName.codeName, scheduleKindCode.codeName, scheduleLayerId);

            // This path uses the control color rather than the Violet listed for EVENT in
            // gachaScheduleLayerColorDictionary.
            return Create(scheduleLayerId, name, ScheduleKindCode.SCHEDULE_GACHA, GachaTypeCode.EVENT, DisplayLocationCode.INVALID, SystemColors.Control);
        }
       
        /// <summary>
        /// キャンペーンスケジュールドキュメントを生成します。
        /// </summary>
        /// <returns>生成したキャンペーンスケジュールドキュメントオブジェクト</returns>
        public static DocScheduleLayer CreateCampaignScheduleLayer(int scheduleLayerId)
        {
            var container = MonsterDashCodeContainer.GetCodeContainer(ToolDataContainer.LanguageCode);
            var scheduleKindCode = container.ScheduleKindCodeDictionary[ScheduleKindCode.SCHEDULE_CAMPAIGN];

            // Campaign names follow the same "kind id" pattern as stage, mission and mail layers.
            string name = string.Format("{0} {1}", scheduleKindCode.codeName, scheduleLayerId);

            return Create(scheduleLayerId, name, ScheduleKindCode.SCHEDULE_CAMPAIGN, GachaTypeCode.INVALID, DisplayLocationCode.INVALID, SystemColors.Control);
        }
                
        /// <summary>
        /// アイテムショップドキュメントを生成します。
        /// スケジュールレイヤ色はGoldに設定されます。
        /// </summary>
        /// <returns>生成したアイテムショップオブジェクト</returns>
        public static DocScheduleLayer CreateItemShopScheduleLayer()
        {
            var container = MonsterDashCodeContainer.GetCodeContainer(ToolDataContainer.LanguageCode);
            var scheduleKindCode = container.ScheduleKindCodeDictionary[ScheduleKindCode.SCHEDULE_ITEM_SHOP];

            string name = scheduleKindCode.codeName;

            // Item shop takes the fixed id 5, so only one such layer can be created with a
            // distinct id.
            return Create((int)ScheduleLayer.ITEM_SHOP, name, ScheduleKindCode.SCHEDULE_ITEM_SHOP, GachaTypeCode.INVALID, DisplayLocationCode.INVALID, Color.Gold);
        }

        /// <summary>
        /// ログインボーナスドキュメントを生成します。
        /// </summary>
        /// <returns>生成したログインボーナスドキュメントオブジェクト</returns>
        public static DocScheduleLayer CreateLoginBonusScheduleLayer()
        {
            var container = MonsterDashCodeContainer.GetCodeContainer(ToolDataContainer.LanguageCode);
            var scheduleKindCode = container.ScheduleKindCodeDictionary[ScheduleKindCode.SCHEDULE_LOGIN_BONUS];

            string name = scheduleKindCode.codeName;

            // Login bonus uses fixed id 6 and the default control color.
            return Create((int)ScheduleLayer.LOGIN_BONUS, name, ScheduleKindCode.SCHEDULE_LOGIN_BONUS, GachaTypeCode.INVALID, DisplayLocationCode.INVALID, SystemColors.Control);
        }


        
        /// <summary>
        /// 友達招待ドキュメントを生成します。
        /// </summary>
        /// <returns>生成した友達招待ドキュメントオブジェクト</returns>
        public static DocScheduleLayer CreateInviteFriendScheduleLayer()
        {
            var container = MonsterDashCodeContainer.GetCodeContainer(ToolDataContainer.LanguageCode);
            var scheduleKindCode = container.ScheduleKindCodeDictionary[ScheduleKindCode.SCHEDULE_INVITE_FRIEND];

            string name = scheduleKindCode.codeName;

            // Invite friend uses fixed id 7; together with game balance and item shop, its id lies
            // in the 0 to 7 fixed range.
            return Create((int)ScheduleLayer.INVITE_FRIEND, name, ScheduleKindCode.SCHEDULE_INVITE_FRIEND, GachaTypeCode.INVALID, DisplayLocationCode.INVALID, SystemColors.Control);
        }

        /// <summary>
        /// 固定スケジュールドキュメントを生成します。
        /// </summary>
        /// <returns>生成したスケジュールレイヤドキュメントオブジェクト</returns>
        private static DocScheduleLayer Create(int scheduleLayerId, string layerName, ScheduleKindCode scheduleKindCode, GachaTypeCode gachaTypeCode, DisplayLocationCode displayLocationCode, Color layerColor)
        {
            // The object initializer runs after the constructor and assigns through the setters,
            // so the new layer is marked modified and its DataStatusCode is INSERT; Memo keeps its
            // empty default.
            DocScheduleLayer docScheduleLayer = new DocScheduleLayer()
            {
                DataStatusCode = DataStatusCode.INSERT,
                ScheduleLayerId = scheduleLayerId,
                ScheduleLayerName = layerName,
                ScheduleKindCode = scheduleKindCode,
                GachaTypeCode = gachaTypeCode,
                DisplayLocationCode = displayLocationCode,
                LayerColor = layerColor
            };
            // Returns a new instance on every call; no factory caches or shares layers, even those
            // with fixed ids.
            return docScheduleLayer;
        }
    }
}

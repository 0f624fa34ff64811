/*
 * Holds the schedule tool's document: a list of schedules and a list of schedule layers, with
 * CreateNewDocument supplying a preset layer set. New and copied schedules take the lowest free
 * ID, found by marking existing IDs in a bit array. New layers of five kinds take the lowest free
 * layer ID at or above a per-kind starting value. None of the create or copy methods add their
 * result to a list, so the caller must add it before asking for another ID, or the same ID comes
 * back. GetDataList feeds diff extraction with rows from valid schedules only, and Modified and
 * ResetModified cover both lists plus the base state.
 */
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Documents;
using Gallerex.Sdk.Rdb;
using Gallerex.Sdk.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Gallerex.MonsterDash.Documents
{
    /**
     * モンスターDashスケジュール
     */
    public class DocMonsterDashSchedule : Sdk.Documents.DocTool
    {
        /**
         * スケジュールドキュメントを生成
         */
        public static DocMonsterDashSchedule CreateNewDocument()
        {
            // The new document starts with no schedules and a fixed set of layers, one per gacha
            // type and one banner and one marquee layer per display location; stage, mission, mail,
            // event gacha and campaign layers are added later through CreateNewDocScheduleLayer.
            DocMonsterDashSchedule document = new DocMonsterDashSchedule();
            // Starts empty, so the first schedule created gets ID 0 from GetEmptyId.
            document.DocScheduleList = new List<DocSchedule>();

            document.DocScheduleLayerList = new List<DocScheduleLayer>();
            document.DocScheduleLayerList.Add(DocScheduleLayer.CreateGameBalanceScheduleLayer());
            document.DocScheduleLayerList.Add(DocScheduleLayer.CreateGachaScheduleLayer(Codes.GachaTypeCode.PREMIUM));
            document.DocScheduleLayerList.Add(DocScheduleLayer.CreateGachaScheduleLayer(Codes.GachaTypeCode.NORMAL));
            document.DocScheduleLayerList.Add(DocScheduleLayer.CreateItemShopScheduleLayer());
            document.DocScheduleLayerList.Add(DocScheduleLayer.CreateLoginBonusScheduleLayer());
            document.DocScheduleLayerList.Add(DocScheduleLayer.CreateInviteFriendScheduleLayer());
            document.DocScheduleLayerList.Add(DocScheduleLayer.CreateBannerScheduleLayer(Codes.DisplayLocationCode.HOME));
            document.DocScheduleLayerList.Add(DocScheduleLayer.CreateBannerScheduleLayer(Codes.DisplayLocationCode.RACE_TOP));
            document.DocScheduleLayerList.Add(DocScheduleLayer.CreateBannerScheduleLayer(Codes.DisplayLocationCode.MONSTER_TOP));
            document.DocScheduleLayerList.Add(DocScheduleLayer.CreateBannerScheduleLayer(Codes.DisplayLocationCode.SHOP_TOP));
            document.DocScheduleLayerList.Add(DocScheduleLayer.CreateBannerScheduleLayer(Codes.DisplayLocationCode.GACHA_TOP));
            document.DocScheduleLayerList.Add(DocScheduleLayer.CreateBannerScheduleLayer(Codes.DisplayLocationCode.FRIEND_TOP));
            document.DocScheduleLayerList.Add(DocScheduleLayer.CreateBannerScheduleLayer(Codes.DisplayLocationCode.OTHERS_TOP));

            // The marquee layers use the same seven display locations as the banner layers above,
            // giving one layer of each of the two kinds per location.
            document.DocScheduleLayerList.Add(DocScheduleLayer.CreateMarqueeScheduleLayer(Codes.DisplayLocationCode.HOME));
            document.DocScheduleLayerList.Add(DocScheduleLayer.CreateMarqueeScheduleLayer(Codes.DisplayLocationCode.RACE_TOP));
            document.DocScheduleLayerList.Add(DocScheduleLayer.CreateMarqueeScheduleLayer(Codes.DisplayLocationCode.MONSTER_TOP));
            document.DocScheduleLayerList.Add(DocScheduleLayer.CreateMarqueeScheduleLayer(Codes.DisplayLocationCode.SHOP_TOP));
            document.DocScheduleLayerList.Add(DocScheduleLayer.CreateMarqueeScheduleLayer(Codes.DisplayLocationCode.GACHA_TOP));
            document.DocScheduleLayerList.Add(DocScheduleLayer.CreateMarqueeScheduleLayer(Codes.DisplayLocationCode.FRIEND_TOP));
            document.DocScheduleLayerList.Add(DocScheduleLayer.CreateMarqueeScheduleLayer(Codes.DisplayLocationCode.OTHERS_TOP));

            // The preset factories take no ID argument, so these layers' IDs come from
            // DocScheduleLayer rather than from GetEmptyScheduleLayerId. Later allocations still
            // skip them, because that scan marks every layer's ID.
            return document;
        }	// CreateNewDocument

        /**
         * 唯一のインスタンスを取得する
         */
        public static DocMonsterDashSchedule Instance { get; set; }

        /**
         * スケジュールリスト
         */
        public List<DocSchedule> DocScheduleList { get; set; }

        /**
         * スケジュールレイヤーリスト
         */
        public List<DocScheduleLayer> DocScheduleLayerList { get; set; }

        /**
         * 払い出しのないIdを返す
         */
        private Int32 GetEmptyId<T>(List<T> list) where T : DocBase
        {
            // Marks every used ID in a 10000-bit array and returns the lowest unmarked index. For
            // IDs {0, 1, 3} the scan stops at 2, and an empty list gives 0. A result of -1 means
            // all of 0 to 9999 are in use. An ID outside 0 to 9999 makes BitArray.Set throw
            // ArgumentOutOfRangeException.
            BitArray bitArray = new BitArray(10000);

            foreach (DocBase doc in list)
            {
                bitArray.Set(doc.Id, true);
            }
            for (Int32 i = 0; i < bitArray.Length; i++)
            {
                if (bitArray.Get(i) == false)
                {
                    return i;
                }
            }
            return -1;
        }

        /**
         * スケジュールドキュメントを作成
         */
        public DocSchedule CreateNewDocSchedule(Int32 scheduleLayerId)
        {
            // 最初の空きIDを取得
            Int32 emptyId = GetEmptyId(DocScheduleList);
            // スケジュールドキュメントを作成
            DocSchedule docSchedule = DocSchedule.Create(emptyId, scheduleLayerId);
            // Start and end both come from the local clock, so a new schedule begins with start
            // equal to end until it is edited.
            docSchedule.ScheduleDateTime = new ScheduleDateTime()
            {
                StartDateTime = DateTime.Now,
                EndDateTime = DateTime.Now,
            };
            // The schedule is returned without being added to DocScheduleList, so a second call
            // made before the caller adds it returns a schedule with the same ID.
            return docSchedule;
        }	// CreateNewDocSchedule

        /**
         * 払い出しのないレイヤーIdを返す
         */
        private Int32 GetEmptyScheduleLayerId(List<DocScheduleLayer> list, DocScheduleLayer.ScheduleLayer startScheduleLayer)
        {
            // Runs the same lowest-free scan as GetEmptyId, but over 1,000,000 bits and starting
            // at the numeric value of startScheduleLayer, so IDs below that start are never
            // returned. Layers of every kind are marked, so an ID held by any layer is skipped;
            // with a start of S and layers at S and S+1, the result is S+2. Returns -1 when no
            // free ID remains at or above the start.
            BitArray bitArray = new BitArray(1000000);

            foreach (DocScheduleLayer doc in list)
            {
                bitArray.Set(doc.ScheduleLayerId, true);
            }
            for (Int32 i = (Int32)startScheduleLayer; i < bitArray.Length; i++)
            {
                if (bitArray.Get(i) == false)
                {
                    return i;
                }
            }
            return -1;
        }

        /**
         * スケジュールレイヤードキュメントを作成
         */
        public DocScheduleLayer CreateNewDocScheduleLayer(Codes.ScheduleKindCode ScheduleKindCode)
        {
            // Each of the five handled kinds scans from its own starting layer ID and builds the
            // layer with its own factory. Any other kind leaves this null, and the method returns
            // null.
            DocScheduleLayer docScheduleLayer = null;
            // SCHEDULE_GACHA starts its scan at START_FREE_MAIL_EVENT_GACHA_LAYER_ID and produces
            // an event gacha layer, separate from the two fixed gacha layers made by
            // CreateNewDocument.
            if (ScheduleKindCode == Codes.ScheduleKindCode.SCHEDULE_STAGE)
            {
                // 最初の空きIDを取得
                Int32 emptyLayerId = GetEmptyScheduleLayerId(DocScheduleLayerList, DocScheduleLayer.ScheduleLayer.START_FREE_STAGE_SCHEDULE_LAYER_ID);
                // ドキュメントを作成
                docScheduleLayer = DocScheduleLayer.CreateStageScheduleLayer(emptyLayerId);
            }
            else if (ScheduleKindCode == Codes.ScheduleKindCode.SCEDULE_MISSION)
            {
                // 最初の空きIDを取得
                Int32 emptyLayerId = GetEmptyScheduleLayerId(DocScheduleLayerList, DocScheduleLayer.ScheduleLayer.START_FREE_MISSION_SCHEDULE_LAYER_ID);
                // ドキュメントを作成
                docScheduleLayer = DocScheduleLayer.CreateMissionScheduleLayer(emptyLayerId);
            }
            else if (ScheduleKindCode == Codes.ScheduleKindCode.SCHEDULE_MAIL)
            {
                // 最初の空きIDを取得
                Int32 emptyLayerId = GetEmptyScheduleLayerId(DocScheduleLayerList, DocScheduleLayer.ScheduleLayer.START_FREE_MAIL_SCHEDULE_LAYER_ID);
                // ドキュメントを作成
                docScheduleLayer = DocScheduleLayer.CreateMailScheduleLayer(emptyLayerId);
            }
            else if (ScheduleKindCode == Codes.ScheduleKindCode.SCHEDULE_GACHA)
            {
                // 最初の空きIDを取得
                Int32 emptyLayerId = GetEmptyScheduleLayerId(DocScheduleLayerList, DocScheduleLayer.ScheduleLayer.START_FREE_MAIL_EVENT_GACHA_LAYER_ID);
                // ドキュメントを作成
                docScheduleLayer = DocScheduleLayer.CreateEventGachaScheduleLayer(emptyLayerId);
            }
            else if (ScheduleKindCode == Codes.ScheduleKindCode.SCHEDULE_CAMPAIGN)
            {
                // 最初の空きIDを取得
                Int32 emptyLayerId = GetEmptyScheduleLayerId(DocScheduleLayerList, DocScheduleLayer.ScheduleLayer.START_FREE_CAMPAIGN_LAYER_ID);
                // ドキュメントを作成
                docScheduleLayer = DocScheduleLayer.CreateCampaignScheduleLayer(emptyLayerId);
            }
            // The new layer is not added to DocScheduleLayerList here, so repeated calls for one
            // kind return the same ID until the caller adds each layer.
            return docScheduleLayer;
        }	// CreateNewDocScheduleLayer

        /**
         * このドキュメントがもっているデータリストを取得する（主に差分抽出に使用）
         */
        public override List<Object> GetDataList(Type type)
        {
            // Typed as Object to match the base signature. A type other than the two schedule data
            // types yields an empty list.
            List<Object> dataList = new List<Object>();
            if (type == typeof(Data.DataSchedule))
            {
                // Adds one DataSchedule row per valid schedule; schedules with any other
                // DataStatusCode are left out of diff extraction.
                foreach (DocSchedule docSchedule in DocScheduleList)
                {
                    // [NOTICE] 有効なものだけをリストに詰める
                    if (docSchedule.DataStatusCode == DataStatusCode.VALID)
                    {
                        dataList.Add(docSchedule.DataSchedule);
                    }
                }
            }
            else if (type == typeof(Data.DataScheduleTimeSpan))
            {
                foreach (DocSchedule docSchedule in DocScheduleList)
                {
                    // [NOTICE] 有効なものだけをリストに詰める
                    if (docSchedule.DataStatusCode == DataStatusCode.VALID)
                    {
                        // Time spans are flattened: a valid schedule with three time spans adds
                        // three rows, and an invalid schedule adds none even if it has spans.
                        dataList.AddRange(docSchedule.DataScheduleTimeSpanList);
                    }
                }
            }
            return dataList;
        }   // GetDataList

        /**
         * 変更されたかどうかを返す（編集画面で変更をチェックしたり保存することを促すために使用する）
         */
        [XmlIgnore]
        public override bool Modified
        {
            get
            {
                // The || chain stops at the first true, so the schedule and layer lists are only
                // walked when the base state reports no change.
                if (base.Modified ||
                    GetModified<DocSchedule>(DocScheduleList) ||
                    GetModified<DocScheduleLayer>(DocScheduleLayerList))
                {
                    return true;
                }
                return false;
            }
        }   // Modified

        /**
         * 変更されたかどうかのフラグをクリアする
         */
        public override void ResetModified()
        {
            // Clears each schedule and each layer through the inherited helper, then clears the
            // document's own state through the base, covering every source that Modified checks.
            ResetModified<DocSchedule>(DocScheduleList);
            ResetModified<DocScheduleLayer>(DocScheduleLayerList);
            base.ResetModified();
        }   // ResetModified

        /**
         * スケジュールをコピーする
         */
        public DocSchedule CopyDocSchedule(DocSchedule orgDocSchedule)
        {
            // 最初の空きIDを取得
            Int32 emptyId = GetEmptyId(DocScheduleList);
            // ディテールDocを作成
            DocSchedule newDocSchedule = new DocSchedule();
            // データ内容のコピー
            newDocSchedule.Copy(orgDocSchedule);
            // ＩＤは変更する
            newDocSchedule.ScheduleId = emptyId;

            // The copy takes the lowest free ID, read before the new object exists, and keeps
            // whatever Copy took from orgDocSchedule. Like CreateNewDocSchedule, this method does
            // not add the copy to DocScheduleList.
            return newDocSchedule;
        }	// CopyDocSchedule

    }   // DocMonsterDashSchedule
}   // Gallerex.MonsterDash.Documents

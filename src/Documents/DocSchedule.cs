/*
 * Holds one editable schedule entry and turns it into data rows and display text. Each public
 * setter stores its value and sets the inherited modified flag. DataSchedule packs the entry into
 * one row, with the weekdays as a bit mask. DataScheduleTimeSpanList sorts the time slots in place
 * and numbers them. The display properties read localized code names from code containers for the
 * current tool language. DataName looks up the referenced entity in the matching
 * DocMonsterDash.Instance list, chosen by ScheduleKindCode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

using Gallerex.Sdk;
using Gallerex.Sdk.Documents;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Util;
using Gallerex.MonsterDash.Codes;
using Gallerex.MonsterDash.Data;

namespace Gallerex.MonsterDash.Documents {
    /// <summary>
    /// Ordering through CompareTo uses ScheduleId alone, and the Id that DocBase exposes is the
    /// same ScheduleId.
    /// </summary>
    public class DocSchedule : DocBase, ICloneable, IComparable {

		/// <summary>
		/// Defaults to -1, and IsValid checks this value through isValidId, so a new entry counts
		/// as invalid until an id is assigned.
		/// </summary>
		private int scheduleId = -1;
		/// <summary>
		/// Stored as a plain int, taken from the DocScheduleLayer.ScheduleLayer enum; Create sets
		/// it together with the id.
		/// </summary>
		private int scheduleLayerId = (int)DocScheduleLayer.ScheduleLayer.INVALID;
        private String scheduleName = "";
        private ScheduleKindCode scheduleKindCode = ScheduleKindCode.INVALID;
        /// <summary>
        /// Id of the entity that this schedule targets; which entity list it refers to depends on
        /// ScheduleKindCode, as DataName shows.
        /// </summary>
        private int dataId = -1;
        private ScheduleTypeCode scheduleTypeCode = ScheduleTypeCode.Invalid;
        /// <summary>
        /// Overall window of the schedule; isWithinSchedule compares against its start and end,
        /// including both ends, and DataSchedule copies them as start_date and end_date.
        /// </summary>
        private ScheduleDateTime scheduleDateTime;
        /// <summary>
        /// Read by isWithinSchedule and the display strings only when the type is MultiDayOfWeek,
        /// but DataSchedule packs it into the mask for every type.
        /// </summary>
        private List<DayOfWeekCode> dayOfWeekCodeList = new List<DayOfWeekCode>();
        /// <summary>
        /// The DataScheduleTimeSpanList getter reorders this list in place, so the display strings
        /// show the slots in sorted order after that getter has run.
        /// </summary>
        private List<ScheduleDateTime> scheduleDateTimeList = new List<ScheduleDateTime>();
        private int userSegmentId = -1;
        private MailDeliveryTypeCode mailDeliveryTypeCode = MailDeliveryTypeCode.Invalid;
        private String memo = "";

        public static DocSchedule INVALID = new DocSchedule();

        static DocSchedule() {
            // Built through the ScheduleId setter, so the shared INVALID instance has modified set
            // even though its id matches the field default.
            INVALID = new DocSchedule() {
                ScheduleId = -1
            };
        }

        [XmlIgnore]
        public override int Id { get { return ScheduleId; } }

        [XmlIgnore]
        public DataSchedule DataSchedule {
            get {
                // Each code sets the bit at its numeric value; codes with values 1 and 3 give 2 |
                // 8 = 10, and a repeated code changes nothing because of the OR.
                int dayOfWeekFlag = 0;

                foreach (var dayOfWeek in DayOfWeekCodeList) {
                    dayOfWeekFlag |= 1 << (int)dayOfWeek;
                }

                var res = new DataSchedule();

                res.schedule_id = ScheduleId;
                res.schedule_type = (int)ScheduleTypeCode;
                res.schedule_kind = (int)ScheduleKindCode;
                res.data_id = DataId;
                // The row's dates come from the overall window, not from the slot list, which
                // DataScheduleTimeSpanList exports separately.
                res.start_date = scheduleDateTime.StartDateTime;
                res.end_date = scheduleDateTime.EndDateTime;
                res.day_of_week = dayOfWeekFlag;
                res.user_segment_id = UserSegmentId;
                res.mail_delivery_type = (int)MailDeliveryTypeCode;

                return res;
            }
        }

        [XmlIgnore]
        public List<DataScheduleTimeSpan> DataScheduleTimeSpanList {
            get {
                var res = new List<DataScheduleTimeSpan>();

                // Orders by start time and then by end time, both ascending; List.Sort is not
                // stable, so slots with equal start and end can come out in any order.
                var comp = new Comparison<ScheduleDateTime>((ScheduleDateTime scheduleDateTime1, ScheduleDateTime scheduleDateTime2) => {
                    int result = scheduleDateTime1.StartDateTime.CompareTo(scheduleDateTime2.StartDateTime);
                    if (result == 0) result = scheduleDateTime1.EndDateTime.CompareTo(scheduleDateTime2.EndDateTime);
                    return result;
                }
                );
                //ソートする
                ScheduleDateTimeList.Sort(comp);

                // slot_id is the position after sorting, so slots starting at 10:00 and 08:00
                // become slot 0 = 08:00 and slot 1 = 10:00, and each row carries the same
                // schedule_id.
                for (int index = 0; index < ScheduleDateTimeList.Count; index++) {
                    ScheduleDateTime scheduleDateTime = ScheduleDateTimeList[index];

                    var dataScheduleTimeSpan = new DataScheduleTimeSpan() {
                        schedule_id = ScheduleId,
                        slot_id = index,
                        start_date = scheduleDateTime.StartDateTime,
                        end_date = scheduleDateTime.EndDateTime
                    };

                    res.Add(dataScheduleTimeSpan);
                }

                return res;
            }
        }

        /// <summary>
        /// Every setter below follows this pattern: store the value, then set modified so the entry
        /// is seen as changed.
        /// </summary>
        public int ScheduleId {
            get { return scheduleId; }
            set {
                scheduleId = value;
                modified = true;
            }
        }

        public int ScheduleLayerId {
            get { return scheduleLayerId; }
            set {
                scheduleLayerId = value;
                modified = true;
            }
        }

        public String ScheduleName {
            get { return scheduleName; }
            set {
                scheduleName = value;
                modified = true;
            }
        }

        public ScheduleKindCode ScheduleKindCode {
            get { return scheduleKindCode; }
            set {
                scheduleKindCode = value;
                modified = true;
            }
        }

        public int DataId {
            get { return dataId; }
            set {
                dataId = value;
                modified = true;
            }
        }

        public ScheduleTypeCode ScheduleTypeCode {
            get { return scheduleTypeCode; }
            set {
                scheduleTypeCode = value;
                modified = true;
            }
        }

        public ScheduleDateTime ScheduleDateTime {
            get { return scheduleDateTime; }
            set {
                scheduleDateTime = value;
                modified = true;
            }
        }

        /// <summary>
        /// Only replacing the list sets modified; adding to or removing from the returned list
        /// leaves the flag untouched.
        /// </summary>
        public List<DayOfWeekCode> DayOfWeekCodeList {
            get { return dayOfWeekCodeList; }
            set {
                dayOfWeekCodeList = value;
                modified = true;
            }
        }

        public List<ScheduleDateTime> ScheduleDateTimeList {
            get { return scheduleDateTimeList; }
            set {
                scheduleDateTimeList = value;
                modified = true;
            }
        }

        public int UserSegmentId {
            get { return userSegmentId; }
            set {
                userSegmentId = value;
                modified = true;
            }
        }

        public MailDeliveryTypeCode MailDeliveryTypeCode {
            get { return mailDeliveryTypeCode; }
            set {
                mailDeliveryTypeCode = value;
                modified = true;
            }
        }

        public String Memo {
            get { return memo; }
            set {
                memo = value;
                modified = true;
            }
        }
		
		[XmlIgnore]
		public bool IsValid { get { return ScheduleId.isValidId(); } }
		
        [XmlIgnore]
        public string ScheduleTypeCodeName {
            get {
                // Looks up the localized name for the current tool language in the MonsterDash
                // code container; ScheduleKindCodeName below does the same with the kind
                // dictionary.
                var codeContainer = Gallerex.MonsterDash.Codes.MonsterDashCodeContainer.GetCodeContainer(ToolDataContainer.LanguageCode);
                var docCode = codeContainer.ScheduleTypeCodeDictionary[ScheduleTypeCode];
                String res = docCode.codeName;
                return res;
            }
        }

        [XmlIgnore]
        public string ScheduleKindCodeName {
            get {
                var codeContainer = Gallerex.MonsterDash.Codes.MonsterDashCodeContainer.GetCodeContainer(ToolDataContainer.LanguageCode);
                var docCode = codeContainer.ScheduleKindCodeDictionary[ScheduleKindCode];
                String res = docCode.codeName;
                return res;
            }
        }

        [XmlIgnore]
        public string ToolTipsString {
            get {
                StringBuilder sb = new StringBuilder();

                // One line each for name, kind name, window and type name; for MultiDayOfWeek, a
                // line of day codes and one line per slot follow.
                sb.Append(String.Format("{0}\n", ScheduleName));
                sb.Append(String.Format("{0}\n", ScheduleKindCodeName));
                sb.Append(String.Format("{0} - {1}\n", ScheduleDateTime.StartDateTime.ToString(), ScheduleDateTime.EndDateTime.ToString()));
                sb.Append(String.Format("{0}\n", ScheduleTypeCodeName));

                if (scheduleTypeCode == ScheduleTypeCode.MultiDayOfWeek) {
                    foreach (DayOfWeekCode dayOfWeekCode in DayOfWeekCodeList) {
                        // Day-of-week names come from the SDK CodeContainer, not the MonsterDash
                        // one, and here the short code is shown rather than codeName.
                        var codeContainer = CodeContainer.GetCodeContainer(ToolDataContainer.LanguageCode);
                        var docCode = codeContainer.DayOfWeekCodeDictionary[dayOfWeekCode];
                        sb.Append(docCode.code);
                        sb.Append(' ');
                    }
                    sb.Append('\n');

                    for (int index = 0; index < ScheduleDateTimeList.Count; index++) {
                        var scheduleDateTime = ScheduleDateTimeList[index];
                        // Slots are numbered from 1 for display, while DataScheduleTimeSpanList
                        // numbers them from 0.
                        string str = String.Format("{0} : {1} - {2}\n", index + 1, scheduleDateTime.StartDateTime, scheduleDateTime.EndDateTime);
                        sb.Append(str);
                    }
                }

                return sb.ToString();
            }
        }

        [XmlIgnore]
        public string DataName {
            get {
                // Picks the entity list by kind and returns the name of the first entity whose Id
                // equals DataId; a kind with no branch here, or no matching entity, falls through
                // to the empty string.
                if (ScheduleKindCode == ScheduleKindCode.SCHEDULE_STAGE) {
                    var docStageEntity = DocMonsterDash.Instance.DocStageEntityList.Find(_Entity => _Entity.Id == DataId);
                    if (docStageEntity != null) {
                        return docStageEntity.StageName;
                    }
                }
                else if (ScheduleKindCode == ScheduleKindCode.SCHEDULE_CAMPAIGN) {
                    var docCampaignEntity = DocMonsterDash.Instance.DocCampaignEntityList.Find(_Entity => _Entity.Id == DataId);
                    if (docCampaignEntity != null) {
                        return docCampaignEntity.CampaignName;
                    }
                }
                else if (ScheduleKindCode == ScheduleKindCode.SCHEDULE_GACHA) {
                    var docGachaEntity = DocMonsterDash.Instance.DocGachaEntityList.Find(_Entity => _Entity.Id == DataId);
                    if (docGachaEntity != null) {
                        return docGachaEntity.GachaName;
                    }
                }
                else if (ScheduleKindCode == ScheduleKindCode.SCHEDULE_GAME_BALANCE) {
                    var docGameBalanceEntity = DocMonsterDash.Instance.DocGameBalanceEntityList.Find(_Entity => _Entity.Id == DataId);
                    if (docGameBalanceEntity != null) {
                        return docGameBalanceEntity.GameBalanceName;
                    }
                }
                else if (ScheduleKindCode == ScheduleKindCode.SCEDULE_MISSION) {
                    var docMissionEntity = DocMonsterDash.Instance.DocMissionEntityList.Find(_Entity => _Entity.Id == DataId);
                    if (docMissionEntity != null) {
                        return docMissionEntity.MissionName;
                    }
                }
                else if (ScheduleKindCode == ScheduleKindCode.SCHEDULE_MAIL) {
                    var docMailEntity = DocMonsterDash.Instance.DocMailEntityList.Find(_Entity => _Entity.Id == DataId);
                    if (docMailEntity != null) {
                        return docMailEntity.MailName;
                    }
                }
                else if (ScheduleKindCode == ScheduleKindCode.SCHEDULE_ITEM_SHOP) {
                    var docItemShopEntity = DocMonsterDash.Instance.DocItemShopEntityList.Find(_Entity => _Entity.Id == DataId);
                    if (docItemShopEntity != null) {
                        return docItemShopEntity.ItemShopName;
                    }
                }
                else if (ScheduleKindCode == ScheduleKindCode.SCHEDULE_BANNER) {
                    var docBannerEntity = DocMonsterDash.Instance.DocBannerEntityList.Find(_Entity => _Entity.Id == DataId);
                    if (docBannerEntity != null) {
                        return docBannerEntity.BannerName;
                    }
                }
                else if (ScheduleKindCode == ScheduleKindCode.SCHEDULE_LOGIN_BONUS) {
                    var docLoginBonusEntity = DocMonsterDash.Instance.DocLoginBonusEntityList.Find(_Entity => _Entity.Id == DataId);
                    if (docLoginBonusEntity != null) {
                        return docLoginBonusEntity.LoginBonusName;
                    }
                }
                else if (ScheduleKindCode == ScheduleKindCode.SCHEDULE_MARQUEE) {
                    var docMarqueeEntity = DocMonsterDash.Instance.DocMarqueeEntityList.Find(_Entity => _Entity.Id == DataId);
                    if (docMarqueeEntity != null) {
                        return docMarqueeEntity.MarqueeName;
                    }
                }
                else if (ScheduleKindCode == ScheduleKindCode.SCHEDULE_INVITE_FRIEND) {
                    var doc = DocMonsterDash.Instance.DocInviteFriendEntityList.Find(_Entity => _Entity.Id == DataId);
                    if (doc != null) {
                        return doc.InviteFriendName;
                    }
                }
                
                return "";
            }
        }

        [XmlIgnore]
        public string ScheduleString {
            get {
                StringBuilder sb = new StringBuilder();

                // Single-line variant of the tooltip tail: day names use codeName, every part ends
                // with a space instead of a newline, and any type other than MultiDayOfWeek yields
                // an empty string.
                if (scheduleTypeCode == ScheduleTypeCode.MultiDayOfWeek) {
                    foreach (DayOfWeekCode dayOfWeekCode in DayOfWeekCodeList) {
                        var codeContainer = CodeContainer.GetCodeContainer(ToolDataContainer.LanguageCode);
                        var docCode = codeContainer.DayOfWeekCodeDictionary[dayOfWeekCode];
                        sb.Append(docCode.codeName);
                        sb.Append(' ');
                    }

                    for (int index = 0; index < ScheduleDateTimeList.Count; index++) {
                        var scheduleDateTime = ScheduleDateTimeList[index];
                        string str = String.Format("{0} : {1} - {2} ", index + 1, scheduleDateTime.StartDateTime, scheduleDateTime.EndDateTime);
                        sb.Append(str);
                    }
                }

                return sb.ToString();
            }
        }

        public int CompareTo(Object obj) {
            var docSchedule = obj as DocSchedule;
            return ScheduleId.CompareTo(docSchedule.ScheduleId);
        }

        /// <summary>
        /// Clone copies this entry into a new instance, while the instance Copy copies its argument
        /// into this one; both use the static Copy, which returns the result of Util.Copy.
        /// </summary>
        public Object Clone() {
            var docSchedule = new DocSchedule();
            return Copy(this, docSchedule);
        }

        public DocSchedule Copy(DocSchedule docSchedule) {
            return Copy(docSchedule, this);
        }

        public static DocSchedule Copy(DocSchedule src, DocSchedule dst) {
            return Util.Copy<DocSchedule>(src, dst);
        }

        public override String ToString() {
            if (IsValid) {
                // The id is zero-padded to four digits, so id 7 named "Event" shows as "0007 :
                // Event".
                return String.Format("{0:D4} : {1}", ScheduleId, ScheduleName);
            }
            else {
                return "--------";
            }
        }

        /// <summary>
        /// Marks the new entry as INSERT so it is treated as unsaved data.
        /// </summary>
        public static DocSchedule Create(int scheduleId, int scheduleLayerId) {
            // The object initializer goes through the setters, so the new entry also has modified
            // set; all other fields keep their defaults.
            var docSchedule = new DocSchedule() {
                DataStatusCode = DataStatusCode.INSERT,
                ScheduleId = scheduleId,
				ScheduleLayerId = scheduleLayerId
            };
            return docSchedule;
        }

        public bool isWithinSchedule(DateTime dateTime) {
            // First checks the window, including both ends, then the type: Always passes,
            // MultiDayOfWeek needs the weekday of dateTime in the list, and any other type fails.
            // The slot times are not checked here.
            if (ScheduleDateTime.StartDateTime <= dateTime && dateTime <= ScheduleDateTime.EndDateTime) {
                if (ScheduleTypeCode == ScheduleTypeCode.Always) {
                    return true;
                }
                else if (ScheduleTypeCode == ScheduleTypeCode.MultiDayOfWeek) {
                    // Converts the framework DayOfWeek to DayOfWeekCode so that it can be compared
                    // with the stored codes.
                    var dayOfWeekCode = dateTime.DayOfWeek.ToDayOfWeek();
                    return dayOfWeekCodeList.Contains(dayOfWeekCode);
                }
            }
            return false;
        }
    }
}

/*
 * Registers the two schedule data types, DataSchedule and DataScheduleTimeSpan, with the base
 * table mapping. For each type it adds the table name, the data name and the primary key list into
 * three dictionaries keyed by that type, so all three lookups resolve for both types.
 */
namespace Gallerex.MonsterDash.Data
{
    /**
     * スケジュールツールテーブルマッピング
     */
    public class ScheduleTableMappingConfig : Sdk.Rdb.TableMappingConfig
    {
        /**
         * コンストラクタ
         */
        public ScheduleTableMappingConfig()
            : base()
        {
            // 管理テーブル
            TableDictionary.Add(typeof(DataSchedule), DataSchedule.TABLE_NAME);
            TableDictionary.Add(typeof(DataScheduleTimeSpan), DataScheduleTimeSpan.TABLE_NAME);
            DataNameDictionary.Add(typeof(DataSchedule), DataSchedule.DATA_NAME);
            DataNameDictionary.Add(typeof(DataScheduleTimeSpan), DataScheduleTimeSpan.DATA_NAME);
            PrimaryKeyListDictionary.Add(typeof(DataSchedule), DataSchedule.PrimaryKeyList);
            PrimaryKeyListDictionary.Add(typeof(DataScheduleTimeSpan), DataScheduleTimeSpan.PrimaryKeyList);
        }   // ScheduleTableMappingConfig()
    }   // ScheduleTableMappingConfig
}

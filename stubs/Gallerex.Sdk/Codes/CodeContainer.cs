// 外部ライブラリ Gallerex.Sdk の代替（stubs/）：呼ばれるメンバーだけを実装する。
using System.Collections.Generic;

namespace Gallerex.Sdk.Codes
{
    /**
     * 言語ごとのコード辞書
     */
    public class CodeContainer
    {
        /**
         * 言語ごとのコンテナ
         */
        private static Dictionary<LanguageCode, CodeContainer> codeContainerDictionary = new Dictionary<LanguageCode, CodeContainer>()
        {
            {
                LanguageCode.JAPANESE, new CodeContainer()
                {
                    DayOfWeekCodeDictionary = new Dictionary<DayOfWeekCode, DocCode>()
                    {
                        { DayOfWeekCode.SUNDAY,     new DocCode("日", "日曜日") },
                        { DayOfWeekCode.MONDAY,     new DocCode("月", "月曜日") },
                        { DayOfWeekCode.TUESDAY,    new DocCode("火", "火曜日") },
                        { DayOfWeekCode.WEDNESDAY,  new DocCode("水", "水曜日") },
                        { DayOfWeekCode.THURSDAY,   new DocCode("木", "木曜日") },
                        { DayOfWeekCode.FRIDAY,     new DocCode("金", "金曜日") },
                        { DayOfWeekCode.SATURDAY,   new DocCode("土", "土曜日") },
                    },
                }
            },
            {
                LanguageCode.ENGLISH, new CodeContainer()
                {
                    DayOfWeekCodeDictionary = new Dictionary<DayOfWeekCode, DocCode>()
                    {
                        { DayOfWeekCode.SUNDAY,     new DocCode("Sun", "Sunday") },
                        { DayOfWeekCode.MONDAY,     new DocCode("Mon", "Monday") },
                        { DayOfWeekCode.TUESDAY,    new DocCode("Tue", "Tuesday") },
                        { DayOfWeekCode.WEDNESDAY,  new DocCode("Wed", "Wednesday") },
                        { DayOfWeekCode.THURSDAY,   new DocCode("Thu", "Thursday") },
                        { DayOfWeekCode.FRIDAY,     new DocCode("Fri", "Friday") },
                        { DayOfWeekCode.SATURDAY,   new DocCode("Sat", "Saturday") },
                    },
                }
            },
        };

        /**
         * 言語のコンテナを取得する
         */
        public static CodeContainer GetCodeContainer(LanguageCode languageCode)
        {
            return codeContainerDictionary[languageCode];
        }   // GetCodeContainer

        /**
         * 曜日コード辞書
         */
        public Dictionary<DayOfWeekCode, DocCode> DayOfWeekCodeDictionary { get; private set; }
    }   // CodeContainer
}   // Gallerex.Sdk.Codes

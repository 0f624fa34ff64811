// 外部ライブラリ Gallerex.Sdk の代替（stubs/）：呼ばれるメンバーだけを実装する。
using System;
using Gallerex.Sdk.Codes;

namespace Gallerex.Sdk.Util
{
    /**
     * System.DayOfWeek の拡張
     */
    public static class DayOfWeekExtension
    {
        /**
         * 曜日コードに変換する
         */
        public static DayOfWeekCode ToDayOfWeek(this DayOfWeek dayOfWeek)
        {
            return (DayOfWeekCode)dayOfWeek;
        }   // ToDayOfWeek
    }   // DayOfWeekExtension
}   // Gallerex.Sdk.Util

// 外部ライブラリ Gallerex.Sdk の代替（stubs/）：呼ばれるメンバーだけを実装する。
using System;
using System.Collections.Generic;
using Gallerex.Sdk.Codes;

namespace Gallerex.Sdk.Util
{
    /**
     * ソート・コンパレータの基底
     */
    public abstract class Comparator
    {
        /**
         * ソート順
         */
        public SortOrder SortOrder { get; set; } = SortOrder.ASCENDING;

        /**
         * x と y を比較する（降順なら逆にする）
         */
        public static Int32 compare<T>(T x, T y, SortOrder sortOrder)
        {
            Int32 result = Comparer<T>.Default.Compare(x, y);
            return (sortOrder == SortOrder.DESCENDING) ? -result : result;
        }   // compare
    }   // Comparator
}   // Gallerex.Sdk.Util

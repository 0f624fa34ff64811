// 外部ライブラリ Gallerex.Sdk の代替（stubs/）：呼ばれるメンバーだけを実装する。
using System;
using System.Collections.Generic;

namespace Gallerex.Sdk.Rdb
{
    /**
     * 行の型とテーブルの対応
     */
    public class TableMappingConfig
    {
        /**
         * 型ごとのテーブル名
         */
        public Dictionary<Type, String> TableDictionary { get; } = new Dictionary<Type, String>();

        /**
         * 型ごとのデータ名
         */
        public Dictionary<Type, String> DataNameDictionary { get; } = new Dictionary<Type, String>();

        /**
         * 型ごとの主キーの列名リスト
         */
        public Dictionary<Type, List<String>> PrimaryKeyListDictionary { get; } = new Dictionary<Type, List<String>>();
    }   // TableMappingConfig
}   // Gallerex.Sdk.Rdb

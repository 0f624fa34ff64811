// 外部ライブラリ Gallerex.Sdk の代替（stubs/）：呼ばれるメンバーだけを実装する。
using System;
using System.Collections.Generic;

namespace Gallerex.Sdk.Documents
{
    /**
     * ツールのドキュメントの基底
     */
    public abstract class DocTool : DocBase
    {
        /**
         * このドキュメントがもっているデータリストを取得する
         */
        public abstract List<Object> GetDataList(Type type);
    }   // DocTool
}   // Gallerex.Sdk.Documents

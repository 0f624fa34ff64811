// 外部ライブラリ Gallerex.Sdk の代替（stubs/）：呼ばれるメンバーだけを実装する。
using System;

namespace Gallerex.Sdk.Codes
{
    /**
     * コード辞書の項目（略称と名称）
     */
    public class DocCode
    {
        /**
         * 略称
         */
        public String code;

        /**
         * 名称
         */
        public String codeName;

        /**
         * コンストラクタ
         */
        public DocCode(String code, String codeName)
        {
            this.code = code;
            this.codeName = codeName;
        }   // DocCode
    }   // DocCode
}   // Gallerex.Sdk.Codes

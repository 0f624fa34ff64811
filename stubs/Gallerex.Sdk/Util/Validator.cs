// 外部ライブラリ Gallerex.Sdk の代替（stubs/）：呼ばれるメンバーだけを実装する。
using System;

namespace Gallerex.Sdk.Util
{
    /**
     * 値の検証
     */
    public static class Validator
    {
        /**
         * IDが有効（0以上）かどうかを返す
         */
        public static bool isValidId(this Int32 id)
        {
            return id >= 0;
        }   // isValidId
    }   // Validator
}   // Gallerex.Sdk.Util

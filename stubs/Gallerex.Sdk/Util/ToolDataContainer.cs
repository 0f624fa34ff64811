// 外部ライブラリ Gallerex.Sdk の代替（stubs/）：呼ばれるメンバーだけを実装する。
using Gallerex.Sdk.Codes;

namespace Gallerex.Sdk.Util
{
    /**
     * ツール全体で共有するデータ
     */
    public static class ToolDataContainer
    {
        /**
         * 現在のツール言語
         */
        public static LanguageCode LanguageCode { get; set; } = LanguageCode.JAPANESE;
    }   // ToolDataContainer
}   // Gallerex.Sdk.Util

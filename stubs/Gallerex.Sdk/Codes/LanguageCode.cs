// 外部ライブラリ Gallerex.Sdk の代替（stubs/）：呼ばれるメンバーだけを実装する。
namespace Gallerex.Sdk.Codes
{
    /**
     * ツールの言語コード
     */
    public enum LanguageCode
    {
        /**
         * 日本語
         */
        JAPANESE,

        /**
         * 英語
         */
        ENGLISH,
    }   // LanguageCode
}   // Gallerex.Sdk.Codes

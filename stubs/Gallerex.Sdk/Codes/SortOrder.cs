// 外部ライブラリ Gallerex.Sdk の代替（stubs/）：呼ばれるメンバーだけを実装する。
namespace Gallerex.Sdk.Codes
{
    /**
     * ソート順
     */
    public enum SortOrder
    {
        /**
         * 昇順
         */
        ASCENDING,

        /**
         * 降順
         */
        DESCENDING,
    }   // SortOrder
}   // Gallerex.Sdk.Codes

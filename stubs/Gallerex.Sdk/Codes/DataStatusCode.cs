// 外部ライブラリ Gallerex.Sdk の代替（stubs/）：呼ばれるメンバーだけを実装する。
namespace Gallerex.Sdk.Codes
{
    /**
     * データ状態コード
     */
    public enum DataStatusCode
    {
        /**
         * 有効（保存済み）
         */
        VALID,

        /**
         * 追加（未保存の新規データ）
         */
        INSERT,
    }   // DataStatusCode
}   // Gallerex.Sdk.Codes

// 外部ライブラリ Gallerex.Sdk の代替（stubs/）：呼ばれるメンバーだけを実装する。
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Xml.Serialization;
using Gallerex.Sdk.Codes;

namespace Gallerex.Sdk.Documents
{
    /**
     * ドキュメントの基底
     */
    public class DocBase
    {
        /**
         * 変更フラグ
         */
        protected bool modified;

        /**
         * データ状態
         */
        private DataStatusCode dataStatusCode;

        /**
         * オブジェクトのID（IDを持たないドキュメントは -1）
         */
        [XmlIgnore]
        public virtual Int32 Id { get { return -1; } }

        /**
         * データ状態を取得・設定する
         */
        public DataStatusCode DataStatusCode
        {
            get { return dataStatusCode; }
            set { dataStatusCode = value; modified = true; }
        }

        /**
         * 変更されたかどうかを返す
         */
        [XmlIgnore]
        public virtual bool Modified { get { return modified; } }

        /**
         * 変更されたかどうかのフラグをクリアする
         */
        public virtual void ResetModified()
        {
            modified = false;
        }   // ResetModified

        /**
         * リストの中に変更されたものがあるかどうかを返す
         */
        protected bool GetModified<T>(List<T> list) where T : DocBase
        {
            return list.Exists(doc => doc.Modified);
        }   // GetModified

        /**
         * リストの全ての変更フラグをクリアする
         */
        protected void ResetModified<T>(List<T> list) where T : DocBase
        {
            list.ForEach(doc => doc.ResetModified());
        }   // ResetModified

        /**
         * 値を TypeConverter で文字列にする
         */
        protected static String ConvertToString<T>(T value)
        {
            return TypeDescriptor.GetConverter(typeof(T)).ConvertToString(null, CultureInfo.InvariantCulture, value);
        }   // ConvertToString

        /**
         * 文字列を TypeConverter で値にする
         */
        protected static T ConvertFromString<T>(String text)
        {
            return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromString(null, CultureInfo.InvariantCulture, text);
        }   // ConvertFromString
    }   // DocBase
}   // Gallerex.Sdk.Documents

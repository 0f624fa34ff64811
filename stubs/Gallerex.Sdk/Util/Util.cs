// 外部ライブラリ Gallerex.Sdk の代替（stubs/）：呼ばれるメンバーだけを実装する。
using System.IO;
using System.Reflection;
using System.Xml.Serialization;

namespace Gallerex.Sdk.Util
{
    /**
     * ドキュメントの汎用処理
     */
    public static class Util
    {
        /**
         * src の内容を dst に写して dst を返す（XmlSerializer を通すので、リストなどの参照は共有しない）
         */
        public static T Copy<T>(T src, T dst)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, src);
            T copy = (T)serializer.Deserialize(new StringReader(writer.ToString()));

            foreach (PropertyInfo property in typeof(T).GetProperties())
            {
                if (property.CanRead && property.CanWrite && property.GetIndexParameters().Length == 0)
                {
                    property.SetValue(dst, property.GetValue(copy));
                }
            }
            return dst;
        }   // Copy
    }   // Util
}   // Gallerex.Sdk.Util

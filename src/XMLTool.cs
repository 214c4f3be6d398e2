/*
 * Loads an XML file into a DataSet, inferring column types so numeric values read as numbers, and
 * returns only the first table.
 */
using System.Data;

namespace NVTools
{
    /// <summary>
    /// XML工具类
    /// </summary>
    public class XMLTool
    {
        /// <summary>
        /// 读取XML文件，返回第一个表（数字列按数字读取）
        /// </summary>
        public static DataTable GetXML(string path)
        {
            DataSet ds = new DataSet();
            ds.ReadXml(path, XmlReadMode.InferTypedSchema);
            // Throws if the file produces no table.
            return ds.Tables[0];
        }
    }
}

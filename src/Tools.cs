/*
 * Fills an HTML link template from one menu row. {url} and {title} take the row's Url and Title
 * values. Each optional attribute placeholder becomes either a space-led attribute or nothing, so
 * a missing column leaves no empty attribute.
 */
using System.Data;

namespace NVTools
{
    /// <summary>
    /// 工具类
    /// </summary>
    public class Tools
    {
        /// <summary>
        /// 用菜单行填充链接模板，{content} 留给调用者
        /// </summary>
        public static string GetMuneUrl(DataRow row, string temp)
        {
            // Url and Title are required columns; only Class, Rel and Target may be absent from
            // the table.
            return temp.Replace("{url}", row["Url"].ToString())
                .Replace("{title}", row["Title"].ToString())
                .Replace("{class_}", GetAttribute(row, "Class", "class"))
                .Replace("{rel}", GetAttribute(row, "Rel", "rel"))
                .Replace("{target}", GetAttribute(row, "Target", "target"));
        }

        /// <summary>
        /// 列存在且值不为空时返回 name="值"（前带空格），否则返回空字符串
        /// </summary>
        private static string GetAttribute(DataRow row, string column, string name)
        {
            string value = row.Table.Columns.Contains(column) ? row[column].ToString() : string.Empty;
            // For example, Rel = nofollow gives ' rel="nofollow"'. A DBNull value converts to an
            // empty string and yields nothing.
            return value.Length == 0 ? string.Empty : " " + name + "=\"" + value + "\"";
        }
    }
}

/*
 * Builds HTML menu markup from the rows of Config/Mune.xml and caches each result string for five
 * days. Each public getter has its own cache key. On a cache miss it loads the XML table, calls
 * GetMune with a menu type and a template set, and stores the result. GetMune walks the menu tree
 * down from parent ID 0. It picks the template row by nesting depth and recurses into a row's
 * children only when that level's item template has a {content} slot.
 */
using System;
using System.Data;
using System.Web;
using System.Text;
using IXTEZO;
using NVTools;

/// <summary>
///工具类
/// </summary>
public class MyTools_
{
    #region Header
    /// <summary>
    /// There is only one template level and it has no {content} slot, so only top-level rows of
    /// menu type 1 are rendered, as flat links.
    /// </summary>
    private static readonly string[][] HeaderTemps = new string[1][] { new string[3] { 
        "","<a href=\"{url}\" title=\"{title}\"{class_}{rel}{target}>{title}</a>",""
        }
    };

    private static string HeaderCacheKey = "tbMune Header";

    /// <summary>
    /// 获取首页菜单
    /// </summary>
    public static string GetHeader()
    {
        string strResult = IXTEZO.ComUtls.GetCache(HeaderCacheKey) as string;
        // An empty cached string counts as a miss, so a menu that yields no rows is rebuilt on
        // every call.
        if (string.IsNullOrEmpty(strResult))
        {
            int level = 0;
            DataTable tbMune = XMLTool.GetXML(HttpContext.Current.Server.MapPath("/") + "/Config/Mune.xml");
            strResult = GetMune(tbMune, 1, 0, HeaderTemps, level);

            IXTEZO.ComUtls.AddCache(HeaderCacheKey, strResult, DateTime.Now.AddDays(5));
        }
        return strResult;
    }
    #endregion

    #region Footer
    /// <summary>
    /// Level 0 wraps each top-level type-2 row in a dl and fills its {content} with that row's
    /// children, rendered with level 1 as dd-wrapped links.
    /// </summary>
    private static readonly string[][] FooterTemps = new string[2][] { 
    new string[3] { "","<dl{class_}><dt><a href=\"{url}\" title=\"{title}\"{rel}{target}>{title}</a></dt>{content}</dl>",""},
    new string[3] { "<dd>\r\n","<a href=\"{url}\" title=\"{title}\"{class_}{rel}{target}>{title}</a>","</dd>\r\n"}
    };

    private static string FooterCacheKey = "tbMune Footer";

    /// <summary>
    /// 获取首页菜单
    /// </summary>
    public static string GetFooter()
    {
        string strResult = IXTEZO.ComUtls.GetCache(FooterCacheKey) as string;
        if (string.IsNullOrEmpty(strResult))
        {
            int level = 0;
            DataTable tbMune = XMLTool.GetXML(HttpContext.Current.Server.MapPath("/") + "/Config/Mune.xml");
            strResult = GetMune(tbMune, 2, 0, FooterTemps, level);

            IXTEZO.ComUtls.AddCache(FooterCacheKey, strResult, DateTime.Now.AddDays(5));
        }
        return strResult;
    }

    /// <summary>
    /// Uses the same two-level type-2 footer tree as FooterTemps, but renders it with p and b tags
    /// and caches it under a separate key.
    /// </summary>
    private static readonly string[][] FooterTemps_ = new string[2][] { 
    new string[3] { "","<p><b><a href=\"{url}\" title=\"{title}\"{rel}{target}>{title}</a></b>{content}</p>",""},
    new string[3] { "","<a href=\"{url}\" title=\"{title}\"{rel}{class_}{target}>{title}</a>",""}
    };
    private static string FooterCacheKey_ = "tbMune Footer_";

    /// <summary>
    /// 获取首页菜单
    /// </summary>
    public static string GetFooter01()
    {
        string strResult = IXTEZO.ComUtls.GetCache(FooterCacheKey_) as string;
        if (string.IsNullOrEmpty(strResult))
        {
            int level = 0;
            DataTable tbMune = XMLTool.GetXML(HttpContext.Current.Server.MapPath("/") + "/Config/Mune.xml");
            strResult = GetMune(tbMune, 2, 0, FooterTemps_, level);

            IXTEZO.ComUtls.AddCache(FooterCacheKey_, strResult, DateTime.Now.AddDays(5));
        }
        return strResult;
    }
    #endregion

    #region 多级菜单
    /// <summary>
    /// 生成菜单
    /// </summary>
    private static string GetMune(DataTable dt, int MenuType, int parentid, string[][] arrs, int level)
    {
        string[] arr = null;
        // Ends recursion when the depth passes the last template level or that level lacks its
        // prefix, item and suffix entries; for example, with FooterTemps a call at level 2 returns
        // empty.
        if (level >= arrs.Length || (arr = arrs[level]).Length < 3)
            return string.Empty;

        level++;
        DataTable tb = dt.Copy();
        // Selects only enabled rows of this menu type under the given parent, in ascending Order.
        DataRow[] rows = tb.Select("MenuType = " + MenuType + " and Enable=1" + " and ParentID=" + parentid, "Order ASC");
        StringBuilder sb = new StringBuilder();
        if (rows.Length > 0)
        {
            // The prefix and suffix are added only when at least one row matched, so an empty
            // branch produces no wrapper markup.
            sb.Append(arr[0]);

            bool hasContent = arr[1].Contains("{content}");
            foreach (DataRow row in rows)
            {
                string theUrl = NVTools.Tools.GetMuneUrl(row, arr[1]);
                // Looks up children by this row's OID and recurses with the original table rather
                // than the copy.
                sb.Append(!hasContent ? theUrl : theUrl.Replace("{content}", GetMune(dt, MenuType, IXTEZO.ComUtls.ParseInt(row["OID"].ToString(), -1), arrs, level)));
            }

            sb.Append(arr[2]);
        }

        return sb.ToString();
    }
    #endregion
}

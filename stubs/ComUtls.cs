// Stand-in for the outside library IXTEZO, which can't be had here: only the three members that
// MyTools_ calls. The cache hands on to ASP.NET's own HttpRuntime.Cache, the parsing to int.TryParse.
using System;
using System.Web;
using System.Web.Caching;

namespace IXTEZO
{
    /// <summary>
    /// 通用工具类（替身）
    /// </summary>
    public class ComUtls
    {
        /// <summary>
        /// 读取缓存，没有时返回 null
        /// </summary>
        public static object GetCache(string key)
        {
            return HttpRuntime.Cache.Get(key);
        }

        /// <summary>
        /// 写入缓存，到绝对时间 expires 过期
        /// </summary>
        public static void AddCache(string key, object value, DateTime expires)
        {
            HttpRuntime.Cache.Insert(key, value, null, expires, Cache.NoSlidingExpiration);
        }

        /// <summary>
        /// 字符串转整数，不能转换时返回 defaultValue
        /// </summary>
        public static int ParseInt(string s, int defaultValue)
        {
            int result;
            return int.TryParse(s, out result) ? result : defaultValue;
        }
    }
}

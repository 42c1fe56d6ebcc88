using System;
using System.Text.RegularExpressions;

namespace VelriMex.Common
{
    /// <summary>
    /// Checks that the pages apply to request values before they reach the SQL text. Each check
    /// returns true when the text is not safe; a missing value (null) returns false.
    /// </summary>
    public class Utils
    {
        /// <summary>
        /// 是否含有SQL注入字符：引号、分号、注释
        /// </summary>
        public static bool IsSafeSqlString(string str)
        {
            return str != null && Regex.IsMatch(str, @"['"";]|--|/\*|\*/");
        }

        /// <summary>
        /// 是否含有用户信息中不允许的字符：标记、引号和通配符
        /// </summary>
        public static bool IsSafeUserInfoString(string str)
        {
            return str != null && Regex.IsMatch(str, @"[<>&""%*]");
        }

        /// <summary>
        /// 服务器当前的日期和时间
        /// </summary>
        public static string GetDateTime()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }
    }
}

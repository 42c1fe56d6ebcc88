/*
 * Doubles single quotes so a value can sit inside a quoted SQL literal: O'Neil becomes O''Neil.
 */
using System;

namespace VelriMex.DAL
{
    internal static class SqlText
    {
        /// <summary>
        /// 转义SQL字符串常量中的单引号
        /// </summary>
        /// <param name="value">要写入SQL字符串常量的值</param>
        /// <returns>转义后的文本，null返回空字符串</returns>
        public static string Quote(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }
    }
}

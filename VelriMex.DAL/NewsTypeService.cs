/*
 * Reads and writes the NewsType category table, using SQL text built with string.Format and run
 * through SQLHelper. NewsInfoService calls FindANewsType to attach a category to each news row it
 * reads, so a null result for an unknown id carries into those NewsInfo objects. Names pass
 * through SqlText.Quote, and ids are written in as numbers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelriMex.Model;
using VelriMex.DBUtility;
using System.Data.SqlClient;

namespace VelriMex.DAL
{
    public  class NewsTypeService
    {
        /// <summary>
        /// 查找所有的newsType 
        /// </summary>
        /// <returns>返回一个保存所有Newstype对象的集合 List<NewsType>,若无记录则返回一个空的</returns>
        public static List<NewsType> FindAllNewsType() {
            // The list comes back empty, not null, when the table has no rows. There is no ORDER
            // BY, so rows arrive in whatever order the database returns them.
            List<NewsType>list=new List<NewsType>();
            string sql = "select * from NewsType";
            SqlDataReader reader = SQLHelper.ExecuteReader(sql);
            while (reader.Read()) {
                NewsType type = new NewsType();
                type.NewsTypeId = Convert.ToInt32(reader["NewsTypeId"].ToString());
                type.NewsTypeName = reader["NewsTypeName"].ToString();
                list.Add(type);
            }
            reader.Close();
            return list;
        }
        /// <summary>
        /// 查找匹配newsTypeId的newsType
        /// </summary>
        /// <param name="newsTypeId">要查找的newsTypeId</param>
        /// <returns>查询到了返回一个HeYang.Model.NewsType的实体对象，否则返回NULL</returns>
        public static NewsType FindANewsType(int newsTypeId) {
            string sql = "select * from NewsType where NewsTypeid = {0}";
            sql=string.Format(sql, newsTypeId);
            SqlDataReader reader = SQLHelper.ExecuteReader(sql);
            NewsType type=null;
            // Only the first matching row is read; when nothing matches, the method returns null.
            if (reader.Read()) {
                type =new NewsType();
                type.NewsTypeId = Convert.ToInt32(reader["NewsTypeId"].ToString());
                type.NewsTypeName = reader["NewsTypeName"].ToString();
                
            }
            reader.Close();
            return type;
        }
        /// <summary>
        /// 添加一条NewsType记录
        /// </summary>
        /// <param name="newsTypeName">要添加的NewsTypeName</param>
        /// <returns>影响的行数</returns>
        public static int AddNewsType(string newsTypeName)
        {
            String sql = "insert Into NewsType values('{0}')";
            // Only one value is supplied, so the table must accept a new row from the name alone.
            sql=string.Format(sql, SqlText.Quote(newsTypeName));
            return SQLHelper.ExecuteNoneQuery(sql);
        }
        /// <summary>
        /// 修改NewsType
        /// </summary>
        /// <param name="newsType">带修改的实体对象</param>
        /// <returns>影响的行数</returns>
        public static int UpdateNewsType(NewsType newsType) 
        {
            string sql = "update NewsType set NewsTypeName='{0}' where NewsTypeId={1}";
            // The row is matched by NewsTypeId, and the method returns 0 when no category has that
            // id.
            sql = string.Format(sql,SqlText.Quote(newsType.NewsTypeName),newsType.NewsTypeId);
            return SQLHelper.ExecuteNoneQuery(sql);
        }
        /// <summary>
        /// 删除结定NewsTypeid的记录
        /// </summary>
        /// <param name="newsTypeId">要删除行的NewsTypeId</param>
        /// <returns>删除影响的行数</returns>
        public static int DeleteNewsType(int newsTypeId)
        {
            string sql = "delete from NewsType where NewsTypeId = {0}";
            // Returns the number of deleted rows, which is 0 for an unknown id.
            sql = string.Format(sql, newsTypeId);
            return SQLHelper.ExecuteNoneQuery(sql);
        }
    }
}

/*
 * Reads and writes rows of the NewsInfo table by building SQL text with string.Format and running
 * it through SQLHelper. The two paging queries and the single-row lookup map each row onto a
 * NewsInfo. Each one fetches the row's category through NewsTypeService.FindANewsType, which costs
 * one extra query per row. The count methods give the totals a caller needs to work out the number
 * of pages. Text values pass through SqlText.Quote before they are placed inside quoted literals,
 * while numeric ids are written in as they are.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelriMex.Model;
using VelriMex.DBUtility;
using System.Data.SqlClient;

namespace VelriMex.DAL
{
    public class NewsInfoService
    {
        /// <summary>
        /// 查分页查询所有的NewsInfo
        /// </summary>
        /// <param name="pageSise">每页显示的记录数</param>
        /// <param name="pageIndex">当前显示第几页</param>
        /// <returns>返回一个保存NewsInfo对象的集合 List<NewsInfo> </returns>
        public static List<NewsInfo> FindAllNewsInfo( int pageSise, int pageIndex,int newTypeId){
            // lastSize is how many of the newest rows to skip. With pageSise 10 and pageIndex 3 it
            // is 20, so rows 21 to 30 in descending id order come back. With pageIndex 1 it is 0,
            // the subquery returns nothing, and NOT IN keeps every row. pageIndex must be at least
            // 1, because a negative TOP count is rejected by SQL Server.
            int lastSize = pageSise * (pageIndex - 1);//当前页最后一条记录的下一条
            List<NewsInfo> list=new List<NewsInfo>();
            // The type filter appears in both the subquery and the outer query, so the skipped
            // rows and the returned rows are counted within the same category; format index {2}
            // fills both places.
            string sql = "select top {0} * from NewsInfo where NewsInfoId not in (select top {1} NewsInfoId from NewsInfo where newTypeId={2} order by NewsInfoId desc) and newTypeId={2} order by NewsInfoId desc";
            sql=string.Format(sql,pageSise,lastSize,newTypeId);
           SqlDataReader reader= SQLHelper.ExecuteReader(sql);
            // An empty or past-the-end page leaves the list empty rather than null.
            while (reader.Read()){
                NewsInfo newsInfo = new NewsInfo();
                // Each column goes through ToString, so a database NULL becomes an empty string in
                // the text fields, while a NULL in a numeric column makes Convert.ToInt32 throw
                // FormatException.
                newsInfo.NewsInfoId = Convert.ToInt32(reader["NewsInfoId"].ToString());
                newsInfo.NewsInfoTitle = reader["NewsInfoTitle"].ToString();
                newsInfo.NewsInfoContent = reader["NewsInfoContent"].ToString();
                newsInfo.NewsInfoData = reader["NewsInfoData"].ToString();
                newsInfo.NewsInfoImg = reader["NewsInfoImg"].ToString();
                newsInfo.NewsInfoKey = reader["NewsInfoKey"].ToString();
                // Loads the category with a separate query while this reader is still open, so the
                // connection must allow that. A missing category leaves NewsType null.
                newsInfo.NewsType = NewsTypeService.FindANewsType(Convert.ToInt32(reader["NewTypeId"].ToString()));
                list.Add(newsInfo);
            }
            reader.Close();
            return list;
        }
        /// <summary>
        /// 查分页查询所有的NewsInfo
        /// </summary>
        /// <param name="pageSise">每页显示的记录数</param>
        /// <param name="pageIndex">当前显示第几页</param>
        /// <returns>返回一个保存NewsInfo对象的集合 List<NewsInfo> </returns>
        public static List<NewsInfo> FindAllNewsInfo( int pageSise, int pageIndex)
        {
            // The skip arithmetic is the same as in the category overload, but here it counts
            // across all categories.
            int lastSize = pageSise * (pageIndex - 1);//当前页最后一条记录的下一条
            List<NewsInfo> list = new List<NewsInfo>();
            // With no type filter, both TOP clauses run over the whole table ordered by NewsInfoId
            // descending.
            string sql = "select top {0} * from NewsInfo where NewsInfoId not in (select top {1} NewsInfoId from NewsInfo order by NewsInfoId desc) order by NewsInfoId desc";
            sql = string.Format(sql, pageSise, lastSize);
            SqlDataReader reader = SQLHelper.ExecuteReader(sql);
            while (reader.Read())
            {
                NewsInfo newsInfo = new NewsInfo();
                newsInfo.NewsInfoId = Convert.ToInt32(reader["NewsInfoId"].ToString());
                newsInfo.NewsInfoTitle = reader["NewsInfoTitle"].ToString();
                newsInfo.NewsInfoContent = reader["NewsInfoContent"].ToString();
                newsInfo.NewsInfoData = reader["NewsInfoData"].ToString();
                newsInfo.NewsInfoImg = reader["NewsInfoImg"].ToString();
                newsInfo.NewsInfoKey = reader["NewsInfoKey"].ToString();
                newsInfo.NewsType = NewsTypeService.FindANewsType(Convert.ToInt32(reader["NewTypeId"].ToString()));
                list.Add(newsInfo);
            }
            reader.Close();
            return list;
        }
        /// <summary>
        /// 通过NewsInfoId查询匹配的记录
        /// </summary>
        /// <param name="newInfoId">要查找的NewsInfoId</param>
        /// <returns>查找到返回一个HeYang.Model.NewsInfo实体对象，否则返回NULL</returns>
        public static NewsInfo FindANewsInfo(int newInfoId) {
            string sql = "select * from NewsInfo where NewsInfoId = {0}";
            sql = string.Format(sql, newInfoId);
            SqlDataReader reader = SQLHelper.ExecuteReader(sql);
            // Stays null when no row has that id, so a caller must check the result before using
            // it.
            NewsInfo newsInfo=null ;
            if (reader.Read()) {
                newsInfo = new NewsInfo();
                newsInfo.NewsInfoId = Convert.ToInt32(reader["NewsInfoId"].ToString());
                newsInfo.NewsInfoTitle = reader["NewsInfoTitle"].ToString();
                newsInfo.NewsInfoContent =reader["NewsInfoContent"].ToString();
                newsInfo.NewsInfoData = reader["NewsInfoData"].ToString();
                newsInfo.NewsInfoImg = reader["NewsInfoImg"].ToString();
                newsInfo.NewsInfoKey = reader["NewsInfoKey"].ToString();
                // NewsType can still end up null when this id points to a category row that does
                // not exist.
                int newTypeId=Convert.ToInt32(reader["NewTypeId"].ToString());
                newsInfo.NewsType = NewsTypeService.FindANewsType(newTypeId);
                
            }
            reader.Close();
            return newsInfo;
        }
        /// <summary>
        /// 查找指定NewTypeId的NewsInfo记录数
        /// </summary>
        /// <returns>返回该类型NewsInfo的记录数</returns>
        public static int FindAllNewsCounts(int id)
        {
            int result = 0;
            // count(*) returns one row even when no news has that type id, and the result is then
            // 0.
            string sql = "select count(*) from NewsInfo where NewTypeId={0}";
            sql = string.Format(sql, id);
            SqlDataReader reader = SQLHelper.ExecuteReader(sql);
            if (reader.Read())
            {
                // reader[0] is the unnamed count column.
                result = int.Parse(reader[0].ToString());
            }
            reader.Close();
            
            return result;
        }
        /// <summary>
        /// 查找NewsInfo表的总记录数
        /// </summary>
        /// <returns>返回 NewsInfo的总记录数</returns>
        public static int FindAllNewsCounts() {
            int result = 0;
            // Counts every row regardless of category, which matches the unfiltered paging
            // overload.
            string sql = "select count(*) from NewsInfo";
            SqlDataReader reader = SQLHelper.ExecuteReader(sql);
            if (reader.Read())
            {
                result = int.Parse(reader[0].ToString());
            }
            reader.Close();
            return result;
        }
        /// <summary>
        /// 添加NewsInfo
        /// </summary>
        /// <param name="newsInfo">带添加的实体对象</param>
        /// <returns>添加成功的次数</returns>
        public static int AddNewsInfo(NewsInfo newsInfo) {
            // Values go in by position, so the table's columns must run title, content, data, key,
            // image, type id; note that key comes before image here.
            string sql = "insert Into NewsInfo values('{0}','{1}','{2}','{3}','{4}',{5})";
            // NewsType must be set, because its NewsTypeId is read directly. Text such as O'Neil
            // is written as O''Neil, so the quoted literal stays intact.
            sql = string.Format(sql, SqlText.Quote(newsInfo.NewsInfoTitle),
            SqlText.Quote(newsInfo.NewsInfoContent),SqlText.Quote(newsInfo.NewsInfoData),SqlText.Quote(newsInfo.NewsInfoKey),SqlText.Quote(newsInfo.NewsInfoImg),newsInfo.NewsType.NewsTypeId);
            return SQLHelper.ExecuteNoneQuery(sql); 
        }
        /// <summary>
        /// 修改NewsInfo
        /// </summary>
        /// <param name="newsInfo">修改的实体对象</param>
        /// <returns>修改影响的行数</returns>
        public static int UpdateNewsInfo(NewsInfo newsInfo)
        {
            // The row is matched by NewsInfoId, so an id with no row updates nothing and returns
            // 0. Every column is overwritten, so fields that should not change must still be
            // filled in on the object.
            string sql = "update NewsInfo set NewsInfoTitle='{0}',NewsInfoContent='{1}'," +
                "NewsInfoData='{2}',NewsInfoKey='{3}',NewsInfoImg='{4}',NewTypeId={5} where NewsInfoId={6}";
            sql = string.Format(sql, SqlText.Quote(newsInfo.NewsInfoTitle), SqlText.Quote(newsInfo.NewsInfoContent),
                SqlText.Quote(newsInfo.NewsInfoData), SqlText.Quote(newsInfo.NewsInfoKey), SqlText.Quote(newsInfo.NewsInfoImg), newsInfo.NewsType.NewsTypeId, newsInfo.NewsInfoId);
            return SQLHelper.ExecuteNoneQuery(sql);
        }
        /// <summary>
        /// 删除指定的NewsInfo
        /// </summary>
        /// <param name="newsInfoId">要删除行的NewsInfoId</param>
        /// <returns>删除影响的行数</returns>
        public static int DeleteNewsInfo(int newsInfoId) {
            // Returns 0 when no row has this id.
            string sql = "delete from NewsInfo where NewsInfoId = {0}";
            sql = string.Format(sql, newsInfoId);
            return SQLHelper.ExecuteNoneQuery(sql);
        }
    }

}

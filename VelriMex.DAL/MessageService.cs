/*
 * Inserts one guest message into the messageInfo table, passing each text field through
 * SqlText.Quote, and returns the affected-row count from SQLHelper.
 */
using VelriMex.Model;
using VelriMex.DBUtility;
using System.Data.SqlClient;

namespace VelriMex.DAL
{
    public class MessageService
    {
        /// <summary>
        /// 添加MessageInfo
        /// </summary>
        /// <param name="messageInfo">带添加的实体对象</param>
        /// <returns>添加成功的次数</returns>
        public static int AddMessageInfo(MessageInfo messageInfo)
        {
            // Values go in by position (title, QQ, date, content, user), so the table's columns
            // must follow that order.
            string sql = "insert Into messageInfo values('{0}','{1}','{2}','{3}','{4}')";
            sql = string.Format(sql, SqlText.Quote(messageInfo.MessageTitle),
            SqlText.Quote(messageInfo.MessageQQ), SqlText.Quote(messageInfo.MessageDate), SqlText.Quote(messageInfo.MessageCoutent),SqlText.Quote(messageInfo.MessageUser));
            return SQLHelper.ExecuteNoneQuery(sql);
        }
    }
}

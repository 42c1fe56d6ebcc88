using System;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;

namespace VelriMex.DBUtility
{
    public class SQLHelper
    {
        /// <summary>
        /// Read once when the type initializes, from the "conString" app setting; if that key is
        /// absent, Trim fails and the class cannot be used.
        /// </summary>
        private static string conString = ConfigurationManager.AppSettings["conString"].Trim();

        private static SQLHelper instance;
        private static SQLHelper GetSqlHelper()
        {
            if (instance == null)
            {
                instance = new SQLHelper();
            }
            return instance;
        }

        /// <summary>
        /// 建立SQL连接对象
        /// </summary>
        private static SqlConnection GetCon()
        {
            // Each call builds a new connection, so the caller owns it and must close or dispose
            // it.
            SqlConnection sqlCon = new SqlConnection(conString);
            //判断连接是否关闭
            if (sqlCon.State.Equals(ConnectionState.Closed))
            {
                sqlCon.Open();
            }
            //判断连接是否处于断开状态，若连接器断开则先关闭后打开连接
            else if (sqlCon.State.Equals(ConnectionState.Broken))
            {
                sqlCon.Close();
                sqlCon.Open();
            }

            return sqlCon;
        }

        public static int ExecuteNoneQuery(string sql)
        {
            int i = -1;
            // The using block closes the connection even when the command throws.
            using (SqlConnection con = GetCon())
            {
                SqlCommand com = new SqlCommand(sql, con);
                // Returns the affected row count, or -1 for statements that do not report one.
                i = com.ExecuteNonQuery();
            }
            return i;
        }

        public static SqlDataReader ExecuteReader(string sql)
        {
            SqlConnection con = GetCon();
            SqlCommand com = new SqlCommand(sql, con);
            SqlDataReader sdr = null;
            try
            {
                // CloseConnection ties the connection's lifetime to the reader, so disposing the
                // returned reader also closes the connection.
                sdr = com.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                // No reader exists then to close the connection.
                con.Close();
                throw;
            }
            return sdr;
        }

    }
}

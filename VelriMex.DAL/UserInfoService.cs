/*
 * Looks up one user row by name in the userInfo table and maps it onto a UserInfo; the name passes
 * through SqlText.Quote before it is placed in the quoted literal.
 */
using System;
using System.Linq;
using VelriMex.Model;
using VelriMex.DBUtility;
using System.Data.SqlClient;

namespace VelriMex.DAL
{
   public class UserInfoService
    {
        /// <summary>
        /// 通过userInfoName查找匹配的UserInfo
        /// </summary>
        /// <param name="userInfoName">要查找的用户名</param>
        /// <returns>返回一个HeYang.Model.UserInfo的实体对象；
        ///               查找不到匹配的用户返回NULL
        ///         </returns>
       public static UserInfo FindUserInfoByName(string userInfoName)
       {
           string sql = "select * from userInfo where userInfoName='{0}'";
           sql = string.Format(sql,SqlText.Quote(userInfoName));
          SqlDataReader reader= SQLHelper.ExecuteReader(sql);
          UserInfo result = null;
          // If several rows share the name, each pass overwrites result, so the last row read is
          // returned; if no row matches, result stays null.
          while (reader.Read()){
             result = new UserInfo();
             result.UserInfoId = Convert.ToInt32(reader["UserInfoId"].ToString());
             result.UserInfoName = reader["UserInfoName"].ToString();
             result.UserInfoPwd = reader["UserInfoPwd"].ToString();
          }
          reader.Close();
           return result;
       }
    }
}

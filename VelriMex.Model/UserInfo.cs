/*
 * Holds one user's id, name and password as plain get/set properties over private fields, with no
 * checks on any value.
 */
namespace VelriMex.Model
{
    public class UserInfo
    {
        private int userInfoId;

        public int UserInfoId
        {
            get { return userInfoId; }
            set { userInfoId = value; }
        }
        private string userInfoName;
        public string UserInfoName
        {
            get { return userInfoName; }
            set { userInfoName = value; }
        }

        /// <summary>
        /// The password string is returned exactly as it was assigned, because this class does no
        /// transformation of its own.
        /// </summary>
        private string userInfoPwd;
        public string UserInfoPwd
        {
            get { return userInfoPwd; }
            set { userInfoPwd = value; }
        }
    }
}

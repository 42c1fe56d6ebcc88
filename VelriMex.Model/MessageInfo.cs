/*
 * Holds one message record as six get/set properties, each reading and writing its own private
 * field with no checks, so any value, including null, is stored as given.
 */
namespace VelriMex.Model
{
    public class MessageInfo
    {
        private int messageId;

        public int MessageId
        {
            get { return messageId; }
            set { messageId = value; }
        }
        private string messageUser;

        public string MessageUser
        {
            get { return messageUser; }
            set { messageUser = value; }
        }
        private string messageTitle;

        public string MessageTitle
        {
            get { return messageTitle; }
            set { messageTitle = value; }
        }
        private string messageQQ;

        public string MessageQQ
        {
            get { return messageQQ; }
            set { messageQQ = value; }
        }
        /// <summary>
        /// The date is a plain string, so no parsing or format rule applies here, and callers must
        /// agree on its layout themselves.
        /// </summary>
        private string messageDate;

        public string MessageDate
        {
            get { return messageDate; }
            set { messageDate = value; }
        }
        private string messageCoutent;

        public string MessageCoutent
        {
            get { return messageCoutent; }
            set { messageCoutent = value; }
        }
    }
}

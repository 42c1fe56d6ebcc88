/*
 * Saves a visitor message built from request values when the page first loads, and writes a status
 * text into the messageInfo element. Page_Load calls BindData once; BindData reads four fields and
 * a timestamp from Utils, screens them with Utils.IsSafeSqlString, then hands a MessageInfo to
 * MessageService.AddMessageInfo.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using VelriMex.DAL;
using VelriMex.Model;
using VelriMex.Common;
public partial class message_Default : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // On a postback BindData does not run, so this page saves a message only on a request that
        // is not a postback.
        if (!this.IsPostBack)
        {
            this.BindData();
        }
    }

    public void BindData()
    {
        try
        {
            // Request[...] searches the query string, form, cookies and server variables in turn,
            // and gives null when the key is absent.
            string _messageTitle = Request["messageTitle"];
            string _messageQQ = Request["messageQQ"];
            string _messageUserName = Request["messageUserName"];
            string _messageMessageCoutent = Request["messageMessageCoutent"];
            string _messageDate = Utils.GetDateTime();
            if (Utils.IsSafeSqlString(_messageTitle) == false && Utils.IsSafeSqlString(_messageQQ) == false && Utils.IsSafeSqlString(_messageUserName) == false && Utils.IsSafeSqlString(_messageMessageCoutent) == false)      //是否是安全字符
            {
                // If any field is absent, nothing is saved and messageInfo keeps its markup
                // content, so a plain visit shows no status.
                if (_messageTitle != null && _messageQQ != null && _messageUserName != null && _messageMessageCoutent != null)
                {
                    MessageInfo _messageInfo = new MessageInfo();
                    _messageInfo.MessageTitle = _messageTitle;
                    _messageInfo.MessageQQ = _messageQQ;
                    _messageInfo.MessageUser = _messageUserName;
                    _messageInfo.MessageCoutent = _messageMessageCoutent;
                    _messageInfo.MessageDate = _messageDate;
                    MessageService.AddMessageInfo(_messageInfo);
                    messageInfo.InnerHtml = "留言成功了哦!";
                }
            }
            else
            {
                messageInfo.InnerHtml = "不要试图注入本系统!";
            }
        }
        catch (Exception)
        {
            // Any exception, including one from AddMessageInfo, shows the same text as the else
            // branch.
            messageInfo.InnerHtml = "不要试图注入本系统!";
        }
    }
}

/*
 * Redirects visitors with no "userInfo" session entry to the login page; otherwise the welcome
 * page renders unchanged.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using VelriMex.Model;

public partial class system_frame_welcome : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        UserInfo info = (UserInfo)Session["userInfo"];
        if (info == null)
        {
            Response.Redirect("../login.aspx");
        }
    }
}

/*
 * Stops the main frame page from rendering for visitors whose session holds no "userInfo" entry,
 * and sends them back to login with an alert.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using VelriMex.Model;

public partial class system_frame_main : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        UserInfo info = (UserInfo)Session["userInfo"];
        if (info == null)
        {
            Response.Write(" <script type=text/javascript> alert('您没有登录或登录超时，请重新登录！');location='../login.aspx'; </script> ");
            // Ends the response so nothing of the page follows the script.
            Response.End();
        }
    }
}

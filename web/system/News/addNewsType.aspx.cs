/*
 * Adds a news type by name for a signed-in user, after two Utils string checks on the name.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using VelriMex.DAL ;
using VelriMex.Model;
using VelriMex.Common ;

public partial class Manager_News_addNewsType : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        UserInfo info = (UserInfo)Session["userInfo"];
        if (info == null)
        {
            Response.Redirect("../login.aspx");
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        string typeName=txtNewsTypeName.Text;
        // The type is stored only when both IsSafeSqlString and IsSafeUserInfoString return false;
        // when the first returns true an alert is shown, and when only the second returns true
        // nothing is added and no message is written.
        if (!Utils.IsSafeSqlString(typeName))
        {
            if (!Utils.IsSafeUserInfoString(typeName))
            {
                 int n = NewsTypeService.AddNewsType(typeName);
                 if (n > 0)
                 {
                     Response.Write("<script Language=JavaScript>alert('添加成功！');</script>");
                 }
             }
        }
        else
        {
            Response.Write("<script Language=JavaScript>alert('请勿提交非法字符！');</script>");
        }
    }
}

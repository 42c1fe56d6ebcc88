/*
 * Handles the login postback. The click handler checks the typed verification code against the
 * session copy, then looks the user up by name and compares passwords. On success it stores the
 * user in session and redirects to the main frame page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using VelriMex.Model;
using VelriMex.DAL;

public class system_login : Page
{
    protected HtmlInputText txtUserName;
    protected HtmlInputPassword txtUserInfoPwd;
    protected TextBox txtYanZhengMa;
    protected Image ibValidate;
    protected Button Button2;
    protected Literal liScript;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// 点击登录按钮事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Button2_Click(object sender, EventArgs e)
    {
        string username = txtUserName.Value;
        string pwd = txtUserInfoPwd.Value; 
        UserInfo userInfo = UserInfoService.FindUserInfoByName(username);
        string code = txtYanZhengMa.Text;
        

        // A missing session code fails like a mismatch, and either way the code is removed so it
        // cannot be reused.
        if (Session["code"] == null || code != Session["code"].ToString())
        {
            //验证码错误!
            liScript.Text = "<script>alert('您的验证码有误~');</script>";
            Session.Remove("code");
            return; 
        }
        // 验证码只能用一次
        Session.Remove("code");

        // An unknown name and a wrong password show the same message.
        if (userInfo == null || userInfo.UserInfoPwd != pwd)
        { //登录失败!
            liScript.Text = "<script>alert('此用户不存在,请仔细检查帐号或密码是否有错~');</script>";
            return;   
        }
        Session["userInfo"] = userInfo;
        // The timeout is in minutes, so the session lasts 60 idle minutes.
        Session.Timeout = 60;
        Response.Redirect("frame/main.aspx");


    }
}

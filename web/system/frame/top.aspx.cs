/*
 * Fills the top frame header with the signed-in user's name, the server's IP addresses and the
 * current time, after the same "userInfo" session check the other frame pages make.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using VelriMex.Model;
using System.Net;

public partial class system_frame_top : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        UserInfo info = (UserInfo)Session["userInfo"];
        if (info == null)
        {
            form1.Target = "_blank";
            Response.Redirect("../login.aspx");
            Response.Write(" <script type=text/javascript> alert('您没有登录或登录超时，请重新登录！');location='../login.aspx'; </script> ");
            return;
        }
        // The labels are filled only on the first request; postbacks keep their values through
        // view state.
        if (!IsPostBack)
        {
            //获取服务器主机名
            string hostName = System.Net.Dns.GetHostName();
            //服务器IP，通过DNS来获取 
            System.Net.IPHostEntry hostEntry = System.Net.Dns.GetHostEntry(hostName);
            string strIP = "";
            //获得服务器所有的IP       
            IPAddress[] ipList = hostEntry.AddressList;
            foreach (IPAddress ip in ipList)
            {
                strIP += ip.ToString();
            }
            lblUserName.Text = info.UserInfoName;
            lblIp.Text = strIP;
            lblTime.Text = DateTime.Now.ToString();
        }
    }
}

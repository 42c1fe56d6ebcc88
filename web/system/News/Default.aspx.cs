/*
 * Lists news items 30 per page for a signed-in user, with first, previous, next and last links
 * that reload this page with a pageNo query value. On the first request BindData reads the page
 * number, fetches that page and the total count through NewsInfoService and binds the repeater. A
 * repeater command deletes the row's item and reloads the list.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using VelriMex.Model;
using VelriMex.DAL;

public partial class Manager_News_Default : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        UserInfo info = (UserInfo)Session["userInfo"];
        if (info == null)
        {
            // Redirect ends the request, so no data is bound for a visitor without a session.
            Response.Redirect("../login.aspx");
            
        }

        if (!IsPostBack)
        {
            try
            {
                BindData();
            }
            catch (Exception) when (Request.QueryString["pageNo"] != null)
            {
                // A binding failure with a page number, such as a non-numeric pageNo, reloads the page
                // without one, which shows page 1; without a page number the error is shown.
                Response.Redirect("Default.aspx");
            }
            
        }
    }
    /// <summary>
    /// 绑定数据
    /// </summary>
    protected void BindData()
    {
        int pageSize = 30;// 每页显示的记录数

         int pageNo = 1;// 页号

         string strPageNo = Request.QueryString["pageNo"];

         if (strPageNo != null)
         {
             pageNo = int.Parse(strPageNo);
         }
         
        List<NewsInfo> newsList = NewsInfoService.FindAllNewsInfo(pageSize, pageNo);
        // The page count rounds up: 61 records at 30 per page give 2 full pages plus 1, so 3; the
        // previous and next links are set only when pageNo is not the first or the last page.
        int count = NewsInfoService.FindAllNewsCounts();

        //总页数    每页显示记录数、  总记录条数
        int allpages = count / pageSize + (count % pageSize == 0 ? 0 : 1);
        //总页数
        this.lblAllPage.Text = allpages.ToString();
        //当前页码
        this.lblNowPage.Text = pageNo.ToString();

        //首页
        this.farstPage.HRef = "Default.aspx?pageNo=" + 1;
        //上一页
        if (pageNo != 1)
        {
            this.lastPage.HRef = "Default.aspx?pageNo=" + (pageNo - 1);
        }
        //下一页
        if (pageNo != allpages)
        {
            this.nextPage.HRef = "Default.aspx?pageNo=" + (pageNo + 1);
        }
        //尾页
        this.aendPage.HRef = "Default.aspx?pageNo=" + allpages;
        this.rpt1.DataSource=newsList;
        this.rpt1.DataBind();
    }
    protected void rpt1_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        HiddenField hf = e.Item.FindControl("lblId") as HiddenField;
        // Each repeater row carries its record id in the hidden field lblId; after a successful
        // delete the redirect without pageNo shows page 1 again.
        int id = int.Parse(hf.Value);

         int n=NewsInfoService.DeleteNewsInfo(id);
         if (n > 0)
         {
             Response.Redirect("Default.aspx");
         }
    }
}

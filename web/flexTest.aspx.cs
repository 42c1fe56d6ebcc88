/*
 * Shows one page of news items from all types on the first load, along with the current page
 * number and the total page count. Page_Load calls BindData, which reads the query string, gets
 * one page of items and the overall count from NewsInfoService, and binds them to the page
 * controls.
 */
using VelriMex.DAL;
using VelriMex.Model;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public partial class flexTest : System.Web.UI.Page
{
    protected global::System.Web.UI.WebControls.Repeater listAllNews;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl pageCount;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl pageIndex;

    protected global::System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }

    protected global::System.Web.HttpApplication ApplicationInstance
    {
        get
        {
            return this.Context.ApplicationInstance;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // No exception handling here, so any error from binding fails the request.
            BindData();
        }

    }
    /// <summary>
    /// A non-numeric id fails the request; a missing or non-numeric pageIndex shows page 1.
    /// </summary>
    private void BindData()
    {



        int pageSize = 21;
        int nowPage = 1;
        int id = System.Convert.ToInt32(Request.QueryString["id"]);
        // A failed TryParse leaves nowPage at 0, hence the reset to 1; zero or negative numbers
        // parse and pass through unchanged.
        if (!int.TryParse(Request.QueryString["pageIndex"], out nowPage)) nowPage = 1;
        // Items are paged across all types, 21 per page.
        List<NewsInfo> newsList = NewsInfoService.FindAllNewsInfo(pageSize, nowPage);

        int allrecord = NewsInfoService.FindAllNewsCounts();
        // The count also spans all types: 43 records give 2 + 1 = 3 pages.
        int allPage = allrecord / pageSize + (allrecord % pageSize == 0 ? 0 : 1);


        // The requested page is shown as is, so it can exceed the page count.
        pageIndex.InnerText = nowPage.ToString();
        pageCount.InnerText = allPage.ToString();
         


        listAllNews.DataSource = newsList;
        listAllNews.DataBind();
    }

}

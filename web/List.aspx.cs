/*
 * Lists one news type's articles 36 per page, with first, previous, next and last links built from
 * the id and pageNo query values. After the same two Utils checks as Article.aspx.cs, it loads the
 * page of articles, the type's name for the title and breadcrumb links, and the type's total
 * count, from which it derives the page count. A side repeater shows a general list. Any exception
 * in loading, such as a non-numeric pageNo or an unknown type, redirects to Default.aspx.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using VelriMex.DAL;
using VelriMex.Model;
using VelriMex.Common;

public partial class List : System.Web.UI.Page
{
    protected global::System.Web.UI.HtmlControls.HtmlTitle titleName;

    protected global::System.Web.UI.HtmlControls.HtmlAnchor leixing;

    protected global::System.Web.UI.HtmlControls.HtmlAnchor topleixing;

    protected global::System.Web.UI.WebControls.Repeater rpt1;

    protected global::System.Web.UI.WebControls.Label lblNowPage;

    protected global::System.Web.UI.HtmlControls.HtmlAnchor farstPage;

    protected global::System.Web.UI.HtmlControls.HtmlAnchor lastPage;

    protected global::System.Web.UI.HtmlControls.HtmlAnchor nextPage;

    protected global::System.Web.UI.HtmlControls.HtmlAnchor aendPage;

    protected global::System.Web.UI.WebControls.Label lblAllPage;

    protected global::System.Web.UI.WebControls.Repeater rptTopNews;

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
            try
            {
                this.BindData();
            }
            catch (System.Exception)
            {
                Response.Redirect("Default.aspx");
            }

        }
    }
    protected void BindData()
    {
        // As in Article.aspx.cs, a true first check redirects home, and a true second check leaves
        // the page unbound.
        if (!Utils.IsSafeSqlString(Request.QueryString["id"]))
        {
            if (!Utils.IsSafeUserInfoString(Request.QueryString["id"]))
            {
                int pageSize = 36;
                int pageIndex = 1;
                int id = System.Convert.ToInt32(Request.QueryString["id"]);

                // A missing pageNo keeps page 1. Non-numeric text makes int.Parse throw, which
                // Page_Load turns into a redirect. The value is not range-checked, so 0 or a page
                // past the end is passed straight to the service.
                string temp = Request.QueryString["pageNo"];
                if (temp != null)
                {
                    pageIndex = int.Parse(temp);
                }
                List<NewsInfo> newsList = NewsInfoService.FindAllNewsInfo(pageSize, pageIndex, id);
                leixing.HRef = "List.aspx?id=" + id;

                NewsType newtype = NewsTypeService.FindANewsType(id);
                titleName.Text = newtype.NewsTypeName + "论文 - 找专业论文到示例论文网";
                leixing.InnerHtml = newtype.NewsTypeName;
                leixing.HRef = "List.aspx?id=" + id;

                topleixing.InnerHtml = newtype.NewsTypeName;
                topleixing.HRef = "List.aspx?id=" + id;

                int allrecord = NewsInfoService.FindAllNewsCounts(id);
                // This is ceiling division. 72 records give 72 / 36 = 2 with no remainder, so 2
                // pages, while 73 give 2 + 1 = 3. Zero records give 0 pages.
                int allPage = allrecord / pageSize + (allrecord % pageSize == 0 ? 0 : 1);


                lblAllPage.Text = allPage.ToString();
                lblNowPage.Text = pageIndex.ToString();

                farstPage.HRef = "List.aspx?id=" + id;
                // On page 1 the previous link keeps whatever the markup defines.
                if (pageIndex != 1)
                {
                    lastPage.HRef = "List.aspx?pageNo=" + (pageIndex - 1) + "&&id=" + id;
                }
                // The test is inequality, not less-than, so with 0 pages or a pageNo past the end,
                // the next link is still set to pageIndex + 1.
                if (pageIndex != allPage)
                {
                    nextPage.HRef = "List.aspx?pageNo=" + (pageIndex + 1) + "&&id=" + id;
                }
                // The last-page link carries allPage, which is 0 when the type has no records.
                aendPage.HRef = "List.aspx?pageNo=" + allPage + "&&id=" + id;


                rpt1.DataSource = newsList;
                rpt1.DataBind();

                rptTopNews.DataSource = NewsInfoService.FindAllNewsInfo(30, 1);
                rptTopNews.DataBind();
            }
        }
        else
        {
            Response.Redirect("Default.aspx");
        }
    }
}

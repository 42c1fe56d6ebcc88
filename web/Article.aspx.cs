/*
 * Shows one news article chosen by the id query value. The page checks the raw id with two Utils
 * tests, loads the article through NewsInfoService, and fills the title, meta keywords, heading,
 * date label, body label and a link to the article's type list. A side repeater gets a general
 * list from the same service. Any exception during the first load, such as a non-numeric id or an
 * article that comes back null, sends the browser to Default.aspx.
 */
using VelriMex.Common;
using VelriMex.DAL;
using VelriMex.Model;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public partial class Article : System.Web.UI.Page
{
    protected global::System.Web.UI.HtmlControls.HtmlTitle titleName;

    protected global::System.Web.UI.HtmlControls.HtmlMeta keywords;

    protected global::System.Web.UI.HtmlControls.HtmlAnchor leixing;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl h1Title;

    protected global::System.Web.UI.WebControls.Label lblData;

    protected global::System.Web.UI.WebControls.Label lblNewsContent;

    protected global::System.Web.UI.WebControls.Repeater rpt1;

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

    /// <summary>
    /// Binding runs only on the first request, not on postbacks.
    /// </summary>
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
        // Data is bound only when both Utils checks return false. A true result from the first
        // check redirects home, while a true result from the second leaves the page unbound and
        // does not redirect.
        if (!Utils.IsSafeSqlString(Request.QueryString["id"]))
        {
            if (!Utils.IsSafeUserInfoString(Request.QueryString["id"]))
            {
                // Convert.ToInt32 turns a missing id into 0 and throws FormatException on
                // non-numeric text, which Page_Load catches.
                int id = System.Convert.ToInt32(Request.QueryString["id"]);

                NewsInfo newsinfo = NewsInfoService.FindANewsInfo(id);
                lblNewsContent.Text = newsinfo.NewsInfoContent;
                lblData.Text = newsinfo.NewsInfoData;


                // The breadcrumb link leads to List.aspx with the article's type id, the listing
                // page for this article's category.
                leixing.HRef = "List.aspx?id=" + newsinfo.NewsType.NewsTypeId;
                leixing.InnerHtml = newsinfo.NewsType.NewsTypeName;

                {
                    titleName.Text = newsinfo.NewsInfoTitle;
                    keywords.Content = newsinfo.NewsInfoKey;
                    this.h1Title.InnerText = newsinfo.NewsInfoTitle;

                }

                rpt1.DataSource = NewsInfoService.FindAllNewsInfo(30, 1);
                rpt1.DataBind();
            }
        }
        else
        {
            Response.Redirect("Default.aspx");
        }
    }

}

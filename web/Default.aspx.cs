/*
 * Builds the home page by filling eighteen repeaters on the first request only, each from its own
 * NewsInfoService.FindAllNewsInfo call. The two-argument calls take a page size and a page index.
 * The three-argument calls add a type id, in the order List.aspx.cs uses: page size, page index,
 * type id. Most sections pair two repeaters over one type id, with the first reading page 1 and
 * the second page 2. Exceptions from any call are not caught in this page, unlike in Article and
 * List.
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

public partial class _Default : System.Web.UI.Page
{
    protected global::System.Web.UI.WebControls.Repeater rpt1;
    protected global::System.Web.UI.WebControls.Repeater rptTop;
    protected global::System.Web.UI.WebControls.Repeater rptBiYeZiXun;
    protected global::System.Web.UI.WebControls.Repeater rptBiYeZiXun2;
    protected global::System.Web.UI.WebControls.Repeater rptJingJi1;
    protected global::System.Web.UI.WebControls.Repeater rptr12;
    protected global::System.Web.UI.WebControls.Repeater rptl21;
    protected global::System.Web.UI.WebControls.Repeater rptl22;
    protected global::System.Web.UI.WebControls.Repeater rptc21;
    protected global::System.Web.UI.WebControls.Repeater rptc22;
    protected global::System.Web.UI.WebControls.Repeater rptr21;
    protected global::System.Web.UI.WebControls.Repeater rptr22;
    protected global::System.Web.UI.WebControls.Repeater rptl31;
    protected global::System.Web.UI.WebControls.Repeater rptl32;
    protected global::System.Web.UI.WebControls.Repeater rptc31;
    protected global::System.Web.UI.WebControls.Repeater rptc32;
    protected global::System.Web.UI.WebControls.Repeater rptr31;
    protected global::System.Web.UI.WebControls.Repeater rptr32;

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
    /// Binding runs only on the first request of the page, not on postbacks.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
        
            BindData();
        }

    }
    private void BindData()
    {

        #region 绑定新闻中心的代码段

        // Page 1 at page size 7 of the list with no type filter.
        rpt1.DataSource = NewsInfoService.FindAllNewsInfo(7, 1);
        rpt1.DataBind();
        #endregion
        #region 绑定头条新闻的代码段
        // rptTop reads page 2 at page size 6 from the same unfiltered list. Because rpt1 uses size
        // 7, the two pages are counted at different sizes.
        rptTop.DataSource = NewsInfoService.FindAllNewsInfo(6, 2);
        rptTop.DataBind();
        #endregion
        #region 绑定毕业咨询的代码段
        // Type 28 is split over two repeaters, page 1 and page 2, both at size 6. Since the page
        // size is the same, the second page continues where the first ends.
        rptBiYeZiXun.DataSource = NewsInfoService.FindAllNewsInfo(6, 1, 28);
        rptBiYeZiXun.DataBind();

        rptBiYeZiXun2.DataSource = NewsInfoService.FindAllNewsInfo(6, 2, 28);
        rptBiYeZiXun2.DataBind();
        #endregion
        #region 绑定经济管理论文的代码段
        // rptJingJi1 and rptr12 each take page 1 at size 5, from types 3 and 4 respectively.
        rptJingJi1.DataSource = NewsInfoService.FindAllNewsInfo(5, 1, 3);
        rptJingJi1.DataBind();

        rptr12.DataSource = NewsInfoService.FindAllNewsInfo(5, 1, 4);
        rptr12.DataBind();

        // For types 13 and 5 the first repeater reads page 1 at size 4, and the second reads page
        // 2 at size 5, a different page size from the first.
        rptl21.DataSource = NewsInfoService.FindAllNewsInfo(4, 1, 13);
        rptl21.DataBind();

        rptl22.DataSource = NewsInfoService.FindAllNewsInfo(5, 2, 13);
        rptl22.DataBind();

        rptc21.DataSource = NewsInfoService.FindAllNewsInfo(4, 1, 5);
        rptc21.DataBind();

        rptc22.DataSource = NewsInfoService.FindAllNewsInfo(5, 2, 5);
        rptc22.DataBind();

        // Type 2 pairs page 1 at size 5 with page 2 at size 6.
        rptr21.DataSource = NewsInfoService.FindAllNewsInfo(5, 1, 2);
        rptr21.DataBind();

        rptr22.DataSource = NewsInfoService.FindAllNewsInfo(6, 2, 2);
        rptr22.DataBind();
        #endregion

        #region 绑定市场营销论文的代码段
        // For types 6, 9 and 15 the first repeater reads page 1 at size 4 or 5, and the second
        // reads page 2 at size 9.
        rptl31.DataSource = NewsInfoService.FindAllNewsInfo(4, 1, 6);
        rptl31.DataBind();

        rptl32.DataSource = NewsInfoService.FindAllNewsInfo(9, 2, 6);
        rptl32.DataBind();

        rptc31.DataSource = NewsInfoService.FindAllNewsInfo(4, 1, 9);
        rptc31.DataBind();

        rptc32.DataSource = NewsInfoService.FindAllNewsInfo(9, 2, 9);
        rptc32.DataBind();

        rptr31.DataSource = NewsInfoService.FindAllNewsInfo(5, 1, 15);
        rptr31.DataBind();

        rptr32.DataSource = NewsInfoService.FindAllNewsInfo(9, 2, 15);
        rptr32.DataBind();
        #endregion

    }
   
}

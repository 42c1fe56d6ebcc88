/// <summary>
/// Manager_News_Default 的控件声明
/// </summary>
public partial class Manager_News_Default
{
    protected global::System.Web.UI.WebControls.Repeater rpt1;
    protected global::System.Web.UI.WebControls.Label lblNowPage;
    protected global::System.Web.UI.WebControls.Label lblAllPage;
    protected global::System.Web.UI.HtmlControls.HtmlAnchor farstPage;
    protected global::System.Web.UI.HtmlControls.HtmlAnchor lastPage;
    protected global::System.Web.UI.HtmlControls.HtmlAnchor nextPage;
    protected global::System.Web.UI.HtmlControls.HtmlAnchor aendPage;
}

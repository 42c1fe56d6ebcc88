/// <summary>
/// Manager_News_updataNews 的控件声明
/// </summary>
public partial class Manager_News_updataNews
{
    protected global::System.Web.UI.WebControls.Label lblNewsId;
    protected global::System.Web.UI.WebControls.DropDownList ddlNewsType;
    protected global::System.Web.UI.WebControls.TextBox txtNewsTitle;
    protected global::System.Web.UI.WebControls.TextBox txtNewsKeys;
    protected global::System.Web.UI.WebControls.TextBox txtNewsContent;
    protected global::System.Web.UI.WebControls.TextBox txtNewsImg;
}

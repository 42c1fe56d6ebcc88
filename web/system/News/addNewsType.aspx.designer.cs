/// <summary>
/// Manager_News_addNewsType 的控件声明
/// </summary>
public partial class Manager_News_addNewsType
{
    protected global::System.Web.UI.WebControls.TextBox txtNewsTypeName;
}

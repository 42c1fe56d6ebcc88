/// <summary>
/// system_frame_top 的控件声明
/// </summary>
public partial class system_frame_top
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.Label lblUserName;
    protected global::System.Web.UI.WebControls.Label lblIp;
    protected global::System.Web.UI.WebControls.Label lblTime;
}

#pragma warning disable 1591

/// <summary>
/// message_Default 的源代码
/// </summary>
public partial class message_Default : global::System.Web.SessionState.IRequiresSessionState {
    
    /// <summary>
    /// messageInfo 控件
    /// </summary>
    /// <remarks>
    /// 自动生成的字段。
    /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl messageInfo;
    
    /// <summary>
    /// Profile 属性
    /// </summary>
    protected global::System.Web.Profile.DefaultProfile Profile {
        get {
            // Casts the context profile to DefaultProfile, so this getter throws if the site
            // configures a profile of another type.
            return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    
    /// <summary>
    /// ApplicationInstance 属性
    /// </summary>
    protected global::System.Web.HttpApplication ApplicationInstance {
        get {
            // Returns the application object serving this request rather than caching it, so each
            // call reflects the current context.
            return this.Context.ApplicationInstance;
        }
    }
}

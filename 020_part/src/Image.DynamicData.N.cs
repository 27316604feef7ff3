using System.Runtime.CompilerServices;

public partial class System_Controls_FieldTemplates_Image {
    
    protected global::System.Web.UI.WebControls.Label lb_Title;
    
    protected global::System.Web.UI.WebControls.Image img_Value;
    
    /// <summary>
    /// Hard cast of Context.Profile, so it throws if the site's profile is another type.
    /// </summary>
    protected new global::System.Web.Profile.DefaultProfile Profile {
        get {
            return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    
    /// <summary>
    /// Hard cast; access throws when the application instance is not global_asax.
    /// </summary>
    protected global::ASP.global_asax ApplicationInstance {
        get {
            return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }
}

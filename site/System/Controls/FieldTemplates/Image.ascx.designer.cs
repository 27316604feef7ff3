public partial class System_Controls_FieldTemplates_Image {
    
    protected global::System.Web.UI.WebControls.Label lb_Title;
    
    protected global::System.Web.UI.WebControls.Image img_Value;
    
    /// <summary>
    /// Hard cast of Context.Profile, so it throws if the site's profile is another type.
    /// </summary>
    protected global::System.Web.Profile.DefaultProfile Profile {
        get {
            return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    
    protected global::System.Web.HttpApplication ApplicationInstance {
        get {
            return this.Context.ApplicationInstance;
        }
    }
}

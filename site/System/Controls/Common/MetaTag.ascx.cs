using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Profile;
using System.Web.SessionState;
using TelroMex.Business.Manager;
using TelroMex.Business.Model;

public partial class System_Controls_Common_MetaTag : System.Web.UI.UserControl
{
    /// <summary>
    /// Casts the context profile to DefaultProfile, so a profile of another type throws
    /// InvalidCastException when read.
    /// </summary>
    protected DefaultProfile Profile 
    { 
        get { return (DefaultProfile)this.Context.Profile; } 
    }
    protected HttpApplication ApplicationInstance 
    { 
        get { return this.Context.ApplicationInstance; } 
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // The one settings row of the site; a null result leaves the title and meta tags untouched.
            TelroMex.Business.Model.Site objPersonal = TelroMex.Business.Manager.Site.Get();
            if (objPersonal != null)
            {
                if (objPersonal.Title != "")
                    Page.Header.Title = objPersonal.Title + " - " + Page.Header.Title;

                if (objPersonal.GenerateMeta == true)
                {
                    // ReVisit is written with " Days" appended, so 7 gives content='7 Days'. The texts are
                    // attribute-encoded, so an apostrophe stays inside its single-quoted attribute.
                    string MetaTags = "<meta name='description' content='" + HttpUtility.HtmlAttributeEncode(objPersonal.Description) + "'>" +
                          "\n\r<meta name='keywords' content='" + HttpUtility.HtmlAttributeEncode(objPersonal.Keywords) + "'>\n\r" +
                          "<meta name='revisit-after' content='" + objPersonal.ReVisit + " Days'>\n\r" +
                          "<meta name='Robots' content='" + HttpUtility.HtmlAttributeEncode(objPersonal.RobotToDo) + "'>\n\r" +
                          "<meta name='author' content='" + HttpUtility.HtmlAttributeEncode(objPersonal.Author) + "'>\n\r" +
                          "<meta name='copyright' content='" + HttpUtility.HtmlAttributeEncode(objPersonal.Copyrights) + "'>\n\r";
                    // When GenerateMeta is false, this assignment is skipped and the literal keeps
                    // whatever text its markup set.
                    lit_MetaTags.Text = MetaTags;
                }
            }
        }
    }
}

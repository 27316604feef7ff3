/*
 * A page class with no load logic of its own; implementing IRequiresSessionState gives its
 * requests read-write session access, and its properties read the profile and application instance
 * from Context on each get.
 */
using System;
using System.Data.SqlTypes;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Serialization;


public class System_Pages_Content_BackupAndRestore : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    #region propertys

    #region Private Members
    #endregion

    #region Protected Members

    /// <summary>
    /// Nothing in this class assigns these fields, so they stay null unless set from outside it.
    /// </summary>
    protected System.Web.UI.WebControls.Image img_Title;
    protected System.Web.UI.WebControls.Label lab_Title;

    /// <summary>
    /// Profile is cast from Context.Profile on every get, so it throws InvalidCastException if the
    /// runtime object is of another type.
    /// </summary>
    protected System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return (System.Web.Profile.DefaultProfile)this.Context.Profile;
        }
    }

    /// <summary>
    /// No value is cached, so each get returns whatever instance the current Context holds at that
    /// moment.
    /// </summary>
    protected System.Web.HttpApplication ApplicationInstance
    {
        get
        {
            return this.Context.ApplicationInstance;
        }
    }

    #endregion

    #region Public Members
    #endregion
    #endregion

    /// <summary>
    /// The empty body means a page load runs none of this class's own code.
    /// </summary>
    protected void Page_Load( object sender, EventArgs e )
    {
    }
}

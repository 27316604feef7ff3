/*
 * User control showing a title and a value as read-only text, keeping both only in the Text of two
 * labels.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;



public partial class System_Controls_FieldTemplates_ReadOnlyText : System.Web.UI.UserControl
{
    #region Public Properties

        /// <summary>
        /// Passes straight through to lb_Title, so reading returns whatever the label currently
        /// holds.
        /// </summary>
        public string Title
        {
            set { lb_Title.Text = value; }
            get { return lb_Title.Text; }
        }


        /// <summary>
        /// Same pass-through for lb_Value, holding the displayed value.
        /// </summary>
        public string Value
        {
            set { lb_Value.Text = value; }
            get { return lb_Value.Text; }
        }

        #endregion

    protected void Page_Load(object sender, EventArgs e)
    {

    }
}

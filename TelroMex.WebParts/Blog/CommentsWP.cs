/*
 * Shows the comments of one blog post, chosen by the Id query value, with a form for adding a
 * comment below them. CreateChildControls parses Id, creates the Xml control, calls LoadComments
 * to fill it, and then builds the form when the user may post. LoadComments turns the post's
 * comments into an XML document and hands it to the Xml control together with the configured
 * stylesheet. The submit handler stores a new BlogComment and calls LoadComments again on the same
 * control. The _Xml field is shared by all three methods, so LoadComments works only after
 * CreateChildControls has assigned it. A missing, non-numeric or negative Id leaves the part with
 * no child controls at all.
 */
using TelroMex.Business.Model;

using System;
using System.Collections.Generic;
using System.Web;

using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using System.Xml;
using System.Security.Permissions;


namespace TelroMex.WebParts.Blog
{
    [AspNetHostingPermission(SecurityAction.Demand, Level = AspNetHostingPermissionLevel.Minimal)]
    [AspNetHostingPermission(SecurityAction.InheritanceDemand, Level = AspNetHostingPermissionLevel.Minimal)]
    public class CommentsWP : System.Web.UI.WebControls.WebParts.WebPart
    {
        /// <summary>
        /// Assigned in CreateChildControls and reused by LoadComments both on the first build and
        /// after a submit. It is null until then, so calling LoadComments earlier throws on its
        /// first line.
        /// </summary>
        private Xml _Xml = null;
        /// <summary>
        /// This field and the form fields below stay null whenever the form is not built: no usable
        /// Id, or a guest user while anonymous comments are off.
        /// </summary>
        private Panel _pan_CommentAdd = null;
        private Panel _pan_CommentAdd_TitleRow = null;
        private Panel _pan_CommentAdd_CommentRow = null;
        private Panel _pan_CommentAdd_ControlRow = null;
        private Label _lab_CommentAdd_TitleRow_Title = null;
        private Label _lab_CommentAdd_CommentRow_Title = null;
        private TextBox _tb_CommentAdd_TitleRow_Value = null;
        private TextBox _tb_CommentAdd_CommentRow_Value = null;
        private Button _btn_CommentAdd_Submit = null;
        private RequiredFieldValidator _rfv_CommentAdd_Title = null;
        private RequiredFieldValidator _rfv_CommentAdd_Comment = null;

        /// <summary>
        /// LoadComments reads this each time it runs, so a new value is used on the next build or
        /// submit.
        /// </summary>
        private string _XsltUrl = "~/System/Design/xslt/WebParts/Blog/Comments.xslt";
        [WebDisplayName("XSL-T url")]
        [WebBrowsable(true)]
        [WebDescription("")]
        [Personalizable(true)]
        public string XsltUrl
        {
            get { return _XsltUrl; }
            set { _XsltUrl = value; }
        }

        /// <summary>
        /// When false, only authenticated users see the add form.
        /// </summary>
        private bool _AllowAnonymouseComments = false;
        [Personalizable(true)]
        [WebBrowsable(true)]
        [WebDescription("")]
        [WebDisplayName("Allow anonymouse comments")]
        public bool AllowAnonymouseComments
        {
            get { return _AllowAnonymouseComments; }
            set { _AllowAnonymouseComments = value; }
        }

        /// <summary>
        /// This is the base class for the form panel, and each inner control adds a suffix to it.
        /// With the default, each row panel gets Blog_CommentsWP_AddComment_Row and the button gets
        /// Blog_CommentsWP_AddComment_Button.
        /// </summary>
        private string _AddCommentCssClass = "Blog_CommentsWP_AddComment";
        [Personalizable(true)]
        [WebDescription("")]
        [WebDisplayName("Add comment CssClass")]
        [WebBrowsable(true)]
        public string AddCommentCssClass
        {
            get { return _AddCommentCssClass; }
            set { _AddCommentCssClass = value; }
        }
        //-----

        protected override void CreateChildControls()
        {
            this.Controls.Clear();

            // _QueryId = ID of BlogPost to add comment
            if (HttpContext.Current.Request.QueryString["Id"] != null)
            {
                // Stays -1 when Convert.ToInt32 throws on a value such as "abc" or one outside the
                // int range, so bad input falls through the check below and produces an empty
                // part.
                int _QueryId = -1;
                try
                {
                    _QueryId = Convert.ToInt32(HttpContext.Current.Request.QueryString["Id"]);
                }
                catch { }

                // Zero passes this check, so Id=0 still builds the list and the form.
                if (_QueryId > -1)
                {
                    this._Xml = new Xml();

                    // LoadComments sets up _Xml, so the Xml control must be created first.
                    this.LoadComments(_QueryId);

                    // The list is added before the form panel, so the comments render above the
                    // form.
                    this.Controls.Add(_Xml);

                    // The form is built only for users allowed to post; the submit handler does
                    // not check this again.
                    if (HttpContext.Current.User.Identity.IsAuthenticated || _AllowAnonymouseComments)
                    {
                        this._pan_CommentAdd = new Panel();
                        this._pan_CommentAdd.CssClass = this._AddCommentCssClass;
                        this.Controls.Add(this._pan_CommentAdd);

                        //--

                        this._pan_CommentAdd_TitleRow = new Panel();
                        this._pan_CommentAdd_TitleRow.CssClass = this._AddCommentCssClass + "_Row";
                        this._pan_CommentAdd.Controls.Add(this._pan_CommentAdd_TitleRow);

                        this._lab_CommentAdd_TitleRow_Title = new Label();
                        this._lab_CommentAdd_TitleRow_Title.Text = "Title";
                        this._lab_CommentAdd_TitleRow_Title.CssClass = this._AddCommentCssClass + "_RowTitle";
                        this._pan_CommentAdd_TitleRow.Controls.Add(this._lab_CommentAdd_TitleRow_Title);

                        this._tb_CommentAdd_TitleRow_Value = new TextBox();
                        this._tb_CommentAdd_TitleRow_Value.CssClass = this._AddCommentCssClass + "_RowValue";
                        // MaxLength limits the title box to 50 characters in the browser; the
                        // comment box below sets no length limit.
                        this._tb_CommentAdd_TitleRow_Value.MaxLength = 50;
                        // IDs come from the part ID so that validator targets and the validation
                        // group stay unique when several instances share a page.
                        this._tb_CommentAdd_TitleRow_Value.ID = this.ID + "_tb_CommentAdd_TitleRow_Value";
                        this._pan_CommentAdd_TitleRow.Controls.Add(this._tb_CommentAdd_TitleRow_Value);

                        this._rfv_CommentAdd_Title = new RequiredFieldValidator();
                        this._rfv_CommentAdd_Title.ControlToValidate = this._tb_CommentAdd_TitleRow_Value.ID;
                        this._rfv_CommentAdd_Title.CssClass = this._AddCommentCssClass + "_RowValidator";
                        // Text is the marker shown beside the box while it is empty; ErrorMessage
                        // is the same "*" for any validation summary.
                        this._rfv_CommentAdd_Title.Text = "*";
                        this._rfv_CommentAdd_Title.ErrorMessage = "*";
                        // Both validators and the button share one group, so Submit checks only
                        // this form and no other part on the page.
                        this._rfv_CommentAdd_Title.ValidationGroup = this.ID + "_ValidationGroup";
                        this._pan_CommentAdd_TitleRow.Controls.Add(this._rfv_CommentAdd_Title);

                        //--

                        this._pan_CommentAdd_CommentRow = new Panel();
                        this._pan_CommentAdd_CommentRow.CssClass = this._AddCommentCssClass + "_Row";
                        this._pan_CommentAdd.Controls.Add(this._pan_CommentAdd_CommentRow);

                        this._lab_CommentAdd_CommentRow_Title = new Label();
                        this._lab_CommentAdd_CommentRow_Title.Text = "Comment";
                        this._lab_CommentAdd_CommentRow_Title.CssClass = this._AddCommentCssClass + "_RowTitle";
                        this._pan_CommentAdd_CommentRow.Controls.Add(this._lab_CommentAdd_CommentRow_Title);

                        this._tb_CommentAdd_CommentRow_Value = new TextBox();
                        this._tb_CommentAdd_CommentRow_Value.CssClass = this._AddCommentCssClass + "_RowValue";
                        // MultiLine makes the comment box render as a text area instead of a
                        // single-line input.
                        this._tb_CommentAdd_CommentRow_Value.TextMode = TextBoxMode.MultiLine;
                        this._tb_CommentAdd_CommentRow_Value.ID = this.ID + "_tb_CommentAdd_CommentRow_Value";
                        this._pan_CommentAdd_CommentRow.Controls.Add(this._tb_CommentAdd_CommentRow_Value);

                        this._rfv_CommentAdd_Comment = new RequiredFieldValidator();
                        this._rfv_CommentAdd_Comment.ControlToValidate = this._tb_CommentAdd_CommentRow_Value.ID;
                        this._rfv_CommentAdd_Comment.CssClass = this._AddCommentCssClass + "_RowValidator";
                        this._rfv_CommentAdd_Comment.Text = "*";
                        this._rfv_CommentAdd_Comment.ErrorMessage = "*";
                        this._rfv_CommentAdd_Comment.ValidationGroup = this.ID + "_ValidationGroup";
                        this._pan_CommentAdd_CommentRow.Controls.Add(this._rfv_CommentAdd_Comment);

                        //--

                        this._pan_CommentAdd_ControlRow = new Panel();
                        this._pan_CommentAdd_ControlRow.CssClass = this._AddCommentCssClass + "_Row";
                        this._pan_CommentAdd.Controls.Add(this._pan_CommentAdd_ControlRow);

                        this._btn_CommentAdd_Submit = new Button();
                        this._btn_CommentAdd_Submit.Text = "Submit";
                        this._btn_CommentAdd_Submit.CssClass = this._AddCommentCssClass + "_Button";
                        // The Click handler is attached only on the branch that builds the form,
                        // so it is wired only when the form is built.
                        this._btn_CommentAdd_Submit.Click += new EventHandler(_btn_CommentAdd_Submit_Click);
                        this._btn_CommentAdd_Submit.ValidationGroup = this.ID + "_ValidationGroup";
                        this._pan_CommentAdd_ControlRow.Controls.Add(this._btn_CommentAdd_Submit);
                    }
                }
            }
        }

        /// <summary>
        /// Runs on postback after CreateChildControls, so the Id was already accepted there.
        /// </summary>
        private void _btn_CommentAdd_Submit_Click(Object sender, EventArgs e)
        {
            // Nothing is stored while the required-field validators refuse the form.
            if (!this.Page.IsValid)
                return;

            // The Id is parsed again here without the try/catch used in CreateChildControls.
            int _QueryId = Convert.ToInt32(HttpContext.Current.Request.QueryString["Id"].ToString());

            BlogComment _NewComment = new BlogComment();
            _NewComment.Title = this._tb_CommentAdd_TitleRow_Value.Text;
            _NewComment.Text = this._tb_CommentAdd_CommentRow_Value.Text;
            // Links the comment to the post whose comments LoadComments reads back at the end of
            // this method.
            _NewComment.ID_BlogPost = _QueryId;
            // Created is always set here, which LoadComments depends on when it reads
            // Created.Value.
            _NewComment.Created = DateTime.Now;
            if (HttpContext.Current.User.Identity.IsAuthenticated)
            {
                // Stores the login name as it stands, with no mapping to a display name.
                _NewComment.CreatedBy = HttpContext.Current.User.Identity.Name;
            }
            else
            {
                // Guests are all stored under one fixed name.
                _NewComment.CreatedBy = "[Guest]";
            }
            // The comment is stored before the boxes are cleared, so a failure in Create leaves
            // the typed text in the form.
            TelroMex.Business.Manager.BlogComment.Create(_NewComment);

            // Clearing the boxes keeps the saved text from showing again in the form on this
            // response.
            this._tb_CommentAdd_CommentRow_Value.Text = "";
            this._tb_CommentAdd_TitleRow_Value.Text = "";

            // The comments are rebuilt so the new comment shows on the same response.
            this.LoadComments(_QueryId);
        }

        /// <summary>
        /// Load comments.
        /// </summary>
        /// <param name="_QueryId">BlogPost id.</param>
        private void LoadComments(int _QueryId)
        {
            // The stylesheet path is applied on every load, so an edited XsltUrl takes effect
            // without rebuilding the control.
            this._Xml.TransformSource = this._XsltUrl;

            //--

            XmlDocument _XmlDoc = new XmlDocument();

            XmlDeclaration _XmlDecl = _XmlDoc.CreateXmlDeclaration("1.0", "utf-8", null);
            // The root is Comments, with one Comment child per stored comment carrying Id, Date,
            // Time and CreatedBy attributes plus Title and Text child elements.
            XmlElement _XmlEl_Comments = _XmlDoc.CreateElement("Comments");
            _XmlDoc.InsertBefore(_XmlDecl, _XmlDoc.DocumentElement);
            _XmlDoc.AppendChild(_XmlEl_Comments);

            // Count is read directly, so GetByBlogPost must return a list. An empty list gives a
            // bare Comments element.
            IList<BlogComment> _BlogComments = TelroMex.Business.Manager.BlogComment.GetByBlogPost(_QueryId);
            for (int i = 0; i < _BlogComments.Count; i++)
            {
                BlogComment _Comment = _BlogComments[i];

                XmlElement _XmlEl_Comment = _XmlDoc.CreateElement("Comment");
                _XmlEl_Comment.SetAttribute("Id", _Comment.ID.ToString());
                // Created is read with .Value, so every comment must have a creation time.
                _XmlEl_Comment.SetAttribute("Date", _Comment.Created.Value.ToShortDateString());
                // Date and Time use the current thread culture's short formats, so their layout
                // depends on the server culture.
                _XmlEl_Comment.SetAttribute("Time", _Comment.Created.Value.ToShortTimeString());
                // Holds the login name of an authenticated poster or "[Guest]" for comments added
                // by this part.
                _XmlEl_Comment.SetAttribute("CreatedBy", _Comment.CreatedBy);
                _XmlEl_Comments.AppendChild(_XmlEl_Comment);

                XmlElement _XmlEl_Title = _XmlDoc.CreateElement("Title");
                // InnerText is escaped when written out, so markup in user input arrives in the
                // stylesheet as text.
                _XmlEl_Title.InnerText = _Comment.Title;
                _XmlEl_Comment.AppendChild(_XmlEl_Title);

                XmlElement _XmlEl_Text = _XmlDoc.CreateElement("Text");
                _XmlEl_Text.InnerText = _Comment.Text;
                _XmlEl_Comment.AppendChild(_XmlEl_Text);
            }

            // The serialized document, declaration included, replaces what the control held, so
            // after a submit the earlier list is discarded.
            this._Xml.DocumentContent = _XmlDoc.InnerXml;
        }
    }
}

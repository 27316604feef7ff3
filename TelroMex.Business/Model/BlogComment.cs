/*
 * Maps one comment row: the key ID, the ID_BlogPost foreign key of the FK_BlogComment_BlogPost
 * association, the text fields and the creation stamps. Every setter reports its change around
 * SetValidValue, so a tracked comment is marked modified on assignment. The class has no
 * navigation property of its own. A post's comments are reached through BlogPost.BlogComment, and
 * a comment's post only through ID_BlogPost.
 */
namespace TelroMex.Business.Model
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;

    /// <summary>
    /// A comment on a blog post, written by a user or a guest.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName = "TelroMex.Business.Model", Name = "BlogComment")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    public class BlogComment : EntityObject
    {
        #region Primitive Properties

        /// <summary>
        /// The key setter skips equal values, so assigning the current ID changes neither the
        /// notifications nor the tracked state.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        private int _ID;

        /// <summary>
        /// Nullable, matching the ZeroOrOne post end of the association; a null leaves the comment
        /// tied to no post.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<int> ID_BlogPost
        {
            get
            {
                return _ID_BlogPost;
            }
            set
            {
                // No equality check here: assigning the value the comment already has still
                // reports a change to the state manager.
                ReportPropertyChanging("ID_BlogPost");
                _ID_BlogPost = StructuralObject.SetValidValue(value, "ID_BlogPost");
                ReportPropertyChanged("ID_BlogPost");
            }
        }
        private Nullable<int> _ID_BlogPost;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string Title
        {
            get
            {
                return _Title;
            }
            set
            {
                ReportPropertyChanging("Title");
                // SetValidValue gets true for Title and Text, so a comment without a title or body
                // is stored as null.
                _Title = StructuralObject.SetValidValue(value, true, "Title");
                ReportPropertyChanged("Title");
            }
        }
        private string _Title;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string Text
        {
            get
            {
                return _Text;
            }
            set
            {
                ReportPropertyChanging("Text");
                _Text = StructuralObject.SetValidValue(value, true, "Text");
                ReportPropertyChanged("Text");
            }
        }
        private string _Text;

        /// <summary>
        /// Created and CreatedBy are filled only by whoever creates the comment. The setters store
        /// whatever they are given, null included.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> Created
        {
            get
            {
                return _Created;
            }
            set
            {
                ReportPropertyChanging("Created");
                _Created = StructuralObject.SetValidValue(value, "Created");
                ReportPropertyChanged("Created");
            }
        }
        private Nullable<global::System.DateTime> _Created;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string CreatedBy
        {
            get
            {
                return _CreatedBy;
            }
            set
            {
                ReportPropertyChanging("CreatedBy");
                _CreatedBy = StructuralObject.SetValidValue(value, true, "CreatedBy");
                ReportPropertyChanged("CreatedBy");
            }
        }
        private string _CreatedBy;

        #endregion
    }
}

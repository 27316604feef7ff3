/*
 * Maps one row of the BlogCategory entity set for the Entity Framework object context. Each scalar
 * setter wraps its store in ReportPropertyChanging and ReportPropertyChanged, so the context's
 * state manager can record the original value and mark the property modified.
 * StructuralObject.SetValidValue first checks the value against its declared nullability. ID is
 * the entity key, and ID_Blog is the foreign key of the FK_BlogCategory_Blog association declared
 * at assembly level. Blog and BlogReference read and write one shared EntityReference through the
 * RelationshipManager, so a change made through one is seen through the other.
 */
namespace TelroMex.Business.Model
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// A category of one blog; its posts point to it through ID_BlogCategory.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName = "TelroMex.Business.Model", Name = "BlogCategory")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    public class BlogCategory : EntityObject
    {
        #region Primitive Properties

        /// <summary>
        /// Entity key. The setter compares before reporting, so assigning the value it already
        /// holds (say 7 to 7) raises no change notification and leaves the tracked state of the key
        /// untouched.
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
                    // Changing must come before the store so the state manager can capture the old
                    // value; Changed comes after it and marks the property modified.
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        private int _ID;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<int> ID_Blog
        {
            get
            {
                return _ID_Blog;
            }
            set
            {
                // Unlike ID, there is no equality check here, so assigning the same value still
                // reports a change. Null is valid, matching the ZeroOrOne blog end of
                // FK_BlogCategory_Blog, and means the category belongs to no blog.
                ReportPropertyChanging("ID_Blog");
                _ID_Blog = StructuralObject.SetValidValue(value, "ID_Blog");
                ReportPropertyChanged("ID_Blog");
            }
        }
        private Nullable<int> _ID_Blog;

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
                // The true argument declares the string nullable, so null is stored. With false,
                // as on ContentColumn.Name, a null throws instead.
                _Title = StructuralObject.SetValidValue(value, true, "Title");
                ReportPropertyChanged("Title");
            }
        }
        private string _Title;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                ReportPropertyChanging("Description");
                _Description = StructuralObject.SetValidValue(value, true, "Description");
                ReportPropertyChanged("Description");
            }
        }
        private string _Description;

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

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
            }
        }
        private Nullable<global::System.DateTime> _Modified;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string ModifiedBy
        {
            get
            {
                return _ModifiedBy;
            }
            set
            {
                ReportPropertyChanging("ModifiedBy");
                _ModifiedBy = StructuralObject.SetValidValue(value, true, "ModifiedBy");
                ReportPropertyChanged("ModifiedBy");
            }
        }
        private string _ModifiedBy;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// Navigation to the owning blog. XML and SOAP serialization skip it, but it stays a data
        /// member for the DataContract serializer, whose IsReference setting writes shared objects
        /// once.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TelroMex.Business.Model", "FK_BlogCategory_Blog", "Blog")]
        public Blog Blog
        {
            get
            {
                // Returns the reference's Value. This is null when no blog is linked, and also
                // when the blog is neither loaded into the context nor loaded lazily.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Blog>("TelroMex.Business.Model.FK_BlogCategory_Blog", "Blog").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Blog>("TelroMex.Business.Model.FK_BlogCategory_Blog", "Blog").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself for Load, IsLoaded or EntityKey. Browsable(false)
        /// keeps it out of property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Blog> BlogReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Blog>("TelroMex.Business.Model.FK_BlogCategory_Blog", "Blog");
            }
            set
            {
                // A null is ignored and the current reference stays. A non-null one is installed
                // with InitializeRelatedReference, which the Entity Framework allows only on a
                // detached entity whose reference is not yet initialized, as when restoring a
                // deserialized graph.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Blog>("TelroMex.Business.Model.FK_BlogCategory_Blog", "Blog", value);
                }
            }
        }

        #endregion
    }
}

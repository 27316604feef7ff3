/*
 * Defines the Entity Framework entity for a blog row, with a key, nullable text and timestamp
 * columns, and two related collections for categories and posts. Each scalar setter notifies the
 * change tracker before and after it writes the backing field, so a context attached to the object
 * can record the original value and mark the property modified. The related collections are not
 * held in fields; they are fetched from the relationship manager inherited from EntityObject.
 */
namespace TelroMex.Business.Model
{
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TelroMex.Business.Model", Name="Blog")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class Blog : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Only the key is set; every other scalar stays null and both collections are empty until
        /// the object is tracked or filled.
        /// </summary>
        public static Blog CreateBlog(int id)
        {
            Blog blog = new Blog();
            blog.ID = id;
            return blog;
        }
        /// <summary>
        /// Backing field for the entity key; its default of 0 is what a Blog built without the
        /// factory starts with.
        /// </summary>
        private int _ID;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Unlike the other setters, assigning the same key value is a no-op, so no change
                // events fire and the entity is not marked modified.
                if (_ID != value)
                {
                    // Changing must precede the write so the tracker can capture the old value;
                    // reordering would record the new value as the original.
                    ReportPropertyChanging("ID");
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        private string _Name;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                // No equality check here, so assigning an unchanged Name still raises both
                // notifications.
                ReportPropertyChanging("Name");
                // The true argument declares the column nullable, so null passes through; with
                // false, a null would be rejected with an exception.
                _Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Name");
                ReportPropertyChanged("Name");
            }
        }
        private string _Description;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                ReportPropertyChanging("Description");
                _Description = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Description");
                ReportPropertyChanged("Description");
            }
        }
        private global::System.Nullable<global::System.DateTime> _Created;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> Created
        {
            get
            {
                return _Created;
            }
            set
            {
                ReportPropertyChanging("Created");
                // For a nullable DateTime there is no null check to make, so the value passes
                // through as given.
                _Created = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Created");
                ReportPropertyChanged("Created");
            }
        }
        private string _CreatedBy;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CreatedBy
        {
            get
            {
                return _CreatedBy;
            }
            set
            {
                ReportPropertyChanging("CreatedBy");
                // Same nullable-string handling as Name: null is accepted and stored as is.
                _CreatedBy = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "CreatedBy");
                ReportPropertyChanged("CreatedBy");
            }
        }
        private global::System.Nullable<global::System.DateTime> _Modified;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                ReportPropertyChanging("Modified");
                // Modified follows the same pattern as Created and accepts null.
                _Modified = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
            }
        }
        private string _ModifiedBy;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ModifiedBy
        {
            get
            {
                return _ModifiedBy;
            }
            set
            {
                ReportPropertyChanging("ModifiedBy");
                _ModifiedBy = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ModifiedBy");
                ReportPropertyChanged("ModifiedBy");
            }
        }
    
        #region Navigation Properties
        
        /// <summary>
        /// XmlIgnore and SoapIgnore keep the collection out of XML and SOAP output, while
        /// DataMember still includes it in data contract serialization.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TelroMex.Business.Model", "FK_BlogCategory_Blog", "BlogCategory")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::TelroMex.Business.Model.BlogCategory> BlogCategory
        {
            get
            {
                // Each read asks the relationship manager for the collection of the named
                // relationship and end role, rather than returning a stored field.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::TelroMex.Business.Model.BlogCategory>("TelroMex.Business.Model.FK_BlogCategory_Blog", "BlogCategory");
            }
            set
            {
                // A null assignment is ignored and leaves the current collection in place; a
                // non-null one is handed to the relationship manager as this relationship's
                // collection.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::TelroMex.Business.Model.BlogCategory>("TelroMex.Business.Model.FK_BlogCategory_Blog", "BlogCategory", value);
                }
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TelroMex.Business.Model", "FK_BlogPost_Blog", "BlogPost")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::TelroMex.Business.Model.BlogPost> BlogPost
        {
            get
            {
                // Same lookup as BlogCategory, keyed by the post relationship name and its
                // BlogPost end.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::TelroMex.Business.Model.BlogPost>("TelroMex.Business.Model.FK_BlogPost_Blog", "BlogPost");
            }
            set
            {
                // As with BlogCategory, only a non-null collection is passed on, and assigning
                // null changes nothing.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::TelroMex.Business.Model.BlogPost>("TelroMex.Business.Model.FK_BlogPost_Blog", "BlogPost", value);
                }
            }
        }
        #endregion

    }
}

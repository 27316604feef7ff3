/*
 * Defines the Entity Framework entity for the ContentType model type. It holds an integer key, two
 * required strings, Name and Type, and a collection of ContentColumn entities linked through
 * FK_ContentColumn_ContentType. Scalar setters follow the same hook, notify, validate, notify,
 * hook sequence as the other entities here, and the collection lives in the RelationshipManager
 * rather than in a field.
 */
namespace TelroMex.Business.Model
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TelroMex.Business.Model", Name="ContentType")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ContentType : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new ContentType object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="type">Initial value of the Type property.</param>
        public static ContentType CreateContentType(global::System.Int32 id, global::System.String name, global::System.String type)
        {
            // All three parameters map to non-nullable properties, so a null name or type throws
            // from the matching setter and no partly built object is returned.
            ContentType contentType = new ContentType();
            contentType.ID = id;
            contentType.Name = name;
            contentType.Type = type;
            return contentType;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Equality guard: setting the key to its current value raises no events or hooks.
                // The string setters below have no such guard.
                if (_ID != value)
                {
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        /// <summary>
        /// Key backing field; it holds 0 until a factory call or the setter assigns it.
        /// </summary>
        private global::System.Int32 _ID;
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
        private global::System.String _Name;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                // Passing false makes Name required: null throws a ConstraintException before
                // _Name is overwritten.
                _Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "Name");
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();
        private global::System.String _Type;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Type
        {
            get
            {
                return _Type;
            }
            set
            {
                OnTypeChanging(value);
                ReportPropertyChanging("Type");
                // Type follows the same required-string rule as Name. The string is stored as
                // given, with no check against any list of allowed values.
                _Type = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "Type");
                ReportPropertyChanged("Type");
                OnTypeChanged();
            }
        }
        partial void OnTypeChanging(global::System.String value);
        partial void OnTypeChanged();
        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TelroMex.Business.Model", "FK_ContentColumn_ContentType", "ContentColumn")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<ContentColumn> ContentColumn
        {
            get
            {
                // ContentColumn is reached from two entities: this collection uses
                // FK_ContentColumn_ContentType, while ContentTable.ContentColumn uses a different
                // relationship, so the two sets are tracked separately.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ContentColumn>("TelroMex.Business.Model.FK_ContentColumn_ContentType", "ContentColumn");
            }
            set
            {
                // A null assignment is ignored; only a non-null collection is initialized into
                // this entity's relationship.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ContentColumn>("TelroMex.Business.Model.FK_ContentColumn_ContentType", "ContentColumn", value);
                }
            }
        }
        #endregion
    }
    
    #endregion
    
}

/*
 * Defines an Entity Framework entity for the ContentTable type in the TelroMex.Business.Model
 * conceptual model. It holds an integer key, a ContentDatabase key, a required name and an
 * optional description. Every scalar setter runs the same sequence: a partial Changing hook,
 * ReportPropertyChanging, SetValidValue, ReportPropertyChanged, then a partial Changed hook, so
 * the EntityObject change tracker and any property-change listeners see each write. The navigation
 * properties keep no fields of their own and read and write through the entity's
 * RelationshipManager, using the FK_ContentColumn_ContentTable, FK_ContentTable_ContentDatabase
 * and FK_ContentRow_ContentTable relationships.
 */
namespace TelroMex.Business.Model
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TelroMex.Business.Model", Name="ContentTable")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ContentTable : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new ContentTable object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="iD_ContentDatabase">Initial value of the ID_ContentDatabase property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        public static ContentTable CreateContentTable(global::System.Int32 id, global::System.Int32 iD_ContentDatabase, global::System.String name)
        {
            // Only the three non-nullable scalars are set here, so Description stays null and
            // every relationship starts empty. Each assignment goes through its public setter, so
            // a null name throws inside this factory.
            ContentTable contentTable = new ContentTable();
            contentTable.ID = id;
            contentTable.ID_ContentDatabase = iD_ContentDatabase;
            contentTable.Name = name;
            return contentTable;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // The key setter is the only one in this class with an equality test: assigning 5
                // to an entity whose ID is already 5 returns without running any hook or
                // notification.
                if (_ID != value)
                {
                    // OnIDChanging runs before anything is reported, so an implementation in
                    // another part of this partial class sees the old _ID alongside the incoming
                    // value; if no part implements it, the call has no effect.
                    OnIDChanging(value);
                    // The change tracker expects ReportPropertyChanging before the field write and
                    // ReportPropertyChanged after it, both with the same property name, so moving
                    // or dropping either call breaks tracking of ID.
                    ReportPropertyChanging("ID");
                    // For an Int32 there is no null case to reject, so SetValidValue returns the
                    // value unchanged.
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        /// <summary>
        /// Backing store for the entity key, written only by the ID setter; it holds 0 until
        /// assigned.
        /// </summary>
        private global::System.Int32 _ID;
        /// <summary>
        /// Partial hook declarations that another part of ContentTable may implement to validate or
        /// react to key changes.
        /// </summary>
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
        /// <summary>
        /// Holds the related ContentDatabase key as a plain column value; nothing in this class
        /// keeps it in step with the ContentDatabase navigation property.
        /// </summary>
        private global::System.Int32 _ID_ContentDatabase;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 ID_ContentDatabase
        {
            get
            {
                return _ID_ContentDatabase;
            }
            set
            {
                // Unlike ID, this setter has no equality guard, so reassigning the same number
                // still runs both hooks and both notifications.
                OnID_ContentDatabaseChanging(value);
                ReportPropertyChanging("ID_ContentDatabase");
                _ID_ContentDatabase = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID_ContentDatabase");
                ReportPropertyChanged("ID_ContentDatabase");
                OnID_ContentDatabaseChanged();
            }
        }
        partial void OnID_ContentDatabaseChanging(global::System.Int32 value);
        partial void OnID_ContentDatabaseChanged();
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
                // Passing false makes Name required: a null value throws a ConstraintException
                // from SetValidValue before _Name is overwritten.
                _Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "Name");
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();
        private global::System.String _Description;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                OnDescriptionChanging(value);
                ReportPropertyChanging("Description");
                // Passing true allows null, which matches IsNullable=true on the attribute, so
                // clearing the description is a valid write.
                _Description = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Description");
                ReportPropertyChanged("Description");
                OnDescriptionChanged();
            }
        }
        partial void OnDescriptionChanging(global::System.String value);
        partial void OnDescriptionChanged();
        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TelroMex.Business.Model", "FK_ContentColumn_ContentTable", "ContentColumn")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<ContentColumn> ContentColumn
        {
            get
            {
                // Returns the collection that the RelationshipManager keeps for this entity's
                // ContentColumn role; the manager creates it on first request.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ContentColumn>("TelroMex.Business.Model.FK_ContentColumn_ContentTable", "ContentColumn");
            }
            set
            {
                // A null assignment is ignored and does not clear the relationship. A non-null
                // collection is passed to InitializeRelatedCollection under the same relationship
                // and role names as the getter.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ContentColumn>("TelroMex.Business.Model.FK_ContentColumn_ContentTable", "ContentColumn", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TelroMex.Business.Model", "FK_ContentTable_ContentDatabase", "ContentDatabase")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ContentDatabase ContentDatabase
        {
            get
            {
                // Reads the EntityReference's Value, so the result is null when no ContentDatabase
                // is related or loaded.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContentDatabase>("TelroMex.Business.Model.FK_ContentTable_ContentDatabase", "ContentDatabase").Value;
            }
            // Unlike the collection setters, this setter passes null through, which removes the
            // current ContentDatabase from the relationship.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContentDatabase>("TelroMex.Business.Model.FK_ContentTable_ContentDatabase", "ContentDatabase").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<ContentDatabase> ContentDatabaseReference
        {
            get
            {
                // Exposes the EntityReference itself, which offers operations the plain
                // ContentDatabase property lacks, such as Load and IsLoaded.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContentDatabase>("TelroMex.Business.Model.FK_ContentTable_ContentDatabase", "ContentDatabase");
            }
            set
            {
                // Uses the same null-ignoring pattern as the collection setters: only a non-null
                // reference is attached through InitializeRelatedReference.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ContentDatabase>("TelroMex.Business.Model.FK_ContentTable_ContentDatabase", "ContentDatabase", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TelroMex.Business.Model", "FK_ContentRow_ContentTable", "ContentRow")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<ContentRow> ContentRow
        {
            get
            {
                // Uses the same manager-created collection pattern as ContentColumn, but for rows
                // under FK_ContentRow_ContentTable.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ContentRow>("TelroMex.Business.Model.FK_ContentRow_ContentTable", "ContentRow");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ContentRow>("TelroMex.Business.Model.FK_ContentRow_ContentTable", "ContentRow", value);
                }
            }
        }
        #endregion
    }
    
    #endregion
    
}

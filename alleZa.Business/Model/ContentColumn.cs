/*
 * Defines the ContentColumn entity of the Entity Framework model: a column that belongs to a
 * content table, has a content type and owns a collection of content values. The scalar properties
 * store their values in private fields and report each change to the change tracker through
 * ReportPropertyChanging and ReportPropertyChanged. The three navigation properties read and write
 * through the entity's RelationshipManager, using the FK_ContentColumn_ContentTable,
 * FK_ContentColumn_ContentType and FK_ContentValue_ContentColumn relationships. Entities exposes
 * these objects through its ContentColumn set.
 */
namespace alleZa.Business.Model
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    /// <summary>
    /// The EDM attribute maps the class to the ContentColumn entity type. DataContract with
    /// IsReference=true keeps object identity during serialization, so a column reached again
    /// through its table or its values is written as a reference rather than repeated without end.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="alleZa.Business.Model", Name="ContentColumn")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ContentColumn : EntityObject
    {
        /// <summary>
        /// Builds an unattached column with every non-nullable scalar filled in: key, both foreign
        /// key values and Name. The caller still adds it to a context, for example with
        /// Entities.AddToContentColumn, and calls SaveChanges.
        /// </summary>
        public static ContentColumn CreateContentColumn(int id, int iD_ContentTable, int iD_ContentType, string name)
        {
            ContentColumn contentColumn = new ContentColumn();
            contentColumn.ID = id;
            contentColumn.ID_ContentTable = iD_ContentTable;
            contentColumn.ID_ContentType = iD_ContentType;
            contentColumn.Name = name;
            return contentColumn;
        }
        /// <summary>
        /// Entity key. Its setter sends no change notification when the new value equals the
        /// current one. The other scalar setters notify on every assignment.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                if (this._ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    this._ID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private int _ID;
        /// <summary>
        /// Foreign key value of the owning content table. This setter reports a change on every
        /// assignment, even an unchanged value.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int ID_ContentTable
        {
            get
            {
                return this._ID_ContentTable;
            }
            set
            {
                this.ReportPropertyChanging("ID_ContentTable");
                this._ID_ContentTable = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ID_ContentTable");
            }
        }
        private int _ID_ContentTable;
        /// <summary>
        /// Foreign key value of the column's content type, stored next to the ContentType
        /// navigation property.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int ID_ContentType
        {
            get
            {
                return this._ID_ContentType;
            }
            set
            {
                this.ReportPropertyChanging("ID_ContentType");
                this._ID_ContentType = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ID_ContentType");
            }
        }
        private int _ID_ContentType;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                this.ReportPropertyChanging("Name");
                // Passing false marks the string as non-nullable, so assigning null throws a
                // ConstraintException instead of being stored.
                this._Name = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }
        private string _Name;

        /// <summary>
        /// Navigation to the owning table. The getter returns the Value of the related
        /// EntityReference. Because Entities enables lazy loading, an attached column loads it on
        /// first access. XmlIgnore and SoapIgnore keep it out of XML and SOAP output, while
        /// DataMember keeps it for data contract serialization.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("alleZa.Business.Model", "FK_ContentColumn_ContentTable", "ContentTable")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public ContentTable ContentTable
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContentTable>("alleZa.Business.Model.FK_ContentColumn_ContentTable", "ContentTable").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContentTable>("alleZa.Business.Model.FK_ContentColumn_ContentTable", "ContentTable").Value = value;
            }
        }
        /// <summary>
        /// Exposes the underlying EntityReference, for example to call Load or read its EntityKey.
        /// Browsable(false) hides it from designers.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ContentTable> ContentTableReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContentTable>("alleZa.Business.Model.FK_ContentColumn_ContentTable", "ContentTable");
            }
            set
            {
                // A null assignment is ignored and the current reference stays. A non-null value
                // is attached through InitializeRelatedReference, which is how a deserialized
                // reference is connected back to the entity.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ContentTable>("alleZa.Business.Model.FK_ContentColumn_ContentTable", "ContentTable", value);
                }
            }
        }
    
    
        /// <summary>
        /// Navigation to the column's content type, built the same way as ContentTable but on the
        /// FK_ContentColumn_ContentType relationship.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("alleZa.Business.Model", "FK_ContentColumn_ContentType", "ContentType")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public ContentType ContentType
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContentType>("alleZa.Business.Model.FK_ContentColumn_ContentType", "ContentType").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContentType>("alleZa.Business.Model.FK_ContentColumn_ContentType", "ContentType").Value = value;
            }
        }
        /// <summary>
        /// Raw EntityReference behind ContentType, used in the same way as ContentTableReference.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ContentType> ContentTypeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContentType>("alleZa.Business.Model.FK_ContentColumn_ContentType", "ContentType");
            }
            set
            {
                // As with ContentTableReference, null is ignored and any other value is connected
                // through InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ContentType>("alleZa.Business.Model.FK_ContentColumn_ContentType", "ContentType", value);
                }
            }
        }
    
    
        /// <summary>
        /// Many side of the column's relationship to its values: the ContentValue objects recorded
        /// for this column, served from the RelationshipManager's collection for
        /// FK_ContentValue_ContentColumn.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("alleZa.Business.Model", "FK_ContentValue_ContentColumn", "ContentValue")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<ContentValue> ContentValue
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ContentValue>("alleZa.Business.Model.FK_ContentValue_ContentColumn", "ContentValue");
            }
            set
            {
                // Null is ignored. A non-null collection is connected through
                // InitializeRelatedCollection, for example after deserialization.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ContentValue>("alleZa.Business.Model.FK_ContentValue_ContentColumn", "ContentValue", value);
                }
            }
        }
    
    }
}

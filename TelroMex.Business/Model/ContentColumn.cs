/*
 * Maps one column of a content table: the key ID, the required foreign keys ID_ContentTable and
 * ID_ContentType, and a required Name. The table and type ends of both associations are declared
 * One, so both keys are plain ints and a column always names a table and a type. ContentValue
 * gathers the values stored under this column through FK_ContentValue_ContentColumn. Every scalar
 * setter reports its change around SetValidValue, and the reference and collection properties all
 * go through the RelationshipManager.
 */
namespace TelroMex.Business.Model
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// A column of a user-defined content table; its type comes from ContentType.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName = "TelroMex.Business.Model", Name = "ContentColumn")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    public class ContentColumn : EntityObject
    {
        #region Primitive Properties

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
                // Assigning the ID the column already has is skipped entirely, so no key change is
                // reported.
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
        /// Not nullable, so a new column holds the int default 0 until a key is assigned or the
        /// ContentTable reference is set.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public int ID_ContentTable
        {
            get
            {
                return _ID_ContentTable;
            }
            set
            {
                ReportPropertyChanging("ID_ContentTable");
                _ID_ContentTable = StructuralObject.SetValidValue(value, "ID_ContentTable");
                ReportPropertyChanged("ID_ContentTable");
            }
        }
        private int _ID_ContentTable;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public int ID_ContentType
        {
            get
            {
                return _ID_ContentType;
            }
            set
            {
                // Chooses the column's type. As with ID_ContentTable, there is no equality check,
                // so assigning the same value still reports a change.
                ReportPropertyChanging("ID_ContentType");
                _ID_ContentType = StructuralObject.SetValidValue(value, "ID_ContentType");
                ReportPropertyChanged("ID_ContentType");
            }
        }
        private int _ID_ContentType;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                // The false argument makes Name required: assigning null makes SetValidValue throw
                // a ConstraintException and the old name stays. An empty string passes, because
                // only null is checked.
                _Name = StructuralObject.SetValidValue(value, false, "Name");
                ReportPropertyChanged("Name");
            }
        }
        private string _Name;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// Owning table. XML and SOAP serializers skip it; the DataContract serializer keeps it.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TelroMex.Business.Model", "FK_ContentColumn_ContentTable", "ContentTable")]
        public ContentTable ContentTable
        {
            get
            {
                // Value of the FK_ContentColumn_ContentTable reference. It is null until the table
                // is loaded or attached, even though ID_ContentTable always holds a number.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContentTable>("TelroMex.Business.Model.FK_ContentColumn_ContentTable", "ContentTable").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContentTable>("TelroMex.Business.Model.FK_ContentColumn_ContentTable", "ContentTable").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ContentTable> ContentTableReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContentTable>("TelroMex.Business.Model.FK_ContentColumn_ContentTable", "ContentTable");
            }
            set
            {
                // A null is ignored. Otherwise InitializeRelatedReference installs the reference,
                // which is allowed only while the column is detached and its reference is not yet
                // initialized.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ContentTable>("TelroMex.Business.Model.FK_ContentColumn_ContentTable", "ContentTable", value);
                }
            }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TelroMex.Business.Model", "FK_ContentColumn_ContentType", "ContentType")]
        public ContentType ContentType
        {
            get
            {
                // Same pattern as ContentTable, over FK_ContentColumn_ContentType: null until the
                // type is loaded, whatever ID_ContentType holds.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContentType>("TelroMex.Business.Model.FK_ContentColumn_ContentType", "ContentType").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContentType>("TelroMex.Business.Model.FK_ContentColumn_ContentType", "ContentType").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ContentType> ContentTypeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContentType>("TelroMex.Business.Model.FK_ContentColumn_ContentType", "ContentType");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ContentType>("TelroMex.Business.Model.FK_ContentColumn_ContentType", "ContentType", value);
                }
            }
        }

        /// <summary>
        /// Values held in this column. Each ContentValue also has exactly one ContentRow through
        /// FK_ContentValue_ContentRow, so a value sits where one row meets this column.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TelroMex.Business.Model", "FK_ContentValue_ContentColumn", "ContentValue")]
        public EntityCollection<ContentValue> ContentValue
        {
            get
            {
                // Returns the same collection on every call; it stays empty until loaded or
                // fetched with Include.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ContentValue>("TelroMex.Business.Model.FK_ContentValue_ContentColumn", "ContentValue");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ContentValue>("TelroMex.Business.Model.FK_ContentValue_ContentColumn", "ContentValue", value);
                }
            }
        }

        #endregion
    }
}

namespace TelroMex.Business.Model
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [EdmEntityTypeAttribute(NamespaceName="TelroMex.Business.Model", Name="ContentRow")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ContentRow : EntityObject
    {
        private int _ID;
        private int _ID_ContentTable;

        public static ContentRow CreateContentRow(int id, int iD_ContentTable)
        {
            ContentRow contentRow = new ContentRow();
            contentRow.ID = id;
            contentRow.ID_ContentTable = iD_ContentTable;
            return contentRow;
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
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

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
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
        
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TelroMex.Business.Model", "FK_ContentRow_ContentTable", "ContentTable")]
        public ContentTable ContentTable
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContentTable>("TelroMex.Business.Model.FK_ContentRow_ContentTable", "ContentTable").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContentTable>("TelroMex.Business.Model.FK_ContentRow_ContentTable", "ContentTable").Value = value;
            }
        }
        
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ContentTable> ContentTableReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContentTable>("TelroMex.Business.Model.FK_ContentRow_ContentTable", "ContentTable");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ContentTable>("TelroMex.Business.Model.FK_ContentRow_ContentTable", "ContentTable", value);
                }
            }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TelroMex.Business.Model", "FK_ContentValue_ContentRow", "ContentValue")]
        public EntityCollection<ContentValue> ContentValue
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ContentValue>("TelroMex.Business.Model.FK_ContentValue_ContentRow", "ContentValue");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ContentValue>("TelroMex.Business.Model.FK_ContentValue_ContentRow", "ContentValue", value);
                }
            }
        }
    }

    [EdmEntityTypeAttribute(NamespaceName="TelroMex.Business.Model", Name="ContentValue")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ContentValue : EntityObject
    {
        private int _ID;
        private int _ID_ContentColumn;
        private int _ID_ContentRow;
        private byte[] _Value;

        public static ContentValue CreateContentValue(int id, int iD_ContentColumn, int iD_ContentRow, byte[] value)
        {
            ContentValue contentValue = new ContentValue();
            contentValue.ID = id;
            contentValue.ID_ContentColumn = iD_ContentColumn;
            contentValue.ID_ContentRow = iD_ContentRow;
            contentValue.Value = value;
            return contentValue;
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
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

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int ID_ContentColumn
        {
            get
            {
                return _ID_ContentColumn;
            }
            set
            {
                ReportPropertyChanging("ID_ContentColumn");
                _ID_ContentColumn = StructuralObject.SetValidValue(value, "ID_ContentColumn");
                ReportPropertyChanged("ID_ContentColumn");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int ID_ContentRow
        {
            get
            {
                return _ID_ContentRow;
            }
            set
            {
                ReportPropertyChanging("ID_ContentRow");
                _ID_ContentRow = StructuralObject.SetValidValue(value, "ID_ContentRow");
                ReportPropertyChanged("ID_ContentRow");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public byte[] Value
        {
            get
            {
                return StructuralObject.GetValidValue(_Value);
            }
            set
            {
                ReportPropertyChanging("Value");
                _Value = StructuralObject.SetValidValue(value, false, "Value");
                ReportPropertyChanged("Value");
            }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TelroMex.Business.Model", "FK_ContentValue_ContentColumn", "ContentColumn")]
        public ContentColumn ContentColumn
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContentColumn>("TelroMex.Business.Model.FK_ContentValue_ContentColumn", "ContentColumn").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContentColumn>("TelroMex.Business.Model.FK_ContentValue_ContentColumn", "ContentColumn").Value = value;
            }
        }
        
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ContentColumn> ContentColumnReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContentColumn>("TelroMex.Business.Model.FK_ContentValue_ContentColumn", "ContentColumn");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ContentColumn>("TelroMex.Business.Model.FK_ContentValue_ContentColumn", "ContentColumn", value);
                }
            }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TelroMex.Business.Model", "FK_ContentValue_ContentRow", "ContentRow")]
        public ContentRow ContentRow
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContentRow>("TelroMex.Business.Model.FK_ContentValue_ContentRow", "ContentRow").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContentRow>("TelroMex.Business.Model.FK_ContentValue_ContentRow", "ContentRow").Value = value;
            }
        }
        
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ContentRow> ContentRowReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContentRow>("TelroMex.Business.Model.FK_ContentValue_ContentRow", "ContentRow");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ContentRow>("TelroMex.Business.Model.FK_ContentValue_ContentRow", "ContentRow", value);
                }
            }
        }
    }
}

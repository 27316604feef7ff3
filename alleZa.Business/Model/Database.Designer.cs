namespace alleZa.Business.Model {
    #region Entities
    #region ContentDatabase
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="alleZa.Business.Model", Name="ContentDatabase")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class ContentDatabase : global::System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new ContentDatabase object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        public static ContentDatabase CreateContentDatabase(global::System.Int32 id, global::System.String name) {
            ContentDatabase contentDatabase = new ContentDatabase();
            contentDatabase.ID = id;
            contentDatabase.Name = name;
            return contentDatabase;
        }

        private global::System.Int32 _ID;
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 ID {
            get {
                return _ID;
            }
            set {
                if (_ID != value) {
                    ReportPropertyChanging("ID");
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.String _Name;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Name {
            get {
                return _Name;
            }
            set {
                ReportPropertyChanging("Name");
                _Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Description;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Description {
            get {
                return _Description;
            }
            set {
                ReportPropertyChanging("Description");
                _Description = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Description");
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("alleZa.Business.Model", "FK_ContentTable_ContentDatabase", "ContentTable")]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        public global::System.Data.Objects.DataClasses.EntityCollection<ContentTable> ContentTable {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ContentTable>("alleZa.Business.Model.FK_ContentTable_ContentDatabase", "ContentTable");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ContentTable>("alleZa.Business.Model.FK_ContentTable_ContentDatabase", "ContentTable", value);
                }
            }
        }
    }
    #endregion
    #region ContentRow
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="alleZa.Business.Model", Name="ContentRow")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class ContentRow : global::System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new ContentRow object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="iD_ContentTable">Initial value of the ID_ContentTable property.</param>
        public static ContentRow CreateContentRow(global::System.Int32 id, global::System.Int32 iD_ContentTable) {
            ContentRow contentRow = new ContentRow();
            contentRow.ID = id;
            contentRow.ID_ContentTable = iD_ContentTable;
            return contentRow;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        private global::System.Int32 _ID;
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 ID {
            get {
                return _ID;
            }
            set {
                if (_ID != value) {
                    ReportPropertyChanging("ID");
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        private global::System.Int32 _ID_ContentTable;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 ID_ContentTable {
            get {
                return _ID_ContentTable;
            }
            set {
                ReportPropertyChanging("ID_ContentTable");
                _ID_ContentTable = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ID_ContentTable");
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("alleZa.Business.Model", "FK_ContentRow_ContentTable", "ContentTable")]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        public ContentTable ContentTable {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContentTable>("alleZa.Business.Model.FK_ContentRow_ContentTable", "ContentTable").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContentTable>("alleZa.Business.Model.FK_ContentRow_ContentTable", "ContentTable").Value = value;
            }
        }
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<ContentTable> ContentTableReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContentTable>("alleZa.Business.Model.FK_ContentRow_ContentTable", "ContentTable");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ContentTable>("alleZa.Business.Model.FK_ContentRow_ContentTable", "ContentTable", value);
                }
            }
        }
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("alleZa.Business.Model", "FK_ContentValue_ContentRow", "ContentValue")]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        public global::System.Data.Objects.DataClasses.EntityCollection<ContentValue> ContentValue {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ContentValue>("alleZa.Business.Model.FK_ContentValue_ContentRow", "ContentValue");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ContentValue>("alleZa.Business.Model.FK_ContentValue_ContentRow", "ContentValue", value);
                }
            }
        }
    }
    #endregion
    #region ContentTable
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="alleZa.Business.Model", Name="ContentTable")]
    public class ContentTable : global::System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new ContentTable object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="iD_ContentDatabase">Initial value of the ID_ContentDatabase property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        public static ContentTable CreateContentTable(global::System.Int32 id, global::System.Int32 iD_ContentDatabase, global::System.String name) {
            ContentTable contentTable = new ContentTable();
            contentTable.ID = id;
            contentTable.ID_ContentDatabase = iD_ContentDatabase;
            contentTable.Name = name;
            return contentTable;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        private global::System.Int32 _ID;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 ID {
            get {
                return _ID;
            }
            set {
                if (_ID != value) {
                    ReportPropertyChanging("ID");
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        private global::System.Int32 _ID_ContentDatabase;
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 ID_ContentDatabase {
            get {
                return _ID_ContentDatabase;
            }
            set {
                ReportPropertyChanging("ID_ContentDatabase");
                _ID_ContentDatabase = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ID_ContentDatabase");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        private global::System.String _Name;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Name {
            get {
                return _Name;
            }
            set {
                ReportPropertyChanging("Name");
                _Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        private global::System.String _Description;
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String Description {
            get {
                return _Description;
            }
            set {
                ReportPropertyChanging("Description");
                _Description = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Description");
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("alleZa.Business.Model", "FK_ContentColumn_ContentTable", "ContentColumn")]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        public global::System.Data.Objects.DataClasses.EntityCollection<ContentColumn> ContentColumn {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ContentColumn>("alleZa.Business.Model.FK_ContentColumn_ContentTable", "ContentColumn");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ContentColumn>("alleZa.Business.Model.FK_ContentColumn_ContentTable", "ContentColumn", value);
                }
            }
        }
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("alleZa.Business.Model", "FK_ContentTable_ContentDatabase", "ContentDatabase")]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        public ContentDatabase ContentDatabase {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContentDatabase>("alleZa.Business.Model.FK_ContentTable_ContentDatabase", "ContentDatabase").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContentDatabase>("alleZa.Business.Model.FK_ContentTable_ContentDatabase", "ContentDatabase").Value = value;
            }
        }
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<ContentDatabase> ContentDatabaseReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContentDatabase>("alleZa.Business.Model.FK_ContentTable_ContentDatabase", "ContentDatabase");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ContentDatabase>("alleZa.Business.Model.FK_ContentTable_ContentDatabase", "ContentDatabase", value);
                }
            }
        }
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("alleZa.Business.Model", "FK_ContentRow_ContentTable", "ContentRow")]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        public global::System.Data.Objects.DataClasses.EntityCollection<ContentRow> ContentRow {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ContentRow>("alleZa.Business.Model.FK_ContentRow_ContentTable", "ContentRow");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ContentRow>("alleZa.Business.Model.FK_ContentRow_ContentTable", "ContentRow", value);
                }
            }
        }
    }
    #endregion
    #region ContentType
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="alleZa.Business.Model", Name="ContentType")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class ContentType : global::System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new ContentType object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="type">Initial value of the Type property.</param>
        public static ContentType CreateContentType(global::System.Int32 id, global::System.String name, global::System.String type) {
            ContentType contentType = new ContentType();
            contentType.ID = id;
            contentType.Name = name;
            contentType.Type = type;
            return contentType;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        private global::System.Int32 _ID;
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 ID {
            get {
                return _ID;
            }
            set {
                if (_ID != value) {
                    ReportPropertyChanging("ID");
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        private global::System.String _Name;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Name {
            get {
                return _Name;
            }
            set {
                ReportPropertyChanging("Name");
                _Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        private global::System.String _Type;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Type {
            get {
                return _Type;
            }
            set {
                ReportPropertyChanging("Type");
                _Type = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Type");
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("alleZa.Business.Model", "FK_ContentColumn_ContentType", "ContentColumn")]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        public global::System.Data.Objects.DataClasses.EntityCollection<ContentColumn> ContentColumn {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ContentColumn>("alleZa.Business.Model.FK_ContentColumn_ContentType", "ContentColumn");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ContentColumn>("alleZa.Business.Model.FK_ContentColumn_ContentType", "ContentColumn", value);
                }
            }
        }
    }
    #endregion
    #region ContentValue
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="alleZa.Business.Model", Name="ContentValue")]
    public class ContentValue : global::System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new ContentValue object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="iD_ContentColumn">Initial value of the ID_ContentColumn property.</param>
        /// <param name="iD_ContentRow">Initial value of the ID_ContentRow property.</param>
        /// <param name="value">Initial value of the Value property.</param>
        public static ContentValue CreateContentValue(global::System.Int32 id, global::System.Int32 iD_ContentColumn, global::System.Int32 iD_ContentRow, global::System.Byte[] value) {
            ContentValue contentValue = new ContentValue();
            contentValue.ID = id;
            contentValue.ID_ContentColumn = iD_ContentColumn;
            contentValue.ID_ContentRow = iD_ContentRow;
            contentValue.Value = value;
            return contentValue;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        private global::System.Int32 _ID;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 ID {
            get {
                return _ID;
            }
            set {
                if (_ID != value) {
                    ReportPropertyChanging("ID");
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        private global::System.Int32 _ID_ContentColumn;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 ID_ContentColumn {
            get {
                return _ID_ContentColumn;
            }
            set {
                ReportPropertyChanging("ID_ContentColumn");
                _ID_ContentColumn = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ID_ContentColumn");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        private global::System.Int32 _ID_ContentRow;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 ID_ContentRow {
            get {
                return _ID_ContentRow;
            }
            set {
                ReportPropertyChanging("ID_ContentRow");
                _ID_ContentRow = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ID_ContentRow");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        private global::System.Byte[] _Value;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Byte[] Value {
            get {
                return global::System.Data.Objects.DataClasses.StructuralObject.GetValidValue(_Value);
            }
            set {
                ReportPropertyChanging("Value");
                _Value = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Value");
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("alleZa.Business.Model", "FK_ContentValue_ContentColumn", "ContentColumn")]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        public ContentColumn ContentColumn {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContentColumn>("alleZa.Business.Model.FK_ContentValue_ContentColumn", "ContentColumn").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContentColumn>("alleZa.Business.Model.FK_ContentValue_ContentColumn", "ContentColumn").Value = value;
            }
        }
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<ContentColumn> ContentColumnReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContentColumn>("alleZa.Business.Model.FK_ContentValue_ContentColumn", "ContentColumn");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ContentColumn>("alleZa.Business.Model.FK_ContentValue_ContentColumn", "ContentColumn", value);
                }
            }
        }
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("alleZa.Business.Model", "FK_ContentValue_ContentRow", "ContentRow")]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        public ContentRow ContentRow {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContentRow>("alleZa.Business.Model.FK_ContentValue_ContentRow", "ContentRow").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContentRow>("alleZa.Business.Model.FK_ContentValue_ContentRow", "ContentRow").Value = value;
            }
        }
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<ContentRow> ContentRowReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContentRow>("alleZa.Business.Model.FK_ContentValue_ContentRow", "ContentRow");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ContentRow>("alleZa.Business.Model.FK_ContentValue_ContentRow", "ContentRow", value);
                }
            }
        }
    }
    #endregion
    #region Extension
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="alleZa.Business.Model", Name="Extension")]
    public class Extension : global::System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new Extension object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="ext">Initial value of the Ext property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="bigIconUrl">Initial value of the BigIconUrl property.</param>
        /// <param name="smallIconUrl">Initial value of the SmallIconUrl property.</param>
        /// <param name="allowUpload">Initial value of the AllowUpload property.</param>
        /// <param name="allowDownload">Initial value of the AllowDownload property.</param>
        /// <param name="allowCreate">Initial value of the AllowCreate property.</param>
        public static Extension CreateExtension(global::System.Int32 id, global::System.String ext, global::System.String name, global::System.String bigIconUrl, global::System.String smallIconUrl, global::System.Boolean allowUpload, global::System.Boolean allowDownload, global::System.Boolean allowCreate) {
            Extension extension = new Extension();
            extension.ID = id;
            extension.Ext = ext;
            extension.Name = name;
            extension.BigIconUrl = bigIconUrl;
            extension.SmallIconUrl = smallIconUrl;
            extension.AllowUpload = allowUpload;
            extension.AllowDownload = allowDownload;
            extension.AllowCreate = allowCreate;
            return extension;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        private global::System.Int32 _ID;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 ID {
            get {
                return _ID;
            }
            set {
                if (_ID != value) {
                    ReportPropertyChanging("ID");
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        private global::System.String _Ext;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Ext {
            get {
                return _Ext;
            }
            set {
                ReportPropertyChanging("Ext");
                _Ext = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Ext");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        private global::System.String _Name;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Name {
            get {
                return _Name;
            }
            set {
                ReportPropertyChanging("Name");
                _Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        private global::System.String _BigIconUrl;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String BigIconUrl {
            get {
                return _BigIconUrl;
            }
            set {
                ReportPropertyChanging("BigIconUrl");
                _BigIconUrl = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("BigIconUrl");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        private global::System.String _SmallIconUrl;
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String SmallIconUrl {
            get {
                return _SmallIconUrl;
            }
            set {
                ReportPropertyChanging("SmallIconUrl");
                _SmallIconUrl = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("SmallIconUrl");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        private global::System.Boolean _AllowUpload;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean AllowUpload {
            get {
                return _AllowUpload;
            }
            set {
                ReportPropertyChanging("AllowUpload");
                _AllowUpload = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AllowUpload");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        private global::System.Boolean _AllowDownload;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean AllowDownload {
            get {
                return _AllowDownload;
            }
            set {
                ReportPropertyChanging("AllowDownload");
                _AllowDownload = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AllowDownload");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        private global::System.Boolean _AllowCreate;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean AllowCreate {
            get {
                return _AllowCreate;
            }
            set {
                ReportPropertyChanging("AllowCreate");
                _AllowCreate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AllowCreate");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        private global::System.String _TemplateUrl;
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String TemplateUrl {
            get {
                return _TemplateUrl;
            }
            set {
                ReportPropertyChanging("TemplateUrl");
                _TemplateUrl = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TemplateUrl");
            }
        }
    }
    #endregion
    #endregion
}

/*
 * Defines the Entity Framework entity for the Extension model type. It is a flat record with a
 * key, four required strings (Ext, Name, BigIconUrl, SmallIconUrl), four required Boolean flags
 * and two optional strings, TemplateUrl and ExtensionType. It declares no navigation properties.
 * Each setter runs the partial Changing hook, ReportPropertyChanging, SetValidValue,
 * ReportPropertyChanged and the partial Changed hook in that order; only the ID setter skips this
 * sequence when the value is unchanged. The factory sets every non-nullable property and leaves
 * both optional strings null.
 */
namespace TelroMex.Business.Model
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TelroMex.Business.Model", Name="Extension")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class Extension : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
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
        /// <param name="hidden">Initial value of the Hidden property.</param>
        public static Extension CreateExtension(global::System.Int32 id, global::System.String ext, global::System.String name, global::System.String bigIconUrl, global::System.String smallIconUrl, global::System.Boolean allowUpload, global::System.Boolean allowDownload, global::System.Boolean allowCreate, global::System.Boolean hidden)
        {
            // Assignments run in parameter order through the public setters. If bigIconUrl is
            // null, for example, the ConstraintException stops construction after ID, Ext and Name
            // are set, and no object is returned.
            Extension extension = new Extension();
            extension.ID = id;
            extension.Ext = ext;
            extension.Name = name;
            extension.BigIconUrl = bigIconUrl;
            extension.SmallIconUrl = smallIconUrl;
            extension.AllowUpload = allowUpload;
            extension.AllowDownload = allowDownload;
            extension.AllowCreate = allowCreate;
            extension.Hidden = hidden;
            return extension;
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
                // Only this key setter compares first; assigning 12 over an ID of 12 does nothing.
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
        /// Key backing field; it holds 0 until the factory or the setter assigns it.
        /// </summary>
        private global::System.Int32 _ID;
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
        /// <summary>
        /// Backing field for the required Ext string. This class stores the value as given, with no
        /// format or uniqueness check.
        /// </summary>
        private global::System.String _Ext;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Ext
        {
            get
            {
                return _Ext;
            }
            set
            {
                OnExtChanging(value);
                ReportPropertyChanging("Ext");
                // A null value throws from SetValidValue after OnExtChanging and
                // ReportPropertyChanging have already run. The field keeps its old value, and no
                // Changed notification or hook follows.
                _Ext = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "Ext");
                ReportPropertyChanged("Ext");
                OnExtChanged();
            }
        }
        partial void OnExtChanging(global::System.String value);
        partial void OnExtChanged();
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
                // Name on Extension is required here, unlike Name on Group, which passes true and
                // accepts null.
                _Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "Name");
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();
        /// <summary>
        /// Backing field for BigIconUrl; it is stored without any URL validation.
        /// </summary>
        private global::System.String _BigIconUrl;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String BigIconUrl
        {
            get
            {
                return _BigIconUrl;
            }
            set
            {
                OnBigIconUrlChanging(value);
                ReportPropertyChanging("BigIconUrl");
                // Null cannot be assigned here, but an Extension created with new instead of the
                // factory keeps null in this field until it is set.
                _BigIconUrl = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "BigIconUrl");
                ReportPropertyChanged("BigIconUrl");
                OnBigIconUrlChanged();
            }
        }
        partial void OnBigIconUrlChanging(global::System.String value);
        partial void OnBigIconUrlChanged();
        private global::System.String _SmallIconUrl;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String SmallIconUrl
        {
            get
            {
                return _SmallIconUrl;
            }
            set
            {
                OnSmallIconUrlChanging(value);
                ReportPropertyChanging("SmallIconUrl");
                // SmallIconUrl follows the same required-string rule as BigIconUrl, with the same
                // null default for objects not built by the factory.
                _SmallIconUrl = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "SmallIconUrl");
                ReportPropertyChanged("SmallIconUrl");
                OnSmallIconUrlChanged();
            }
        }
        partial void OnSmallIconUrlChanging(global::System.String value);
        partial void OnSmallIconUrlChanged();
        /// <summary>
        /// The four Boolean fields default to false, so an Extension created with new starts with
        /// AllowUpload, AllowDownload, AllowCreate and Hidden all false.
        /// </summary>
        private global::System.Boolean _AllowUpload;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean AllowUpload
        {
            get
            {
                return _AllowUpload;
            }
            set
            {
                // Boolean setters have no equality guard: setting AllowUpload to false when it is
                // already false still fires both hooks and both notifications.
                OnAllowUploadChanging(value);
                ReportPropertyChanging("AllowUpload");
                // A Boolean has no null case, so SetValidValue returns the value as is.
                _AllowUpload = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "AllowUpload");
                ReportPropertyChanged("AllowUpload");
                OnAllowUploadChanged();
            }
        }
        partial void OnAllowUploadChanging(global::System.Boolean value);
        partial void OnAllowUploadChanged();
        private global::System.Boolean _AllowDownload;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean AllowDownload
        {
            get
            {
                return _AllowDownload;
            }
            set
            {
                OnAllowDownloadChanging(value);
                ReportPropertyChanging("AllowDownload");
                _AllowDownload = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "AllowDownload");
                ReportPropertyChanged("AllowDownload");
                OnAllowDownloadChanged();
            }
        }
        partial void OnAllowDownloadChanging(global::System.Boolean value);
        partial void OnAllowDownloadChanged();
        private global::System.Boolean _AllowCreate;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean AllowCreate
        {
            get
            {
                return _AllowCreate;
            }
            set
            {
                OnAllowCreateChanging(value);
                ReportPropertyChanging("AllowCreate");
                _AllowCreate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "AllowCreate");
                ReportPropertyChanged("AllowCreate");
                OnAllowCreateChanged();
            }
        }
        partial void OnAllowCreateChanging(global::System.Boolean value);
        partial void OnAllowCreateChanged();
        /// <summary>
        /// TemplateUrl is the only URL field that is optional, and it is not a factory parameter,
        /// so it stays null until set.
        /// </summary>
        private global::System.String _TemplateUrl;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String TemplateUrl
        {
            get
            {
                return _TemplateUrl;
            }
            set
            {
                OnTemplateUrlChanging(value);
                ReportPropertyChanging("TemplateUrl");
                // Passing true accepts null, so assigning null clears the template URL without an
                // exception.
                _TemplateUrl = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "TemplateUrl");
                ReportPropertyChanged("TemplateUrl");
                OnTemplateUrlChanged();
            }
        }
        partial void OnTemplateUrlChanging(global::System.String value);
        partial void OnTemplateUrlChanged();
        /// <summary>
        /// Hidden is stored and tracked like the other flags; nothing in this class acts on its
        /// value.
        /// </summary>
        private global::System.Boolean _Hidden;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean Hidden
        {
            get
            {
                return _Hidden;
            }
            set
            {
                OnHiddenChanging(value);
                ReportPropertyChanging("Hidden");
                _Hidden = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Hidden");
                ReportPropertyChanged("Hidden");
                OnHiddenChanged();
            }
        }
        partial void OnHiddenChanging(global::System.Boolean value);
        partial void OnHiddenChanged();
        /// <summary>
        /// Backing field for the optional ExtensionType string, which is also left out of the
        /// factory.
        /// </summary>
        private global::System.String _ExtensionType;
        
        /// <summary>
        /// Name of an Extension.Type value; null when none was chosen.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ExtensionType
        {
            get
            {
                return _ExtensionType;
            }
            set
            {
                OnExtensionTypeChanging(value);
                ReportPropertyChanging("ExtensionType");
                // Passing true permits null. The value is stored as given and is not checked
                // against any other entity or list.
                _ExtensionType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ExtensionType");
                ReportPropertyChanged("ExtensionType");
                OnExtensionTypeChanged();
            }
        }
        partial void OnExtensionTypeChanging(global::System.String value);
        partial void OnExtensionTypeChanged();
        #endregion
    }
    
    #endregion
    
}

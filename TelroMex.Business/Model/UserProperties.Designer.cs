#pragma warning disable 1591

namespace TelroMex.Business.Model
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TelroMex.Business.Model", Name="UserProperties")]
    [global::System.Serializable]
    public class UserProperties : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new UserProperties object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static UserProperties CreateUserProperties(global::System.Int32 id)
        {
            return new UserProperties {ID = id};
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
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Int32 _ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> ID_UserPropertiesGroup
        {
            get
            {
                return _ID_UserPropertiesGroup;
            }
            set
            {
                ReportPropertyChanging("ID_UserPropertiesGroup");
                _ID_UserPropertiesGroup = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID_UserPropertiesGroup");
                ReportPropertyChanged("ID_UserPropertiesGroup");
            }
        }
        private global::System.Nullable<global::System.Int32> _ID_UserPropertiesGroup;

        #endregion

    
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TelroMex.Business.Model", "FK_UserProperties_UserPropertiesGroup", "UserPropertiesGroup")]
        public UserPropertiesGroup UserPropertiesGroup
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UserPropertiesGroup>("TelroMex.Business.Model.FK_UserProperties_UserPropertiesGroup", "UserPropertiesGroup").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UserPropertiesGroup>("TelroMex.Business.Model.FK_UserProperties_UserPropertiesGroup", "UserPropertiesGroup").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<UserPropertiesGroup> UserPropertiesGroupReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UserPropertiesGroup>("TelroMex.Business.Model.FK_UserProperties_UserPropertiesGroup", "UserPropertiesGroup");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UserPropertiesGroup>("TelroMex.Business.Model.FK_UserProperties_UserPropertiesGroup", "UserPropertiesGroup", value);
                }
            }
        }

        #endregion
    }

    #endregion

    
}

#pragma warning restore 1591

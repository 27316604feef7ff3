/*
 * Defines an Entity Framework entity for one user session: an integer key, a nullable user id, a
 * session GUID stored as a string, a nullable last-activity time and a nullable timeout, plus a
 * link to a User entity. Each scalar setter wraps its assignment in ReportPropertyChanging and
 * ReportPropertyChanged so the change tracker records the old and new values. The User and
 * UserReference properties both go through the same relationship manager entry, so they always
 * read and write one shared reference.
 */
namespace TelroMex.Business.Model
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName = "TelroMex.Business.Model", Name = "UserSession")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    public class UserSession : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new UserSession object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static UserSession CreateUserSession(int id)
        {
            // Only the key is set, so every other scalar starts as null and no User is linked
            // until one is assigned.
            return new UserSession {ID = id};
        }
        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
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
                // Setting the same key again does nothing, so an unchanged ID is never marked
                // modified; for example, setting 5 over 5 raises no events, while setting 7 over 5
                // raises both.
                if (_ID != value)
                {
                    // Changing must come before the assignment and Changed after it, so the
                    // tracker can capture the original value before it is overwritten.
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        private int _ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<int> ID_User
        {
            get
            {
                return _ID_User;
            }
            set
            {
                // Unlike ID, this setter reports a change even when the new value equals the old
                // one.
                ReportPropertyChanging("ID_User");
                _ID_User = StructuralObject.SetValidValue(value, "ID_User");
                ReportPropertyChanged("ID_User");
            }
        }
        private Nullable<int> _ID_User;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string SessionGuid
        {
            get
            {
                return _SessionGuid;
            }
            set
            {
                ReportPropertyChanging("SessionGuid");
                // The true argument marks the column as nullable, so null is accepted here instead
                // of raising a constraint error.
                _SessionGuid = StructuralObject.SetValidValue(value, true, "SessionGuid");
                ReportPropertyChanged("SessionGuid");
            }
        }
        private string _SessionGuid;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> LastSessionActiveDate
        {
            get
            {
                return _LastSessionActiveDate;
            }
            set
            {
                ReportPropertyChanging("LastSessionActiveDate");
                // Null is a valid value and leaves the last-activity time unset.
                _LastSessionActiveDate = StructuralObject.SetValidValue(value, "LastSessionActiveDate");
                ReportPropertyChanged("LastSessionActiveDate");
            }
        }
        private Nullable<global::System.DateTime> _LastSessionActiveDate;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<int> SessionTimeOut
        {
            get
            {
                return _SessionTimeOut;
            }
            set
            {
                ReportPropertyChanging("SessionTimeOut");
                // Null is accepted, leaving the timeout unset.
                _SessionTimeOut = StructuralObject.SetValidValue(value, "SessionTimeOut");
                ReportPropertyChanged("SessionTimeOut");
            }
        }
        private Nullable<int> _SessionTimeOut;

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TelroMex.Business.Model", "FK_UserSession_User", "User")]
        public User User
        {
            get
            {
                // Returns null when no User is attached or the related entity has not been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("TelroMex.Business.Model.FK_UserSession_User", "User").Value;
            }
            // Assigning through Value changes the FK_UserSession_User relationship; XML and SOAP
            // serialization skip this property, but data contract serialization includes it.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("TelroMex.Business.Model.FK_UserSession_User", "User").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<User> UserReference
        {
            get
            {
                // The returned EntityReference lets callers load or inspect the related User
                // without going through Value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("TelroMex.Business.Model.FK_UserSession_User", "User");
            }
            set
            {
                // A null assignment is ignored, so this setter cannot clear an existing reference;
                // use User = null for that.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<User>("TelroMex.Business.Model.FK_UserSession_User", "User", value);
                }
            }
        }

        #endregion
    }
}

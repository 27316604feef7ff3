/*
 * Maps one user of the site: the key ID, Username and Password, and two collections reached
 * through the RelationshipManager. These are the group memberships of FK_UserInGroup_User and the
 * sessions of FK_UserSession_User. Scalar setters report their changes to the state manager around
 * SetValidValue, so a tracked user is marked modified on assignment.
 */
namespace TelroMex.Business.Model
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// A user of the site. Password holds the SHA512 hex hash made by Manager.User.GetSHA512.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName = "TelroMex.Business.Model", Name = "User")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    public class User : EntityObject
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
                // Equal IDs are skipped, so assigning the current key again reports nothing.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        private int _ID;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string Username
        {
            get
            {
                return _Username;
            }
            set
            {
                // Nullable: a null is stored as is, so a user row may lack a name.
                ReportPropertyChanging("Username");
                _Username = StructuralObject.SetValidValue(value, true, "Username");
                ReportPropertyChanged("Username");
            }
        }
        private string _Username;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string Password
        {
            get
            {
                return _Password;
            }
            set
            {
                ReportPropertyChanging("Password");
                // The setter stores the string exactly as given and does no hashing, so the hash
                // must be computed before assignment.
                _Password = StructuralObject.SetValidValue(value, true, "Password");
                ReportPropertyChanged("Password");
            }
        }
        private string _Password;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// Group memberships of this user. Each UserInGroup points to one user and one group, and
        /// both of those ends are ZeroOrOne.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TelroMex.Business.Model", "FK_UserInGroup_User", "UserInGroup")]
        public EntityCollection<UserInGroup> UserInGroup
        {
            get
            {
                // Returns the same collection each call; it stays empty until loaded or fetched
                // with Include.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<UserInGroup>("TelroMex.Business.Model.FK_UserInGroup_User", "UserInGroup");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<UserInGroup>("TelroMex.Business.Model.FK_UserInGroup_User", "UserInGroup", value);
                }
            }
        }

        /// <summary>
        /// Sessions of this user through FK_UserSession_User. XML and SOAP serialization skip them,
        /// while DataContract serialization keeps them.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TelroMex.Business.Model", "FK_UserSession_User", "UserSession")]
        public EntityCollection<UserSession> UserSession
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<UserSession>("TelroMex.Business.Model.FK_UserSession_User", "UserSession");
            }
            set
            {
                // A null is ignored. A non-null collection is installed only on a detached user
                // whose collection is not yet initialized.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<UserSession>("TelroMex.Business.Model.FK_UserSession_User", "UserSession", value);
                }
            }
        }

        #endregion
    }
}

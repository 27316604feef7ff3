/*
 * An Entity Framework entity for one user property group row. Its key ID reports every real change
 * to the change tracker, and its UserProperties collection is not stored on the object: it is
 * fetched through the FK_UserProperties_UserPropertiesGroup relationship that the
 * RelationshipManager keeps.
 */
namespace TelroMex.Business.Model
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// A group of user properties.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName = "TelroMex.Business.Model", Name = "UserPropertiesGroup")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    public class UserPropertiesGroup : EntityObject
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
                // Assigning the value the key already holds does nothing, so no change is reported
                // and the entity is not marked as modified.
                if (_ID != value)
                {
                    // The changing report must come before the new value is stored and the changed
                    // report after it, so the tracker can see the old value and then the new one.
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        private int _ID;

        #endregion

        #region Navigation Properties

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TelroMex.Business.Model", "FK_UserProperties_UserPropertiesGroup", "UserProperties")]
        public EntityCollection<UserProperties> UserProperties
        {
            get
            {
                // Each read asks the relationship manager for the UserProperties end of this
                // relationship, so the collection is never cached in a field.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<UserProperties>("TelroMex.Business.Model.FK_UserProperties_UserPropertiesGroup", "UserProperties");
            }
            set
            {
                // A null value is ignored, and later reads still return the relationship manager's
                // collection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<UserProperties>("TelroMex.Business.Model.FK_UserProperties_UserPropertiesGroup", "UserProperties", value);
                }
            }
        }

        #endregion
    }
}

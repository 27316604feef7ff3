/*
 * Maps one content database: a key, a required Name and an optional Description, with its tables
 * reached through the ContentTable collection of FK_ContentTable_ContentDatabase. Scalar setters
 * report their changes to the state manager, so a tracked database is saved with its edits, and
 * the RelationshipManager serves the collection.
 */
namespace TelroMex.Business.Model
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// A user-defined content database, the parent of content tables.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName = "TelroMex.Business.Model", Name = "ContentDatabase")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    public class ContentDatabase : EntityObject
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
                // Only a different value is reported; assigning the current key again does
                // nothing.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        private int _ID;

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
                // The false argument makes Name required: SetValidValue throws on null, so a
                // database must carry a name. Description passes true and may be null.
                _Name = StructuralObject.SetValidValue(value, false, "Name");
                ReportPropertyChanged("Name");
            }
        }
        private string _Name;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                ReportPropertyChanging("Description");
                _Description = StructuralObject.SetValidValue(value, true, "Description");
                ReportPropertyChanged("Description");
            }
        }
        private string _Description;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// Tables of this database. The database end of the association is One, so every table
        /// points to exactly one database.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TelroMex.Business.Model", "FK_ContentTable_ContentDatabase", "ContentTable")]
        public EntityCollection<ContentTable> ContentTable
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ContentTable>("TelroMex.Business.Model.FK_ContentTable_ContentDatabase", "ContentTable");
            }
            set
            {
                // A null is ignored. A non-null collection is installed only on a detached
                // database, as after deserialization.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ContentTable>("TelroMex.Business.Model.FK_ContentTable_ContentDatabase", "ContentTable", value);
                }
            }
        }

        #endregion
    }
}

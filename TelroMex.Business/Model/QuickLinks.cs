/*
 * Defines an Entity Framework entity for a named group of QuickLink records, with a key, nullable
 * text and timestamp values, a required Active flag, and the collection end of the
 * FK_QuickLink_QuickLinks association. Each scalar setter reports the change to the object context
 * before and after storing the value through StructuralObject.SetValidValue. The QuickLink
 * collection is read from the RelationshipManager, so it holds the same entities that each
 * QuickLink reaches through its QuickLinks property. CreateQuickLinks fills the two members the
 * model marks as non-nullable.
 */
namespace TelroMex.Business.Model {
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// IsReference = true lets the data contract serializer keep object identity, so a group and
    /// the links that point back to it can be written without repeating them.
    /// </summary>
    [DataContract(IsReference = true)]
    [Serializable()]
    [EdmEntityType(NamespaceName="TelroMex.Business.Model", Name="QuickLinks")]
    public class QuickLinks : EntityObject {
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public int ID {
            get {
                return this._ID;
            }
            set {
                // Reassigning the same key is skipped, so no change notifications are raised for
                // it.
                if ((this._ID != value)) {
                    this.ReportPropertyChanging("ID");
                    this._ID = StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private int _ID;
        
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string Name {
            get {
                return this._Name;
            }
            set {
                this.ReportPropertyChanging("Name");
                // Passing true allows null, in line with IsNullable=true; Description, CreatedBy
                // and ModifiedBy follow the same rule.
                this._Name = StructuralObject.SetValidValue(value, true, "Name");
                this.ReportPropertyChanged("Name");
            }
        }
        private string _Name;
        
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string Description {
            get {
                return this._Description;
            }
            set {
                this.ReportPropertyChanging("Description");
                this._Description = StructuralObject.SetValidValue(value, true, "Description");
                this.ReportPropertyChanged("Description");
            }
        }
        private string _Description;
        
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<System.DateTime> Created {
            get {
                return this._Created;
            }
            set {
                this.ReportPropertyChanging("Created");
                // Nullable DateTime values pass through SetValidValue unchanged, so null clears
                // the stored time; Modified works the same way.
                this._Created = StructuralObject.SetValidValue(value, "Created");
                this.ReportPropertyChanged("Created");
            }
        }
        private Nullable<System.DateTime> _Created;
        
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<System.DateTime> Modified {
            get {
                return this._Modified;
            }
            set {
                this.ReportPropertyChanging("Modified");
                this._Modified = StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }
        private Nullable<System.DateTime> _Modified;
        
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string CreatedBy {
            get {
                return this._CreatedBy;
            }
            set {
                this.ReportPropertyChanging("CreatedBy");
                this._CreatedBy = StructuralObject.SetValidValue(value, true, "CreatedBy");
                this.ReportPropertyChanged("CreatedBy");
            }
        }
        private string _CreatedBy;
        
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string ModifiedBy {
            get {
                return this._ModifiedBy;
            }
            set {
                this.ReportPropertyChanging("ModifiedBy");
                this._ModifiedBy = StructuralObject.SetValidValue(value, true, "ModifiedBy");
                this.ReportPropertyChanged("ModifiedBy");
            }
        }
        private string _ModifiedBy;
        
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public bool Active {
            get {
                return this._Active;
            }
            set {
                this.ReportPropertyChanging("Active");
                this._Active = StructuralObject.SetValidValue(value, "Active");
                this.ReportPropertyChanged("Active");
            }
        }
        private bool _Active;
        
        /// <summary>
        /// XmlIgnore and SoapIgnore leave the collection out of XML and SOAP output; DataMember
        /// keeps it for the data contract serializer.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationProperty("TelroMex.Business.Model", "FK_QuickLink_QuickLinks", "QuickLink")]
        public EntityCollection<QuickLink> QuickLink {
            get {
                // Returns the live EntityCollection for the QuickLink end; adding or removing
                // items here changes which QuickLink entities are related to this group.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<QuickLink>("TelroMex.Business.Model.FK_QuickLink_QuickLinks", "QuickLink");
            }
            set {
                // Only a non-null collection is passed to InitializeRelatedCollection, so
                // assigning null leaves the current collection in place.
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<QuickLink>("TelroMex.Business.Model.FK_QuickLink_QuickLinks", "QuickLink", value);
                }
            }
        }
        
        /// <summary>
        /// Takes ID and Active because these are the two non-nullable members; all other values
        /// stay null and the collection starts empty.
        /// </summary>
        public static QuickLinks CreateQuickLinks(int id, bool active) {
            QuickLinks quickLinks = new QuickLinks();
            quickLinks.ID = id;
            quickLinks.Active = active;
            return quickLinks;
        }
    }
}

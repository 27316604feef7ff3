/*
 * Defines an Entity Framework entity for one link record: an integer key, nullable scalar values,
 * and a navigation link to a single QuickLinks entity through the FK_QuickLink_QuickLinks
 * association. Every scalar setter calls ReportPropertyChanging before the write and
 * ReportPropertyChanged after it, so the object context's change tracker records the change, and
 * it stores the value through StructuralObject.SetValidValue. The QuickLinks property and
 * QuickLinksReference both use the same relationship end in the RelationshipManager, so a change
 * made through one shows in the other.
 */
namespace TelroMex.Business.Model {
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// IsReference = true makes the data contract serializer write object identities, so the
    /// two-way link between a QuickLink and its QuickLinks can be serialized without endless
    /// nesting.
    /// </summary>
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName="TelroMex.Business.Model", Name="QuickLink")]
    [Serializable()]
    public class QuickLink : EntityObject {
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public int ID {
            get {
                return this._ID;
            }
            set {
                // The equality check means assigning the current key again raises no change
                // notifications; ID is the only member marked as the entity key.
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
        public Nullable<int> ID_QuickLinks {
            get {
                return this._ID_QuickLinks;
            }
            // Unlike ID, this setter has no equality check, so assigning the same value still
            // raises both notifications.
            set {
                this.ReportPropertyChanging("ID_QuickLinks");
                this._ID_QuickLinks = StructuralObject.SetValidValue(value, "ID_QuickLinks");
                this.ReportPropertyChanged("ID_QuickLinks");
            }
        }
        private Nullable<int> _ID_QuickLinks;
        
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string Title {
            get {
                return this._Title;
            }
            set {
                this.ReportPropertyChanging("Title");
                // The true argument lets null through, matching IsNullable=true above; Url,
                // Description and Target use the same pattern.
                this._Title = StructuralObject.SetValidValue(value, true, "Title");
                this.ReportPropertyChanged("Title");
            }
        }
        private string _Title;
        
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string Url {
            get {
                return this._Url;
            }
            set {
                this.ReportPropertyChanging("Url");
                this._Url = StructuralObject.SetValidValue(value, true, "Url");
                this.ReportPropertyChanged("Url");
            }
        }
        private string _Url;
        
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
        public string Target {
            get {
                return this._Target;
            }
            set {
                this.ReportPropertyChanging("Target");
                this._Target = StructuralObject.SetValidValue(value, true, "Target");
                this.ReportPropertyChanged("Target");
            }
        }
        private string _Target;
        
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> Ordering {
            get {
                return this._Ordering;
            }
            set {
                this.ReportPropertyChanging("Ordering");
                this._Ordering = StructuralObject.SetValidValue(value, "Ordering");
                this.ReportPropertyChanged("Ordering");
            }
        }
        private Nullable<int> _Ordering;
        
        /// <summary>
        /// XmlIgnore and SoapIgnore leave the related entity out of XML and SOAP output, while
        /// DataMember keeps it in data contract output.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationProperty("TelroMex.Business.Model", "FK_QuickLink_QuickLinks", "QuickLinks")]
        public QuickLinks QuickLinks {
            get {
                // Returns the Value of the reference for the QuickLinks end, which is null when no
                // related entity is attached or loaded.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<QuickLinks>("TelroMex.Business.Model.FK_QuickLink_QuickLinks", "QuickLinks").Value;
            }
            set {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<QuickLinks>("TelroMex.Business.Model.FK_QuickLink_QuickLinks", "QuickLinks").Value = value;
            }
        }
        
        [DataMember()]
        [Browsable(false)]
        public EntityReference<QuickLinks> QuickLinksReference {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<QuickLinks>("TelroMex.Business.Model.FK_QuickLink_QuickLinks", "QuickLinks");
            }
            set {
                // Only a non-null reference is passed to InitializeRelatedReference; assigning
                // null leaves the current reference as it is.
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<QuickLinks>("TelroMex.Business.Model.FK_QuickLink_QuickLinks", "QuickLinks", value);
                }
            }
        }
        
        /// <summary>
        /// Sets only the non-nullable key; every other scalar stays null and no QuickLinks is
        /// related.
        /// </summary>
        public static QuickLink CreateQuickLink(int id) {
            QuickLink quickLink = new QuickLink();
            quickLink.ID = id;
            return quickLink;
        }
    }
}

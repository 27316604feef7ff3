/*
 * Defines an Entity Framework entity for one node in a self-referencing tree of site navigation
 * entries: a key, nullable display values, an ordering number, and both ends of the
 * FK_SiteMapNode_SiteMapNode association. SiteMapNode1 is the collection end and SiteMapNode2 is
 * the single-valued end, so one node can have many related nodes on one side and at most one on
 * the other. Both ends, and SiteMapNode2Reference, read from the RelationshipManager, which keeps
 * the two sides of each link in step. Each scalar setter reports the change to the object context
 * and stores the value through StructuralObject.SetValidValue.
 */
namespace TelroMex.Business.Model {
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// IsReference = true lets the data contract serializer write each node once and refer back to
    /// it, which a tree where nodes point to each other needs.
    /// </summary>
    [DataContract(IsReference = true)]
    [Serializable()]
    [EdmEntityType(NamespaceName="TelroMex.Business.Model", Name="SiteMapNode")]
    public class SiteMapNode : EntityObject {
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public int ID {
            get {
                return this._ID;
            }
            set {
                // Assigning the current key again raises no notifications; the other setters
                // always raise them.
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
        public Nullable<int> ID_SiteMapNode {
            get {
                return this._ID_SiteMapNode;
            }
            set {
                this.ReportPropertyChanging("ID_SiteMapNode");
                // ID_SiteMapNode is a nullable int handled like any other scalar; null is stored
                // as is.
                this._ID_SiteMapNode = StructuralObject.SetValidValue(value, "ID_SiteMapNode");
                this.ReportPropertyChanged("ID_SiteMapNode");
            }
        }
        private Nullable<int> _ID_SiteMapNode;
        
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string Title {
            get {
                return this._Title;
            }
            set {
                this.ReportPropertyChanging("Title");
                // Passing true allows null; Url, Description, Target and ImageUrl use the same
                // call.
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
        public string ImageUrl {
            get {
                return this._ImageUrl;
            }
            set {
                this.ReportPropertyChanging("ImageUrl");
                this._ImageUrl = StructuralObject.SetValidValue(value, true, "ImageUrl");
                this.ReportPropertyChanged("ImageUrl");
            }
        }
        private string _ImageUrl;
        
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
        /// XmlIgnore and SoapIgnore keep this collection out of XML and SOAP output; DataMember
        /// keeps it for data contract output.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationProperty("TelroMex.Business.Model", "FK_SiteMapNode_SiteMapNode", "SiteMapNode1")]
        public EntityCollection<SiteMapNode> SiteMapNode1 {
            get {
                // Returns the live EntityCollection for the "SiteMapNode1" role; adding a node
                // here makes this node that node's SiteMapNode2.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<SiteMapNode>("TelroMex.Business.Model.FK_SiteMapNode_SiteMapNode", "SiteMapNode1");
            }
            set {
                // Only a non-null collection is passed to InitializeRelatedCollection; null leaves
                // the current one in place.
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<SiteMapNode>("TelroMex.Business.Model.FK_SiteMapNode_SiteMapNode", "SiteMapNode1", value);
                }
            }
        }
        
        /// <summary>
        /// The property is named SiteMapNode2, but the role it reads is "SiteMapNode", the
        /// single-valued end of the same association as SiteMapNode1.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("TelroMex.Business.Model", "FK_SiteMapNode_SiteMapNode", "SiteMapNode")]
        public SiteMapNode SiteMapNode2 {
            get {
                // Returns the Value of the "SiteMapNode" reference, which is null when no node is
                // related on that end or it has not been loaded.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<SiteMapNode>("TelroMex.Business.Model.FK_SiteMapNode_SiteMapNode", "SiteMapNode").Value;
            }
            set {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<SiteMapNode>("TelroMex.Business.Model.FK_SiteMapNode_SiteMapNode", "SiteMapNode").Value = value;
            }
        }
        
        /// <summary>
        /// Exposes the EntityReference for the same "SiteMapNode" role, so callers can load or
        /// inspect the link itself; Browsable(false) hides it from property grids.
        /// </summary>
        [DataMember()]
        [Browsable(false)]
        public EntityReference<SiteMapNode> SiteMapNode2Reference {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<SiteMapNode>("TelroMex.Business.Model.FK_SiteMapNode_SiteMapNode", "SiteMapNode");
            }
            set {
                // A null value is ignored, so this setter cannot clear the reference; clearing
                // goes through SiteMapNode2 instead.
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<SiteMapNode>("TelroMex.Business.Model.FK_SiteMapNode_SiteMapNode", "SiteMapNode", value);
                }
            }
        }
        
        /// <summary>
        /// Sets only the key; the node starts with null values, an empty SiteMapNode1 collection
        /// and no SiteMapNode2.
        /// </summary>
        public static SiteMapNode CreateSiteMapNode(int id) {
            SiteMapNode siteMapNode = new SiteMapNode();
            siteMapNode.ID = id;
            return siteMapNode;
        }
    }
}

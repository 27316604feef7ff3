/*
 * Defines an Entity Framework entity holding one record of site-wide settings: a title, page
 * metadata values, a welcome page path and SMTP mail settings, plus a key and a required
 * GenerateMeta flag. Unlike the link entities, it takes part in no relationship, so all its state
 * is scalar. Each setter reports the change to the object context before and after the write and
 * stores the value through StructuralObject.SetValidValue, which for the string members is told
 * that null is allowed. CreateSite is the factory that sets the two non-nullable members and
 * leaves the rest null.
 */
namespace TelroMex.Business.Model {
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// DataContract with IsReference keeps object identity during data contract serialization, and
    /// Serializable allows binary serialization of the backing fields.
    /// </summary>
    [DataContract(IsReference = true)]
    [Serializable()]
    [EdmEntityType(NamespaceName="TelroMex.Business.Model", Name="Site")]
    public class Site : EntityObject {
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public int ID {
            get {
                return this._ID;
            }
            set {
                // The guard skips the notifications when the key is assigned its current value;
                // the other setters have no such check.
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
        public string Title {
            get {
                return this._Title;
            }
            set {
                this.ReportPropertyChanging("Title");
                this._Title = StructuralObject.SetValidValue(value, true, "Title");
                this.ReportPropertyChanged("Title");
            }
        }
        private string _Title;
        
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public bool GenerateMeta {
            get {
                return this._GenerateMeta;
            }
            set {
                this.ReportPropertyChanging("GenerateMeta");
                // For a bool, SetValidValue only returns the value, so this setter adds no checks
                // beyond the change notifications.
                this._GenerateMeta = StructuralObject.SetValidValue(value, "GenerateMeta");
                this.ReportPropertyChanged("GenerateMeta");
            }
        }
        private bool _GenerateMeta;
        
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
        public string Keywords {
            get {
                return this._Keywords;
            }
            set {
                this.ReportPropertyChanging("Keywords");
                this._Keywords = StructuralObject.SetValidValue(value, true, "Keywords");
                this.ReportPropertyChanged("Keywords");
            }
        }
        private string _Keywords;
        
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> ReVisit {
            get {
                return this._ReVisit;
            }
            set {
                this.ReportPropertyChanging("ReVisit");
                this._ReVisit = StructuralObject.SetValidValue(value, "ReVisit");
                this.ReportPropertyChanged("ReVisit");
            }
        }
        private Nullable<int> _ReVisit;
        
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string RobotToDo {
            get {
                return this._RobotToDo;
            }
            set {
                this.ReportPropertyChanging("RobotToDo");
                this._RobotToDo = StructuralObject.SetValidValue(value, true, "RobotToDo");
                this.ReportPropertyChanged("RobotToDo");
            }
        }
        private string _RobotToDo;
        
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string Author {
            get {
                return this._Author;
            }
            set {
                this.ReportPropertyChanging("Author");
                this._Author = StructuralObject.SetValidValue(value, true, "Author");
                this.ReportPropertyChanged("Author");
            }
        }
        private string _Author;
        
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string Copyrights {
            get {
                return this._Copyrights;
            }
            set {
                this.ReportPropertyChanging("Copyrights");
                this._Copyrights = StructuralObject.SetValidValue(value, true, "Copyrights");
                this.ReportPropertyChanged("Copyrights");
            }
        }
        private string _Copyrights;
        
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string WelcomePagePath {
            get {
                return this._WelcomePagePath;
            }
            set {
                this.ReportPropertyChanging("WelcomePagePath");
                this._WelcomePagePath = StructuralObject.SetValidValue(value, true, "WelcomePagePath");
                this.ReportPropertyChanged("WelcomePagePath");
            }
        }
        private string _WelcomePagePath;
        
        /// <summary>
        /// EmailSmtpHost, EmailSmtpFrom, EmailSmtpUsername and EmailSmtpPassword are ordinary
        /// string properties like the others, each with DataMember, so all four are written
        /// whenever a Site is serialized by the data contract serializer.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string EmailSmtpHost {
            get {
                return this._EmailSmtpHost;
            }
            set {
                this.ReportPropertyChanging("EmailSmtpHost");
                this._EmailSmtpHost = StructuralObject.SetValidValue(value, true, "EmailSmtpHost");
                this.ReportPropertyChanged("EmailSmtpHost");
            }
        }
        private string _EmailSmtpHost;
        
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string EmailSmtpFrom {
            get {
                return this._EmailSmtpFrom;
            }
            set {
                this.ReportPropertyChanging("EmailSmtpFrom");
                this._EmailSmtpFrom = StructuralObject.SetValidValue(value, true, "EmailSmtpFrom");
                this.ReportPropertyChanged("EmailSmtpFrom");
            }
        }
        private string _EmailSmtpFrom;
        
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string EmailSmtpUsername {
            get {
                return this._EmailSmtpUsername;
            }
            set {
                this.ReportPropertyChanging("EmailSmtpUsername");
                this._EmailSmtpUsername = StructuralObject.SetValidValue(value, true, "EmailSmtpUsername");
                this.ReportPropertyChanged("EmailSmtpUsername");
            }
        }
        private string _EmailSmtpUsername;
        
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string EmailSmtpPassword {
            get {
                return this._EmailSmtpPassword;
            }
            set {
                this.ReportPropertyChanging("EmailSmtpPassword");
                this._EmailSmtpPassword = StructuralObject.SetValidValue(value, true, "EmailSmtpPassword");
                this.ReportPropertyChanged("EmailSmtpPassword");
            }
        }
        private string _EmailSmtpPassword;
        
        /// <summary>
        /// Sets ID and GenerateMeta, the two members marked IsNullable=false; the text values,
        /// ReVisit and the mail settings stay null until assigned.
        /// </summary>
        public static Site CreateSite(int id, bool generateMeta) {
            Site site = new Site();
            site.ID = id;
            site.GenerateMeta = generateMeta;
            return site;
        }
    }
}

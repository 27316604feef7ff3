/*
 * One logged visit stored as an Entity Framework EntityObject in the Statistics entity set. Each
 * setter reports changing and changed around the assignment, so the object context knows which
 * columns SaveChanges must write. ID is the non-nullable entity key. The other seven properties
 * are nullable, and all except DateTime are strings. Manager.Statistics.Create fills every
 * property except ID.
 */
namespace TelroMex.Business.Model
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;

    /// <summary>
    /// One logged visit: time, visitor session guid, browser, address, page, system and referrer.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName = "TelroMex.Business.Model", Name = "Statistics")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    public class Statistics : EntityObject
    {
        #region Primitive Properties

        /// <summary>
        /// Marked as the entity key, so rows are identified and looked up by this value.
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
                // Unlike the other setters, ID reports a change only when the value actually
                // differs. Assigning the same ID leaves the change tracker untouched.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    // For an int there is nothing to validate, so SetValidValue hands back the
                    // value unchanged.
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        private int _ID;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> DateTime
        {
            get
            {
                return _DateTime;
            }
            set
            {
                // No equality check here, so assigning the current value is still reported as a
                // change.
                ReportPropertyChanging("DateTime");
                _DateTime = StructuralObject.SetValidValue(value, "DateTime");
                ReportPropertyChanged("DateTime");
            }
        }
        private Nullable<global::System.DateTime> _DateTime;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string Guid
        {
            get
            {
                return _Guid;
            }
            set
            {
                ReportPropertyChanging("Guid");
                // The true argument allows null. With false, SetValidValue would reject a null
                // string with an exception.
                _Guid = StructuralObject.SetValidValue(value, true, "Guid");
                ReportPropertyChanged("Guid");
            }
        }
        private string _Guid;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string Browser
        {
            get
            {
                return _Browser;
            }
            set
            {
                ReportPropertyChanging("Browser");
                // Same nullable string pattern as Guid, and likewise for IP, Page, OS and Ref
                // below.
                _Browser = StructuralObject.SetValidValue(value, true, "Browser");
                ReportPropertyChanged("Browser");
            }
        }
        private string _Browser;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string IP
        {
            get
            {
                return _IP;
            }
            set
            {
                ReportPropertyChanging("IP");
                _IP = StructuralObject.SetValidValue(value, true, "IP");
                ReportPropertyChanged("IP");
            }
        }
        private string _IP;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string Page
        {
            get
            {
                return _Page;
            }
            set
            {
                ReportPropertyChanging("Page");
                _Page = StructuralObject.SetValidValue(value, true, "Page");
                ReportPropertyChanged("Page");
            }
        }
        private string _Page;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string OS
        {
            get
            {
                return _OS;
            }
            set
            {
                ReportPropertyChanging("OS");
                _OS = StructuralObject.SetValidValue(value, true, "OS");
                ReportPropertyChanged("OS");
            }
        }
        private string _OS;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string Ref
        {
            get
            {
                return _Ref;
            }
            set
            {
                ReportPropertyChanging("Ref");
                _Ref = StructuralObject.SetValidValue(value, true, "Ref");
                ReportPropertyChanged("Ref");
            }
        }
        private string _Ref;

        #endregion
    }
}

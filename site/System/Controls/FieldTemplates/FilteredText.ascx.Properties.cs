/*
 * Exposes the user control's child controls as page-settable properties, so a page can configure a
 * title label, a text box, a required-field validator and a character filter extender
 * declaratively. Each property reads and writes its child control directly and keeps no state of
 * its own.
 */
#pragma warning disable 1591

    using AjaxControlToolkit;
    
    
    public partial class System_Controls_FieldTemplates_FilteredText : global::System.Web.UI.UserControl {
        
        
        public string Title {
            get {
                return lb_Title.Text;
            }
            set {
                lb_Title.Text = value;
            }
        }
        
        public string Value {
            get {
                return tb_Value.Text;
            }
            set {
                tb_Value.Text = value;
            }
        }
        
        /// <summary>
        /// Zero means no length limit, as TextBox.MaxLength treats it.
        /// </summary>
        public int ValueMaxLength {
            get {
                return tb_Value.MaxLength;
            }
            set {
                tb_Value.MaxLength = value;
            }
        }

        /// <summary>
        /// When false the validator is off, so an empty value passes validation.
        /// </summary>
        public bool IsReq {
            get {
                return rfv.Enabled;
            }
            set {
                rfv.Enabled = value;
            }
        }
        
        public AjaxControlToolkit.FilterTypes FilterType {
            get {
                return ftbe.FilterType;
            }
            set {
                ftbe.FilterType = value;
            }
        }
        
        /// <summary>
        /// Chooses whether FilterValidChars or FilterInvalidChars governs custom filtering.
        /// </summary>
        public AjaxControlToolkit.FilterModes FilterMode {
            get {
                return ftbe.FilterMode;
            }
            set {
                ftbe.FilterMode = value;
            }
        }
        
        /// <summary>
        /// Only applies when FilterType includes Custom.
        /// </summary>
        public string FilterValidChars {
            get {
                return ftbe.ValidChars;
            }
            set {
                ftbe.ValidChars = value;
            }
        }
        
        public string FilterInvalidChars {
            get {
                return ftbe.InvalidChars;
            }
            set {
                ftbe.InvalidChars = value;
            }
        }
    }


#pragma warning restore 1591

namespace TelroMex.Business.Model
{
    public partial class Extension
    {
        /// <summary>
        /// How the file manager creates a new file of this extension.
        /// </summary>
        public enum Type
        {
            Undefined,
            AsTextBased,
            AsActiveMasterForm,
            AsActivePageForm,
            AsCopyOfTemplate
        }

        /// <summary>
        /// The creation type, kept by name in ExtensionType.
        /// </summary>
        public Type ExtType
        {
            get { return Manager.Extension.ReturnType(ExtensionType); }
            set { ExtensionType = value.ToString(); }
        }
    }
}

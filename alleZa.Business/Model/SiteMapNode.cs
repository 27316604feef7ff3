namespace alleZa.Business.Model
{
    /// <summary>
    /// Keys of a node in ~/System/Config/SiteMap.xml, which Manager.SiteMap reads and writes; they are
    /// not columns of the SiteMapNode table.
    /// </summary>
    public partial class SiteMapNode
    {
        public string Guid { get; set; }

        public string ParentNodeGuid { get; set; }
    }
}

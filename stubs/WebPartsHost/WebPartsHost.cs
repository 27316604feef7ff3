// Stand-in for the web part host types that Mono's System.Web lacks. Work in progress: names only.
namespace System.Web.UI.WebControls.WebParts
{
    public class WebPartDisplayMode
    {
        public WebPartDisplayMode(string name) { Name = name; }
        public string Name { get; private set; }
    }

    public class WebPartManager : Control
    {
        public static readonly WebPartDisplayMode BrowseDisplayMode = new WebPartDisplayMode("Browse");
        public static readonly WebPartDisplayMode DesignDisplayMode = new WebPartDisplayMode("Design");
        public static readonly WebPartDisplayMode EditDisplayMode = new WebPartDisplayMode("Edit");
        public static readonly WebPartDisplayMode CatalogDisplayMode = new WebPartDisplayMode("Catalog");
        public static readonly WebPartDisplayMode ConnectDisplayMode = new WebPartDisplayMode("Connect");

        public WebPartDisplayMode DisplayMode { get; set; }
        public WebPartPersonalization Personalization { get; } = new WebPartPersonalization();
    }

    public class WebPartPersonalization
    {
        public void ToggleScope() { }
    }

    public class ConnectionsZone : Control { }

    public static class PersonalizationAdministration
    {
        public static int ResetAllState(PersonalizationScope scope) { return 0; }
    }
}

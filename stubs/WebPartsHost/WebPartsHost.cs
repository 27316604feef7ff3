// Stand-in for the web part host types that Mono's System.Web lacks (see DESIGN, Web parts): the manager with its
// display modes, personalization kept per page in App_Data/Personalization.xml, and its reset.
// The zones are in Zones.cs.
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace System.Web.UI.WebControls.WebParts
{
    /// <summary>
    /// This stub's mode is only a name with a public constructor, unlike .NET, where
    /// WebPartDisplayMode is abstract and also reports whether the mode needs personalization,
    /// shows hidden parts, allows page design and is enabled for a given manager.
    /// </summary>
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
        static readonly WebPartDisplayMode[] Modes = { BrowseDisplayMode, DesignDisplayMode, EditDisplayMode, CatalogDisplayMode, ConnectDisplayMode };

        WebPartDisplayMode _displayMode = BrowseDisplayMode;
        string _editPartId;
        internal readonly List<WebPartZone> Zones = new List<WebPartZone>();
        internal readonly List<EditorZone> EditorZones = new List<EditorZone>();
        internal readonly List<CatalogZone> CatalogZones = new List<CatalogZone>();

        public WebPartManager() { Personalization = new WebPartPersonalization(); }

        public WebPartPersonalization Personalization { get; private set; }

        public static WebPartManager GetCurrentWebPartManager(Page page) { return page.Items[typeof(WebPartManager)] as WebPartManager; }

        public WebPartDisplayMode DisplayMode
        {
            get { return _displayMode; }
            // This stub accepts any mode and raises no events, unlike .NET, whose setter throws
            // when the mode is not supported or not enabled on the page (for example Edit without
            // an EditorZone) and raises DisplayModeChanging and DisplayModeChanged.
            set
            {
                _displayMode = value;
                if (value != EditDisplayMode) EndEditing();
                foreach (CatalogZone zone in CatalogZones) zone.Reload();
            }
        }

        public WebPart WebPartToEdit
        {
            get { return _editPartId == null ? null : Zones.SelectMany(z => z.WebParts).FirstOrDefault(p => p.ID == _editPartId); }
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            Page.Items[typeof(WebPartManager)] = this;
            Page.RegisterRequiresControlState(this);
            Page.InitComplete += delegate { WebPartAdapter.Build(Page); };
            Page.PreRenderComplete += delegate { WebPartAdapter.Attach(Page); };
        }

        protected override object SaveControlState() { return new Pair(_displayMode.Name, _editPartId); }

        protected override void LoadControlState(object state)
        {
            var pair = (Pair)state;
            _displayMode = Modes.First(m => m.Name == (string)pair.First);
            _editPartId = (string)pair.Second;
        }

        internal void AddWebPart(Type type, string title, WebPartZone zone)
        {
            var part = (WebPart)Activator.CreateInstance(type);
            part.ID = Personalization.AddPart(zone.ID, type, title);
            zone.AddPart(part);
        }

        internal void BeginEditing(WebPart part)
        {
            _editPartId = part.ID;
            foreach (EditorZone zone in EditorZones) zone.Reload();
        }

        internal void EndEditing()
        {
            if (_editPartId == null) return;
            _editPartId = null;
            foreach (EditorZone zone in EditorZones) zone.Reload();
        }

        /// <summary>Builds the part's children again from its (changed) settings.</summary>
        internal static void Refresh(WebPart part)
        {
            typeof(Control).GetProperty("ChildControlsCreated", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(part, false, null);
            part.FindControl("_");
        }
    }

    /// <summary>
    /// The personalization of the current page: signed-in users work in user scope (their own parts and values
    /// over the shared ones) or, after ToggleScope, in shared scope, which is all that visitors see.
    /// </summary>
    public class WebPartPersonalization
    {
        const string ScopeCookie = "__WPPS";
        PersonalizationScope? _scope;
        List<XElement> _states;

        public PersonalizationScope Scope
        {
            get
            {
                if (_scope == null)
                {
                    HttpContext context = HttpContext.Current;
                    HttpCookie cookie = context.Request.Cookies[ScopeCookie];
                    _scope = UserName == null || (cookie != null && cookie.Value == "s") ? PersonalizationScope.Shared : PersonalizationScope.User;
                }
                return _scope.Value;
            }
        }

        public void ToggleScope()
        {
            HttpContext context = HttpContext.Current;
            // This stub lets any caller switch to shared scope, unlike .NET, where ToggleScope
            // throws unless CanEnterSharedScope is true, which the webParts authorization rules
            // grant.
            context.Response.Cookies.Add(new HttpCookie(ScopeCookie, Scope == PersonalizationScope.Shared ? "u" : "s"));
            context.Response.Redirect(context.Request.RawUrl);
        }

        /// <summary>Removes the parts and values of the current page in the current scope, then asks for the page again.</summary>
        public void ResetPersonalizationState()
        {
            PersonalizationStore.Change(PagePath, ScopeUser, (root, state) => state.Remove());
            HttpContext.Current.Response.Redirect(HttpContext.Current.Request.RawUrl);
        }

        static string UserName
        {
            get
            {
                HttpContext context = HttpContext.Current;
                return context.User != null && context.User.Identity.IsAuthenticated ? context.User.Identity.Name : null;
            }
        }

        static string PagePath { get { return HttpContext.Current.Request.AppRelativeCurrentExecutionFilePath; } }

        string ScopeUser { get { return Scope == PersonalizationScope.User ? UserName : null; } }

        /// <summary>The stored states that apply: the shared one, then the user's in user scope.</summary>
        List<XElement> States
        {
            get { return _states ?? (_states = PersonalizationStore.States(PagePath, ScopeUser)); }
        }

        internal IEnumerable<XElement> DynamicParts(string zoneId)
        {
            return States.SelectMany(s => s.Elements("Part")).Where(p => (string)p.Attribute("Zone") == zoneId);
        }

        internal void Apply(WebPart part)
        {
            foreach (XElement value in States.SelectMany(s => s.Elements("Property")).Where(p => (string)p.Attribute("Part") == part.ID))
            {
                PropertyInfo property = Find(part.GetType(), (string)value.Attribute("Name"));
                if (property != null)
                    property.SetValue(part, TypeDescriptor.GetConverter(property.PropertyType).ConvertFromInvariantString(value.Value), null);
            }
        }

        internal string AddPart(string zoneId, Type type, string title)
        {
            string id = null;
            PersonalizationStore.Change(PagePath, ScopeUser, (root, state) =>
            {
                int next = (int?)root.Attribute("NextId") ?? 1;
                root.SetAttributeValue("NextId", next + 1);
                id = "wp" + next;
                state.Add(new XElement("Part", new XAttribute("ID", id), new XAttribute("Zone", zoneId), new XAttribute("Type", type.FullName + ", " + type.Assembly.GetName().Name)));
                state.Add(new XElement("Property", new XAttribute("Part", id), new XAttribute("Name", "Title"), title ?? ""));
            });
            _states = null;
            return id;
        }

        /// <summary>Stores the values of the part that differ from the given earlier ones, in the current scope.</summary>
        internal void Save(WebPart part, Dictionary<string, string> before)
        {
            Dictionary<string, string> after = Values(part);
            PersonalizationStore.Change(PagePath, ScopeUser, (root, state) =>
            {
                foreach (var value in after.Where(v => v.Value != null && before[v.Key] != v.Value))
                {
                    state.Elements("Property").Where(p => (string)p.Attribute("Part") == part.ID && (string)p.Attribute("Name") == value.Key).Remove();
                    state.Add(new XElement("Property", new XAttribute("Part", part.ID), new XAttribute("Name", value.Key), value.Value));
                }
            });
            _states = null;
        }

        /// <summary>The part's title and [Personalizable] values as invariant strings.</summary>
        internal static Dictionary<string, string> Values(WebPart part)
        {
            var values = new Dictionary<string, string> { { "Title", part.Title } };
            foreach (PropertyInfo property in part.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                var personalizable = (PersonalizableAttribute)Attribute.GetCustomAttribute(property, typeof(PersonalizableAttribute), true);
                if (personalizable != null && personalizable.IsPersonalizable && property.CanWrite)
                {
                    object value = property.GetValue(part, null);
                    values[property.Name] = value == null ? null : TypeDescriptor.GetConverter(property.PropertyType).ConvertToInvariantString(value);
                }
            }
            return values;
        }

        /// <summary>The public property of that name nearest to the type (Title is declared again on WebPart).</summary>
        internal static PropertyInfo Find(Type type, string name)
        {
            for (; type != null; type = type.BaseType)
            {
                PropertyInfo property = type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (property != null) return property;
            }
            return null;
        }
    }

    /// <summary>
    /// The file of all pages' personalization: one State per page and user (User="" for shared), holding the
    /// parts added to its zones and the values set on its parts.
    /// </summary>
    static class PersonalizationStore
    {
        static readonly object Lock = new object();

        static string FilePath { get { return Path.Combine(HttpRuntime.AppDomainAppPath, "App_Data", "Personalization.xml"); } }

        static XDocument Read() { return File.Exists(FilePath) ? XDocument.Load(FilePath) : new XDocument(new XElement("Personalization")); }

        static XElement State(XDocument store, string path, string user)
        {
            return store.Root.Elements("State").FirstOrDefault(s => (string)s.Attribute("Path") == path && (string)s.Attribute("User") == (user ?? ""));
        }

        internal static List<XElement> States(string path, string user)
        {
            lock (Lock)
            {
                XDocument store = Read();
                return new[] { State(store, path, null), user == null ? null : State(store, path, user) }.Where(s => s != null).ToList();
            }
        }

        internal static void Change(string path, string user, Action<XElement, XElement> change)
        {
            lock (Lock)
            {
                XDocument store = Read();
                XElement state = State(store, path, user);
                if (state == null)
                    store.Root.Add(state = new XElement("State", new XAttribute("Path", path), new XAttribute("User", user ?? "")));
                change(store.Root, state);
                store.Save(FilePath);
            }
        }
    }
}

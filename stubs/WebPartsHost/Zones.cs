// Stand-in for the web part zones that Mono's System.Web lacks (see WebPartsHost.cs). Mono's WebPart cannot
// render itself and its Part.Controls is a separate, empty collection: parts are rendered through the children
// of ((Control)part).Controls.
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace System.Web.UI.WebControls.WebParts
{
    /// <summary>Helpers shared by the zones.</summary>
    static class ZoneRendering
    {
        internal static WebPartManager Manager(Control control) { return WebPartManager.GetCurrentWebPartManager(control.Page); }

        internal static void RenderChildren(Control part, HtmlTextWriter writer)
        {
            part.FindControl("_");
            foreach (Control child in part.Controls) child.RenderControl(writer);
        }

        internal static void Header(HtmlTextWriter writer, string cssClass, string text)
        {
            writer.Write("<div class=\"" + cssClass + "\">" + HttpUtility.HtmlEncode(text) + "</div>");
        }

        /// <summary>The controls a template makes, taken out of their holder.</summary>
        internal static List<T> Instantiate<T>(ITemplate template) where T : Control
        {
            var holder = new Control();
            if (template != null) template.InstantiateIn(holder);
            List<T> controls = holder.Controls.OfType<T>().ToList();
            foreach (T control in controls) holder.Controls.Remove(control);
            return controls;
        }
    }

    [ParseChildren(true), PersistChildren(false)]
    public class WebPartZone : Control, INamingContainer, IPostBackEventHandler
    {
        [PersistenceMode(PersistenceMode.InnerProperty), TemplateInstance(TemplateInstance.Single)]
        public ITemplate ZoneTemplate { get; set; }
        public string HeaderText { get; set; }

        internal IEnumerable<WebPart> WebParts
        {
            get { EnsureChildControls(); return Controls.OfType<WebPart>(); }
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            ZoneRendering.Manager(this).Zones.Add(this);
        }

        /// <summary>The parts of the zone's template, then those added to it on this page, with their stored values.</summary>
        protected override void CreateChildControls()
        {
            Controls.Clear();
            WebPartPersonalization personalization = ZoneRendering.Manager(this).Personalization;
            foreach (WebPart part in ZoneRendering.Instantiate<WebPart>(ZoneTemplate)) AddPart(part);
            foreach (var added in personalization.DynamicParts(ID).ToList())
            {
                var part = (WebPart)Activator.CreateInstance(Type.GetType((string)added.Attribute("Type"), true));
                part.ID = (string)added.Attribute("ID");
                AddPart(part);
            }
        }

        internal void AddPart(WebPart part)
        {
            ZoneRendering.Manager(this).Personalization.Apply(part);
            Controls.Add(part);
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (ZoneRendering.Manager(this).DisplayMode == WebPartManager.EditDisplayMode)
                Page.ClientScript.GetPostBackEventReference(this, "");
        }

        protected override void Render(HtmlTextWriter writer)
        {
            WebPartDisplayMode mode = ZoneRendering.Manager(this).DisplayMode;
            writer.Write("<div id=\"" + ClientID + "\" class=\"WebPartZone\">");
            if (mode != WebPartManager.BrowseDisplayMode) ZoneRendering.Header(writer, "WebPartZone_Header", HeaderText);
            foreach (WebPart part in WebParts)
            {
                writer.Write("<div id=\"" + part.ClientID + "\" class=\"WebPart\"><div class=\"WebPart_Title\">" + HttpUtility.HtmlEncode(part.Title));
                // Only an Edit link is rendered, and only in edit mode; System.Web's WebPartZone
                // also gives each part a verbs menu with Minimize and Close, which this stub never
                // renders.
                if (mode == WebPartManager.EditDisplayMode)
                    writer.Write(" <a href=\"" + HttpUtility.HtmlAttributeEncode(Page.ClientScript.GetPostBackClientHyperlink(this, "edit:" + part.ID)) + "\">Edit</a>");
                writer.Write("</div>");
                ZoneRendering.RenderChildren(part, writer);
                writer.Write("</div>");
            }
            writer.Write("</div>");
        }

        public void RaisePostBackEvent(string eventArgument)
        {
            // Only arguments of the form "edit:" plus a part ID are acted on, and any other
            // argument is ignored; System.Web's zone also handles postbacks for its other verbs,
            // such as close and minimize.
            WebPart part = WebParts.FirstOrDefault(p => "edit:" + p.ID == eventArgument);
            if (part != null) ZoneRendering.Manager(this).BeginEditing(part);
        }
    }

    /// <summary>The parts of its template are offered in a catalog zone.</summary>
    [ParseChildren(true), PersistChildren(false)]
    public class DeclarativeCatalogPart : Control
    {
        [PersistenceMode(PersistenceMode.InnerProperty), TemplateInstance(TemplateInstance.Single)]
        public ITemplate WebPartsTemplate { get; set; }
        public string Title { get; set; }
    }

    /// <summary>In catalog mode: the catalog's parts with a check box each, added to the chosen zone.</summary>
    [ParseChildren(true), PersistChildren(false)]
    public class CatalogZone : Control, INamingContainer
    {
        readonly List<KeyValuePair<DeclarativeCatalogPart, List<KeyValuePair<CheckBox, WebPart>>>> _catalogs = new List<KeyValuePair<DeclarativeCatalogPart, List<KeyValuePair<CheckBox, WebPart>>>>();
        DropDownList _zones;
        Button _add, _close;

        [PersistenceMode(PersistenceMode.InnerProperty), TemplateInstance(TemplateInstance.Single)]
        public ITemplate ZoneTemplate { get; set; }
        public string HeaderText { get; set; }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            ZoneRendering.Manager(this).CatalogZones.Add(this);
        }

        internal void Reload() { ChildControlsCreated = false; }

        /// <summary>The catalog is built in catalog mode only.</summary>
        protected override void CreateChildControls()
        {
            Controls.Clear();
            _catalogs.Clear();
            if (ZoneRendering.Manager(this).DisplayMode != WebPartManager.CatalogDisplayMode) return;
            foreach (DeclarativeCatalogPart catalog in ZoneRendering.Instantiate<DeclarativeCatalogPart>(ZoneTemplate))
            {
                var items = new List<KeyValuePair<CheckBox, WebPart>>();
                foreach (WebPart part in ZoneRendering.Instantiate<WebPart>(catalog.WebPartsTemplate))
                {
                    var box = new CheckBox { ID = part.ID, Text = part.Title };
                    Controls.Add(box);
                    items.Add(new KeyValuePair<CheckBox, WebPart>(box, part));
                }
                _catalogs.Add(new KeyValuePair<DeclarativeCatalogPart, List<KeyValuePair<CheckBox, WebPart>>>(catalog, items));
            }
            _zones = new DropDownList { ID = "Zone" };
            foreach (WebPartZone zone in ZoneRendering.Manager(this).Zones) _zones.Items.Add(new ListItem(zone.HeaderText ?? zone.ID, zone.ID));
            Controls.Add(_zones);
            _add = new Button { ID = "Add", Text = "Add" };
            _add.Click += delegate
            {
                WebPartManager manager = ZoneRendering.Manager(this);
                WebPartZone zone = manager.Zones.FirstOrDefault(z => z.ID == _zones.SelectedValue);
                if (zone == null) return;
                foreach (var item in _catalogs.SelectMany(c => c.Value).Where(i => i.Key.Checked))
                {
                    manager.AddWebPart(item.Value.GetType(), item.Value.Title, zone);
                    item.Key.Checked = false;
                }
            };
            Controls.Add(_add);
            _close = new Button { ID = "Close", Text = "Close" };
            _close.Click += delegate { ZoneRendering.Manager(this).DisplayMode = WebPartManager.BrowseDisplayMode; };
            Controls.Add(_close);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            if (ZoneRendering.Manager(this).DisplayMode != WebPartManager.CatalogDisplayMode) return;
            writer.Write("<div id=\"" + ClientID + "\" class=\"CatalogZone\">");
            ZoneRendering.Header(writer, "CatalogZone_Header", HeaderText);
            foreach (var catalog in _catalogs)
            {
                ZoneRendering.Header(writer, "CatalogPart_Title", catalog.Key.Title);
                foreach (var item in catalog.Value)
                {
                    item.Key.RenderControl(writer);
                    writer.Write("<br />");
                }
            }
            writer.Write("Add to: ");
            _zones.RenderControl(writer);
            _add.RenderControl(writer);
            _close.RenderControl(writer);
            writer.Write("</div>");
        }
    }

    /// <summary>
    /// In edit mode, for the part chosen with its Edit verb: the editor parts of the zone's template and those the
    /// part creates, applied with OK or Apply and stored in the current scope.
    /// </summary>
    [ParseChildren(true), PersistChildren(false)]
    public class EditorZone : Control, INamingContainer
    {
        // Mono's EditorPart keeps its part and zone in private fields (its PreRender wants the zone).
        static readonly FieldInfo WebPartToEditField = typeof(EditorPart).GetField("webPartToEdit", BindingFlags.Instance | BindingFlags.NonPublic);
        static readonly FieldInfo ZoneField = typeof(EditorPart).GetField("zone", BindingFlags.Instance | BindingFlags.NonPublic);
        readonly List<EditorPart> _editorParts = new List<EditorPart>();
        WebPart _part;

        [PersistenceMode(PersistenceMode.InnerProperty), TemplateInstance(TemplateInstance.Single)]
        public ITemplate ZoneTemplate { get; set; }
        public string HeaderText { get; set; }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            ZoneRendering.Manager(this).EditorZones.Add(this);
        }

        internal void Reload() { ChildControlsCreated = false; }

        protected override void CreateChildControls()
        {
            Controls.Clear();
            _editorParts.Clear();
            _part = ZoneRendering.Manager(this).WebPartToEdit;
            if (_part == null) return;
            List<EditorPart> editors = ZoneRendering.Instantiate<EditorPart>(ZoneTemplate);
            // Mono's WebPart has no CreateEditorParts; the parts' own override is found by name.
            MethodInfo create = _part.GetType().GetMethod("CreateEditorParts", Type.EmptyTypes);
            if (create != null) editors.AddRange(((EditorPartCollection)create.Invoke(_part, null)).Cast<EditorPart>());
            foreach (EditorPart editor in editors)
            {
                WebPartToEditField.SetValue(editor, _part);
                ZoneField.SetValue(editor, this);
                // The editors are built anew from the part on every request; their state is not kept.
                editor.EnableViewState = false;
                Controls.Add(editor);
                _editorParts.Add(editor);
            }
            AddButton("OK", delegate { if (Apply()) ZoneRendering.Manager(this).EndEditing(); });
            AddButton("Apply", delegate { Apply(); });
            AddButton("Cancel", delegate { ZoneRendering.Manager(this).EndEditing(); });
        }

        void AddButton(string text, EventHandler click)
        {
            var button = new Button { ID = text, Text = text };
            button.Click += click;
            Controls.Add(button);
        }

        bool Apply()
        {
            Dictionary<string, string> before = WebPartPersonalization.Values(_part);
            bool applied = true;
            foreach (EditorPart editor in _editorParts) applied &= editor.ApplyChanges();
            ZoneRendering.Manager(this).Personalization.Save(_part, before);
            WebPartManager.Refresh(_part);
            return applied;
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            EnsureChildControls();
            foreach (EditorPart editor in _editorParts) editor.SyncChanges();
        }

        protected override void Render(HtmlTextWriter writer)
        {
            if (_part == null || ZoneRendering.Manager(this).DisplayMode != WebPartManager.EditDisplayMode) return;
            writer.Write("<div id=\"" + ClientID + "\" class=\"EditorZone\">");
            ZoneRendering.Header(writer, "EditorZone_Header", HeaderText + ": " + _part.Title);
            foreach (EditorPart editor in _editorParts)
            {
                writer.Write("<fieldset class=\"EditorPart\">");
                if (!string.IsNullOrEmpty(editor.Title)) writer.Write("<legend>" + HttpUtility.HtmlEncode(editor.Title) + "</legend>");
                ZoneRendering.RenderChildren(editor, writer);
                writer.Write("</fieldset>");
            }
            foreach (Control button in Controls.OfType<Button>()) button.RenderControl(writer);
            writer.Write("</div>");
        }
    }

    /// <summary>Edits the part's [WebBrowsable] properties: a check box for a flag, a list for a choice, else a text box.</summary>
    public class PropertyGridEditorPart : EditorPart
    {
        readonly Dictionary<PropertyInfo, Control> _editors = new Dictionary<PropertyInfo, Control>();

        ControlCollection Children { get { return ((Control)this).Controls; } }

        protected override void CreateChildControls()
        {
            Children.Clear();
            _editors.Clear();
            foreach (PropertyInfo property in WebPartToEdit.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                var browsable = (WebBrowsableAttribute)Attribute.GetCustomAttribute(property, typeof(WebBrowsableAttribute), true);
                if (browsable == null || !browsable.Browsable || !property.CanWrite) continue;
                var name = (WebDisplayNameAttribute)Attribute.GetCustomAttribute(property, typeof(WebDisplayNameAttribute), true);
                Control editor;
                if (property.PropertyType == typeof(bool)) editor = new CheckBox();
                else if (property.PropertyType.IsEnum)
                {
                    var list = new DropDownList();
                    foreach (string value in Enum.GetNames(property.PropertyType)) list.Items.Add(value);
                    editor = list;
                }
                else editor = new TextBox();
                editor.ID = property.Name;
                Children.Add(new Literal { Text = HttpUtility.HtmlEncode(name != null && name.DisplayName != "" ? name.DisplayName : property.Name) + "<br />" });
                Children.Add(editor);
                Children.Add(new Literal { Text = "<br />" });
                _editors[property] = editor;
            }
        }

        public override bool ApplyChanges()
        {
            EnsureChildControls();
            bool applied = true;
            foreach (var editor in _editors)
            {
                try
                {
                    object value = editor.Value is CheckBox ? ((CheckBox)editor.Value).Checked
                        : TypeDescriptor.GetConverter(editor.Key.PropertyType).ConvertFromInvariantString(editor.Value is TextBox ? ((TextBox)editor.Value).Text : ((DropDownList)editor.Value).SelectedValue);
                    editor.Key.SetValue(WebPartToEdit, value, null);
                }
                catch (Exception) { applied = false; }
            }
            return applied;
        }

        public override void SyncChanges()
        {
            EnsureChildControls();
            foreach (var editor in _editors)
            {
                object value = editor.Key.GetValue(WebPartToEdit, null);
                if (editor.Value is CheckBox) ((CheckBox)editor.Value).Checked = (bool)value;
                else if (editor.Value is DropDownList) ((DropDownList)editor.Value).SelectedValue = value.ToString();
                else ((TextBox)editor.Value).Text = value == null ? "" : TypeDescriptor.GetConverter(editor.Key.PropertyType).ConvertToInvariantString(value);
            }
        }
    }

    /// <summary>No part of this site has connection points, so connect mode has nothing to show here.</summary>
    public class ConnectionsZone : Control { }

    /// <summary>
    /// Renders a web part placed outside a zone (as the pages' navigation menu is) through its children: the
    /// manager sets it as the part's adapter (Mono's private Control.adapter) once the page is ready to render.
    /// </summary>
    class WebPartAdapter : System.Web.UI.Adapters.ControlAdapter
    {
        const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        /// <summary>
        /// Builds every part with its children before the page's state is loaded, so that the controls inside
        /// parts that keep control state (menus, login controls) are registered in the same order on every request.
        /// </summary>
        internal static void Build(Control control)
        {
            foreach (Control child in control.Controls)
            {
                if (child is WebPart) child.FindControl("_");
                else if (child is WebPartZone) foreach (WebPart part in ((WebPartZone)child).WebParts.ToList()) part.FindControl("_");
                else Build(child);
            }
        }

        internal static void Attach(Control control)
        {
            foreach (Control child in control.Controls)
            {
                if (child is WebPart)
                {
                    var adapter = new WebPartAdapter();
                    typeof(System.Web.UI.Adapters.ControlAdapter).GetField("control", Private).SetValue(adapter, child);
                    typeof(Control).GetField("adapter", Private).SetValue(child, adapter);
                    typeof(Control).GetField("did_adapter_lookup", Private).SetValue(child, true);
                }
                else if (!(child is WebPartZone)) Attach(child);
            }
        }

        protected override void Render(HtmlTextWriter writer) { ZoneRendering.RenderChildren(Control, writer); }
    }
}

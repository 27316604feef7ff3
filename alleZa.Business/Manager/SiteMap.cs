/*
 * Keeps a tree of SiteMapNode elements in SiteMap.xml, each addressed by its Guid attribute. Every
 * method loads the file, finds its target through SelectNodeByGuid, changes the in-memory document
 * and, for writes, saves the whole document back; nothing is cached between calls. Create nests a
 * node under a parent found by Guid, CreateRoot places one directly under the document element,
 * and Delete removes a node with its children.
 */
using System;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml;

using alleZa.Business.Model;
using alleZa.Data.Common;

namespace alleZa.Business.Manager
{
    public static class SiteMap
    {
        /// <summary>
        /// Searches every SiteMapNode at any depth ("//" is the descendant axis) in document order
        /// and returns the first whose Guid attribute equals the string exactly, case included.
        /// Nodes without the attribute are skipped. A null Guid is compared as the empty string, so
        /// it matches only a node whose Guid attribute is empty.
        /// </summary>
        private static XmlNode SelectNodeByGuid(XmlNode rootNode, string _Guid)
        {
            string guidValue = _Guid ?? "";
            foreach (XmlNode node in rootNode.SelectNodes("//SiteMapNode"))
            {
                XmlAttribute guidAttribute = node.Attributes["Guid"];
                if (guidAttribute != null && guidAttribute.Value == guidValue)
                {
                    return node;
                }
            }
            return null;
        }

        public static Model.SiteMapNode GetByGuid(string _Guid)
        {
            Model.SiteMapNode _SiteMapNode = new Model.SiteMapNode();

            XmlDocument xd = XmlManager.LoadXmlDocument("~/System/Config/SiteMap.xml");
            XmlNode rootNode = xd.DocumentElement;
            XmlNode selectedNode = SelectNodeByGuid(rootNode, _Guid);
            // With no match, the model comes back with no attribute copied into it; with a match
            // that lacks one of the five attributes, the indexer gives null and .Value throws.
            if (selectedNode != null)
            {
                _SiteMapNode.Title = selectedNode.Attributes["Title"].Value;
                _SiteMapNode.Url = selectedNode.Attributes["Url"].Value;
                _SiteMapNode.Description = selectedNode.Attributes["Description"].Value;
                _SiteMapNode.Target = selectedNode.Attributes["Target"].Value;
                _SiteMapNode.ImageUrl = selectedNode.Attributes["ImageUrl"].Value;
            }
            return _SiteMapNode;
        }

        public static void Create(Model.SiteMapNode _SiteMapNode)
        {
            XmlDocument xd = XmlManager.LoadXmlDocument("~/System/Config/SiteMap.xml");
            XmlNode rootNode = xd.DocumentElement;
            XmlNode parentNode = SelectNodeByGuid(rootNode, _SiteMapNode.ParentNodeGuid);

            XmlElement node = xd.CreateElement("SiteMapNode");
            node.SetAttribute("Title", _SiteMapNode.Title);
            node.SetAttribute("Url", _SiteMapNode.Url);
            node.SetAttribute("Description", _SiteMapNode.Description);
            node.SetAttribute("Target", _SiteMapNode.Target);
            node.SetAttribute("ImageUrl", _SiteMapNode.ImageUrl);
            // A fresh Guid in the 36-character hyphenated form is always assigned, so any Guid set
            // on the model is ignored and callers must read the file again to learn it.
            node.SetAttribute("Guid", Guid.NewGuid().ToString());
            // If no node carries ParentNodeGuid, parentNode is null and this throws before the
            // save, so the file stays unchanged.
            parentNode.AppendChild(node);

            XmlManager.SaveXmlDocument("~/System/Config/SiteMap.xml", xd);
        }

        public static void CreateRoot(Model.SiteMapNode _SiteMapNode)
        {
            XmlDocument xd = XmlManager.LoadXmlDocument("~/System/Config/SiteMap.xml");
            XmlNode rootNode = xd.DocumentElement;

            XmlElement node = xd.CreateElement("SiteMapNode");
            node.SetAttribute("Title", _SiteMapNode.Title);
            node.SetAttribute("Url", _SiteMapNode.Url);
            node.SetAttribute("Description", _SiteMapNode.Description);
            node.SetAttribute("Target", _SiteMapNode.Target);
            node.SetAttribute("ImageUrl", _SiteMapNode.ImageUrl);
            node.SetAttribute("Guid", Guid.NewGuid().ToString());
            rootNode.AppendChild(node);

            XmlManager.SaveXmlDocument("~/System/Config/SiteMap.xml", xd);
        }

        public static void Edit(Model.SiteMapNode _SiteMapNode)
        {
            XmlDocument xd = XmlManager.LoadXmlDocument("~/System/Config/SiteMap.xml");
            XmlNode rootNode = xd.DocumentElement;
            XmlNode selectedNode = SelectNodeByGuid(rootNode, _SiteMapNode.Guid);
            // The Guid must exist and all five attributes must be present; otherwise
            // NullReferenceException is thrown before anything is saved.
            selectedNode.Attributes["Title"].Value = _SiteMapNode.Title;
            selectedNode.Attributes["Url"].Value = _SiteMapNode.Url;
            selectedNode.Attributes["Description"].Value = _SiteMapNode.Description;
            selectedNode.Attributes["Target"].Value = _SiteMapNode.Target;
            selectedNode.Attributes["ImageUrl"].Value = _SiteMapNode.ImageUrl;

            XmlManager.SaveXmlDocument("~/System/Config/SiteMap.xml", xd);
        }

        public static bool Delete(string _Guid)
        {
            bool _Result = false;

            XmlDocument xd = XmlManager.LoadXmlDocument("~/System/Config/SiteMap.xml");
            XmlNode rootNode = xd.DocumentElement;
            XmlNode selectedNode = SelectNodeByGuid(rootNode, _Guid);
            if (selectedNode != null)
            {
                // Removing the element also removes its nested nodes; false is returned only when
                // no node matched, and then nothing is saved.
                selectedNode.ParentNode.RemoveChild(selectedNode);
                XmlManager.SaveXmlDocument("~/System/Config/SiteMap.xml", xd);
                _Result = true;
            }
            return _Result;
        }
    }
}

using System.Collections.Generic;
using System.Xml.Serialization;

namespace DEMO.Infrastructure.Module
{
    /// <summary>Tree of a module: &lt;TreeView&gt;&lt;Node Name="…" Text="…"&gt;…&lt;/Node&gt;&lt;/TreeView&gt;.</summary>
    [XmlRoot("TreeView")]
    public class TreeViewXml
    {
        [XmlElement("Node")]
        public List<TreeNodeXml> Nodes = new List<TreeNodeXml>();
    }

    public class TreeNodeXml
    {
        [XmlAttribute]
        public string Name;

        [XmlAttribute]
        public string Text;

        [XmlElement("Node")]
        public List<TreeNodeXml> Nodes = new List<TreeNodeXml>();
    }

    /// <summary>
    /// Menu or tool strip of a module: &lt;Menu&gt;&lt;Item Text="…" Command="…"&gt;…&lt;/Item&gt;&lt;/Menu&gt;.
    /// An item with Text "-" is a separator; an item with items is a sub-menu.
    /// </summary>
    [XmlRoot("Menu")]
    public class MenuXml
    {
        [XmlElement("Item")]
        public List<MenuItemXml> Items = new List<MenuItemXml>();
    }

    public class MenuItemXml
    {
        [XmlAttribute]
        public string Text;

        [XmlAttribute]
        public string Command;

        [XmlElement("Item")]
        public List<MenuItemXml> Items = new List<MenuItemXml>();
    }
}

using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace GardaLia.Core.Menu
{
    /// <summary>
    /// One menu entry: a separator, a submenu, or a command that opens the screen EventId names.
    /// PermissionId is the business function number that shows it; 0 shows it to everyone.
    /// </summary>
    public class MenuItem
    {
        public MenuItem()
        {
            MenuItems = new List<MenuItem>();
        }

        [XmlAttribute]
        public string ResourceKey { get; set; }

        [XmlAttribute]
        public int EventId { get; set; }

        [XmlAttribute]
        public int PermissionId { get; set; }

        [XmlAttribute]
        public bool IsSeparator { get; set; }

        [XmlAttribute]
        public bool HasImage { get; set; }

        /// <summary>
        /// Text shown, looked up from ResourceKey.
        /// </summary>
        [XmlIgnore]
        public string Caption { get; set; }

        [XmlElement("MenuItem")]
        public List<MenuItem> MenuItems { get; set; }

        [XmlIgnore]
        public bool HasChildren
        {
            get { return MenuItems.Any(); }
        }
    }
}

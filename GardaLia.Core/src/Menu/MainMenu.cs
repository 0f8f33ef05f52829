using System.Collections.Generic;
using System.Xml.Serialization;

namespace GardaLia.Core.Menu
{
    /// <summary>
    /// Root of the menu file: its top-level items.
    /// </summary>
    [XmlRoot("MainMenu")]
    public class MainMenu
    {
        public MainMenu()
        {
            MenuItems = new List<MenuItem>();
        }

        [XmlElement("MenuItem")]
        public List<MenuItem> MenuItems { get; set; }
    }
}

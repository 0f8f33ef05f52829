// Stand-in for DevExpress.Xpf.NavBar (DevExpress WPF NavBar): the navigation bar, its groups and
// items, on the plain WPF items controls and button.
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/navbar", "DevExpress.Xpf.NavBar")]
[assembly: XmlnsPrefix("http://schemas.devexpress.com/winfx/2008/xaml/navbar", "dxn")]

namespace DevExpress.Xpf.NavBar
{
    /// <summary>
    /// Shows its groups one below the other.
    /// </summary>
    [ContentProperty("Groups")]
    public class NavBarControl : ItemsControl
    {
        public ItemCollection Groups
        {
            get { return Items; }
        }
    }

    /// <summary>
    /// A captioned group of items.
    /// </summary>
    public class NavBarGroup : HeaderedItemsControl
    {
    }

    /// <summary>
    /// An item of a group; a click runs its command.
    /// </summary>
    public class NavBarItem : Button
    {
    }
}

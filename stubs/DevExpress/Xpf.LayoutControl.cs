// Stand-in for DevExpress.Xpf.LayoutControl (DevExpress WPF Layout Control): the layout control,
// its groups, labelled items and group box, on plain WPF panels.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/layoutcontrol", "DevExpress.Xpf.LayoutControl")]
[assembly: XmlnsPrefix("http://schemas.devexpress.com/winfx/2008/xaml/layoutcontrol", "dxlc")]

namespace DevExpress.Xpf.LayoutControl
{
    /// <summary>
    /// Stacks its items in its orientation.
    /// </summary>
    public class LayoutGroup : StackPanel
    {
        public static readonly DependencyProperty HeaderProperty =
            DependencyProperty.Register("Header", typeof(object), typeof(LayoutGroup));

        public object Header
        {
            get { return GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }
    }

    public class LayoutControl : LayoutGroup
    {
    }

    /// <summary>
    /// One editor with its label.
    /// </summary>
    public class LayoutItem : ContentControl
    {
        public static readonly DependencyProperty LabelProperty =
            DependencyProperty.Register("Label", typeof(object), typeof(LayoutItem));

        public object Label
        {
            get { return GetValue(LabelProperty); }
            set { SetValue(LabelProperty, value); }
        }
    }

    public class GroupBox : System.Windows.Controls.GroupBox
    {
    }
}

// Stand-in for DevExpress.Xpf.Docking (DevExpress WPF Docking): the dock layout manager of the
// main window, its groups and panels, and the document tabs the window manager opens, on plain
// WPF panels and tab controls.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/docking", "DevExpress.Xpf.Docking")]
[assembly: XmlnsPrefix("http://schemas.devexpress.com/winfx/2008/xaml/docking", "dxdo")]

namespace DevExpress.Xpf.Docking
{
    /// <summary>
    /// What happens to a panel when it is closed.
    /// </summary>
    public enum ClosingBehavior
    {
        Default,
        HideToClosedPanelsCollection,
        ImmediatelyRemove
    }

    /// <summary>
    /// When a document's menus merge into the main window's menu.
    /// </summary>
    public enum MDIMergeStyle
    {
        Default,
        Always,
        WhenLoaded,
        WhenChildActivated,
        Never
    }

    /// <summary>
    /// Makes a layout item the active one.
    /// </summary>
    public interface IActiveItemOwner
    {
        void Activate(FrameworkElement item);
        void Activate(FrameworkElement item, bool focus);
    }

    /// <summary>
    /// Adds and closes document panels.
    /// </summary>
    public interface IDockController
    {
        DocumentPanel AddDocumentPanel(DocumentGroup group);
        bool Close(FrameworkElement item);
    }

    /// <summary>
    /// Hosts the layout tree given as its LayoutRoot and controls its document panels.
    /// </summary>
    [ContentProperty("LayoutRoot")]
    public class DockLayoutManager : ContentControl
    {
        public static readonly DependencyProperty LayoutRootProperty =
            DependencyProperty.Register("LayoutRoot", typeof(LayoutGroup), typeof(DockLayoutManager), new PropertyMetadata(null, (d, e) => ((DockLayoutManager)d).Content = e.NewValue));

        private readonly Controller _controller = new Controller();

        public LayoutGroup LayoutRoot
        {
            get { return (LayoutGroup)GetValue(LayoutRootProperty); }
            set { SetValue(LayoutRootProperty, value); }
        }

        public ClosingBehavior ClosingBehavior { get; set; }

        public IDockController DockController
        {
            get { return _controller; }
        }

        public IActiveItemOwner LayoutController
        {
            get { return _controller; }
        }

        private class Controller : IDockController, IActiveItemOwner
        {
            public DocumentPanel AddDocumentPanel(DocumentGroup group)
            {
                var panel = new DocumentPanel();
                group.Items.Add(panel);
                return panel;
            }

            public bool Close(FrameworkElement item)
            {
                var owner = ItemsControl.ItemsControlFromItemContainer(item);
                if (owner == null)
                {
                    return false;
                }

                owner.Items.Remove(item);
                return true;
            }

            public void Activate(FrameworkElement item)
            {
                Activate(item, true);
            }

            public void Activate(FrameworkElement item, bool focus)
            {
                var tabItem = item as TabItem;
                if (tabItem != null)
                {
                    tabItem.IsSelected = true;
                }

                if (focus)
                {
                    item.Focus();
                }
            }
        }
    }

    /// <summary>
    /// Lays its items out side by side (or one above the other).
    /// </summary>
    public class LayoutGroup : StackPanel
    {
        public static readonly DependencyProperty ItemWidthProperty =
            DependencyProperty.Register("ItemWidth", typeof(GridLength), typeof(LayoutGroup), new PropertyMetadata(new GridLength(1, GridUnitType.Star)));

        static LayoutGroup()
        {
            OrientationProperty.OverrideMetadata(typeof(LayoutGroup), new FrameworkPropertyMetadata(Orientation.Horizontal));
        }

        public GridLength ItemWidth
        {
            get { return (GridLength)GetValue(ItemWidthProperty); }
            set { SetValue(ItemWidthProperty, value); }
        }
    }

    public class LayoutPanel : ContentControl
    {
        public static readonly DependencyProperty CaptionProperty =
            DependencyProperty.Register("Caption", typeof(object), typeof(LayoutPanel));

        public object Caption
        {
            get { return GetValue(CaptionProperty); }
            set { SetValue(CaptionProperty, value); }
        }
    }

    /// <summary>
    /// The tabbed area that holds the document panels.
    /// </summary>
    public class DocumentGroup : TabControl
    {
    }

    /// <summary>
    /// One document tab; its caption is the tab header and its close command runs when it is closed.
    /// </summary>
    public class DocumentPanel : TabItem
    {
        public object Caption
        {
            get { return Header; }
            set { Header = value; }
        }

        public bool ShowCloseButton { get; set; }
        public bool AllowContextMenu { get; set; }
        public ClosingBehavior ClosingBehavior { get; set; }
        public MDIMergeStyle MDIMergeStyle { get; set; }
        public ICommand CloseCommand { get; set; }
    }
}

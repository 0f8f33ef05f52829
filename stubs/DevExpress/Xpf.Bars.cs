// Stand-in for DevExpress.Xpf.Bars (DevExpress WPF Bars): the bar manager, bars and bar items of
// the main window, on the plain WPF Menu, MenuItem and DockPanel.
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

[assembly: System.Windows.Markup.XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/bars", "DevExpress.Xpf.Bars")]
[assembly: System.Windows.Markup.XmlnsPrefix("http://schemas.devexpress.com/winfx/2008/xaml/bars", "dxb")]

namespace DevExpress.Xpf.Bars
{
    /// <summary>
    /// The side of the bar manager a bar sits on.
    /// </summary>
    public enum BarContainerType
    {
        None,
        Top,
        Bottom,
        Left,
        Right,
        Floating
    }

    /// <summary>
    /// Where a bar is docked.
    /// </summary>
    public class BarDockInfo : DependencyObject
    {
        public static readonly DependencyProperty ContainerTypeProperty =
            DependencyProperty.Register("ContainerType", typeof(BarContainerType), typeof(BarDockInfo), new PropertyMetadata(BarContainerType.Top));

        public BarContainerType ContainerType
        {
            get { return (BarContainerType)GetValue(ContainerTypeProperty); }
            set { SetValue(ContainerTypeProperty, value); }
        }
    }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; private set; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>
    /// A command or caption shown in a bar; a click on it raises ItemClick.
    /// </summary>
    public class BarItem : MenuItem
    {
        public static readonly DependencyProperty ContentProperty =
            DependencyProperty.Register("Content", typeof(object), typeof(BarItem), new PropertyMetadata(null, (d, e) => ((BarItem)d).Header = e.NewValue));

        public static readonly DependencyProperty GlyphProperty =
            DependencyProperty.Register("Glyph", typeof(ImageSource), typeof(BarItem), new PropertyMetadata(null, (d, e) =>
                ((BarItem)d).Icon = e.NewValue == null ? null : new Image { Source = (ImageSource)e.NewValue }));

        public object Content
        {
            get { return GetValue(ContentProperty); }
            set { SetValue(ContentProperty, value); }
        }

        public ImageSource Glyph
        {
            get { return (ImageSource)GetValue(GlyphProperty); }
            set { SetValue(GlyphProperty, value); }
        }

        public event ItemClickEventHandler ItemClick;

        protected override void OnClick()
        {
            base.OnClick();
            var handler = ItemClick;
            if (handler != null)
            {
                handler(this, new ItemClickEventArgs(this));
            }
        }
    }

    public class BarButtonItem : BarItem
    {
    }

    public class BarStaticItem : BarItem
    {
    }

    /// <summary>
    /// A drop-down item holding further items.
    /// </summary>
    public class BarSubItem : BarItem
    {
        public ItemCollection ItemLinks
        {
            get { return Items; }
        }
    }

    public class BarItemLinkSeparator : Separator
    {
    }

    /// <summary>
    /// Shows, in a bar, the content of the bar manager's item named by BarItemName.
    /// </summary>
    public class BarItemLink : ContentControl
    {
        public static readonly DependencyProperty BarItemNameProperty =
            DependencyProperty.Register("BarItemName", typeof(string), typeof(BarItemLink));

        public BarItemLink()
        {
            Loaded += (sender, e) =>
            {
                DependencyObject parent = this;
                while (parent != null && !(parent is BarManager))
                {
                    parent = LogicalTreeHelper.GetParent(parent) ?? VisualTreeHelper.GetParent(parent);
                }

                var manager = parent as BarManager;
                var item = manager == null ? null : manager.Items.FirstOrDefault(c => c.Name == BarItemName);
                if (item != null)
                {
                    SetBinding(ContentProperty, new Binding("Content") { Source = item });
                }
            };
        }

        public string BarItemName
        {
            get { return (string)GetValue(BarItemNameProperty); }
            set { SetValue(BarItemNameProperty, value); }
        }
    }

    public class BarStaticItemLink : BarItemLink
    {
    }

    /// <summary>
    /// A menu or status bar (the Menu's IsMainMenu marks the main menu); its item links are the
    /// menu's items.
    /// </summary>
    public class Bar : Menu
    {
        public static readonly DependencyProperty IsStatusBarProperty =
            DependencyProperty.Register("IsStatusBar", typeof(bool), typeof(Bar));

        public static readonly DependencyProperty DockInfoProperty =
            DependencyProperty.Register("DockInfo", typeof(BarDockInfo), typeof(Bar), new PropertyMetadata(null, (d, e) =>
            {
                var dockInfo = e.NewValue as BarDockInfo;
                DockPanel.SetDock((Bar)d, dockInfo != null && dockInfo.ContainerType == BarContainerType.Bottom ? Dock.Bottom : Dock.Top);
            }));

        static Bar()
        {
            IsMainMenuProperty.OverrideMetadata(typeof(Bar), new FrameworkPropertyMetadata(false));
        }

        public bool IsStatusBar
        {
            get { return (bool)GetValue(IsStatusBarProperty); }
            set { SetValue(IsStatusBarProperty, value); }
        }

        public BarDockInfo DockInfo
        {
            get { return (BarDockInfo)GetValue(DockInfoProperty); }
            set { SetValue(DockInfoProperty, value); }
        }

        public ItemCollection ItemLinks
        {
            get { return Items; }
        }
    }

    /// <summary>
    /// Docks its bars at the top or bottom around its content and keeps the items the bars link to.
    /// </summary>
    public class BarManager : DockPanel
    {
        private readonly Collection<BarItem> _items = new Collection<BarItem>();
        private readonly ObservableCollection<Bar> _bars = new ObservableCollection<Bar>();

        public BarManager()
        {
            _bars.CollectionChanged += (sender, e) =>
            {
                if (e.Action != NotifyCollectionChangedAction.Add)
                {
                    return;
                }

                // Bars go before the content, so the content stays the last child and fills the rest.
                Children.Insert(_bars.Count - 1, (Bar)e.NewItems[0]);
            };
        }

        public Collection<BarItem> Items
        {
            get { return _items; }
        }

        public ObservableCollection<Bar> Bars
        {
            get { return _bars; }
        }
    }
}

// Stand-in for DevExpress.Xpf.Editors (DevExpress WPF Editors): the editors the views place, on
// the plain WPF TextBox, CheckBox and ComboBox.
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/editors", "DevExpress.Xpf.Editors")]
[assembly: XmlnsPrefix("http://schemas.devexpress.com/winfx/2008/xaml/editors", "dxe")]

namespace DevExpress.Xpf.Editors
{
    /// <summary>
    /// An editor with an edited value; the type of a grid view's active editor.
    /// </summary>
    public class BaseEdit : Control
    {
        public static readonly DependencyProperty EditValueProperty =
            DependencyProperty.Register("EditValue", typeof(object), typeof(BaseEdit),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public object EditValue
        {
            get { return GetValue(EditValueProperty); }
            set { SetValue(EditValueProperty, value); }
        }
    }

    public class TextEdit : TextBox
    {
    }

    public class PasswordBoxEdit : TextEdit
    {
    }

    public class SpinEdit : TextEdit
    {
    }

    public class DateEdit : TextEdit
    {
    }

    public class CheckEdit : CheckBox
    {
    }

    /// <summary>
    /// A button shown beside an editor's text.
    /// </summary>
    public class ButtonInfo : FrameworkContentElement
    {
    }

    /// <summary>
    /// A drop-down editor that can show extra buttons; the buttons take the editor's DataContext.
    /// </summary>
    public class ComboBoxEdit : ComboBox
    {
        private readonly ObservableCollection<ButtonInfo> _buttons = new ObservableCollection<ButtonInfo>();

        public ComboBoxEdit()
        {
            _buttons.CollectionChanged += (sender, e) =>
            {
                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    foreach (ButtonInfo button in e.NewItems)
                    {
                        AddLogicalChild(button);
                    }
                }
            };
        }

        public ObservableCollection<ButtonInfo> Buttons
        {
            get { return _buttons; }
        }
    }
}

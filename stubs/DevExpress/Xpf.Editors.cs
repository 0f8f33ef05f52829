// Stand-in for DevExpress.Xpf.Editors (DevExpress WPF Editors): the editors the views place, on
// the plain WPF TextBox, CheckBox and ComboBox.
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/editors", "DevExpress.Xpf.Editors")]
[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/editors", "DevExpress.Xpf.Editors.Settings")]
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

    /// <summary>
    /// A text editor; its edited value is shown as its text.
    /// </summary>
    public class TextEdit : TextBox
    {
        /// <summary>
        /// TextEdit derives from the WPF TextBox here and only adds itself as an owner of
        /// BaseEdit's EditValue, so a TextEdit is not a BaseEdit, unlike DevExpress, where TextEdit
        /// derives from BaseEdit.
        /// </summary>
        public static readonly DependencyProperty EditValueProperty =
            BaseEdit.EditValueProperty.AddOwner(typeof(TextEdit),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    (d, e) => ((TextEdit)d).Text = e.NewValue == null ? string.Empty : e.NewValue.ToString()));

        public TextEdit()
        {
            TextChanged += (sender, e) =>
            {
                if (EditValue == null ? Text.Length != 0 : EditValue.ToString() != Text)
                {
                    EditValue = Text;
                }
            };
        }

        public object EditValue
        {
            get { return GetValue(EditValueProperty); }
            set { SetValue(EditValueProperty, value); }
        }
    }

    /// <summary>
    /// Typed text shows in the clear in this stub, unlike the DevExpress PasswordBoxEdit, which
    /// masks it.
    /// </summary>
    public class PasswordBoxEdit : TextEdit
    {
    }

    /// <summary>
    /// A text editor that can show extra buttons; the buttons take the editor's DataContext.
    /// </summary>
    public class ButtonEdit : TextEdit
    {
        /// <summary>
        /// Buttons added here only become logical children and are never drawn, unlike DevExpress,
        /// which shows them beside the text.
        /// </summary>
        private readonly ObservableCollection<ButtonInfo> _buttons = new ObservableCollection<ButtonInfo>();

        public ButtonEdit()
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

    /// <summary>
    /// This stub has no spin buttons and no numeric value, so the value is edited as plain text,
    /// unlike the DevExpress SpinEdit.
    /// </summary>
    public class SpinEdit : ButtonEdit
    {
    }

    /// <summary>
    /// This stub has no calendar drop-down, so the date is edited as plain text, unlike the
    /// DevExpress DateEdit.
    /// </summary>
    public class DateEdit : ButtonEdit
    {
    }

    public class CheckEdit : CheckBox
    {
    }

    /// <summary>
    /// A colour editor; the chosen colour is shown as its text.
    /// </summary>
    public class PopupColorEdit : TextEdit
    {
        /// <summary>
        /// This stub has no colour popup, unlike DevExpress; a new Color only becomes the EditValue
        /// and so the text.
        /// </summary>
        public static readonly DependencyProperty ColorProperty =
            DependencyProperty.Register("Color", typeof(System.Windows.Media.Color), typeof(PopupColorEdit),
                new FrameworkPropertyMetadata(System.Windows.Media.Colors.White, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    (d, e) => ((PopupColorEdit)d).EditValue = e.NewValue));

        public System.Windows.Media.Color Color
        {
            get { return (System.Windows.Media.Color)GetValue(ColorProperty); }
            set { SetValue(ColorProperty, value); }
        }
    }

    public class BaseEditStyleSettings : DependencyObject
    {
    }

    public class CheckedComboBoxStyleSettings : BaseEditStyleSettings
    {
    }

    /// <summary>
    /// A button shown beside an editor's text.
    /// </summary>
    public class ButtonInfo : FrameworkContentElement
    {
        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.Register("Command", typeof(System.Windows.Input.ICommand), typeof(ButtonInfo));

        public static readonly DependencyProperty CommandParameterProperty =
            DependencyProperty.Register("CommandParameter", typeof(object), typeof(ButtonInfo));

        public System.Windows.Input.ICommand Command
        {
            get { return (System.Windows.Input.ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        public object CommandParameter
        {
            get { return GetValue(CommandParameterProperty); }
            set { SetValue(CommandParameterProperty, value); }
        }
    }

    /// <summary>
    /// A drop-down editor that can show extra buttons; the buttons take the editor's DataContext.
    /// </summary>
    public class ComboBoxEdit : ComboBox
    {
        public static readonly DependencyProperty EditValueProperty =
            BaseEdit.EditValueProperty.AddOwner(typeof(ComboBoxEdit),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    (d, e) => ((ComboBoxEdit)d).SelectedValue = e.NewValue));

        public static readonly DependencyProperty DisplayMemberProperty =
            DependencyProperty.Register("DisplayMember", typeof(string), typeof(ComboBoxEdit),
                new PropertyMetadata(null, (d, e) => ((ComboBoxEdit)d).DisplayMemberPath = (string)e.NewValue));

        public static readonly DependencyProperty ValueMemberProperty =
            DependencyProperty.Register("ValueMember", typeof(string), typeof(ComboBoxEdit),
                new PropertyMetadata(null, (d, e) => ((ComboBoxEdit)d).SelectedValuePath = (string)e.NewValue));

        private readonly ObservableCollection<ButtonInfo> _buttons = new ObservableCollection<ButtonInfo>();

        public object EditValue
        {
            get { return GetValue(EditValueProperty); }
            set { SetValue(EditValueProperty, value); }
        }

        public string DisplayMember
        {
            get { return (string)GetValue(DisplayMemberProperty); }
            set { SetValue(DisplayMemberProperty, value); }
        }

        public string ValueMember
        {
            get { return (string)GetValue(ValueMemberProperty); }
            set { SetValue(ValueMemberProperty, value); }
        }

        /// <summary>
        /// StyleSettings is stored but never read in this stub, so a CheckedComboBoxStyleSettings
        /// still allows only one item, unlike DevExpress, where it shows check boxes and lets
        /// several be chosen.
        /// </summary>
        public static readonly DependencyProperty StyleSettingsProperty =
            DependencyProperty.Register("StyleSettings", typeof(BaseEditStyleSettings), typeof(ComboBoxEdit));

        /// <summary>
        /// How the editor picks its value; the checked style lets several items be chosen.
        /// </summary>
        public BaseEditStyleSettings StyleSettings
        {
            get { return (BaseEditStyleSettings)GetValue(StyleSettingsProperty); }
            set { SetValue(StyleSettingsProperty, value); }
        }

        public ComboBoxEdit()
        {
            // The chosen item's value becomes the edited value.
            SelectionChanged += (sender, e) => EditValue = SelectedValue;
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

namespace DevExpress.Xpf.Editors.Settings
{
    /// <summary>
    /// The editor a grid column edits its cells with.
    /// </summary>
    public class BaseEditSettings : FrameworkContentElement
    {
    }

    public class TextEditSettings : BaseEditSettings
    {
    }

    public class CheckEditSettings : BaseEditSettings
    {
    }

    /// <summary>
    /// A drop-down cell editor: the items, the member shown and the member stored in the cell.
    /// </summary>
    public class ComboBoxEditSettings : BaseEditSettings
    {
        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register("ItemsSource", typeof(System.Collections.IEnumerable), typeof(ComboBoxEditSettings));

        public static readonly DependencyProperty DisplayMemberProperty =
            DependencyProperty.Register("DisplayMember", typeof(string), typeof(ComboBoxEditSettings));

        public static readonly DependencyProperty ValueMemberProperty =
            DependencyProperty.Register("ValueMember", typeof(string), typeof(ComboBoxEditSettings));

        public System.Collections.IEnumerable ItemsSource
        {
            get { return (System.Collections.IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public string DisplayMember
        {
            get { return (string)GetValue(DisplayMemberProperty); }
            set { SetValue(DisplayMemberProperty, value); }
        }

        public string ValueMember
        {
            get { return (string)GetValue(ValueMemberProperty); }
            set { SetValue(ValueMemberProperty, value); }
        }
    }
}

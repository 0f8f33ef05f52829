// Stand-in for DevExpress.Xpf.PivotGrid (DevExpress WPF Pivot Grid): the pivot grid control, its
// fields and the custom sort and cell text events with their arguments. The stand-in computes no
// pivot table, so nothing raises the events.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/pivotgrid", "DevExpress.Xpf.PivotGrid")]
[assembly: XmlnsPrefix("http://schemas.devexpress.com/winfx/2008/xaml/pivotgrid", "dxpg")]

namespace DevExpress.Xpf.PivotGrid
{
    /// <summary>
    /// The area of the pivot grid a field is shown in.
    /// </summary>
    public enum FieldArea
    {
        RowArea,
        ColumnArea,
        FilterArea,
        DataArea
    }

    /// <summary>
    /// How the values of a field are sorted.
    /// </summary>
    public enum FieldSortMode
    {
        Default,
        Value,
        DisplayText,
        Custom
    }

    /// <summary>
    /// A field of the data source placed in an area of the pivot grid.
    /// </summary>
    public class PivotGridField : FrameworkContentElement
    {
        public static readonly DependencyProperty FieldNameProperty =
            DependencyProperty.Register("FieldName", typeof(string), typeof(PivotGridField));

        public static readonly DependencyProperty VisibleProperty =
            DependencyProperty.Register("Visible", typeof(bool), typeof(PivotGridField), new PropertyMetadata(true));

        public static readonly DependencyProperty AreaProperty =
            DependencyProperty.Register("Area", typeof(FieldArea), typeof(PivotGridField), new PropertyMetadata(FieldArea.FilterArea));

        public static readonly DependencyProperty SortModeProperty =
            DependencyProperty.Register("SortMode", typeof(FieldSortMode), typeof(PivotGridField));

        public static readonly DependencyProperty CaptionProperty =
            DependencyProperty.Register("Caption", typeof(string), typeof(PivotGridField));

        public string Caption
        {
            get { return (string)GetValue(CaptionProperty); }
            set { SetValue(CaptionProperty, value); }
        }

        public string FieldName
        {
            get { return (string)GetValue(FieldNameProperty); }
            set { SetValue(FieldNameProperty, value); }
        }

        public bool Visible
        {
            get { return (bool)GetValue(VisibleProperty); }
            set { SetValue(VisibleProperty, value); }
        }

        public FieldArea Area
        {
            get { return (FieldArea)GetValue(AreaProperty); }
            set { SetValue(AreaProperty, value); }
        }

        public FieldSortMode SortMode
        {
            get { return (FieldSortMode)GetValue(SortModeProperty); }
            set { SetValue(SortModeProperty, value); }
        }
    }

    public class PivotGridFieldCollection : ObservableCollection<PivotGridField>
    {
    }

    /// <summary>
    /// One record of the data source behind a pivot cell; reads its fields by name.
    /// </summary>
    public class PivotDrillDownDataRow
    {
        private readonly object _record;

        public PivotDrillDownDataRow(object record)
        {
            _record = record;
        }

        public object this[string fieldName]
        {
            get { return ReadField(_record, fieldName); }
        }

        internal static object ReadField(object record, string fieldName)
        {
            var property = record == null ? null : TypeDescriptor.GetProperties(record).Find(fieldName, false);
            return property == null ? null : property.GetValue(record);
        }
    }

    /// <summary>
    /// The records of the data source behind a pivot cell.
    /// </summary>
    public class PivotDrillDownDataSource
    {
        private readonly IList<PivotDrillDownDataRow> _rows;

        public PivotDrillDownDataSource(IList<PivotDrillDownDataRow> rows)
        {
            _rows = rows;
        }

        public int RowCount
        {
            get { return _rows.Count; }
        }

        public PivotDrillDownDataRow this[int index]
        {
            get { return _rows[index]; }
        }
    }

    /// <summary>
    /// Asks the handler to compare two records of the data source for a field set to custom sort.
    /// </summary>
    public class PivotCustomFieldSortEventArgs : System.EventArgs
    {
        private readonly IList _listSource;

        public PivotCustomFieldSortEventArgs(IList listSource, PivotGridField field, int listSourceRowIndex1, int listSourceRowIndex2)
        {
            _listSource = listSource;
            Field = field;
            ListSourceRowIndex1 = listSourceRowIndex1;
            ListSourceRowIndex2 = listSourceRowIndex2;
        }

        public PivotGridField Field { get; private set; }
        public int ListSourceRowIndex1 { get; private set; }
        public int ListSourceRowIndex2 { get; private set; }
        public int Result { get; set; }
        public bool Handled { get; set; }

        public object GetListSourceColumnValue(int listSourceRowIndex, string columnName)
        {
            return PivotDrillDownDataRow.ReadField(_listSource[listSourceRowIndex], columnName);
        }
    }

    /// <summary>
    /// Lets the handler change the text shown in a pivot cell.
    /// </summary>
    public class PivotCellDisplayTextEventArgs : System.EventArgs
    {
        private readonly IList<PivotDrillDownDataRow> _records;

        public PivotCellDisplayTextEventArgs(IList<PivotDrillDownDataRow> records, string displayText)
        {
            _records = records;
            DisplayText = displayText;
        }

        public string DisplayText { get; set; }

        public PivotDrillDownDataSource CreateDrillDownDataSource()
        {
            return new PivotDrillDownDataSource(_records);
        }
    }

    public delegate void PivotCustomFieldSortEventHandler(object sender, PivotCustomFieldSortEventArgs e);

    public delegate void PivotCellDisplayTextEventHandler(object sender, PivotCellDisplayTextEventArgs e);

    /// <summary>
    /// The pivot grid: its fields and events.
    /// </summary>
    public class PivotGridControl : Control
    {
        public static readonly DependencyProperty DataSourceProperty =
            DependencyProperty.Register("DataSource", typeof(object), typeof(PivotGridControl));

        private readonly PivotGridFieldCollection _fields = new PivotGridFieldCollection();

        /// <summary>
        /// The rows the pivot table is computed from.
        /// </summary>
        public object DataSource
        {
            get { return GetValue(DataSourceProperty); }
            set { SetValue(DataSourceProperty, value); }
        }

        public PivotGridFieldCollection Fields
        {
            get { return _fields; }
        }

        public event PivotCustomFieldSortEventHandler CustomFieldSort;
        public event PivotCellDisplayTextEventHandler CustomCellDisplayText;

        /// <summary>
        /// The stand-in keeps no pivot table to reload.
        /// </summary>
        public void ReloadData()
        {
        }

        /// <summary>
        /// Prints the pivot grid through the Windows print dialog.
        /// </summary>
        public void ShowPrintPreviewDialog(Window owner)
        {
            var dialog = new PrintDialog();
            if (dialog.ShowDialog() == true)
            {
                dialog.PrintVisual(this, owner.Title);
            }
        }
    }
}

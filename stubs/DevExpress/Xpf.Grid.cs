// Stand-in for DevExpress.Xpf.Grid and DevExpress.Xpf.Grid.LookUp (DevExpress WPF Grid): the grid
// control, its table view, columns and event arguments, and the lookup editor, on plain WPF.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using DevExpress.Xpf.Editors;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/grid", "DevExpress.Xpf.Grid")]
[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/grid", "DevExpress.Xpf.Grid.LookUp")]
[assembly: XmlnsPrefix("http://schemas.devexpress.com/winfx/2008/xaml/grid", "dxg")]

namespace DevExpress.Xpf.Grid
{
    /// <summary>
    /// Where a view shows the row for new items.
    /// </summary>
    public enum NewItemRowPosition
    {
        None,
        Top,
        Bottom
    }

    /// <summary>
    /// A column bound to a field of the rows.
    /// </summary>
    public class ColumnBase : FrameworkContentElement
    {
        public static readonly DependencyProperty FieldNameProperty =
            DependencyProperty.Register("FieldName", typeof(string), typeof(ColumnBase));

        public static readonly DependencyProperty HeaderProperty =
            DependencyProperty.Register("Header", typeof(object), typeof(ColumnBase));

        public static readonly DependencyProperty EditSettingsProperty =
            DependencyProperty.Register("EditSettings", typeof(DevExpress.Xpf.Editors.Settings.BaseEditSettings), typeof(ColumnBase));

        public static readonly DependencyProperty ReadOnlyProperty =
            DependencyProperty.Register("ReadOnly", typeof(bool), typeof(ColumnBase));

        public string FieldName
        {
            get { return (string)GetValue(FieldNameProperty); }
            set { SetValue(FieldNameProperty, value); }
        }

        public object Header
        {
            get { return GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        public bool ReadOnly
        {
            get { return (bool)GetValue(ReadOnlyProperty); }
            set { SetValue(ReadOnlyProperty, value); }
        }

        public DevExpress.Xpf.Editors.Settings.BaseEditSettings EditSettings
        {
            get { return (DevExpress.Xpf.Editors.Settings.BaseEditSettings)GetValue(EditSettingsProperty); }
            set { SetValue(EditSettingsProperty, value); }
        }
    }

    public class GridColumn : ColumnBase
    {
    }

    public class GridColumnCollection : ObservableCollection<GridColumn>
    {
    }

    /// <summary>
    /// Shows rows of its items source through its view; a row handle is the row's index.
    /// </summary>
    [ContentProperty("Columns")]
    public class GridControl : ItemsControl
    {
        public const int InvalidRowHandle = int.MinValue;

        public static readonly DependencyProperty ViewProperty =
            DependencyProperty.Register("View", typeof(DataViewBase), typeof(GridControl), new PropertyMetadata(null, OnViewChanged));

        public static readonly DependencyProperty CurrentItemProperty =
            DependencyProperty.Register("CurrentItem", typeof(object), typeof(GridControl),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Columns are stored, but nothing here builds cells from them, unlike DevExpress, which
        /// lays each row out by its columns.
        /// </summary>
        private readonly GridColumnCollection _columns = new GridColumnCollection();

        /// <summary>
        /// The row of the view's focused row handle.
        /// </summary>
        public object CurrentItem
        {
            get { return GetValue(CurrentItemProperty); }
            set { SetValue(CurrentItemProperty, value); }
        }

        public GridColumnCollection Columns
        {
            get { return _columns; }
        }

        public DataViewBase View
        {
            get { return (DataViewBase)GetValue(ViewProperty); }
            set { SetValue(ViewProperty, value); }
        }

        public int VisibleRowCount
        {
            get { return Items.Count; }
        }

        public object GetRow(int rowHandle)
        {
            // A row handle is simply the item index in this stub, and any negative handle gives
            // null, unlike DevExpress, where handles follow sorting and grouping and group rows
            // have negative handles.
            return rowHandle >= 0 && rowHandle < Items.Count ? Items[rowHandle] : null;
        }

        public void RefreshData()
        {
            Items.Refresh();
        }

        /// <summary>
        /// The stand-in shows no detail rows, so there is nothing to expand.
        /// </summary>
        public void ExpandMasterRow(int rowHandle)
        {
        }

        private static void OnViewChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var grid = (GridControl)d;
            var oldView = e.OldValue as DataViewBase;
            if (oldView != null)
            {
                grid.RemoveLogicalChild(oldView);
                oldView.Grid = null;
            }

            var newView = e.NewValue as DataViewBase;
            if (newView != null)
            {
                // As a logical child the view takes the grid's DataContext, so its bindings work.
                grid.AddLogicalChild(newView);
                newView.Grid = grid;
            }
        }

        protected override System.Collections.IEnumerator LogicalChildren
        {
            get
            {
                var children = new System.Collections.ArrayList();
                var items = base.LogicalChildren;
                while (items != null && items.MoveNext())
                {
                    children.Add(items.Current);
                }

                if (View != null)
                {
                    children.Add(View);
                }

                return children.GetEnumerator();
            }
        }
    }

    public class TableViewHitInfo
    {
        public TableViewHitInfo(int rowHandle)
        {
            RowHandle = rowHandle;
        }

        public int RowHandle { get; private set; }
    }

    /// <summary>
    /// Arguments of a row event: the view, the row handle and the row.
    /// </summary>
    public class RowEventArgs : EventArgs
    {
        public RowEventArgs(DataViewBase source, int rowHandle, object row)
        {
            Source = source;
            RowHandle = rowHandle;
            Row = row;
        }

        public DataViewBase Source { get; private set; }
        public int RowHandle { get; private set; }
        public object Row { get; private set; }
    }

    public class CellValueEventArgs : RowEventArgs
    {
        public CellValueEventArgs(DataViewBase source, int rowHandle, object row, GridColumn column, object value)
            : base(source, rowHandle, row)
        {
            Column = column;
            Value = value;
        }

        public GridColumn Column { get; private set; }
        public object Value { get; private set; }
    }

    public class CellValueChangedEventArgs : CellValueEventArgs
    {
        public CellValueChangedEventArgs(DataViewBase source, int rowHandle, object row, GridColumn column, object value, object oldValue)
            : base(source, rowHandle, row, column, value)
        {
            OldValue = oldValue;
        }

        public object OldValue { get; private set; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(object oldRow, object newRow)
        {
            OldRow = oldRow;
            NewRow = newRow;
        }

        public object OldRow { get; private set; }
        public object NewRow { get; private set; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class RowDoubleClickEventArgs : EventArgs
    {
        public RowDoubleClickEventArgs(object source, MouseButton changedButton, TableViewHitInfo hitInfo)
        {
            Source = source;
            ChangedButton = changedButton;
            HitInfo = hitInfo;
        }

        public object Source { get; private set; }
        public MouseButton ChangedButton { get; private set; }
        public TableViewHitInfo HitInfo { get; private set; }
    }

    public delegate void RowDoubleClickEventHandler(object sender, RowDoubleClickEventArgs e);

    /// <summary>
    /// The view of a grid: its focused row and column, editing, and the row events. The stand-in
    /// shows no in-place editors, so nothing raises the cell value events.
    /// </summary>
    public class DataViewBase : Control
    {
        public static readonly DependencyProperty FocusedRowHandleProperty =
            DependencyProperty.Register("FocusedRowHandle", typeof(int), typeof(DataViewBase), new PropertyMetadata(GridControl.InvalidRowHandle, OnFocusedRowHandleChanged));

        /// <summary>
        /// AllowEditing is stored but never read in this stub, since no cell editors are shown,
        /// unlike DevExpress, where false makes the cells read-only.
        /// </summary>
        public static readonly DependencyProperty AllowEditingProperty =
            DependencyProperty.Register("AllowEditing", typeof(bool), typeof(DataViewBase), new PropertyMetadata(true));

        private GridControl _grid;

        public GridControl Grid
        {
            get { return _grid; }
            internal set
            {
                if (_grid != null)
                {
                    _grid.MouseDoubleClick -= HandlerGridMouseDoubleClick;
                }

                _grid = value;
                if (_grid != null)
                {
                    _grid.MouseDoubleClick += HandlerGridMouseDoubleClick;
                }
            }
        }

        public int FocusedRowHandle
        {
            get { return (int)GetValue(FocusedRowHandleProperty); }
            set { SetValue(FocusedRowHandleProperty, value); }
        }

        public object FocusedRow
        {
            get { return _grid == null ? null : _grid.GetRow(FocusedRowHandle); }
        }

        public GridColumn FocusedColumn { get; set; }

        public bool AllowEditing
        {
            get { return (bool)GetValue(AllowEditingProperty); }
            set { SetValue(AllowEditingProperty, value); }
        }

        public BaseEdit ActiveEditor
        {
            // Always null in this stub, unlike DevExpress, which gives the open cell editor while
            // a cell is being edited.
            get { return null; }
        }

        public event CellValueChangedEventHandler CellValueChanging;
        public event CellValueChangedEventHandler CellValueChanged;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event RowDoubleClickEventHandler RowDoubleClick;

        /// <summary>
        /// Opens no editor in this stub, unlike DevExpress, which shows the editor of the focused
        /// cell.
        /// </summary>
        public void ShowEditor()
        {
        }

        /// <summary>
        /// Does nothing in this stub, unlike DevExpress, which writes the active editor's value to
        /// the cell.
        /// </summary>
        public void PostEditor()
        {
        }

        public void CommitEditing()
        {
            var view = EditableView;
            if (view != null && view.IsEditingItem)
            {
                view.CommitEdit();
            }
        }

        public void CancelRowEdit()
        {
            var view = EditableView;
            if (view != null && view.IsEditingItem)
            {
                view.CancelEdit();
            }
        }

        /// <summary>
        /// Leaves the column widths as they are, unlike DevExpress, which sizes each column to fit
        /// its content.
        /// </summary>
        public void BestFitColumns()
        {
        }

        /// <summary>
        /// Prints the grid through the Windows print dialog.
        /// </summary>
        public void ShowPrintPreviewDialog(Window owner, string documentName, string title)
        {
            // This stub shows no preview, unlike DevExpress: the owner is ignored, and once the
            // print dialog is confirmed the grid is printed as it is drawn, with the title, or the
            // document name when the title is empty, naming the print job.
            var dialog = new PrintDialog();
            if (_grid != null && dialog.ShowDialog() == true)
            {
                dialog.PrintVisual(_grid, string.IsNullOrEmpty(title) ? documentName : title);
            }
        }

        private IEditableCollectionView EditableView
        {
            get { return _grid == null ? null : (IEditableCollectionView)_grid.Items; }
        }

        private static void OnFocusedRowHandleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var view = (DataViewBase)d;
            if (view._grid != null)
            {
                view._grid.CurrentItem = view._grid.GetRow((int)e.NewValue);
            }

            var handler = view.FocusedRowChanged;
            if (handler != null && view._grid != null)
            {
                handler(view, new FocusedRowChangedEventArgs(view._grid.GetRow((int)e.OldValue), view._grid.GetRow((int)e.NewValue)));
            }
        }

        private void HandlerGridMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            var container = ItemsControl.ContainerFromElement(_grid, e.OriginalSource as DependencyObject);
            if (container == null)
            {
                return;
            }

            int rowHandle = _grid.ItemContainerGenerator.IndexFromContainer(container);
            FocusedRowHandle = rowHandle;
            var handler = RowDoubleClick;
            if (handler != null)
            {
                handler(this, new RowDoubleClickEventArgs(this, e.ChangedButton, new TableViewHitInfo(rowHandle)));
            }
        }
    }

    public class GridViewBase : DataViewBase
    {
    }

    public class TableView : GridViewBase
    {
        /// <summary>
        /// This stub shows no new item row, whatever this is set to, unlike DevExpress, where Top
        /// or Bottom adds one.
        /// </summary>
        public static readonly DependencyProperty NewItemRowPositionProperty =
            DependencyProperty.Register("NewItemRowPosition", typeof(NewItemRowPosition), typeof(TableView));

        public NewItemRowPosition NewItemRowPosition
        {
            get { return (NewItemRowPosition)GetValue(NewItemRowPositionProperty); }
            set { SetValue(NewItemRowPositionProperty, value); }
        }
    }
}

namespace DevExpress.Xpf.Grid.LookUp
{
    /// <summary>
    /// A drop-down editor whose popup shows a grid of the items.
    /// </summary>
    public class LookUpEdit : ComboBoxEdit
    {
        /// <summary>
        /// The template is stored but never used, so the drop-down is a plain list of the items,
        /// unlike the DevExpress LookUpEdit, whose popup shows this template.
        /// </summary>
        public static readonly DependencyProperty PopupContentTemplateProperty =
            DependencyProperty.Register("PopupContentTemplate", typeof(ControlTemplate), typeof(LookUpEdit));

        public ControlTemplate PopupContentTemplate
        {
            get { return (ControlTemplate)GetValue(PopupContentTemplateProperty); }
            set { SetValue(PopupContentTemplateProperty, value); }
        }
    }
}

// Stands in for the Telerik UI for WinForms library: the grid view, a DataGridView in virtual
// mode over rows of its own, so that sorting, formatting and unbound cell values are its own.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Data;

namespace Telerik.WinControls.UI
{
    public enum GridViewSelectionMode
    {
        CellSelect,
        FullRowSelect,
    }

    public enum GridViewAutoSizeColumnsMode
    {
        None,
        Fill,
    }

    public class TableViewDefinition
    {
    }

    /// <summary>
    /// A grid column; with a FieldName it shows that property of the bound item, without one it
    /// holds a value per row.
    /// </summary>
    public class GridViewDataColumn
    {
        private string _name;
        private string _headerText;
        private bool _isVisible = true;
        private int _width = 100;
        internal DataGridViewColumn Shown;

        public string Name
        {
            get { return _name; }
            set { _name = value; if (Shown != null) Shown.Name = value; }
        }

        public string HeaderText
        {
            get { return _headerText; }
            set { _headerText = value; if (Shown != null) Shown.HeaderText = value; }
        }

        public string FieldName { get; set; }

        public bool IsVisible
        {
            get { return _isVisible; }
            set { _isVisible = value; if (Shown != null) Shown.Visible = value; }
        }

        public int Width
        {
            get { return Shown != null ? Shown.Width : _width; }
            set { _width = value; if (Shown != null) Shown.Width = value; }
        }

        public ContentAlignment HeaderTextAlignment { get; set; } = ContentAlignment.MiddleLeft;

        public ContentAlignment TextAlignment { get; set; } = ContentAlignment.MiddleLeft;

        public TypeConverter DataTypeConverter { get; set; }

        /// <summary>
        /// A composite format such as "{0:N1} dB", applied after DataTypeConverter.
        /// </summary>
        public string FormatString { get; set; }

        /// <summary>
        /// The cell text: a converter that reads the value's type turns it into its own type
        /// first; without a format, a converter writes the text itself.
        /// </summary>
        internal string Format(object value)
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            if (value == null)
                return string.Empty;
            TypeConverter converter = DataTypeConverter;
            if (converter != null && converter.CanConvertFrom(value.GetType()))
                value = converter.ConvertFrom(null, culture, value);
            else if (converter != null && string.IsNullOrEmpty(FormatString) && converter.CanConvertTo(typeof(string)))
                return converter.ConvertToString(null, culture, value);
            return string.IsNullOrEmpty(FormatString) ? Convert.ToString(value, culture) : string.Format(culture, FormatString, value);
        }

        internal DataGridViewColumn CreateShown(bool fill)
        {
            Shown = new DataGridViewTextBoxColumn
            {
                Name = _name,
                HeaderText = _headerText,
                Visible = _isVisible,
                SortMode = DataGridViewColumnSortMode.Programmatic,
                ReadOnly = true,
            };
            Shown.Width = Math.Max(Shown.MinimumWidth, _width);
            if (fill)
                Shown.FillWeight = Math.Max(1, _width) / 10f;
            Shown.HeaderCell.Style.Alignment = (DataGridViewContentAlignment)(int)HeaderTextAlignment;
            Shown.DefaultCellStyle.Alignment = (DataGridViewContentAlignment)(int)TextAlignment;
            return Shown;
        }
    }

    public class GridViewTextBoxColumn : GridViewDataColumn
    {
    }

    public class GridViewColumnCollection : Collection<GridViewDataColumn>
    {
        private readonly RadGridView _owner;

        internal GridViewColumnCollection(RadGridView owner)
        {
            _owner = owner;
        }

        protected override void InsertItem(int index, GridViewDataColumn column)
        {
            base.InsertItem(index, column);
            _owner.OnColumnInserted(index, column);
        }

        protected override void SetItem(int index, GridViewDataColumn column)
        {
            RemoveItem(index);
            InsertItem(index, column);
        }

        protected override void RemoveItem(int index)
        {
            GridViewDataColumn column = this[index];
            base.RemoveItem(index);
            _owner.OnColumnRemoved(column);
        }

        protected override void ClearItems()
        {
            List<GridViewDataColumn> columns = this.ToList();
            base.ClearItems();
            _owner.SortDescriptors.Clear();
            foreach (GridViewDataColumn column in columns)
                _owner.OnColumnRemoved(column);
        }
    }

    public class GridSortDescriptorCollection : Collection<SortDescriptor>
    {
        private readonly RadGridView _owner;
        private bool _adding;

        internal GridSortDescriptorCollection(RadGridView owner)
        {
            _owner = owner;
        }

        public void AddRange(IEnumerable<SortDescriptor> descriptors)
        {
            _adding = true;
            foreach (SortDescriptor descriptor in descriptors)
                Add(descriptor);
            _adding = false;
            _owner.ApplySort();
        }

        protected override void InsertItem(int index, SortDescriptor item)
        {
            base.InsertItem(index, item);
            Changed();
        }

        protected override void SetItem(int index, SortDescriptor item)
        {
            base.SetItem(index, item);
            Changed();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Changed();
        }

        private void Changed()
        {
            if (!_adding)
                _owner.ApplySort();
        }
    }

    public class MasterGridViewTemplate : ISupportInitialize
    {
        private readonly RadGridView _owner;

        internal MasterGridViewTemplate(RadGridView owner)
        {
            _owner = owner;
            Columns = new GridViewColumnCollection(owner);
        }

        public GridViewColumnCollection Columns { get; }

        /// <summary>
        /// This flag is only stored in this stub and the grid never shows a new-row line, unlike
        /// Telerik's RadGridView, which adds a row for entering a new item when it is set.
        /// </summary>
        public bool AllowAddNewRow { get; set; }

        /// <summary>
        /// Only stored in this stub, with no column chooser behind it; in Telerik's RadGridView the
        /// flag lets the user open the column chooser to hide and show columns.
        /// </summary>
        public bool AllowColumnChooser { get; set; }

        public bool AllowColumnReorder
        {
            get { return _owner.Surface.AllowUserToOrderColumns; }
            set { _owner.Surface.AllowUserToOrderColumns = value; }
        }

        /// <summary>
        /// Only stored in this stub, which never deletes rows; Telerik's grid lets the user delete
        /// the current row when this is set.
        /// </summary>
        public bool AllowDeleteRow { get; set; }

        /// <summary>
        /// Only stored in this stub, where every cell stays read-only; in Telerik's grid this flag
        /// allows editing cells.
        /// </summary>
        public bool AllowEditRow { get; set; }

        public TableViewDefinition ViewDefinition { get; set; }

        public GridViewAutoSizeColumnsMode AutoSizeColumnsMode
        {
            get { return _owner.Surface.AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.Fill ? GridViewAutoSizeColumnsMode.Fill : GridViewAutoSizeColumnsMode.None; }
            set
            {
                _owner.Surface.AutoSizeColumnsMode = value == GridViewAutoSizeColumnsMode.Fill ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
                _owner.RebuildColumns();
            }
        }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }
    }

    public class GridViewCellInfo
    {
        private readonly GridViewRowInfo _row;
        private readonly GridViewDataColumn _column;

        internal GridViewCellInfo(GridViewRowInfo row, GridViewDataColumn column)
        {
            _row = row;
            _column = column;
        }

        public object Value
        {
            get { return _row.GetValue(_column); }
            set { _row.SetValue(_column, value); }
        }
    }

    public class GridViewCellInfoCollection
    {
        private readonly GridViewRowInfo _row;

        internal GridViewCellInfoCollection(GridViewRowInfo row)
        {
            _row = row;
        }

        public GridViewCellInfo this[int index]
        {
            get { return new GridViewCellInfo(_row, _row.Grid.Columns[index]); }
        }

        public GridViewCellInfo this[string name]
        {
            get
            {
                GridViewDataColumn column = _row.Grid.Columns.FirstOrDefault(c => c.Name == name);
                if (column == null)
                    throw new ArgumentException("No column named " + name, nameof(name));
                return new GridViewCellInfo(_row, column);
            }
        }
    }

    public class GridViewRowInfo
    {
        private readonly Dictionary<GridViewDataColumn, object> _unbound = new Dictionary<GridViewDataColumn, object>();
        internal readonly RadGridView Grid;

        internal GridViewRowInfo(RadGridView grid, int index)
        {
            Grid = grid;
            Index = index;
            Cells = new GridViewCellInfoCollection(this);
        }

        /// <summary>
        /// The row's place in the data source, whatever the sort.
        /// </summary>
        internal int Index { get; }

        public GridViewCellInfoCollection Cells { get; }

        internal object Bound { get; set; }

        public void InvalidateRow()
        {
            Grid.InvalidateRow(this);
        }

        internal object GetValue(GridViewDataColumn column)
        {
            if (!string.IsNullOrEmpty(column.FieldName) && Bound != null)
                return TypeDescriptor.GetProperties(Bound)[column.FieldName]?.GetValue(Bound);
            return _unbound.TryGetValue(column, out object value) ? value : null;
        }

        internal void SetValue(GridViewDataColumn column, object value)
        {
            PropertyDescriptor property = !string.IsNullOrEmpty(column.FieldName) && Bound != null
                ? TypeDescriptor.GetProperties(Bound)[column.FieldName] : null;
            if (property != null)
                property.SetValue(Bound, value);
            else
                _unbound[column] = value;
            InvalidateRow();
        }
    }

    public class GridViewDataRowInfo : GridViewRowInfo
    {
        internal GridViewDataRowInfo(RadGridView grid, int index, object item) : base(grid, index)
        {
            Bound = item;
        }

        public object DataBoundItem
        {
            get { return Bound; }
        }
    }

    public delegate void GridViewCellEventHandler(object sender, GridViewCellEventArgs e);

    public class GridViewCellEventArgs : EventArgs
    {
        private readonly GridViewRowInfo _row;

        /// <summary>
        /// The column and editor arguments are dropped in this stub, so these arguments carry only
        /// the row; Telerik's GridViewCellEventArgs also exposes the column and the active editor.
        /// </summary>
        public GridViewCellEventArgs(GridViewRowInfo row, GridViewDataColumn column, object editor)
        {
            _row = row;
        }

        public GridViewRowInfo Row
        {
            get { return _row; }
        }

        /// <summary>
        /// The row's place in the data source; -1 without a row.
        /// </summary>
        public int RowIndex
        {
            get { return _row != null ? _row.Index : -1; }
        }
    }

    /// <summary>
    /// This stub's cell element is empty, so a context-menu handler gets no row, column or value
    /// from it; Telerik's GridDataCellElement exposes its RowInfo, ColumnInfo and Value.
    /// </summary>
    public class GridDataCellElement : RadElement
    {
        internal GridDataCellElement()
        {
        }
    }

    public class GridDataRowElement : RadElement
    {
        internal readonly GridViewRowInfo RowInfo;

        internal GridDataRowElement(GridViewRowInfo row)
        {
            RowInfo = row;
        }
    }

    public class ContextMenuOpeningEventArgs : CancelEventArgs
    {
        internal ContextMenuOpeningEventArgs(object provider)
        {
            ContextMenuProvider = provider;
        }

        public object ContextMenuProvider { get; }

        public RadDropDownMenu ContextMenu { get; set; }
    }

    public class GridTableElement : RadElement
    {
        private readonly DataGridView _surface;

        internal GridTableElement(DataGridView surface)
        {
            _surface = surface;
        }

        public int TableHeaderHeight
        {
            get { return _surface.ColumnHeadersHeight; }
            set { _surface.ColumnHeadersHeight = Math.Max(4, value); }
        }
    }

    public class RadGridViewElement : RadElement
    {
        private readonly RadGridViewDragDropService _dragDropService;

        internal RadGridViewElement(RadGridViewDragDropService dragDropService)
        {
            _dragDropService = dragDropService;
        }

        /// <summary>
        /// The grid's one drag service, whichever of its types is asked for.
        /// </summary>
        public T GetService<T>() where T : class
        {
            // Only the drag service can be returned in this stub, so asking for any other service
            // type gives null; Telerik's element looks the requested type up among its registered
            // services.
            return _dragDropService as T;
        }
    }

    public class RadGridViewDragDropService : RadDragDropService
    {
        internal RadGridViewDragDropService(Control source) : base(source, null)
        {
        }

        /// <summary>
        /// Both auto-scroll flags are only stored in this stub and nothing scrolls during a drag;
        /// Telerik's drag service scrolls the grid near its edges when they are set.
        /// </summary>
        public bool AllowAutoScrollColumnsWhileDragging { get; set; } = true;

        public bool AllowAutoScrollRowsWhileDragging { get; set; } = true;
    }

    /// <summary>
    /// What a press of the left button on a data row does.
    /// </summary>
    public class GridDataRowBehavior
    {
        internal RadGridView Grid;

        public RadGridViewElement GridViewElement
        {
            get { return Grid?.GridViewElement; }
        }

        public RadElement GetRowAtPoint(Point point)
        {
            GridViewRowInfo row = Grid?.RowAt(point);
            return row != null ? new GridDataRowElement(row) : null;
        }

        protected internal virtual bool OnMouseDownLeft(MouseEventArgs e)
        {
            return false;
        }
    }

    public class BaseGridBehavior
    {
        private readonly RadGridView _grid;
        private readonly Dictionary<Type, GridDataRowBehavior> _behaviors = new Dictionary<Type, GridDataRowBehavior>();

        internal BaseGridBehavior(RadGridView grid)
        {
            _grid = grid;
            RegisterBehavior(typeof(GridViewDataRowInfo), new GridDataRowBehavior());
        }

        public void RegisterBehavior(Type rowType, GridDataRowBehavior behavior)
        {
            behavior.Grid = _grid;
            _behaviors[rowType] = behavior;
        }

        public void UnregisterBehavior(Type rowType)
        {
            _behaviors.Remove(rowType);
        }

        internal GridDataRowBehavior For(GridViewRowInfo row)
        {
            return row != null && _behaviors.TryGetValue(row.GetType(), out GridDataRowBehavior behavior) ? behavior : null;
        }
    }

    /// <summary>
    /// A read-only grid of the items of a list data source; the user sorts by clicking a header.
    /// </summary>
    public class RadGridView : UserControl, ISupportInitialize
    {
        private readonly List<GridViewRowInfo> _rows = new List<GridViewRowInfo>();
        private List<GridViewRowInfo> _view = new List<GridViewRowInfo>();
        private object _dataSource;
        private readonly RadGridViewDragDropService _dragDropService;

        public RadGridView()
        {
            Surface = new GridSurface(this)
            {
                Dock = DockStyle.Fill,
                VirtualMode = true,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing,
            };
            Surface.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
            Surface.CellValueNeeded += Surface_CellValueNeeded;
            Surface.CellDoubleClick += Surface_CellDoubleClick;
            Surface.ColumnHeaderMouseClick += Surface_ColumnHeaderMouseClick;
            Surface.MouseDown += Surface_MouseDown;
            Surface.MouseUp += Surface_MouseUp;
            Controls.Add(Surface);
            _dragDropService = new RadGridViewDragDropService(Surface);
            MasterTemplate = new MasterGridViewTemplate(this);
            SortDescriptors = new GridSortDescriptorCollection(this);
            TableElement = new GridTableElement(Surface);
            GridViewElement = new RadGridViewElement(_dragDropService);
            GridBehavior = new BaseGridBehavior(this);
            Rows = _rows.AsReadOnly();
        }

        public event GridViewCellEventHandler CellDoubleClick;

        public event EventHandler<ContextMenuOpeningEventArgs> ContextMenuOpening;

        internal DataGridView Surface { get; }

        public MasterGridViewTemplate MasterTemplate { get; }

        public GridViewColumnCollection Columns
        {
            get { return MasterTemplate.Columns; }
        }

        public GridSortDescriptorCollection SortDescriptors { get; }

        public GridTableElement TableElement { get; }

        public RadGridViewElement GridViewElement { get; }

        public BaseGridBehavior GridBehavior { get; }

        /// <summary>
        /// Only stored in this stub; the grid is always read-only whatever this holds, whereas in
        /// Telerik's grid this property is what turns editing off.
        /// </summary>
        public bool ReadOnly { get; set; }

        public GridViewSelectionMode SelectionMode
        {
            get { return Surface.SelectionMode == DataGridViewSelectionMode.FullRowSelect ? GridViewSelectionMode.FullRowSelect : GridViewSelectionMode.CellSelect; }
            set { Surface.SelectionMode = value == GridViewSelectionMode.FullRowSelect ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.CellSelect; }
        }

        public bool MultiSelect
        {
            get { return Surface.MultiSelect; }
            set { Surface.MultiSelect = value; }
        }

        /// <summary>
        /// Only stored in this stub, which has no group panel; Telerik's grid shows the panel for
        /// grouping by dragged column headers when this is true.
        /// </summary>
        public bool ShowGroupPanel { get; set; }

        /// <summary>
        /// Defaults to false and is ignored in this stub, so columns appear only when added to
        /// Columns; Telerik's grid defaults it to true and then creates columns from the data
        /// source's properties.
        /// </summary>
        public bool AutoGenerateColumns { get; set; }

        /// <summary>
        /// The rows in data-source order.
        /// </summary>
        public ReadOnlyCollection<GridViewRowInfo> Rows { get; }

        public ReadOnlyCollection<GridViewRowInfo> SelectedRows
        {
            get
            {
                return Surface.SelectedRows.Cast<DataGridViewRow>()
                    .Where(r => r.Index >= 0 && r.Index < _view.Count)
                    .OrderBy(r => r.Index)
                    .Select(r => _view[r.Index]).ToList().AsReadOnly();
            }
        }

        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                if (_dataSource is IBindingList oldList)
                    oldList.ListChanged -= DataSource_ListChanged;
                _dataSource = value;
                if (_dataSource is IBindingList newList)
                    newList.ListChanged += DataSource_ListChanged;
                BuildRows();
            }
        }

        public void SelectAll()
        {
            Surface.SelectAll();
        }

        private void DataSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            // A replaced item keeps its row and the row's unbound values.
            if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex >= 0 && e.NewIndex < _rows.Count)
            {
                _rows[e.NewIndex].Bound = ((IList)_dataSource)[e.NewIndex];
                InvalidateRow(_rows[e.NewIndex]);
            }
            else if (e.ListChangedType != ListChangedType.ItemChanged)
            {
                BuildRows();
            }
        }

        private void BuildRows()
        {
            _rows.Clear();
            if (_dataSource is IEnumerable items)
            {
                foreach (object item in items)
                    _rows.Add(new GridViewDataRowInfo(this, _rows.Count, item));
            }
            ApplySort();
        }

        /// <summary>
        /// Orders the shown rows by the sort descriptors; the rows themselves, with their unbound
        /// values, keep their data-source order.
        /// </summary>
        internal void ApplySort()
        {
            List<GridViewRowInfo> selected = SelectedRows.ToList();
            IEnumerable<GridViewRowInfo> view = _rows;
            IOrderedEnumerable<GridViewRowInfo> ordered = null;
            foreach (SortDescriptor descriptor in SortDescriptors)
            {
                GridViewDataColumn column = Columns.FirstOrDefault(c => c.Name == descriptor.PropertyName);
                if (column == null)
                    continue;
                Func<GridViewRowInfo, object> key = row => row.GetValue(column);
                bool descending = descriptor.Direction == ListSortDirection.Descending;
                ordered = ordered == null
                    ? (descending ? view.OrderByDescending(key, ValueComparer.Instance) : view.OrderBy(key, ValueComparer.Instance))
                    : (descending ? ordered.ThenByDescending(key, ValueComparer.Instance) : ordered.ThenBy(key, ValueComparer.Instance));
            }
            _view = (ordered ?? view).ToList();
            foreach (GridViewDataColumn column in Columns)
            {
                if (column.Shown == null)
                    continue;
                SortDescriptor descriptor = SortDescriptors.FirstOrDefault(d => d.PropertyName == column.Name);
                column.Shown.HeaderCell.SortGlyphDirection = descriptor == null ? SortOrder.None
                    : descriptor.Direction == ListSortDirection.Ascending ? SortOrder.Ascending : SortOrder.Descending;
            }
            SetRowCount();
            Surface.ClearSelection();
            foreach (GridViewRowInfo row in selected)
            {
                int index = _view.IndexOf(row);
                if (index >= 0)
                    Surface.Rows[index].Selected = true;
            }
            Surface.Invalidate();
        }

        internal void OnColumnInserted(int index, GridViewDataColumn column)
        {
            Surface.Columns.Insert(index, column.CreateShown(MasterTemplate.AutoSizeColumnsMode == GridViewAutoSizeColumnsMode.Fill));
            if (Surface.RowCount != _view.Count)
                SetRowCount();
        }

        internal void OnColumnRemoved(GridViewDataColumn column)
        {
            if (column.Shown != null)
                Surface.Columns.Remove(column.Shown);
            column.Shown = null;
        }

        /// <summary>
        /// Shows the columns again, after a change of how they are sized.
        /// </summary>
        internal void RebuildColumns()
        {
            bool fill = MasterTemplate.AutoSizeColumnsMode == GridViewAutoSizeColumnsMode.Fill;
            Surface.RowCount = 0;
            Surface.Columns.Clear();
            foreach (GridViewDataColumn column in Columns)
                Surface.Columns.Add(column.CreateShown(fill));
            SetRowCount();
        }

        private void SetRowCount()
        {
            Surface.RowCount = 0;
            if (Surface.Columns.Count > 0)
                Surface.RowCount = _view.Count;
        }

        internal void InvalidateRow(GridViewRowInfo row)
        {
            int index = _view.IndexOf(row);
            if (index >= 0)
                Surface.InvalidateRow(index);
        }

        internal GridViewRowInfo RowAt(Point point)
        {
            DataGridView.HitTestInfo hit = Surface.HitTest(point.X, point.Y);
            return hit.RowIndex >= 0 && hit.RowIndex < _view.Count ? _view[hit.RowIndex] : null;
        }

        private void Surface_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex >= 0 && e.RowIndex < _view.Count && e.ColumnIndex < Columns.Count)
            {
                GridViewDataColumn column = Columns[e.ColumnIndex];
                e.Value = column.Format(_view[e.RowIndex].GetValue(column));
            }
        }

        private void Surface_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.RowIndex < _view.Count)
            {
                GridViewDataColumn column = e.ColumnIndex >= 0 ? Columns[e.ColumnIndex] : null;
                CellDoubleClick?.Invoke(this, new GridViewCellEventArgs(_view[e.RowIndex], column, null));
            }
        }

        /// <summary>
        /// A header click sorts by that column, ascending, then descending, then not at all.
        /// </summary>
        private void Surface_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || e.ColumnIndex < 0)
                return;
            string name = Columns[e.ColumnIndex].Name;
            SortDescriptor current = SortDescriptors.FirstOrDefault(d => d.PropertyName == name);
            var next = current == null ? new SortDescriptor(name, ListSortDirection.Ascending)
                : current.Direction == ListSortDirection.Ascending ? new SortDescriptor(name, ListSortDirection.Descending) : null;
            SortDescriptors.Clear();
            if (next != null)
                SortDescriptors.Add(next);
        }

        private void Surface_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                GridViewRowInfo row = RowAt(e.Location);
                GridBehavior.For(row)?.OnMouseDownLeft(e);
            }
        }

        private void Surface_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;
            DataGridView.HitTestInfo hit = Surface.HitTest(e.X, e.Y);
            object provider = null;
            if (hit.Type == DataGridViewHitTestType.Cell && hit.RowIndex < _view.Count)
            {
                provider = new GridDataCellElement();
                if (!Surface.Rows[hit.RowIndex].Selected)
                {
                    Surface.ClearSelection();
                    Surface.Rows[hit.RowIndex].Selected = true;
                }
            }
            var args = new ContextMenuOpeningEventArgs(provider);
            ContextMenuOpening?.Invoke(this, args);
            if (!args.Cancel && args.ContextMenu != null)
                args.ContextMenu.Show(Surface, e.Location);
        }

        /// <summary>
        /// Empty in this stub, so changes made between BeginInit and EndInit take effect at once
        /// rather than being held until EndInit as in Telerik's grid.
        /// </summary>
        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }

        /// <summary>
        /// Compares cell values: nulls first, then by the values' own order, else by their text.
        /// </summary>
        private sealed class ValueComparer : IComparer<object>
        {
            internal static readonly ValueComparer Instance = new ValueComparer();

            public int Compare(object x, object y)
            {
                if (x == null || y == null)
                    return x == null ? (y == null ? 0 : -1) : 1;
                if (x.GetType() == y.GetType() && x is IComparable comparable)
                    return comparable.CompareTo(y);
                return string.Compare(Convert.ToString(x, CultureInfo.CurrentCulture), Convert.ToString(y, CultureInfo.CurrentCulture), StringComparison.CurrentCulture);
            }
        }

        /// <summary>
        /// The grid's DataGridView; it drives the row drag and leaves its own mouse handling out of it.
        /// </summary>
        private sealed class GridSurface : DataGridView
        {
            private readonly RadGridView _owner;

            internal GridSurface(RadGridView owner)
            {
                _owner = owner;
            }

            /// <summary>
            /// A right press on a row that is already selected keeps the whole selection, for the
            /// context menu to act on; elsewhere the press selects as the grid does.
            /// </summary>
            protected override void OnMouseDown(MouseEventArgs e)
            {
                HitTestInfo hit = HitTest(e.X, e.Y);
                if (e.Button == MouseButtons.Right && hit.Type == DataGridViewHitTestType.Cell && Rows[hit.RowIndex].Selected)
                    return;
                base.OnMouseDown(e);
            }

            protected override void OnMouseMove(MouseEventArgs e)
            {
                RadGridViewDragDropService service = _owner._dragDropService;
                service?.SourceMouseMove();
                if (service == null || !service.IsDragging)
                    base.OnMouseMove(e);
            }
        }
    }
}

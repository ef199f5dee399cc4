// Stands in for the Telerik UI for WinForms library: list items, the list control, the
// drop-down list and the list view, built on ListBox and ComboBox.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI.Data;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// What a list control does when its items or one item change.
    /// </summary>
    internal interface IListItemHost
    {
        void OnItemsChanged();

        void OnItemTextChanged(RadListDataItem item);

        bool IsSelected(RadListDataItem item);

        void SetSelected(RadListDataItem item, bool selected);
    }

    public class RadListDataItem : IDisposable
    {
        private string _text;
        private bool _selected;
        internal RadListDataItemCollection Owner;
        internal RadListVisualItem Visual;

        public RadListDataItem()
        {
        }

        public RadListDataItem(string text, object value)
        {
            _text = text;
            Value = value;
        }

        public string Text
        {
            get { return _text; }
            set
            {
                _text = value;
                Owner?.Host.OnItemTextChanged(this);
            }
        }

        public object Value { get; set; }

        public bool Selected
        {
            get { return Owner != null ? Owner.Host.IsSelected(this) : _selected; }
            set
            {
                if (Owner != null)
                    Owner.Host.SetSelected(this, value);
                else
                    _selected = value;
            }
        }

        public override string ToString()
        {
            return _text ?? string.Empty;
        }

        public void Dispose()
        {
            Visual = null;
        }
    }

    public class DescriptionTextListDataItem : RadListDataItem
    {
        public string DescriptionText { get; set; }
    }

    public class RadListDataItemCollection : Collection<RadListDataItem>
    {
        internal readonly IListItemHost Host;

        internal RadListDataItemCollection(IListItemHost host)
        {
            Host = host;
        }

        protected override void InsertItem(int index, RadListDataItem item)
        {
            item.Owner?.Remove(item);
            base.InsertItem(index, item);
            item.Owner = this;
            Host.OnItemsChanged();
        }

        protected override void SetItem(int index, RadListDataItem item)
        {
            this[index].Owner = null;
            base.SetItem(index, item);
            item.Owner = this;
            Host.OnItemsChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Owner = null;
            base.RemoveItem(index);
            Host.OnItemsChanged();
        }

        protected override void ClearItems()
        {
            foreach (RadListDataItem item in this)
                item.Owner = null;
            base.ClearItems();
            Host.OnItemsChanged();
        }
    }

    /// <summary>
    /// The element that shows one data item of a list control.
    /// </summary>
    public class RadListVisualItem : RadElement
    {
        internal RadListVisualItem(RadListDataItem data)
        {
            Data = data;
        }

        public RadListDataItem Data { get; }
    }

    /// <summary>
    /// The list's vertical scroll bar, in pixels of the item area.
    /// </summary>
    public class RadScrollBarElement : RadElement
    {
        private readonly ListBox _list;
        private int _value;

        internal RadScrollBarElement(ListBox list)
        {
            _list = list;
        }

        private int Step
        {
            get { return Math.Max(1, _list.ItemHeight); }
        }

        /// <summary>
        /// Minimum is fixed at 0 and Maximum follows the item count in this stub, whereas Telerik's
        /// scroll bar element lets Minimum and Maximum be set.
        /// </summary>
        public int Minimum
        {
            get { return 0; }
        }

        public int Maximum
        {
            get { return _list.Items.Count * Step; }
        }

        public int Value
        {
            get
            {
                // A scroll made elsewhere (wheel, bar) wins over the remembered pixel value.
                if (_value / Step != _list.TopIndex)
                    _value = _list.TopIndex * Step;
                return _value;
            }
            set
            {
                _value = Math.Max(Minimum, Math.Min(Maximum, value));
                if (_list.Items.Count > 0)
                    _list.TopIndex = Math.Min(_list.Items.Count - 1, _value / Step);
            }
        }
    }

    /// <summary>
    /// The item area of a list control: selection, drag and drop and scrolling.
    /// </summary>
    public class RadListElement : RadElement
    {
        private readonly RadListControl _owner;

        internal RadListElement(RadListControl owner)
        {
            _owner = owner;
            DragDropService = new RadDragDropService(owner, owner.Drop);
            VScrollBar = new RadScrollBarElement(owner) { ParentElement = this };
        }

        public RadDragDropService DragDropService { get; }

        public RadScrollBarElement VScrollBar { get; }

        public void ClearSelected()
        {
            _owner.ClearSelected();
        }
    }

    /// <summary>
    /// A list box of data items that hides filtered items, and moves items by drag within and
    /// between lists.
    /// </summary>
    public class RadListControl : ListBox, IListItemHost, IDragDropTarget
    {
        private Predicate<RadListDataItem> _filter;
        private RadListDataItem _activeItem;
        private List<RadListDataItem> _pressedGroup;
        private RadListDataItem _pressedItem;

        public RadListControl()
        {
            Items = new RadListDataItemCollection(this);
            ListElement = new RadListElement(this);
            ElementTree = new RadElementTree(this, HitTestClient);
            ListElement.ElementTree = ElementTree;
            // Runs after the list box's own selection on a press, before other handlers.
            MouseDown += KeepGroupForDrag;
        }

        public new RadListDataItemCollection Items { get; }

        public RadListElement ListElement { get; }

        public RadElementTree ElementTree { get; }

        public bool AllowDragDrop { get; set; }

        /// <summary>
        /// SortStyle is only stored in this stub and never orders the items, whereas Telerik's list
        /// control sorts its items when it is Ascending or Descending.
        /// </summary>
        public SortStyle SortStyle { get; set; }

        /// <summary>
        /// Items for which this returns false stay in Items but are not shown.
        /// </summary>
        public Predicate<RadListDataItem> Filter
        {
            get { return _filter; }
            set { _filter = value; Rebuild(); }
        }

        public RadListDataItem ActiveItem
        {
            get { return _activeItem; }
            set { _activeItem = value; }
        }

        public new IEnumerable<RadListDataItem> SelectedItems
        {
            get { return base.SelectedItems.Cast<RadListDataItem>().ToList(); }
        }

        /// <summary>
        /// A plain press on an item of a multiple selection keeps the whole selection, so it can
        /// be dragged; a release without a drag then selects that item alone.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            var visual = HitTestClient(e.Location) as RadListVisualItem;
            _pressedItem = null;
            _pressedGroup = AllowDragDrop && e.Button == MouseButtons.Left && ModifierKeys == Keys.None
                && visual != null && visual.Data.Selected && base.SelectedItems.Count > 1 ? SelectedItems.ToList() : null;
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left && visual != null)
            {
                _activeItem = visual.Data;
                if (AllowDragDrop)
                    ListElement.DragDropService.Start(visual);
            }
        }

        private void KeepGroupForDrag(object sender, MouseEventArgs e)
        {
            if (_pressedGroup == null)
                return;
            foreach (RadListDataItem item in _pressedGroup)
                item.Selected = true;
            _pressedItem = (HitTestClient(e.Location) as RadListVisualItem)?.Data;
            _pressedGroup = null;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            RadListDataItem pressed = _pressedItem;
            _pressedItem = null;
            if (pressed != null && !ListElement.DragDropService.IsDragging && Items.Contains(pressed))
            {
                ClearSelected();
                pressed.Selected = true;
            }
            base.OnMouseUp(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // While items are dragged the list must not extend its selection under the pointer.
            ListElement.DragDropService.SourceMouseMove();
            if (!ListElement.DragDropService.IsDragging)
                base.OnMouseMove(e);
        }

        private RadElement HitTestClient(Point point)
        {
            int index = IndexFromPoint(point);
            if (index >= 0 && index < base.Items.Count && GetItemRectangle(index).Contains(point))
                return VisualOf((RadListDataItem)base.Items[index]);
            return ListElement;
        }

        private RadListVisualItem VisualOf(RadListDataItem item)
        {
            if (item.Visual == null)
                item.Visual = new RadListVisualItem(item) { ParentElement = ListElement, ElementTree = ElementTree };
            return item.Visual;
        }

        object IDragDropTarget.HitTest(Point screenPoint)
        {
            return HitTestClient(PointToClient(screenPoint));
        }

        /// <summary>
        /// Moves the dragged item, with the rest of its list's selection, in front of the item it
        /// was dropped on, or to the end of the list dropped on.
        /// </summary>
        internal void Drop(object dragInstance, object hitTarget)
        {
            var dragged = dragInstance as RadListVisualItem;
            RadListControl target = (hitTarget as RadElement)?.ElementTree?.Control as RadListControl;
            if (dragged == null || target == null)
                return;
            RadListDataItem before = (hitTarget as RadListVisualItem)?.Data;
            List<RadListDataItem> moving = Items.Where(i => i.Selected).ToList();
            if (!moving.Contains(dragged.Data))
                moving = new List<RadListDataItem> { dragged.Data };
            if (moving.Contains(before))
                return;
            foreach (RadListDataItem item in moving)
                Items.Remove(item);
            int index = before != null ? target.Items.IndexOf(before) : target.Items.Count;
            foreach (RadListDataItem item in moving)
                target.Items.Insert(index++, item);
            target.ClearSelected();
            foreach (RadListDataItem item in moving)
                item.Selected = true;
            target._activeItem = dragged.Data;
        }

        /// <summary>
        /// An item with a description shows it in grey under its text; a list that holds such
        /// items draws its items itself, each as high as its lines.
        /// </summary>
        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            var item = (RadListDataItem)base.Items[e.Index];
            string description = (item as DescriptionTextListDataItem)?.DescriptionText;
            e.ItemHeight = TextRenderer.MeasureText(string.IsNullOrEmpty(description) ? item.Text : item.Text + Environment.NewLine + description, Font).Height + 4;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < base.Items.Count)
            {
                var item = (RadListDataItem)base.Items[e.Index];
                bool selected = (e.State & DrawItemState.Selected) != 0;
                var bounds = new Rectangle(e.Bounds.X + 2, e.Bounds.Y + 2, e.Bounds.Width - 4, e.Bounds.Height - 4);
                TextRenderer.DrawText(e.Graphics, item.Text, Font, bounds, selected ? SystemColors.HighlightText : ForeColor, TextFormatFlags.Left | TextFormatFlags.Top);
                bounds.Y += Font.Height;
                TextRenderer.DrawText(e.Graphics, (item as DescriptionTextListDataItem)?.DescriptionText, Font, bounds, selected ? SystemColors.HighlightText : SystemColors.GrayText, TextFormatFlags.Left | TextFormatFlags.Top);
            }
            e.DrawFocusRectangle();
        }

        private void Rebuild()
        {
            if (DrawMode == DrawMode.Normal && Items.OfType<DescriptionTextListDataItem>().Any())
                DrawMode = DrawMode.OwnerDrawVariable;
            List<RadListDataItem> selected = base.SelectedItems.Cast<RadListDataItem>().ToList();
            int top = TopIndex;
            BeginUpdate();
            base.Items.Clear();
            foreach (RadListDataItem item in Items)
            {
                if (_filter == null || _filter(item))
                    base.Items.Add(item);
            }
            foreach (RadListDataItem item in selected)
            {
                int index = base.Items.IndexOf(item);
                if (index >= 0)
                    SetSelected(index, true);
            }
            if (base.Items.Count > 0)
                TopIndex = Math.Min(top, base.Items.Count - 1);
            EndUpdate();
        }

        void IListItemHost.OnItemsChanged()
        {
            if (_activeItem != null && !Items.Contains(_activeItem))
                _activeItem = null;
            Rebuild();
        }

        void IListItemHost.OnItemTextChanged(RadListDataItem item)
        {
            int index = base.Items.IndexOf(item);
            if (index >= 0)
                RefreshItem(index);
        }

        bool IListItemHost.IsSelected(RadListDataItem item)
        {
            int index = base.Items.IndexOf(item);
            return index >= 0 && GetSelected(index);
        }

        void IListItemHost.SetSelected(RadListDataItem item, bool selected)
        {
            int index = base.Items.IndexOf(item);
            if (index >= 0)
                SetSelected(index, selected);
        }
    }

    /// <summary>
    /// A drop-down list of data items over a combo box. A change of selection, by code or by the
    /// user, raises SelectedIndexChanging (which may cancel it) and then SelectedIndexChanged.
    /// </summary>
    public class RadDropDownList : Control, IListItemHost, ISupportInitialize
    {
        private readonly ItemComboBox _combo = new ItemComboBox();
        private int _selectedIndex = -1;
        private int _version;
        private bool _syncing;

        public RadDropDownList()
        {
            Items = new RadListDataItemCollection(this);
            RootElement = new RootRadElement(this, _combo);
            ListElement = new RadElement();
            _combo.Dock = DockStyle.Fill;
            _combo.SelectedIndexChanged += Combo_SelectedIndexChanged;
            _combo.TextChanged += (s, e) => OnTextChanged(e);
            Controls.Add(_combo);
            Size = new Size(125, _combo.PreferredHeight);
        }

        public event PositionChangingEventHandler SelectedIndexChanging;

        public event PositionChangedEventHandler SelectedIndexChanged;

        public RadListDataItemCollection Items { get; }

        public RootRadElement RootElement { get; }

        /// <summary>
        /// ListElement is a bare element tied to nothing in this stub, whereas in Telerik's
        /// drop-down list it is the list element shown in the pop-up.
        /// </summary>
        public RadElement ListElement { get; }

        public RadDropDownStyle DropDownStyle
        {
            get { return _combo.DropDownStyle == ComboBoxStyle.DropDownList ? RadDropDownStyle.DropDownList : RadDropDownStyle.DropDown; }
            set
            {
                _combo.DropDownStyle = value == RadDropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
                SyncCombo();
            }
        }

        public int DefaultItemsCountInDropDown
        {
            get { return _combo.MaxDropDownItems; }
            set { _combo.MaxDropDownItems = Math.Max(1, Math.Min(100, value)); }
        }

        public override string Text
        {
            get { return _combo.Text; }
            set { _combo.Text = value; }
        }

        public int SelectedIndex
        {
            get { return _selectedIndex; }
            set { ChangeSelection(value); }
        }

        public RadListDataItem SelectedItem
        {
            get { return _selectedIndex >= 0 ? Items[_selectedIndex] : null; }
        }

        /// <summary>
        /// The Value of the selected item; setting it selects the first item whose Value equals
        /// it, and null clears the selection.
        /// </summary>
        public object SelectedValue
        {
            get { return SelectedItem?.Value; }
            set
            {
                int index = -1;
                for (int i = 0; value != null && i < Items.Count && index < 0; i++)
                {
                    if (Equals(Items[i].Value, value))
                        index = i;
                }
                ChangeSelection(index);
            }
        }

        private void ChangeSelection(int index)
        {
            if (index < -1 || index >= Items.Count)
                throw new ArgumentOutOfRangeException(nameof(index));
            if (index == _selectedIndex)
            {
                SyncCombo();
                return;
            }
            int version = _version;
            var changing = new PositionChangingCancelEventArgs(index);
            SelectedIndexChanging?.Invoke(this, changing);
            // A handler that cancelled, rebuilt the items or chose another item itself has the
            // last word.
            if (changing.Cancel || version != _version)
            {
                SyncCombo();
                return;
            }
            _selectedIndex = index;
            _version++;
            SyncCombo();
            SelectedIndexChanged?.Invoke(this, new PositionChangedEventArgs(index));
        }

        private void Combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_syncing)
                ChangeSelection(_combo.SelectedIndex);
        }

        private void SyncCombo()
        {
            _syncing = true;
            if (_combo.SelectedIndex != _selectedIndex)
                _combo.SelectedIndex = _selectedIndex;
            if (_selectedIndex < 0 && _combo.DropDownStyle == ComboBoxStyle.DropDown)
                _combo.Text = string.Empty;
            _syncing = false;
        }

        void IListItemHost.OnItemsChanged()
        {
            RadListDataItem selected = _selectedIndex >= 0 && _selectedIndex < _combo.Items.Count ? (RadListDataItem)_combo.Items[_selectedIndex] : null;
            _version++;
            _syncing = true;
            _combo.BeginUpdate();
            _combo.Items.Clear();
            _combo.Items.AddRange(Items.ToArray());
            _combo.EndUpdate();
            _syncing = false;
            _selectedIndex = selected != null ? Items.IndexOf(selected) : -1;
            SyncCombo();
        }

        void IListItemHost.OnItemTextChanged(RadListDataItem item)
        {
            int index = Items.IndexOf(item);
            // The edited text of the selected item already shows what it is being set to.
            if (index < 0 || (index == _selectedIndex && _combo.DropDownStyle == ComboBoxStyle.DropDown && _combo.Text == item.Text))
                return;
            _syncing = true;
            _combo.RefreshAt(index);
            if (index == _selectedIndex && _combo.Text != item.Text)
                _combo.Text = item.Text;
            _syncing = false;
        }

        bool IListItemHost.IsSelected(RadListDataItem item)
        {
            return _selectedIndex >= 0 && Items[_selectedIndex] == item;
        }

        void IListItemHost.SetSelected(RadListDataItem item, bool selected)
        {
            if (selected)
                ChangeSelection(Items.IndexOf(item));
            else if (SelectedItem == item)
                ChangeSelection(-1);
        }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }

        private sealed class ItemComboBox : ComboBox
        {
            internal void RefreshAt(int index)
            {
                RefreshItem(index);
            }
        }
    }

    public class ListViewDataItem
    {
        private object _value;
        internal ListViewDataItemCollection Owner;

        public ListViewDataItem(string text)
        {
            _value = text;
        }

        public object Value
        {
            get { return _value; }
            set
            {
                _value = value;
                Owner?.Refresh(this);
            }
        }

        public override string ToString()
        {
            return Convert.ToString(_value);
        }
    }

    public class ListViewDataItemCollection : Collection<ListViewDataItem>
    {
        private readonly RadListView _owner;

        internal ListViewDataItemCollection(RadListView owner)
        {
            _owner = owner;
        }

        internal void Refresh(ListViewDataItem item)
        {
            _owner.RefreshAt(IndexOf(item));
        }

        protected override void InsertItem(int index, ListViewDataItem item)
        {
            base.InsertItem(index, item);
            item.Owner = this;
            _owner.ShownItems.Insert(index, item);
        }

        protected override void SetItem(int index, ListViewDataItem item)
        {
            base.SetItem(index, item);
            item.Owner = this;
            _owner.ShownItems[index] = item;
        }

        protected override void RemoveItem(int index)
        {
            this[index].Owner = null;
            base.RemoveItem(index);
            _owner.ShownItems.RemoveAt(index);
        }

        protected override void ClearItems()
        {
            foreach (ListViewDataItem item in this)
                item.Owner = null;
            base.ClearItems();
            _owner.ShownItems.Clear();
        }
    }

    /// <summary>
    /// A list of text items over a list box.
    /// </summary>
    public class RadListView : ListBox
    {
        /// <summary>
        /// In this stub the list view is a plain list box of text items, with none of the columns,
        /// groups or view types, such as the details and icons views, of Telerik's list view.
        /// </summary>
        public RadListView()
        {
            Items = new ListViewDataItemCollection(this);
        }

        public new ListViewDataItemCollection Items { get; }

        public new ListViewDataItem SelectedItem
        {
            get { return base.SelectedItem as ListViewDataItem; }
            set { base.SelectedItem = value; }
        }

        internal ObjectCollection ShownItems
        {
            get { return base.Items; }
        }

        internal void RefreshAt(int index)
        {
            if (index >= 0)
                RefreshItem(index);
        }
    }
}

// Stands in for the Telerik UI for WinForms library: the tree view, whose nodes are loaded on
// demand through NodesNeeded and mirrored onto a System.Windows.Forms.TreeView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public enum TreeNodeEditMode
    {
        Text,
        Value,
    }

    public enum DropPosition
    {
        None,
        BeforeNode,
        AfterNode,
        AsChildNode,
    }

    public class RadTreeViewEventArgs : EventArgs
    {
        public RadTreeViewEventArgs(RadTreeNode node)
        {
            Node = node;
        }

        public RadTreeNode Node { get; }
    }

    /// <summary>
    /// Carries no data in this stub, unlike Telerik's RadTreeViewDragEventArgs, which gives the
    /// dragged node, the target node and the drop position.
    /// </summary>
    public class RadTreeViewDragEventArgs : EventArgs
    {
    }

    public class RadTreeViewDragCancelEventArgs : CancelEventArgs
    {
        public RadTreeViewDragCancelEventArgs(RadTreeNode node, RadTreeNode targetNode, DropPosition dropPosition)
        {
            Node = node;
            TargetNode = targetNode;
            DropPosition = dropPosition;
        }

        public RadTreeNode Node { get; }

        public RadTreeNode TargetNode { get; }

        public DropPosition DropPosition { get; }
    }

    public class TreeNodeValidatingEventArgs : CancelEventArgs
    {
        public TreeNodeValidatingEventArgs(RadTreeNode node, object newValue)
        {
            Node = node;
            NewValue = newValue;
        }

        public RadTreeNode Node { get; }

        public object NewValue { get; }
    }

    public class TreeNodeEditedEventArgs : EventArgs
    {
        public TreeNodeEditedEventArgs(RadTreeNode node)
        {
            Node = node;
        }

        public RadTreeNode Node { get; }
    }

    /// <summary>
    /// Carries no data in this stub, unlike Telerik, where these arguments give the node and the
    /// element being formatted.
    /// </summary>
    public class TreeNodeFormattingEventArgs : EventArgs
    {
    }

    public class NodesNeededEventArgs : EventArgs
    {
        public NodesNeededEventArgs(RadTreeNode parent, IList<RadTreeNode> nodes)
        {
            Parent = parent;
            Nodes = nodes;
        }

        /// <summary>
        /// The node whose children are wanted; null for the root level.
        /// </summary>
        public RadTreeNode Parent { get; }

        public IList<RadTreeNode> Nodes { get; }
    }

    /// <summary>
    /// The element that shows one node while something is dragged over the tree.
    /// </summary>
    public class TreeNodeElement : RadElement
    {
        internal TreeNodeElement(RadTreeNode data)
        {
            Data = data;
        }

        public RadTreeNode Data { get; }

        private Rectangle Bounds
        {
            get { return Data.Native != null ? Data.Native.Bounds : Rectangle.Empty; }
        }

        public Size Size
        {
            get { return Bounds.Size; }
        }

        public Point PointFromScreen(Point point)
        {
            Point client = Data.TreeView.Native.PointToClient(point);
            return new Point(client.X - Bounds.X, client.Y - Bounds.Y);
        }
    }

    public class RadTreeViewElement : RadElement
    {
        private readonly TreeView _native;

        internal RadTreeViewElement(TreeView native)
        {
            _native = native;
        }

        public bool ShowNodeToolTips
        {
            get { return _native.ShowNodeToolTips; }
            set { _native.ShowNodeToolTips = value; }
        }

        /// <summary>
        /// Stored but never read in this stub, where a finished edit always sets the node's Text;
        /// in Telerik, EditMode chooses whether the editor changes the node's text or its value.
        /// </summary>
        public TreeNodeEditMode EditMode { get; set; }
    }

    public class RadTreeNode
    {
        private string _text;
        private TreeNodeElement _element;

        public RadTreeNode(string text)
        {
            _text = text;
            Nodes = new RadTreeNodeCollection(null, this);
        }

        public string Text
        {
            get { return _text; }
            set
            {
                _text = value;
                if (Native != null)
                    Native.Text = value;
            }
        }

        public object Tag { get; set; }

        public RadTreeNodeCollection Nodes { get; }

        public RadTreeNode Parent { get; internal set; }

        public RadContextMenu ContextMenu { get; set; }

        public int Level
        {
            get { return Parent == null ? 0 : Parent.Level + 1; }
        }

        /// <summary>
        /// The texts from the root down to this node, joined with the platform's directory
        /// separator (a backslash on Windows), so the program can combine it into a path.
        /// </summary>
        public string FullPath
        {
            get { return Parent == null ? _text : Parent.FullPath + System.IO.Path.DirectorySeparatorChar + _text; }
        }

        public void BeginEdit()
        {
            TreeView?.BeginEdit(this);
        }

        internal RadTreeView TreeView;
        internal TreeNode Native;

        internal TreeNodeElement Element
        {
            get { return _element ?? (_element = new TreeNodeElement(this)); }
        }
    }

    /// <summary>
    /// The children of a node or the root nodes of a tree. A node's children are asked for
    /// through NodesNeeded on first read, and again after Clear.
    /// </summary>
    public class RadTreeNodeCollection : IList<RadTreeNode>
    {
        private readonly List<RadTreeNode> _nodes = new List<RadTreeNode>();
        private readonly RadTreeView _rootOf;
        private readonly RadTreeNode _owner;
        private bool _loaded;

        internal RadTreeNodeCollection(RadTreeView rootOf, RadTreeNode owner)
        {
            _rootOf = rootOf;
            _owner = owner;
        }

        private RadTreeView Tree
        {
            get { return _rootOf ?? _owner.TreeView; }
        }

        internal bool Loaded
        {
            get { return _loaded; }
        }

        internal int RawCount
        {
            get { return _nodes.Count; }
        }

        internal List<RadTreeNode> Raw
        {
            get { return _nodes; }
        }

        /// <summary>
        /// Asks the tree's NodesNeeded handlers for the children of an attached node once.
        /// </summary>
        internal void EnsureLoaded()
        {
            if (_loaded || _owner == null || _owner.TreeView == null)
                return;
            _loaded = true;
            _owner.TreeView.LoadChildren(_owner, this);
        }

        internal void MarkLoaded()
        {
            _loaded = true;
        }

        public int Count
        {
            get { EnsureLoaded(); return _nodes.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public RadTreeNode this[int index]
        {
            get { EnsureLoaded(); return _nodes[index]; }
            set { RemoveAt(index); Insert(index, value); }
        }

        public void Add(RadTreeNode node)
        {
            Insert(_nodes.Count, node);
        }

        public void Insert(int index, RadTreeNode node)
        {
            if (node.Parent != null)
                node.Parent.Nodes.Remove(node);
            else
                node.TreeView?.RootNodes.Remove(node);
            _nodes.Insert(index, node);
            node.Parent = _owner;
            Tree?.OnNodeAdded(node, index);
        }

        public bool Remove(RadTreeNode node)
        {
            int index = _nodes.IndexOf(node);
            if (index < 0)
                return false;
            RemoveAt(index);
            return true;
        }

        public void RemoveAt(int index)
        {
            RadTreeNode node = _nodes[index];
            _nodes.RemoveAt(index);
            node.Parent = null;
            Tree?.OnNodeRemoved(node);
        }

        public void Clear()
        {
            foreach (RadTreeNode node in _nodes.ToList())
                RemoveAt(_nodes.IndexOf(node));
            _loaded = false;
            Tree?.OnNodesCleared(_owner);
        }

        public int IndexOf(RadTreeNode node)
        {
            EnsureLoaded();
            return _nodes.IndexOf(node);
        }

        public bool Contains(RadTreeNode node)
        {
            return IndexOf(node) >= 0;
        }

        public void CopyTo(RadTreeNode[] array, int arrayIndex)
        {
            EnsureLoaded();
            _nodes.CopyTo(array, arrayIndex);
        }

        public IEnumerator<RadTreeNode> GetEnumerator()
        {
            EnsureLoaded();
            return _nodes.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// A tree of RadTreeNodes shown through a TreeView; folders are asked for through NodesNeeded,
    /// nodes are renamed in place and dragged onto one another.
    /// </summary>
    public class RadTreeView : UserControl, ISupportInitialize, IDragDropTarget
    {
        public delegate void RadTreeViewEventHandler(object sender, RadTreeViewEventArgs e);

        internal readonly TreeView Native = new TreeView();
        private readonly RadTreeNodeCollection _nodes;
        private RadTreeNode _selectedNode;
        private bool _syncing;
        private RadTreeNode _dragged;
        private Point _dragStart;
        private bool _dragging;

        public RadTreeView()
        {
            _nodes = new RadTreeNodeCollection(this, null);
            TreeViewElement = new RadTreeViewElement(Native);
            Native.Dock = DockStyle.Fill;
            Native.HideSelection = false;
            Native.BeforeExpand += Native_BeforeExpand;
            Native.AfterSelect += Native_AfterSelect;
            Native.AfterLabelEdit += Native_AfterLabelEdit;
            Native.MouseDown += Native_MouseDown;
            Native.MouseMove += Native_MouseMove;
            Native.MouseUp += Native_MouseUp;
            Controls.Add(Native);
        }

        public event RadTreeViewEventHandler SelectedNodeChanged;

        public event EventHandler<RadTreeViewDragCancelEventArgs> DragEnding;

        /// <summary>
        /// Raised after a drop that DragEnding did not cancel.
        /// </summary>
        public event EventHandler<RadTreeViewDragEventArgs> DragEnded;

        public event EventHandler<TreeNodeValidatingEventArgs> ValueValidating;

        public event EventHandler<TreeNodeEditedEventArgs> Edited;

        public event EventHandler<NodesNeededEventArgs> NodesNeeded;

        public event EventHandler<TreeNodeFormattingEventArgs> NodeFormatting;

        /// <summary>
        /// The root nodes; read while empty, they are asked for through NodesNeeded.
        /// </summary>
        public RadTreeNodeCollection Nodes
        {
            get
            {
                if (_nodes.RawCount == 0)
                    NodesNeeded?.Invoke(this, new NodesNeededEventArgs(null, _nodes));
                return _nodes;
            }
        }

        public RadTreeViewElement TreeViewElement { get; }

        internal RadTreeNodeCollection RootNodes
        {
            get { return _nodes; }
        }

        public bool AllowEdit
        {
            get { return Native.LabelEdit; }
            set { Native.LabelEdit = value; }
        }

        public bool AllowDragDrop { get; set; }

        public bool LazyMode { get; set; }

        /// <summary>
        /// Stored but never read in this stub, unlike Telerik, where it adds space between
        /// neighbouring nodes.
        /// </summary>
        public int SpacingBetweenNodes { get; set; }

        public RadTreeNode SelectedNode
        {
            get { return _selectedNode; }
            set
            {
                if (value == _selectedNode)
                    return;
                _selectedNode = value;
                _syncing = true;
                Native.SelectedNode = value?.Native;
                _syncing = false;
                SelectedNodeChanged?.Invoke(this, new RadTreeViewEventArgs(value));
            }
        }

        public RadTreeNode GetNodeAt(int x, int y)
        {
            return Native.GetNodeAt(x, y)?.Tag as RadTreeNode;
        }

        public void SuspendUpdate()
        {
            Native.BeginUpdate();
        }

        public void ResumeUpdate()
        {
            Native.EndUpdate();
        }

        public void ExpandAll()
        {
            Native.BeginUpdate();
            Expand(_nodes.Raw, true);
            Native.EndUpdate();
        }

        public void CollapseAll()
        {
            Native.CollapseAll();
        }

        private void Expand(IEnumerable<RadTreeNode> nodes, bool expand)
        {
            foreach (RadTreeNode node in nodes.ToList())
            {
                Expand(node.Nodes, expand);
                node.Native?.Expand();
            }
        }

        internal void BeginEdit(RadTreeNode node)
        {
            if (AllowEdit && node.Native != null)
            {
                Native.SelectedNode = node.Native;
                node.Native.BeginEdit();
            }
        }

        internal void LoadChildren(RadTreeNode parent, RadTreeNodeCollection nodes)
        {
            NodesNeeded?.Invoke(this, new NodesNeededEventArgs(parent, nodes));
            // A node with no children loses its expand sign.
            if (parent.Native != null && nodes.RawCount == 0)
                RemovePlaceholder(parent.Native);
        }

        private static void RemovePlaceholder(TreeNode native)
        {
            foreach (TreeNode child in native.Nodes.Cast<TreeNode>().Where(n => n.Tag == null).ToList())
                child.Remove();
        }

        internal void OnNodeAdded(RadTreeNode node, int index)
        {
            TreeNodeCollection natives = node.Parent == null ? Native.Nodes : node.Parent.Native?.Nodes;
            if (natives == null)
                return;
            if (node.Parent != null)
                RemovePlaceholder(node.Parent.Native);
            Attach(node);
            natives.Insert(Math.Min(index, natives.Count), node.Native);
        }

        /// <summary>
        /// Gives a node and its children their TreeView nodes; children not yet asked for show
        /// as a placeholder so the node can be expanded.
        /// </summary>
        private void Attach(RadTreeNode node)
        {
            node.TreeView = this;
            node.Native = new TreeNode(node.Text) { Tag = node };
            // Raised once for each node as it is attached, with empty arguments that name no node;
            // in Telerik, NodeFormatting is raised each time a node element is formatted and names
            // that element.
            NodeFormatting?.Invoke(this, new TreeNodeFormattingEventArgs());
            if (node.Nodes.Loaded || node.Nodes.RawCount > 0)
            {
                node.Nodes.MarkLoaded();
                foreach (RadTreeNode child in node.Nodes.Raw)
                {
                    Attach(child);
                    node.Native.Nodes.Add(child.Native);
                }
            }
            else
            {
                node.Native.Nodes.Add(new TreeNode());
            }
        }

        private void Detach(RadTreeNode node)
        {
            if (node == _selectedNode || IsAncestor(node, _selectedNode))
                SelectedNode = null;
            node.TreeView = null;
            node.Native = null;
            foreach (RadTreeNode child in node.Nodes.Raw)
                Detach(child);
        }

        private static bool IsAncestor(RadTreeNode ancestor, RadTreeNode node)
        {
            for (RadTreeNode n = node?.Parent; n != null; n = n.Parent)
            {
                if (n == ancestor)
                    return true;
            }
            return false;
        }

        internal void OnNodeRemoved(RadTreeNode node)
        {
            node.Native?.Remove();
            Detach(node);
        }

        internal void OnNodesCleared(RadTreeNode owner)
        {
            if (owner?.Native != null)
            {
                owner.Native.Collapse();
                owner.Native.Nodes.Clear();
                owner.Native.Nodes.Add(new TreeNode());
            }
        }

        private void Native_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            (e.Node.Tag as RadTreeNode)?.Nodes.EnsureLoaded();
        }

        private void Native_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (!_syncing)
                SelectedNode = e.Node?.Tag as RadTreeNode;
        }

        private void Native_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            var node = e.Node.Tag as RadTreeNode;
            if (node == null || e.Label == null)
                return;
            var validating = new TreeNodeValidatingEventArgs(node, e.Label);
            ValueValidating?.Invoke(this, validating);
            // The node's text is set here, never by the TreeView itself.
            e.CancelEdit = true;
            if (validating.Cancel)
                return;
            node.Text = e.Label;
            Edited?.Invoke(this, new TreeNodeEditedEventArgs(node));
        }

        private void Native_MouseDown(object sender, MouseEventArgs e)
        {
            OnMouseDown(e);
            _dragged = e.Button == MouseButtons.Left && AllowDragDrop ? GetNodeAt(e.X, e.Y) : null;
            _dragStart = e.Location;
            _dragging = false;
        }

        private void Native_MouseMove(object sender, MouseEventArgs e)
        {
            if (_dragged == null || e.Button != MouseButtons.Left)
                return;
            Size drag = SystemInformation.DragSize;
            if (!_dragging && (Math.Abs(e.X - _dragStart.X) >= drag.Width || Math.Abs(e.Y - _dragStart.Y) >= drag.Height))
            {
                _dragging = true;
                Native.Capture = true;
            }
            if (_dragging)
                Native.Cursor = DropTarget(e.Location, out _) != null ? Cursors.Hand : Cursors.No;
        }

        private void Native_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                RadTreeNode node = GetNodeAt(e.X, e.Y);
                if (node != null)
                {
                    SelectedNode = node;
                    node.ContextMenu?.Show(Native, e.Location);
                }
            }
            else if (_dragging)
            {
                Native.Capture = false;
                Native.Cursor = Cursors.Default;
                RadTreeNode target = DropTarget(e.Location, out DropPosition position);
                if (target != null)
                    DropNode(_dragged, target, position);
            }
            _dragged = null;
            _dragging = false;
            OnMouseUp(e);
        }

        /// <summary>
        /// The node under the point on which the dragged node may land, and where: the top third
        /// of a node drops before it, the middle third into it, the rest after it.
        /// </summary>
        private RadTreeNode DropTarget(Point point, out DropPosition position)
        {
            position = DropPosition.None;
            RadTreeNode target = GetNodeAt(point.X, point.Y);
            if (target == null || target == _dragged || IsAncestor(_dragged, target))
                return null;
            Rectangle bounds = target.Native.Bounds;
            int slice = bounds.Height / 3;
            int y = point.Y - bounds.Y;
            position = y < slice ? DropPosition.BeforeNode : y <= slice * 2 ? DropPosition.AsChildNode : DropPosition.AfterNode;
            if (target.Parent == null && position != DropPosition.AsChildNode)
                position = DropPosition.AsChildNode;
            return target;
        }

        private void DropNode(RadTreeNode node, RadTreeNode target, DropPosition position)
        {
            var ending = new RadTreeViewDragCancelEventArgs(node, target, position);
            DragEnding?.Invoke(this, ending);
            if (!ending.Cancel)
            {
                if (position == DropPosition.AsChildNode)
                {
                    target.Nodes.Add(node);
                }
                else
                {
                    RadTreeNodeCollection siblings = target.Parent.Nodes;
                    siblings.Remove(node);
                    int index = siblings.IndexOf(target) + (position == DropPosition.AfterNode ? 1 : 0);
                    siblings.Insert(index, node);
                }
                SelectedNode = node;
                DragEnded?.Invoke(this, new RadTreeViewDragEventArgs());
            }
        }

        object IDragDropTarget.HitTest(Point screenPoint)
        {
            Point client = Native.PointToClient(screenPoint);
            RadTreeNode node = GetNodeAt(client.X, client.Y);
            return node != null ? node.Element : (object)TreeViewElement;
        }

        /// <summary>
        /// Both do nothing in this stub, whereas a Telerik control defers its layout between
        /// BeginInit and EndInit.
        /// </summary>
        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }
    }
}

// Stands in for the Telerik UI for WinForms library: element plumbing, themes, drag and drop,
// and the small namespaces (Enumerations, Localization, Data, UI.Data, UI.Docking).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml;

namespace Telerik.WinControls
{
    public enum ElementVisibility
    {
        Visible,
        Hidden,
        Collapsed,
    }

    public enum RadDropDownStyle
    {
        DropDown,
        DropDownList,
    }

    /// <summary>
    /// A part of a control that has no window of its own: it carries visibility and a tool tip,
    /// and knows the element it sits in.
    /// </summary>
    public class RadElement
    {
        private ElementVisibility _visibility = ElementVisibility.Visible;
        private string _toolTipText;

        internal RadElement ParentElement;

        internal event EventHandler ElementChanged;

        public ElementVisibility Visibility
        {
            get { return _visibility; }
            set { if (_visibility != value) { _visibility = value; OnElementChanged(); } }
        }

        public string ToolTipText
        {
            get { return _toolTipText; }
            set { if (_toolTipText != value) { _toolTipText = value; OnElementChanged(); } }
        }

        public RadElementTree ElementTree { get; internal set; }

        public T FindAncestor<T>() where T : RadElement
        {
            for (RadElement e = ParentElement; e != null; e = e.ParentElement)
            {
                if (e is T found)
                    return found;
            }
            return null;
        }

        internal virtual void OnElementChanged()
        {
            ElementChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// The elements of one control: finds the element under a point of that control.
    /// </summary>
    public class RadElementTree
    {
        private readonly Func<Point, RadElement> _hitTest;

        internal RadElementTree(Control control, Func<Point, RadElement> hitTest)
        {
            Control = control;
            _hitTest = hitTest;
        }

        public Control Control { get; }

        public RadElement GetElementAtPoint(Point point)
        {
            return _hitTest(point);
        }
    }

    /// <summary>
    /// The root element of a control: its tool tip and minimum size apply to the control.
    /// </summary>
    public class RootRadElement : RadElement
    {
        private readonly Control _owner;
        private readonly Control _tipTarget;

        internal RootRadElement(Control owner, Control tipTarget = null)
        {
            _owner = owner;
            _tipTarget = tipTarget ?? owner;
        }

        public bool ApplyShapeToControl { get; set; }

        public Size MinSize
        {
            get { return _owner.MinimumSize; }
            set { _owner.MinimumSize = value; }
        }

        internal override void OnElementChanged()
        {
            ElementToolTip.Set(_tipTarget, ToolTipText);
            base.OnElementChanged();
        }
    }

    internal static class ElementToolTip
    {
        private static ToolTip _toolTip;

        internal static void Set(Control control, string text)
        {
            if (_toolTip == null)
                _toolTip = new ToolTip();
            _toolTip.SetToolTip(control, text);
        }
    }

    /// <summary>
    /// A menu entry; it holds the tool strip item that shows it.
    /// </summary>
    public class RadItem : RadElement
    {
        internal readonly ToolStripItem StripItem;

        internal RadItem(ToolStripItem item)
        {
            StripItem = item;
            item.Click += (s, e) => OnClick(e);
        }

        public event EventHandler Click;

        public string Name
        {
            get { return StripItem.Name; }
            set { StripItem.Name = value; }
        }

        public string Text
        {
            get { return StripItem.Text; }
            set { StripItem.Text = value; }
        }

        public object Tag
        {
            get { return StripItem.Tag; }
            set { StripItem.Tag = value; }
        }

        public bool Enabled
        {
            get { return StripItem.Enabled; }
            set { StripItem.Enabled = value; }
        }

        public bool IsMouseOver
        {
            get
            {
                ToolStrip owner = StripItem.Owner;
                return owner != null && owner.Visible && StripItem.Available
                    && StripItem.Bounds.Contains(owner.PointToClient(Control.MousePosition));
            }
        }

        internal virtual void OnClick(EventArgs e)
        {
            Click?.Invoke(this, e);
        }

        internal override void OnElementChanged()
        {
            StripItem.Available = Visibility == ElementVisibility.Visible;
            StripItem.ToolTipText = ToolTipText;
            base.OnElementChanged();
        }
    }

    /// <summary>
    /// Loads theme packages from manifest resources and names the theme in use.
    /// </summary>
    public static class ThemeResolutionService
    {
        private static readonly List<string> _loadedThemes = new List<string>();

        public static string ApplicationThemeName { get; set; }

        /// <summary>
        /// Reads a theme package (an XML document whose root is ThemePackage with a Name) from the
        /// named manifest resource of a loaded assembly, entry and calling assemblies first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadPackageResource(string manifestResourceName)
        {
            var assemblies = new List<Assembly>();
            if (Assembly.GetEntryAssembly() != null)
                assemblies.Add(Assembly.GetEntryAssembly());
            assemblies.Add(Assembly.GetCallingAssembly());
            assemblies.AddRange(AppDomain.CurrentDomain.GetAssemblies());

            foreach (Assembly assembly in assemblies)
            {
                if (assembly.IsDynamic)
                    continue;
                using (Stream stream = assembly.GetManifestResourceStream(manifestResourceName))
                {
                    if (stream == null)
                        continue;
                    var document = new XmlDocument();
                    document.Load(stream);
                    XmlElement root = document.DocumentElement;
                    string name = root.GetAttribute("Name");
                    if (root.Name != "ThemePackage" || name.Length == 0)
                        throw new InvalidDataException("Not a theme package: " + manifestResourceName);
                    if (!_loadedThemes.Contains(name))
                        _loadedThemes.Add(name);
                    return;
                }
            }
            throw new FileNotFoundException("Theme package resource not found: " + manifestResourceName);
        }
    }

    public class ScreenTipNeededEventArgs : EventArgs
    {
    }

    public class PreviewDragStartEventArgs : EventArgs
    {
        internal PreviewDragStartEventArgs(object dragInstance)
        {
            DragInstance = dragInstance;
        }

        public object DragInstance { get; }

        public bool CanStart { get; set; } = true;
    }

    public class RadDragOverEventArgs : EventArgs
    {
        internal RadDragOverEventArgs(object hitTarget)
        {
            HitTarget = hitTarget;
        }

        public object HitTarget { get; }

        public bool CanDrop { get; set; }
    }

    public class PreviewDragHintEventArgs : EventArgs
    {
    }

    public class RadDropEventArgs : EventArgs
    {
        internal RadDropEventArgs(object hitTarget)
        {
            HitTarget = hitTarget;
        }

        public object HitTarget { get; }
    }

    /// <summary>
    /// A control that reports the element under a screen point while something is dragged.
    /// </summary>
    internal interface IDragDropTarget
    {
        object HitTest(Point screenPoint);
    }

    /// <summary>
    /// Drags an element out of its control with the mouse: it starts once the pointer has moved
    /// past the drag size, asks the handlers where it may drop, and drops on release.
    /// </summary>
    public class RadDragDropService
    {
        private readonly Control _source;
        private readonly Action<object, object> _defaultDrop;
        private object _instance;
        private Point _start;
        private bool _dragging;
        private bool _canDrop;
        private Cursor _sourceCursor;

        internal RadDragDropService(Control source, Action<object, object> defaultDrop)
        {
            _source = source;
            _defaultDrop = defaultDrop;
        }

        public event EventHandler<PreviewDragStartEventArgs> PreviewDragStart;

        public event EventHandler<RadDragOverEventArgs> PreviewDragOver;

        public event EventHandler<RadDropEventArgs> PreviewDragDrop;

        public event EventHandler Stopped;

        /// <summary>
        /// True once the pointer has moved far enough for the drag to have begun.
        /// </summary>
        internal bool IsDragging
        {
            get { return _dragging; }
        }

        /// <summary>
        /// Begins watching the pressed mouse for a drag of the given element.
        /// </summary>
        public void Start(object dragInstance)
        {
            if (_instance != null || dragInstance == null)
                return;
            _instance = dragInstance;
            _start = Control.MousePosition;
            _dragging = false;
            _canDrop = false;
            _source.MouseUp += Source_MouseUp;
        }

        /// <summary>
        /// Follows the pointer; the source control calls this on every mouse move and leaves its
        /// own handling of the move out once the drag has begun.
        /// </summary>
        internal void SourceMouseMove()
        {
            if (_instance == null)
                return;
            Point screen = Control.MousePosition;
            if (!_dragging)
            {
                Size drag = SystemInformation.DragSize;
                if (Math.Abs(screen.X - _start.X) < drag.Width && Math.Abs(screen.Y - _start.Y) < drag.Height)
                    return;
                var startArgs = new PreviewDragStartEventArgs(_instance);
                PreviewDragStart?.Invoke(this, startArgs);
                if (!startArgs.CanStart)
                {
                    Finish(false);
                    return;
                }
                _dragging = true;
                _sourceCursor = _source.Cursor;
                _source.Capture = true;
            }
            _canDrop = Over(screen);
            _source.Cursor = _canDrop ? Cursors.Hand : Cursors.No;
        }

        private void Source_MouseUp(object sender, MouseEventArgs e)
        {
            Finish(_dragging);
        }

        private bool Over(Point screen)
        {
            var overArgs = new RadDragOverEventArgs(HitTest(screen));
            PreviewDragOver?.Invoke(this, overArgs);
            return overArgs.CanDrop;
        }

        private void Finish(bool dropped)
        {
            object instance = _instance;
            _instance = null;
            _source.MouseUp -= Source_MouseUp;
            if (!_dragging)
                return;
            _dragging = false;
            _source.Capture = false;
            _source.Cursor = _sourceCursor;
            if (dropped)
            {
                Point screen = Control.MousePosition;
                object target = HitTest(screen);
                if (Over(screen))
                {
                    PreviewDragDrop?.Invoke(this, new RadDropEventArgs(target));
                    _defaultDrop?.Invoke(instance, target);
                }
            }
            Stopped?.Invoke(this, EventArgs.Empty);
        }

        private object HitTest(Point screen)
        {
            Control control = _source.TopLevelControl ?? _source;
            while (true)
            {
                Control child = control.GetChildAtPoint(control.PointToClient(screen), GetChildAtPointSkip.Invisible);
                if (child == null)
                    break;
                control = child;
            }
            for (; control != null; control = control.Parent)
            {
                if (control is IDragDropTarget target)
                    return target.HitTest(screen);
            }
            return null;
        }
    }
}

namespace Telerik.WinControls.Enumerations
{
    public enum SortStyle
    {
        None,
    }

    public enum ToggleState
    {
        Off,
        On,
        Indeterminate,
    }
}

namespace Telerik.WinControls.Localization
{
    /// <summary>
    /// Holds the provider of localized strings of one kind.
    /// </summary>
    public static class LocalizationProvider<T> where T : class, new()
    {
        private static T _currentProvider;

        public static T CurrentProvider
        {
            get { return _currentProvider ?? (_currentProvider = new T()); }
            set { _currentProvider = value; }
        }
    }
}

namespace Telerik.WinControls.Data
{
    using System.ComponentModel;

    /// <summary>
    /// Sorts by one property of the bound items.
    /// </summary>
    public class SortDescriptor
    {
        public SortDescriptor(string propertyName, ListSortDirection direction)
        {
            PropertyName = propertyName;
            Direction = direction;
        }

        public string PropertyName { get; }

        public ListSortDirection Direction { get; }
    }
}

namespace Telerik.WinControls.UI.Data
{
    using System.ComponentModel;

    public class PositionChangingCancelEventArgs : CancelEventArgs
    {
        public PositionChangingCancelEventArgs(int position)
        {
            Position = position;
        }

        public int Position { get; }
    }

    public delegate void PositionChangingEventHandler(object sender, PositionChangingCancelEventArgs e);

    public class PositionChangedEventArgs : EventArgs
    {
        public PositionChangedEventArgs(int position)
        {
            Position = position;
        }

        public int Position { get; }
    }

    public delegate void PositionChangedEventHandler(object sender, PositionChangedEventArgs e);
}

namespace Telerik.WinControls.UI.Docking
{
    public enum DockPosition
    {
        Left,
        Top,
        Right,
        Bottom,
        Fill,
    }
}

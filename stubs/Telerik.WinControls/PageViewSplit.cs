// Stands in for the Telerik UI for WinForms library: the page view (a tab strip whose tabs can
// be collapsed without removing their pages) and the split container.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    [Flags]
    public enum StripViewButtons
    {
        None = 0,
        LeftScroll = 1,
        RightScroll = 2,
        ItemList = 4,
    }

    public class RadPageViewElement : RadElement
    {
        private readonly RadPageView _owner;
        private bool _drawBorder = true;

        internal RadPageViewElement(RadPageView owner)
        {
            _owner = owner;
        }

        public bool DrawBorder
        {
            get { return _drawBorder; }
            set { _drawBorder = value; _owner.ContentArea.BorderStyle = value ? BorderStyle.FixedSingle : BorderStyle.None; }
        }
    }

    public class RadPageViewStripElement : RadPageViewElement
    {
        internal RadPageViewStripElement(RadPageView owner) : base(owner)
        {
        }

        /// <summary>
        /// This value is only stored: the strip in this stub never shows scroll or item-list
        /// buttons, whatever flags are set, unlike Telerik's strip, which shows the buttons these
        /// flags name.
        /// </summary>
        public StripViewButtons StripButtons { get; set; }
    }

    public class RadPageViewCancelEventArgs : CancelEventArgs
    {
        public RadPageViewCancelEventArgs(RadPageViewPage page)
        {
            Page = page;
        }

        public RadPageViewPage Page { get; }
    }

    /// <summary>
    /// A page's tab in the strip.
    /// </summary>
    public class RadPageViewItem : RadElement
    {
        internal RadPageViewItem()
        {
        }
    }

    public class RadPageViewPage : Panel
    {
        public RadPageViewPage(string title)
        {
            Text = title;
            Item = new RadPageViewItem();
            Item.ElementChanged += (s, e) => Owner?.RebuildStrip();
            TextChanged += (s, e) => Owner?.RebuildStrip();
            Dock = DockStyle.Fill;
            Visible = false;
        }

        public RadPageViewItem Item { get; }

        internal RadPageView Owner;
    }

    public class RadPageViewPageCollection : Collection<RadPageViewPage>
    {
        private readonly RadPageView _owner;

        internal RadPageViewPageCollection(RadPageView owner)
        {
            _owner = owner;
        }

        protected override void InsertItem(int index, RadPageViewPage page)
        {
            base.InsertItem(index, page);
            _owner.Attach(page);
        }

        protected override void RemoveItem(int index)
        {
            RadPageViewPage page = this[index];
            base.RemoveItem(index);
            _owner.Detach(page);
        }

        protected override void SetItem(int index, RadPageViewPage page)
        {
            RadPageViewPage old = this[index];
            base.SetItem(index, page);
            _owner.Detach(old);
            _owner.Attach(page);
        }

        protected override void ClearItems()
        {
            List<RadPageViewPage> pages = this.ToList();
            base.ClearItems();
            foreach (RadPageViewPage page in pages)
                _owner.Detach(page);
        }
    }

    /// <summary>
    /// Pages under a strip of tabs; a collapsed tab keeps its page.
    /// </summary>
    public class RadPageView : UserControl, ISupportInitialize
    {
        private readonly FlowLayoutPanel _strip = new FlowLayoutPanel();
        private RadPageViewPage _selectedPage;
        private int _suspended;

        public RadPageView()
        {
            ContentArea = new Panel { Dock = DockStyle.Fill, BorderStyle = BorderStyle.FixedSingle };
            _strip.Dock = DockStyle.Top;
            _strip.AutoSize = true;
            _strip.WrapContents = false;
            Controls.Add(ContentArea);
            Controls.Add(_strip);
            Pages = new RadPageViewPageCollection(this);
            ViewElement = new RadPageViewStripElement(this);
        }

        public event EventHandler<RadPageViewCancelEventArgs> SelectedPageChanging;

        public event EventHandler SelectedPageChanged;

        public RadPageViewPageCollection Pages { get; }

        public RadPageViewElement ViewElement { get; }

        internal Panel ContentArea { get; }

        public RadPageViewPage SelectedPage
        {
            get { return _selectedPage; }
            set
            {
                if (value == _selectedPage || (value != null && !Pages.Contains(value)))
                    return;
                var changing = new RadPageViewCancelEventArgs(value);
                SelectedPageChanging?.Invoke(this, changing);
                if (changing.Cancel)
                    return;
                RadPageViewPage old = _selectedPage;
                _selectedPage = value;
                if (value != null)
                    value.Visible = true;
                if (old != null)
                    old.Visible = false;
                RebuildStrip();
                SelectedPageChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public void SuspendUpdate()
        {
            _suspended++;
            SuspendLayout();
        }

        public void ResumeUpdate()
        {
            if (_suspended > 0 && --_suspended == 0)
                RebuildStrip();
            ResumeLayout(true);
        }

        internal void Attach(RadPageViewPage page)
        {
            page.Owner = this;
            page.Visible = false;
            ContentArea.Controls.Add(page);
            if (_selectedPage == null)
                SelectedPage = page;
            RebuildStrip();
        }

        internal void Detach(RadPageViewPage page)
        {
            page.Owner = null;
            ContentArea.Controls.Remove(page);
            if (page == _selectedPage)
                SelectedPage = Pages.FirstOrDefault(p => p.Item.Visibility == ElementVisibility.Visible) ?? Pages.FirstOrDefault();
            RebuildStrip();
        }

        internal void RebuildStrip()
        {
            if (_suspended > 0)
                return;
            _strip.SuspendLayout();
            foreach (Control tab in _strip.Controls.Cast<Control>().ToList())
                tab.Dispose();
            foreach (RadPageViewPage page in Pages)
            {
                if (page.Item.Visibility == ElementVisibility.Collapsed)
                    continue;
                var tab = new CheckBox
                {
                    Appearance = Appearance.Button,
                    AutoCheck = false,
                    AutoSize = true,
                    Checked = page == _selectedPage,
                    Text = page.Text,
                    Visible = page.Item.Visibility == ElementVisibility.Visible,
                    Margin = new Padding(0, 0, 2, 0),
                };
                RadPageViewPage target = page;
                tab.Click += (s, e) => SelectedPage = target;
                _strip.Controls.Add(tab);
            }
            _strip.ResumeLayout(true);
        }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }
    }

    public enum SplitPanelSizeMode
    {
        Auto,
        Absolute,
    }

    public class SplitPanelSizeInfo
    {
        private readonly SplitPanel _owner;
        private SplitPanelSizeMode _sizeMode;
        private Size _absoluteSize;
        private SizeF _autoSizeScale;

        internal SplitPanelSizeInfo(SplitPanel owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// An Auto panel's share of the free width is (1 + AutoSizeScale.Width) parts.
        /// </summary>
        public SizeF AutoSizeScale
        {
            get { return _autoSizeScale; }
            set { _autoSizeScale = value; Changed(); }
        }

        /// <summary>
        /// This value is stored but never read by the layout in this stub, whereas Telerik applies
        /// it as a correction to the panel's size.
        /// </summary>
        public Size SplitterCorrection { get; set; }

        public SplitPanelSizeMode SizeMode
        {
            get { return _sizeMode; }
            set { _sizeMode = value; Changed(); }
        }

        public Size AbsoluteSize
        {
            get { return _absoluteSize; }
            set { _absoluteSize = value; Changed(); }
        }

        private void Changed()
        {
            _owner.Parent?.PerformLayout();
        }
    }

    public class SplitPanel : Panel, ISupportInitialize
    {
        public SplitPanel()
        {
            RootElement = new RootRadElement(this);
            SizeInfo = new SplitPanelSizeInfo(this);
        }

        public RootRadElement RootElement { get; }

        public SplitPanelSizeInfo SizeInfo { get; }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }
    }

    /// <summary>
    /// The bar between two split panels.
    /// </summary>
    public class SplitterElement : RadElement
    {
        internal readonly Control Bar;

        internal SplitterElement(Control bar)
        {
            Bar = bar;
        }

        public Point Location
        {
            get { return Bar.Location; }
        }
    }

    /// <summary>
    /// Lays its split panels out side by side with a draggable bar between each two.
    /// </summary>
    public class RadSplitContainer : Panel, ISupportInitialize
    {
        private const int SPLITTER_WIDTH = 4;
        private readonly List<SplitPanel> _panels = new List<SplitPanel>();
        private readonly List<SplitterElement> _splitters = new List<SplitterElement>();
        private bool _arranging;

        public RadSplitContainer()
        {
            RootElement = new RootRadElement(this);
            SplitPanels = _panels.AsReadOnly();
            Splitters = _splitters.AsReadOnly();
        }

        public event SplitterEventHandler SplitterMoved;

        public RootRadElement RootElement { get; }

        public ReadOnlyCollection<SplitPanel> SplitPanels { get; }

        public ReadOnlyCollection<SplitterElement> Splitters { get; }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (_arranging || !(e.Control is SplitPanel panel))
                return;
            _arranging = true;
            if (_panels.Count > 0)
            {
                var bar = new Control { Cursor = Cursors.VSplit, Width = SPLITTER_WIDTH };
                var splitter = new SplitterElement(bar);
                int index = _splitters.Count;
                bar.MouseMove += (s, m) =>
                {
                    if (m.Button == MouseButtons.Left)
                        MoveSplitter(index, bar.Left + m.X);
                };
                bar.MouseUp += (s, m) =>
                {
                    if (m.Button == MouseButtons.Left)
                        SplitterMoved?.Invoke(this, new SplitterEventArgs(bar.Left, bar.Top, bar.Left, bar.Top));
                };
                _splitters.Add(splitter);
                Controls.Add(bar);
            }
            _panels.Add(panel);
            _arranging = false;
            PerformLayout();
        }

        /// <summary>
        /// Puts splitter <paramref name="index"/> at x by fixing the width of the panel on its
        /// left.
        /// </summary>
        private void MoveSplitter(int index, int x)
        {
            SplitPanel left = _panels[index];
            int width = Math.Max(left.MinimumSize.Width, Math.Min(x - left.Left, ClientSize.Width - left.Left - SPLITTER_WIDTH));
            left.SizeInfo.SizeMode = SplitPanelSizeMode.Absolute;
            left.SizeInfo.AbsoluteSize = new Size(width, left.Height);
        }

        /// <summary>
        /// Panels always go left to right with vertical bars between them here, whereas Telerik's
        /// container can also stack them top to bottom through its Orientation property, which this
        /// stub does not have.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (_panels.Count == 0)
                return;
            int free = ClientSize.Width - SPLITTER_WIDTH * _splitters.Count;
            float parts = 0;
            foreach (SplitPanel panel in _panels)
            {
                if (panel.SizeInfo.SizeMode == SplitPanelSizeMode.Absolute)
                    free -= panel.SizeInfo.AbsoluteSize.Width;
                else
                    parts += Math.Max(0.05f, 1 + panel.SizeInfo.AutoSizeScale.Width);
            }
            int x = 0;
            for (int i = 0; i < _panels.Count; i++)
            {
                SplitPanel panel = _panels[i];
                int width = panel.SizeInfo.SizeMode == SplitPanelSizeMode.Absolute
                    ? panel.SizeInfo.AbsoluteSize.Width
                    : (int)(Math.Max(0, free) * Math.Max(0.05f, 1 + panel.SizeInfo.AutoSizeScale.Width) / parts);
                if (i == _panels.Count - 1 && panel.SizeInfo.SizeMode != SplitPanelSizeMode.Absolute)
                    width = Math.Max(0, ClientSize.Width - x);
                panel.SetBounds(x, 0, width, ClientSize.Height);
                x += width;
                if (i < _splitters.Count)
                {
                    _splitters[i].Bar.SetBounds(x, 0, SPLITTER_WIDTH, ClientSize.Height);
                    x += SPLITTER_WIDTH;
                }
            }
        }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }
    }
}

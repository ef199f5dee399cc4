// Stands in for the Telerik UI for WinForms library: context menus, the message box, the colour
// dialog with its localization provider, and the rich text editor used to copy text.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Telerik.WinControls.Localization;
using Telerik.WinForms.Documents;

namespace Telerik.WinControls.UI
{
    public class RadMenuItem : RadItem
    {
        public RadMenuItem() : base(new ToolStripMenuItem())
        {
        }

        public RadMenuItem(string text, object tag) : this()
        {
            Text = text;
            Tag = tag;
        }

        private ToolStripMenuItem MenuItem
        {
            get { return (ToolStripMenuItem)StripItem; }
        }

        public bool CheckOnClick
        {
            get { return MenuItem.CheckOnClick; }
            set { MenuItem.CheckOnClick = value; }
        }

        public bool IsChecked
        {
            get { return MenuItem.Checked; }
            set { MenuItem.Checked = value; }
        }

        public void PerformClick()
        {
            MenuItem.PerformClick();
        }
    }

    public class RadMenuHeaderItem : RadItem
    {
        public RadMenuHeaderItem() : base(new ToolStripLabel())
        {
            StripItem.Font = new Font(StripItem.Font, FontStyle.Bold);
        }
    }

    public class RadMenuSeparatorItem : RadItem
    {
        public RadMenuSeparatorItem() : base(new ToolStripSeparator())
        {
        }

        /// <summary>
        /// The text and its alignment are set on a ToolStripSeparator, which draws no text, so
        /// nothing set here shows in this stub, unlike Telerik's separator, which shows its text on
        /// the line.
        /// </summary>
        public ContentAlignment TextAlignment
        {
            get { return StripItem.TextAlign; }
            set { StripItem.TextAlign = value; }
        }
    }

    /// <summary>
    /// The drop-down that shows a context menu's items.
    /// </summary>
    public class RadDropDownMenu : ContextMenuStrip
    {
        internal RadDropDownMenu()
        {
        }
    }

    public class RadItemCollection : Collection<RadItem>
    {
        private readonly ToolStripItemCollection _shown;

        internal RadItemCollection(ToolStripItemCollection shown)
        {
            _shown = shown;
        }

        public void AddRange(RadItem[] items)
        {
            foreach (RadItem item in items)
                Add(item);
        }

        protected override void InsertItem(int index, RadItem item)
        {
            base.InsertItem(index, item);
            _shown.Insert(index, item.StripItem);
        }

        protected override void SetItem(int index, RadItem item)
        {
            _shown.Remove(this[index].StripItem);
            base.SetItem(index, item);
            _shown.Insert(index, item.StripItem);
        }

        protected override void RemoveItem(int index)
        {
            _shown.Remove(this[index].StripItem);
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            _shown.Clear();
            base.ClearItems();
        }
    }

    /// <summary>
    /// A context menu; whoever shows its drop-down, its opening and closing are raised here.
    /// </summary>
    public class RadContextMenu : Component
    {
        public RadContextMenu()
        {
            DropDown = new RadDropDownMenu();
            Items = new RadItemCollection(DropDown.Items);
            DropDown.Opening += (s, e) => DropDownOpening?.Invoke(this, e);
            DropDown.Closing += DropDown_Closing;
            DropDown.Closed += (s, e) => DropDownClosed?.Invoke(this, EventArgs.Empty);
        }

        public RadContextMenu(IContainer container) : this()
        {
            container?.Add(this);
        }

        public event CancelEventHandler DropDownOpening;

        public event CancelEventHandler DropDownClosing;

        public event EventHandler DropDownClosed;

        public RadItemCollection Items { get; }

        public RadDropDownMenu DropDown { get; }

        public void Show(int screenX, int screenY)
        {
            DropDown.Show(new Point(screenX, screenY));
        }

        public void Show(Control control, Point location)
        {
            DropDown.Show(control, location);
        }

        private void DropDown_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            var closing = new CancelEventArgs(e.Cancel);
            DropDownClosing?.Invoke(this, closing);
            e.Cancel = closing.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                DropDown.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// A message box with the caller's own icon, over a small form of its own.
    /// </summary>
    public static class RadMessageBox
    {
        /// <summary>
        /// The buttons are captioned with the names of their DialogResult values, such as Yes or
        /// Cancel, and the box is a plain WinForms form, whereas Telerik's message box takes its
        /// button texts from its localization provider and uses its own themed form.
        /// </summary>
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, Bitmap icon)
        {
            using (var form = new Form())
            {
                form.Text = caption;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.ShowInTaskbar = false;
                form.StartPosition = owner != null ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;

                var layout = new TableLayoutPanel { AutoSize = true, ColumnCount = 2, RowCount = 2, Location = new Point(12, 12) };
                if (icon != null)
                    layout.Controls.Add(new PictureBox { Image = icon, SizeMode = PictureBoxSizeMode.AutoSize, Margin = new Padding(0, 0, 12, 12) }, 0, 0);
                layout.Controls.Add(new Label { Text = text, AutoSize = true, MaximumSize = new Size(480, 0), Margin = new Padding(0, 4, 0, 12) }, 1, 0);

                var row = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Fill, WrapContents = false };
                DialogResult[] results = Results(buttons);
                foreach (DialogResult result in results.Reverse())
                    row.Controls.Add(new Button { Text = result.ToString(), DialogResult = result });
                layout.Controls.Add(row, 0, 1);
                layout.SetColumnSpan(row, 2);
                form.Controls.Add(layout);
                Size size = layout.PreferredSize;
                form.ClientSize = new Size(size.Width + 24, size.Height + 24);

                form.AcceptButton = row.Controls.Cast<Button>().Last();
                form.ActiveControl = (Button)form.AcceptButton;
                Button cancel = row.Controls.Cast<Button>().FirstOrDefault(b => b.DialogResult == DialogResult.Cancel || b.DialogResult == DialogResult.No);
                if (cancel != null || results.Length == 1)
                    form.CancelButton = cancel ?? (Button)form.AcceptButton;
                return owner != null ? form.ShowDialog(owner) : form.ShowDialog();
            }
        }

        private static DialogResult[] Results(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel: return new[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore: return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                case MessageBoxButtons.YesNoCancel: return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.YesNo: return new[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.RetryCancel: return new[] { DialogResult.Retry, DialogResult.Cancel };
                default: return new[] { DialogResult.OK };
            }
        }
    }

    /// <summary>
    /// The texts of the colour dialog, by id.
    /// </summary>
    public class ColorDialogLocalizationProvider
    {
        public virtual string GetLocalizedString(string id)
        {
            // Any id but the caption gives an empty string in this stub, whereas Telerik's
            // provider has a default English text for each of its ids.
            return id == "ColorDialogCaption" ? "Colour" : string.Empty;
        }
    }

    /// <summary>
    /// A colour dialog whose caption comes from the current colour dialog localization provider.
    /// </summary>
    public class RadColorDialog : IDisposable
    {
        /// <summary>
        /// The system colour dialog stands here in place of the colour selector form that Telerik's
        /// dialog shows, so only the selected colour and the caption carry over.
        /// </summary>
        private readonly CaptionedColorDialog _dialog = new CaptionedColorDialog { FullOpen = true, AnyColor = true };

        public Color SelectedColor
        {
            get { return _dialog.Color; }
            set { _dialog.Color = value; }
        }

        public DialogResult ShowDialog()
        {
            _dialog.Caption = LocalizationProvider<ColorDialogLocalizationProvider>.CurrentProvider.GetLocalizedString("ColorDialogCaption");
            // Mono draws the dialog on a form of its own, which takes the caption directly.
            if (typeof(CommonDialog).GetField("form", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(_dialog) is Form form)
                form.Text = _dialog.Caption;
            return _dialog.ShowDialog();
        }

        public void Dispose()
        {
            _dialog.Dispose();
        }

        /// <summary>
        /// The system colour dialog, captioned when the window is first set up.
        /// </summary>
        private sealed class CaptionedColorDialog : ColorDialog
        {
            private const int WM_INITDIALOG = 0x0110;

            internal string Caption;

            [DllImport("user32.dll", CharSet = CharSet.Unicode)]
            private static extern bool SetWindowText(IntPtr hWnd, string text);

            protected override IntPtr HookProc(IntPtr hWnd, int msg, IntPtr wparam, IntPtr lparam)
            {
                if (msg == WM_INITDIALOG && !string.IsNullOrEmpty(Caption))
                    SetWindowText(hWnd, Caption);
                return base.HookProc(hWnd, msg, wparam, lparam);
            }
        }
    }

    /// <summary>
    /// An editor over a plain-text document, used to put its selected text on the clipboard.
    /// </summary>
    public class RadRichTextEditor : IDisposable
    {
        public RadRichTextEditor()
        {
            Document = new RadDocument();
        }

        public RadDocument Document { get; }

        public string Text
        {
            get { return Document.Text; }
            set { Document.Text = value ?? string.Empty; }
        }

        public void Copy()
        {
            string selected = Document.Selection.GetSelectedText();
            // Only the selected plain text goes to the clipboard in this stub, whereas Telerik's
            // editor also puts formatted content there.
            if (selected.Length > 0)
                Clipboard.SetText(selected);
        }

        /// <summary>
        /// Does nothing in this stub, unlike Telerik's editor, which is a control whose disposal
        /// releases its window and resources.
        /// </summary>
        public void Dispose()
        {
        }
    }
}

namespace Telerik.WinForms.Documents
{
    public class RadDocument
    {
        private string _text = string.Empty;

        public RadDocument()
        {
            CaretPosition = new DocumentPosition(this);
            Selection = new DocumentSelection(this);
        }

        internal string Text
        {
            get { return _text; }
            set { _text = value; CaretPosition.Offset = 0; Selection.Clear(); }
        }

        public DocumentPosition CaretPosition { get; }

        public DocumentSelection Selection { get; }
    }

    /// <summary>
    /// A place between two characters of a document.
    /// </summary>
    public class DocumentPosition
    {
        internal readonly RadDocument Document;
        internal int Offset;

        internal DocumentPosition(RadDocument document)
        {
            Document = document;
        }

        public DocumentPosition(DocumentPosition copyFrom)
        {
            Document = copyFrom.Document;
            Offset = copyFrom.Offset;
        }

        public void MoveToFirstPositionInDocument()
        {
            Offset = 0;
        }

        public void MoveToLastPositionInDocument()
        {
            Offset = Document.Text.Length;
        }
    }

    public class DocumentSelection
    {
        private readonly RadDocument _document;
        private int _start = -1;
        private int _end = -1;

        internal DocumentSelection(RadDocument document)
        {
            _document = document;
        }

        public void AddSelectionStart(DocumentPosition position)
        {
            _start = position.Offset;
        }

        public void AddSelectionEnd(DocumentPosition position)
        {
            _end = position.Offset;
        }

        internal void Clear()
        {
            _start = _end = -1;
        }

        internal string GetSelectedText()
        {
            if (_start < 0 || _end < 0)
                return string.Empty;
            int from = Math.Min(_start, _end), to = Math.Min(_document.Text.Length, Math.Max(_start, _end));
            return from < to ? _document.Text.Substring(from, to - from) : string.Empty;
        }
    }
}

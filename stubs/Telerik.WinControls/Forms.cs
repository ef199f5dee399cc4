// Stands in for the Telerik UI for WinForms library: forms, buttons, boxes, labels and panels,
// each a System.Windows.Forms control underneath.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI
{
    public class RadForm : Form, ISupportInitialize
    {
        public RadForm()
        {
            RootElement = new RootRadElement(this);
        }

        public RootRadElement RootElement { get; }

        /// <summary>
        /// BeginInit and EndInit do nothing in this stub, whereas Telerik's controls hold back part
        /// of their initialization between the two calls until the designer code has set their
        /// properties.
        /// </summary>
        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }
    }

    /// <summary>
    /// The button's own element: its border, fill and tool tip.
    /// </summary>
    public class RadButtonElement : RadElement
    {
        private readonly RadButton _owner;
        private bool _showBorder = true;

        internal RadButtonElement(RadButton owner)
        {
            _owner = owner;
            ButtonFillElement = new RadElement { ParentElement = this };
            ButtonFillElement.ElementChanged += (s, e) => Apply();
        }

        public bool ShowBorder
        {
            get { return _showBorder; }
            set { _showBorder = value; Apply(); }
        }

        public RadElement ButtonFillElement { get; }

        internal override void OnElementChanged()
        {
            ElementToolTip.Set(_owner, ToolTipText);
            base.OnElementChanged();
        }

        private void Apply()
        {
            bool plain = !_showBorder || ButtonFillElement.Visibility != ElementVisibility.Visible;
            _owner.FlatStyle = plain ? FlatStyle.Flat : FlatStyle.Standard;
            _owner.FlatAppearance.BorderSize = _showBorder ? 1 : 0;
            if (ButtonFillElement.Visibility != ElementVisibility.Visible)
            {
                _owner.UseVisualStyleBackColor = false;
                _owner.FlatAppearance.MouseOverBackColor = Color.Transparent;
                _owner.FlatAppearance.MouseDownBackColor = Color.Transparent;
            }
        }
    }

    public class RadButton : Button, ISupportInitialize
    {
        public RadButton()
        {
            ButtonElement = new RadButtonElement(this);
        }

        public RadButtonElement ButtonElement { get; }

        public ContentAlignment ImageAlignment
        {
            get { return ImageAlign; }
            set { ImageAlign = value; }
        }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }
    }

    public class RadGroupBox : GroupBox, ISupportInitialize
    {
        public string HeaderText
        {
            get { return Text; }
            set { Text = value; }
        }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }
    }

    public class RadLabel : Label, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }
    }

    public class StateChangedEventArgs : EventArgs
    {
        public StateChangedEventArgs(ToggleState toggleState)
        {
            ToggleState = toggleState;
        }

        public ToggleState ToggleState { get; }
    }

    public delegate void StateChangedEventHandler(object sender, StateChangedEventArgs args);

    /// <summary>
    /// A check box that raises CheckStateChanged and ToggleStateChanged once for every change of
    /// its state, whether Checked or CheckState was set.
    /// </summary>
    public class RadCheckBox : CheckBox, ISupportInitialize
    {
        private CheckState _lastState;

        public new event EventHandler CheckStateChanged;

        public event StateChangedEventHandler ToggleStateChanged;

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            StateChanged(e);
        }

        protected override void OnCheckStateChanged(EventArgs e)
        {
            base.OnCheckStateChanged(e);
            StateChanged(e);
        }

        private void StateChanged(EventArgs e)
        {
            if (CheckState == _lastState)
                return;
            _lastState = CheckState;
            CheckStateChanged?.Invoke(this, e);
            ToggleState state = CheckState == CheckState.Checked ? ToggleState.On
                : CheckState == CheckState.Unchecked ? ToggleState.Off : ToggleState.Indeterminate;
            ToggleStateChanged?.Invoke(this, new StateChangedEventArgs(state));
        }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }
    }

    /// <summary>
    /// A radio button that checks itself on click and un-checks the checked sibling first, so the
    /// old button's change is raised before the new one's.
    /// </summary>
    public class RadRadioButton : RadioButton, ISupportInitialize
    {
        public RadRadioButton()
        {
            AutoCheck = false;
        }

        public event EventHandler CheckStateChanged;

        public CheckState CheckState
        {
            get { return Checked ? CheckState.Checked : CheckState.Unchecked; }
            set { SetChecked(value == CheckState.Checked); }
        }

        protected override void OnClick(EventArgs e)
        {
            // The base raises Click, and on some platforms also checks the button itself; that
            // change is undone unseen so the siblings are un-checked first.
            bool was = Checked;
            _baseClick = true;
            base.OnClick(e);
            if (Checked != was)
                Checked = was;
            _baseClick = false;
            SetChecked(true);
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            if (!_baseClick)
                CheckStateChanged?.Invoke(this, e);
        }

        private bool _baseClick;

        private void SetChecked(bool value)
        {
            if (value == Checked)
                return;
            if (value && Parent != null)
            {
                foreach (Control sibling in Parent.Controls)
                {
                    if (sibling != this && sibling is RadRadioButton radio && radio.Checked)
                        radio.SetChecked(false);
                }
            }
            Checked = value;
        }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }
    }

    public class RadTextBox : TextBox
    {
    }

    public class RadScrollablePanel : Panel
    {
        public RadScrollablePanel()
        {
            AutoScroll = true;
        }
    }

    /// <summary>
    /// A borderless window that shows its background image at a screen point without taking the
    /// focus.
    /// </summary>
    public class RadLayeredWindow : Form
    {
        public RadLayeredWindow()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        /// <summary>
        /// In this stub the image is only an ordinary form background, with no per-pixel
        /// transparency, whereas Telerik's layered window draws its image through the Windows
        /// layered-window mechanism.
        /// </summary>
        public void ShowWindow(Point screenLocation)
        {
            if (BackgroundImage != null)
            {
                // The caller may dispose its image straight after, so a copy is kept.
                Image previous = _shown;
                _shown = new Bitmap(BackgroundImage);
                BackgroundImage = _shown;
                previous?.Dispose();
                Size = _shown.Size;
            }
            Location = screenLocation;
            if (!Visible)
                Show();
        }

        private Image _shown;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _shown?.Dispose();
            base.Dispose(disposing);
        }
    }
}

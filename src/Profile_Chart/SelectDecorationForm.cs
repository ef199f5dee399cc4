/*
 * Lets the user turn four decoration flags of a ProfileDecorations object on or off through check
 * boxes. Setting the ProfileDecorations property copies its flags into the boxes, and each box's
 * ToggleStateChanged handler writes its state back into the same object. The object is changed in
 * place while the user toggles, so a caller that assigned it sees those changes whether the dialog
 * closes with OK (the Copy button) or Cancel.
 */
using Telerik.WinControls.Enumerations;

namespace Lanrotia.NoiseSafe.Profile_Chart
{
    /// <summary>
    /// A form used to allow the user to select the required decorations for a <see cref="DecoratedProfileChart"/>.
    /// </summary>
    public partial class SelectDecorationForm : Telerik.WinControls.UI.RadForm
    {
        #region Private Fields

        /// <summary>
        /// Starts with a fresh object, so the handlers have a target even if the property is never
        /// set.
        /// </summary>
        private ProfileDecorations _profileDecorations = new ProfileDecorations();

        #endregion
        #region Properties

        /// <summary>
        /// Gets the currently selected <see cref="ProfileDecorations"/>.
        /// </summary>
        public ProfileDecorations ProfileDecorations
        {
            get
            {
                return _profileDecorations;
            }

            set
            {
                // The object is stored, not copied, so the toggles below and later user clicks
                // change the caller's instance.
                _profileDecorations = value;
                bool includePauses = _profileDecorations.IncludePauses;
                // Setting Checked can raise ToggleStateChanged, whose handler writes the same
                // value back into the object.
                audioEventsCheckBox.Checked = _profileDecorations.IncludeAudioEvents;
                exclusionZonesCheckBox.Checked = _profileDecorations.IncludeExclusionZones;
                notesCheckBox.Checked = _profileDecorations.IncludeNotes;
                pausesCheckBox.Checked = includePauses;
            }
        }

        #endregion
        #region Constructors & Destructors

        /// <summary>
        /// Creates a new instance of the <see cref="SelectDecorationForm"/> class.
        /// </summary>
        public SelectDecorationForm()
        {
            InitializeComponent();

            // Needs MainForm.Instance to exist before this form is built.
            Icon = MainForm.Instance.Icon;
        }

        #endregion
        #region Event Handlers

        private void audioEventsCheckBox_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            // Any state other than On, such as an indeterminate box, counts as false.
            _profileDecorations.IncludeAudioEvents = args.ToggleState == ToggleState.On;
        }

        private void exclusionZonesCheckBox_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            _profileDecorations.IncludeExclusionZones = args.ToggleState == ToggleState.On;
        }

        private void notesCheckBox_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            _profileDecorations.IncludeNotes = args.ToggleState == ToggleState.On;
        }

        private void pausesCheckBox_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            _profileDecorations.IncludePauses = args.ToggleState == ToggleState.On;
        }

        #endregion
    }
}

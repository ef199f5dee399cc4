using Telerik.WinControls.UI;

namespace Lanrotia.NoiseSafe.Summary
{
    /// <summary>
    /// Edits the free-text note of a result.
    /// </summary>
    public partial class EditNoteDlg : RadForm
    {
        public EditNoteDlg()
        {
            InitializeComponent();

            Icon = MainForm.Instance.Icon;
        }

        public string NoteText
        {
            get { return noteTextBox.Text; }
            set { noteTextBox.Text = value; }
        }
    }
}

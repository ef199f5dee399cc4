using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace Lanrotia.NoiseSafe.Open_Result_Dlg
{
    /// <summary>
    /// Asks what to do with a result whose stored settings differ from the view configuration:
    /// recalculate it with the view's settings, or bring the view to the result's settings.
    /// </summary>
    public partial class OpenResultDlg : RadForm
    {
        public enum EUpdateOption
        {
            UpdateResultToView,
            UpdateViewToResult
        }

        private Options _options;

        /// <summary>
        /// The dialog opens with the answers given in options.
        /// </summary>
        public OpenResultDlg(Options options)
        {
            InitializeComponent();

            Icon = MainForm.Instance.Icon;
            _options = options;
        }

        /// <summary>
        /// Shows the question modally and returns a new Options with the answers. Cancel returns
        /// the answers passed in, with Cancelled set.
        /// </summary>
        public new Options Show(IWin32Window owner)
        {
            updateResultToView.Checked = _options.UpdateOption == EUpdateOption.UpdateResultToView;
            updateViewToResult.Checked = _options.UpdateOption == EUpdateOption.UpdateViewToResult;
            dontAskMeAgain.Checked = _options.DontAskMeAgain;

            var options = new Options() { DontAskMeAgain = _options.DontAskMeAgain, UpdateOption = _options.UpdateOption };
            if (ShowDialog(owner) != DialogResult.OK)
            {
                options.Cancelled = true;
                return options;
            }

            options.DontAskMeAgain = dontAskMeAgain.Checked;
            options.UpdateOption = updateViewToResult.Checked ? EUpdateOption.UpdateViewToResult : EUpdateOption.UpdateResultToView;
            return options;
        }
    }
}

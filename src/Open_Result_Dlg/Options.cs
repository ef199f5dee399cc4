namespace Lanrotia.NoiseSafe.Open_Result_Dlg
{
    /// <summary>
    /// The answers to the recalculation question, carried to and from OpenResultDlg.
    /// </summary>
    public class Options
    {
        public bool DontAskMeAgain { get; set; }

        public OpenResultDlg.EUpdateOption UpdateOption { get; set; }

        /// <summary>
        /// Set by OpenResultDlg when the user cancels; the other answers then keep their values.
        /// </summary>
        public bool Cancelled { get; internal set; }
    }
}

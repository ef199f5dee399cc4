using System;
using System.Windows.Forms;

namespace Lanrotia.NoiseSafe
{
    static class Program
    {
        /// <summary>
        /// The main entry point. MainForm.Instance is first touched here, on the UI thread, as its
        /// constructor requires. A second copy of the program finds the single-instance mutex
        /// taken, closes itself in Load, and Run returns at once.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(MainForm.Instance);
        }
    }
}

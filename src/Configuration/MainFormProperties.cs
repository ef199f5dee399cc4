/*
 * Holds the main window's location, size and window state, which starts maximized.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Lanrotia.NoiseSafe.Configuration
{
    public class MainFormProperties
    {
        public Point Location { get; set; }
        public Size Size { get; set; }
        public FormWindowState WindowState { get; set; } = FormWindowState.Maximized;

    }
}

using Lanrotia.NoiseSafe.Image_Resources;
using Telerik.WinControls.UI;

namespace Lanrotia.NoiseSafe.About_Box
{
    /// <summary>
    /// The About box: the about image and logo, the program name with the version shown in the
    /// main window's title, and the company name.
    /// </summary>
    public partial class AboutDlg : RadForm
    {
        public AboutDlg()
        {
            InitializeComponent();

            Icon = MainForm.Instance.Icon;
            aboutPictureBox.Image = ImageResourceHelper.GetAboutImage();
            logoPictureBox.Image = ImageResourceHelper.GetAboutLogo();
        }
    }
}

using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Lanrotia.NoiseSafe.Application_Helper;
using Lanrotia.NoiseSafe.Image_Resources;

namespace Lanrotia.NoiseSafe.Splash_Screen
{
    /// <summary>
    /// Window shown while MainForm loads. It runs its own message loop on a thread of its own, so
    /// it keeps painting while the UI thread is busy building the pages.
    /// </summary>
    public partial class SplashScreen : Form
    {
        private static SplashScreen _splashScreen = null;
        private static Thread _splashThread = null;

        /// <summary>
        /// Set once the window handle exists, so Destroy can marshal the close to its thread.
        /// </summary>
        private static ManualResetEvent _created = null;

        private SplashScreen(string title, string message)
        {
            InitializeComponent();

            titleLabel.Text = title;
            messageLabel.Text = message;
            aboutPictureBox.Image = ImageResourceHelper.GetAboutImage();
        }

        /// <summary>
        /// Shows the splash screen on a new UI thread. A second call while one is shown does
        /// nothing.
        /// </summary>
        public static void CreateSplashScreen(string title, string message)
        {
            if (_splashThread != null)
                return;

            _created = new ManualResetEvent(false);
            _splashThread = new Thread(() =>
            {
                _splashScreen = new SplashScreen(title, message);
                _splashScreen.HandleCreated += (sender, e) => _created.Set();
                Application.Run(_splashScreen);
            });
            _splashThread.SetApartmentState(ApartmentState.STA);
            _splashThread.IsBackground = true;
            _splashThread.Start();
        }

        /// <summary>
        /// Closes the splash screen and waits for its thread to end, so nothing of it is left on
        /// screen when MainForm shows its first message box.
        /// </summary>
        public static void DestroySplashScreen()
        {
            if (_splashThread == null)
                return;

            _created.WaitOne();
            _splashScreen.Invoke(new MethodInvoker(_splashScreen.Close));
            _splashThread.Join();

            _created.Close();
            _created = null;
            _splashScreen = null;
            _splashThread = null;
        }

        /// <summary>
        /// The same green gradient as the menu bar.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (ClientRectangle.Width > 0 && ClientRectangle.Height > 0)
            {
                using (System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(ClientRectangle, ApplicationHelper.LanrotiaGreenGradientStart, ApplicationHelper.LanrotiaGreenGradientEnd, 90.0f))
                {
                    e.Graphics.FillRectangle(brush, ClientRectangle);
                }
            }
        }
    }
}

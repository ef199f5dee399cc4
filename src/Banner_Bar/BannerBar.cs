using System;
using System.Drawing;
using System.Windows.Forms;
using Lanrotia.NoiseSafe.Application_Helper;
using Lanrotia.NoiseSafe.Image_Resources;

namespace Lanrotia.NoiseSafe.Banner_Bar
{
    /// <summary>
    /// The branded strip across the top of the main window: the menu bar's green gradient with
    /// the about logo on its left.
    /// </summary>
    public partial class BannerBar : UserControl
    {
        /// <summary>
        /// Null when the image resource is missing; the strip is then painted without it.
        /// </summary>
        private Bitmap _logo = ImageResourceHelper.GetAboutLogo();

        public BannerBar()
        {
            InitializeComponent();
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            // As in MenuBar, a zero-sized rectangle would make LinearGradientBrush throw.
            if (ClientRectangle.Width > 0 && ClientRectangle.Height > 0)
            {
                using (System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(ClientRectangle, ApplicationHelper.LanrotiaGreenGradientStart, ApplicationHelper.LanrotiaGreenGradientEnd, 90.0f))
                {
                    e.Graphics.FillRectangle(brush, ClientRectangle);
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // The logo is centred vertically, one logo height's margin from the left edge.
            if (_logo != null)
                e.Graphics.DrawImage(_logo, _logo.Height, (ClientRectangle.Height - _logo.Height) / 2, _logo.Width, _logo.Height);
        }

        /// <summary>
        /// The gradient spans the whole strip, so a resize repaints all of it.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Invalidate();
        }
    }
}

/*
 * The MenuBar control is a vertical strip of MenuButton controls that passes each button's click
 * event and Active flag straight through to the host form, so the form never touches the buttons
 * themselves. The constructor loads two 24x24 icons per button into the shared imageList, clears
 * the designer captions, and gives the buttons their image keys and, for all but the download
 * button, a tooltip. The background is painted as a vertical gradient and repainted in full on
 * every resize. A SizeChanged handler wired in the designer moves the exit, help and options
 * buttons up from the bottom edge in fixed 50-pixel steps.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Lanrotia.NoiseSafe.Image_Resources;
using Lanrotia.NoiseSafe.String_Resources;
using Telerik.WinControls;
using Lanrotia.NoiseSafe.Application_Helper;

namespace Lanrotia.NoiseSafe.Vertical_Menu_Bar
{
    public partial class MenuBar : UserControl
    {
        /// <summary>
        /// These events have no backing field: add and remove hand the delegate directly to the
        /// matching button's OnClicked. The subscription is stored on the button, so it works only
        /// after the constructor has created the buttons.
        /// </summary>
        public event EventHandler OnSearchClicked { add { searchButton.OnClicked += value; } remove { searchButton.OnClicked -= value; } }
        public event EventHandler OnDownloadClicked { add { downloadButton.OnClicked += value; } remove { downloadButton.OnClicked -= value; } }
        public event EventHandler OnArchiveClicked { add { archiveButton.OnClicked += value; } remove { archiveButton.OnClicked -= value; } }
        public event EventHandler OnInstrumentConfigClicked { add { instrumentConfigButton.OnClicked += value; } remove { instrumentConfigButton.OnClicked -= value; } }
        public event EventHandler OnReportClicked { add { reportButton.OnClicked += value; } remove { reportButton.OnClicked -= value; } }
        public event EventHandler OnResultClicked { add { resultButton.OnClicked += value; } remove { resultButton.OnClicked -= value; } }
        public event EventHandler OnSaveClicked { add { saveButton.OnClicked += value; } remove { saveButton.OnClicked -= value; } }
        public event EventHandler OnOptionsClicked { add { optionsButton.OnClicked += value; } remove { optionsButton.OnClicked -= value; } }
        public event EventHandler OnHelpClicked { add { helpButton.OnClicked += value; } remove { helpButton.OnClicked -= value; } }
        public event EventHandler OnAboutClicked { add { aboutButton.OnClicked += value; } remove { aboutButton.OnClicked -= value; } }
        public event EventHandler OnExitClicked { add { exitButton.OnClicked += value; } remove { exitButton.OnClicked -= value; } }

        /// <summary>
        /// Each property reads and writes the button's Active flag directly, and MenuBar keeps no
        /// copy of its own. A value set here is therefore the one every later read returns,
        /// whatever MenuButton does with it.
        /// </summary>
        public bool SearchButtonEnabled { get { return searchButton.Active; } set { searchButton.Active = value; } }
        public bool DownloadButtonEnabled { get { return downloadButton.Active; } set { downloadButton.Active = value; } }
        public bool ArchiveButtonEnabled { get { return archiveButton.Active; } set { archiveButton.Active = value; } }
        public bool InstrumentConfigButtonEnabled { get { return instrumentConfigButton.Active; } set { instrumentConfigButton.Active = value; } }
        public bool ReportButtonEnabled { get { return reportButton.Active; } set { reportButton.Active = value; } }
        public bool SaveButtonEnabled { get { return saveButton.Active; } set { saveButton.Active = value; } }
        public bool ResultButtonEnabled { get { return resultButton.Active; } set { resultButton.Active = value; } }
        public bool OptionsButtonEnabled { get { return optionsButton.Active; } set { optionsButton.Active = value; } }
        public bool HelpButtonEnabled { get { return helpButton.Active; } set { helpButton.Active = value; } }
        public bool AboutButtonEnabled { get { return aboutButton.Active; } set { aboutButton.Active = value; } }
        public bool ExitButtonEnabled { get { return exitButton.Active; } set { exitButton.Active = value; } }

        public MenuBar()
        {
            // This call must come first, because it creates imageList and every button that the
            // lines below use.
            InitializeComponent();

            // The first argument is the key the buttons later look up through ImageKey and the two
            // mouse keys. A key assigned below must match one of these names exactly, or the
            // button finds no image. Each bitmap is stored at the 24x24 size and 32-bit depth set
            // on imageList in the designer.
            imageList.Images.Add("search_focus_24x24", ImageResourceHelper.GetBitmap("search_focus_24x24.png"));
            imageList.Images.Add("search_no_focus_24x24", ImageResourceHelper.GetBitmap("search_no_focus_24x24.png"));

            imageList.Images.Add("download_focus_24x24", ImageResourceHelper.GetBitmap("download_focus_24x24.png"));
            imageList.Images.Add("download_no_focus_24x24", ImageResourceHelper.GetBitmap("download_no_focus_24x24.png"));

            imageList.Images.Add("archive_focus_24x24", ImageResourceHelper.GetBitmap("archive_focus_24x24.png"));
            imageList.Images.Add("archive_no_focus_24x24", ImageResourceHelper.GetBitmap("archive_no_focus_24x24.png"));

            imageList.Images.Add("instrument_config_focus_24x24", ImageResourceHelper.GetBitmap("instrument_config_focus_24x24.png"));
            imageList.Images.Add("instrument_config_no_focus_24x24", ImageResourceHelper.GetBitmap("instrument_config_no_focus_24x24.png"));

            imageList.Images.Add("save_focus_24x24", ImageResourceHelper.GetBitmap("save_focus_24x24.png"));
            imageList.Images.Add("save_no_focus_24x24", ImageResourceHelper.GetBitmap("save_no_focus_24x24.png"));

            imageList.Images.Add("result_focus_24x24", ImageResourceHelper.GetBitmap("result_focus_24x24.png"));
            imageList.Images.Add("result_no_focus_24x24", ImageResourceHelper.GetBitmap("result_no_focus_24x24.png"));

            imageList.Images.Add("report_focus_24x24", ImageResourceHelper.GetBitmap("report_focus_24x24.png"));
            imageList.Images.Add("report_no_focus_24x24", ImageResourceHelper.GetBitmap("report_no_focus_24x24.png"));

            imageList.Images.Add("options_focus_24x24", ImageResourceHelper.GetBitmap("options_focus_24x24.png"));
            imageList.Images.Add("options_no_focus_24x24", ImageResourceHelper.GetBitmap("options_no_focus_24x24.png"));

            imageList.Images.Add("help_focus_24x24", ImageResourceHelper.GetBitmap("help_focus_24x24.png"));
            imageList.Images.Add("help_no_focus_24x24", ImageResourceHelper.GetBitmap("help_no_focus_24x24.png"));

            imageList.Images.Add("about_focus_24x24", ImageResourceHelper.GetBitmap("about_focus_24x24.png"));
            imageList.Images.Add("about_no_focus_24x24", ImageResourceHelper.GetBitmap("about_no_focus_24x24.png"));

            imageList.Images.Add("exit_focus_24x24", ImageResourceHelper.GetBitmap("exit_focus_24x24.png"));
            imageList.Images.Add("exit_no_focus_24x24", ImageResourceHelper.GetBitmap("exit_no_focus_24x24.png"));

            // The designer gave the buttons captions such as "Config"; clearing them leaves only
            // the icon on each 50x50 button.
            searchButton.Text = "";
            downloadButton.Text = "";
            archiveButton.Text = "";
            instrumentConfigButton.Text = "";
            saveButton.Text = "";
            reportButton.Text = "";
            resultButton.Text = "";
            optionsButton.Text = "";
            helpButton.Text = "";
            aboutButton.Text = "";
            exitButton.Text = "";

            // Every button follows the same pattern. ImageKey and MouseLeaveImageKey both get the
            // "focus" icon, and MouseEnterImageKey gets the "no_focus" icon. The tooltip text is
            // built by ApplicationHelper.MakeToolTipText from the matching SRToolTip entry.
            searchButton.ImageList = imageList;
            searchButton.ImageKey = "search_focus_24x24";
            searchButton.MouseEnterImageKey = "search_no_focus_24x24";
            searchButton.MouseLeaveImageKey = "search_focus_24x24";
            searchButton.ButtonElement.ToolTipText = ApplicationHelper.MakeToolTipText(SRToolTip.SearchButton);

            downloadButton.ImageList = imageList;
            downloadButton.ImageKey = "download_focus_24x24";
            downloadButton.MouseEnterImageKey = "download_no_focus_24x24";
            downloadButton.MouseLeaveImageKey = "download_focus_24x24";
            // The download button gets no tooltip and is hidden. A Top-docked control that is not
            // visible takes no layout space, so the Top-docked buttons after it in the stack close
            // the 50-pixel gap.
            downloadButton.Visible = false;

            archiveButton.ImageList = imageList;
            archiveButton.ImageKey = "archive_focus_24x24";
            archiveButton.MouseEnterImageKey = "archive_no_focus_24x24";
            archiveButton.MouseLeaveImageKey = "archive_focus_24x24";
            archiveButton.ButtonElement.ToolTipText = ApplicationHelper.MakeToolTipText(SRToolTip.ArchiveButton);

            instrumentConfigButton.ImageList = imageList;
            instrumentConfigButton.ImageKey = "instrument_config_focus_24x24";
            instrumentConfigButton.MouseEnterImageKey = "instrument_config_no_focus_24x24";
            instrumentConfigButton.MouseLeaveImageKey = "instrument_config_focus_24x24";
            instrumentConfigButton.ButtonElement.ToolTipText = ApplicationHelper.MakeToolTipText(SRToolTip.InstrumentConfigButton);

            reportButton.ImageList = imageList;
            reportButton.ImageKey = "report_focus_24x24";
            reportButton.MouseEnterImageKey = "report_no_focus_24x24";
            reportButton.MouseLeaveImageKey = "report_focus_24x24";
            reportButton.ButtonElement.ToolTipText = ApplicationHelper.MakeToolTipText(SRToolTip.ReportButton);

            saveButton.ImageList = imageList;
            saveButton.ImageKey = "save_focus_24x24";
            saveButton.MouseEnterImageKey = "save_no_focus_24x24";
            saveButton.MouseLeaveImageKey = "save_focus_24x24";
            saveButton.ButtonElement.ToolTipText = ApplicationHelper.MakeToolTipText(SRToolTip.SaveButton);

            resultButton.ImageList = imageList;
            resultButton.ImageKey = "result_focus_24x24";
            resultButton.MouseEnterImageKey = "result_no_focus_24x24";
            resultButton.MouseLeaveImageKey = "result_focus_24x24";
            resultButton.ButtonElement.ToolTipText = ApplicationHelper.MakeToolTipText(SRToolTip.ResultButton);

            optionsButton.ImageList = imageList;
            optionsButton.ImageKey = "options_focus_24x24";
            optionsButton.MouseEnterImageKey = "options_no_focus_24x24";
            optionsButton.MouseLeaveImageKey = "options_focus_24x24";
            optionsButton.ButtonElement.ToolTipText = ApplicationHelper.MakeToolTipText(SRToolTip.OptionsButton);

            helpButton.ImageList = imageList;
            helpButton.ImageKey = "help_focus_24x24";
            helpButton.MouseEnterImageKey = "help_no_focus_24x24";
            helpButton.MouseLeaveImageKey = "help_focus_24x24";
            helpButton.ButtonElement.ToolTipText = ApplicationHelper.MakeToolTipText(SRToolTip.HelpButton);

            aboutButton.ImageList = imageList;
            aboutButton.ImageKey = "about_focus_24x24";
            aboutButton.MouseEnterImageKey = "about_no_focus_24x24";
            aboutButton.MouseLeaveImageKey = "about_focus_24x24";
            aboutButton.ButtonElement.ToolTipText = ApplicationHelper.MakeToolTipText(SRToolTip.AboutButton);

            exitButton.ImageList = imageList;
            exitButton.ImageKey = "exit_focus_24x24";
            exitButton.MouseEnterImageKey = "exit_no_focus_24x24";
            exitButton.MouseLeaveImageKey = "exit_focus_24x24";
            exitButton.ButtonElement.ToolTipText = ApplicationHelper.MakeToolTipText(SRToolTip.ExitButton);
        }

        /// <summary>
        /// This handler fills the Telerik ScreenTipNeeded event arguments through
        /// ApplicationHelper.MakeToolTip, using the same SRToolTip.SearchButton text as the search
        /// tooltip.
        /// </summary>
        private void SearchButton_ScreenTipNeeded(object sender, ScreenTipNeededEventArgs e)
        {
            ApplicationHelper.MakeToolTip(SRToolTip.SearchButton, e);
        }

        /// <summary>
        /// The base class paints first, then the gradient is drawn over the whole client area.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            // LinearGradientBrush throws on a rectangle whose width or height is zero, for example
            // while the control is collapsed or minimized. Both checks skip painting in that case.
            if (ClientRectangle.Width > 0)
            {
                if (ClientRectangle.Height > 0)
                {
                    // An angle of 90 degrees runs the gradient from the start color at the top to
                    // the end color at the bottom. The brush is built from the current
                    // ClientRectangle and disposed after each paint.
                    using (System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(ClientRectangle, ApplicationHelper.LanrotiaGreenGradientStart, ApplicationHelper.LanrotiaGreenGradientEnd, 90.0f))
                    {
                        e.Graphics.FillRectangle(brush, ClientRectangle);
                    }
                }
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // The gradient is stretched over the whole client height, so a resize changes the
            // color at every row. Without a full invalidate, only the newly exposed strip would
            // repaint, leaving mismatched bands.
            Invalidate();
        }

        private void MenuBar_SizeChanged(object sender, EventArgs e)
        {
            // The bottom three buttons are re-stacked from the bottom edge upward, each 50 pixels
            // above the previous one, matching their 50-pixel height. X is taken from
            // optionsButton, so their horizontal position does not change. For a client height of
            // 592, exit goes to Y=542, help to 492 and options to 442.
            Point buttonPosition = new Point(optionsButton.Location.X, ClientRectangle.Height - 50);
            exitButton.Location = buttonPosition;

            // Each Y is derived from the Location just assigned to the button below it, so the
            // three assignments must keep this order.
            buttonPosition.Y = exitButton.Location.Y - 50;
            helpButton.Location = buttonPosition;

            buttonPosition.Y = helpButton.Location.Y - 50;
            optionsButton.Location = buttonPosition;
        }
    }
}

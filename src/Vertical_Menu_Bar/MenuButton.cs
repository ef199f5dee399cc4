/*
 * Draws a borderless, transparent, text-less Telerik button that swaps its ImageKey between two
 * stored keys as the pointer enters and leaves, and calls the OnClicked delegate after the base
 * click handling. The Active flag gates the hover-in image and OnClicked but not the leave image,
 * so an inactive button still reverts to its leave image.
 */
using System;
using System.Drawing;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using System.Windows.Forms;

namespace Lanrotia.NoiseSafe.Vertical_Menu_Bar
{
    class MenuButton : RadButton
    {
        #region Members

        /// <summary>
        /// A plain delegate field that is called only when Active is true, after base.OnClick has
        /// already run any Click subscribers.
        /// </summary>
        public EventHandler OnClicked;

        #region MouseEnterImageKeyMember

        private String mouseEnterImageKey;
        public String MouseEnterImageKey
        {
            get { return mouseEnterImageKey; }
            set { mouseEnterImageKey = value; }
        }

        #endregion

        #region MouseLeaveImageKeyMember

        private String mouseLeaveImageKey;
        public String MouseLeaveImageKey
        {
            get { return mouseLeaveImageKey; }
            set { mouseLeaveImageKey = value; }
        }

        public bool Active { get; set; } = true; 
        #endregion

        #endregion

        #region Construction

        public MenuButton() : base()
        {
            this.BackColor          = Color.Transparent;
            this.ImageAlignment     = ContentAlignment.MiddleCenter;
            this.Text               = String.Empty;
            this.ButtonElement.ShowBorder = false;
            // With the border hidden and the fill collapsed, only the image is drawn.
            this.ButtonElement.ButtonFillElement.Visibility = ElementVisibility.Collapsed;
        }

        #endregion

        #region Event Handlers

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);

            if (!Active) return;

            // A null key leaves the current image in place rather than clearing it.
            if (mouseEnterImageKey != null)
            {
                this.ImageKey = mouseEnterImageKey;
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            if (mouseLeaveImageKey != null)
            {
                this.ImageKey = mouseLeaveImageKey;
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);

            if (!Active) return;
            if(OnClicked != null) OnClicked(this, e);
        }

        #endregion
    }
}

/*
 * Extends the Telerik list control in three ways. A left press with no modifier keys on an
 * unselected item selects only that item. A press on the scroll bar cannot start an item drag or
 * leave a stray selection. Dragging near the top or bottom quarter of a list scrolls it.
 * OnMouseDown records the scroll-bar state in Tag and two fields, the drag-start handler reads
 * that state, and OnMouseUp clears it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace Lanrotia.NoiseSafe.Application_Options
{
    internal class EnhancedRadListControl : RadListControl
    {
        #region Fields

        /// <summary>
        /// Marker kept in Tag from a scroll-bar press until the next mouse up; the drag-start
        /// handler compares Tag's text to it.
        /// </summary>
        private const string SCROLLING_TAG = "scrolling";

        /// <summary>
        /// Active item at the moment of the scroll-bar press, restored if a drag start changed it;
        /// null outside such a press.
        /// </summary>
        private RadListDataItem _scrollingActiveItem = null;

        /// <summary>
        /// Copy of the selection taken at the scroll-bar press, so later selection changes do not
        /// alter it.
        /// </summary>
        private IList<RadListDataItem> _scrollingSelectedItems = null;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructs a new instance of the <see cref="EnhancedRadListControl"/> class.
        /// </summary>
        public EnhancedRadListControl()
        {
            // Both handlers run before the drag service acts, which lets them cancel a drag or
            // scroll the list.
            ListElement.DragDropService.PreviewDragStart += DragDropService_PreviewDragStart;
            ListElement.DragDropService.PreviewDragOver += DragDropService_PreviewDragOver;
        }

        #endregion

        #region Overrides

        protected override void OnMouseDown(MouseEventArgs e)
        {
            RadListVisualItem vItem = ElementTree.GetElementAtPoint(e.Location) as RadListVisualItem;

            if (vItem != null && vItem != null && e.Button == MouseButtons.Left && ModifierKeys == 0)
            {
                // An already selected item keeps the whole selection, so a multi-item drag can
                // start from any selected item.
                if (!vItem.Data.Selected)
                {
                    ListElement.ClearSelected();
                    vItem.Data.Selected = true;
                }
            }

            // The scroll-bar state is saved before the base handler runs, so it is already set if
            // a drag start follows this press.
            if (ElementTree.GetElementAtPoint(e.Location).FindAncestor<RadScrollBarElement>() != null)
            {
                Tag = SCROLLING_TAG;
                _scrollingActiveItem = ActiveItem;
                _scrollingSelectedItems = new List<RadListDataItem>(SelectedItems);
            }

            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Reset on every mouse up, so later drags start normally.
            Tag = null;
            _scrollingActiveItem = null;
            _scrollingSelectedItems = null;

            base.OnMouseUp(e);
        }

        #endregion
        #region Events

        private void DragDropService_PreviewDragStart(object sender, PreviewDragStartEventArgs e)
        {
            RadListVisualItem instance = e.DragInstance as RadListVisualItem;

            if (instance != null && Tag != null && Tag.ToString() == SCROLLING_TAG)
            {
                // An item that was neither active nor selected at the press was selected during
                // it, so its selection is undone and the active item is put back.
                if (_scrollingActiveItem != null && _scrollingActiveItem != instance.Data && !_scrollingSelectedItems.Contains(instance.Data))
                {
                    instance.Data.Selected = false;
                    ActiveItem = _scrollingActiveItem;
                }

                // Any drag that begins during a scroll-bar press is cancelled.
                e.CanStart = false;
            }
        }

        private void DragDropService_PreviewDragOver(object sender, RadDragOverEventArgs e)
        {
            bool scrolled = false;
            int delta = 10;

            RadListVisualItem visualItem = e.HitTarget as RadListVisualItem;

            if (visualItem != null)
            {
                // The list comes from the item under the pointer, so it can be a different
                // EnhancedRadListControl than this one.
                EnhancedRadListControl list = visualItem.ElementTree.Control as EnhancedRadListControl;

                if (list != null)
                {
                    Point mousePoint = list.PointToClient(MousePosition);
                    // Bottom quarter of the control; for a height of 200, Height / 4 * 3 is 150
                    // and the band covers rows 150 to 199.
                    Rectangle lowerEdge = new Rectangle(new Point(0, list.Height / 4 * 3), new Size(list.Width, list.Height / 4));

                    if (lowerEdge.Contains(mousePoint))
                    {
                        // greater scroll
                        if (list.ListElement.VScrollBar.Value < list.ListElement.VScrollBar.Maximum - list.Height - 10)
                        {
                            // With Maximum 1000 and Height 200, a value of 785 is below 790 and
                            // steps to 795; at 795 the next branch gives 805, and after that
                            // neither branch scrolls.
                            list.ListElement.VScrollBar.Value += delta;
                            scrolled = true;
                        }
                            // simple scroll
                        else if (list.ListElement.VScrollBar.Value < list.ListElement.VScrollBar.Maximum - list.Height)
                        {
                            list.ListElement.VScrollBar.Value = Math.Min(list.ListElement.VScrollBar.Maximum, list.ListElement.VScrollBar.Value + delta);
                            scrolled = true;
                        }
                    }
                    else
                    {
                        Rectangle upperEdge = new Rectangle(new Point(0, 0), new Size(list.Width, list.Height / 4));

                        if (upperEdge.Contains(mousePoint))
                        {
                            // greater scroll
                            if (list.ListElement.VScrollBar.Value > list.ListElement.VScrollBar.Minimum + 10)
                            {
                                // Steps up by 10 while more than 10 above Minimum; the branch
                                // below then snaps to Minimum.
                                list.ListElement.VScrollBar.Value -= delta;
                                scrolled = true;
                            }
                                // simple scroll
                            else if (list.ListElement.VScrollBar.Value > list.ListElement.VScrollBar.Minimum)
                            {
                                list.ListElement.VScrollBar.Value = list.ListElement.VScrollBar.Minimum;
                                scrolled = true;
                            }
                        }
                    }
                }
            }

            if (scrolled)
            {
                // Lets the list repaint at its new scroll position while the drag continues.
                Application.DoEvents();
            }

            // Dropping is allowed wherever the pointer is, whether or not the list scrolled.
            e.CanDrop = true;
        }

        #endregion
    }
}

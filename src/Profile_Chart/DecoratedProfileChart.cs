/*
 * A WinForms control that draws one result's profile traces on a ZedGraph pane and layers editable
 * decorations over them. AttachData stores the result and calls GenerateSeries, which adds a line
 * or a motion bar series for each enabled legend item and then calls ApplyYAxisScale; that sets
 * the Y range and calls RefreshDecorations, which rebuilds the shading, pauses, zones, audio
 * markers, notes and limit line from the result's amendment record. The mouse handlers and the
 * context menu share the _context fields and the in-progress edit fields. Edits to zones and notes
 * end in ResultEdited, and settings are read from and written back to MainForm.Instance.Config and
 * ViewConfig.
 */
namespace Lanrotia.NoiseSafe.Profile_Chart
{
    using ApplicationTrace;
    using Image_Resources;
    using Instrument_Interface;
    using Parameters;
    using String_Resources;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using Telerik.WinControls.Localization;
    using Telerik.WinControls.UI;
    using View_Configuration;
    using ZedGraph;

    /// <summary>
    /// The profile chart of a result: the traces of ResultRecord.TraceList with the side legend,
    /// the decorations that Config.ProfileDecorations selects (pauses, audio events, exclusion
    /// zones, notes), the Y-axis scale and the limit line, and the context menu that edits them.
    /// The one-second and one-minute charts differ only in their profile interval.
    /// </summary>
    public partial class DecoratedProfileChart : UserControl
    {
        /// <summary>
        /// The order of ResultRecord.TraceList, as ProfileRecord.BuildProfileLists builds it.
        /// </summary>
        private static readonly List<string> TRACE_ORDER = new List<string>
        {
            SRDoNotTranslate.Laeq, SRDoNotTranslate.LafMax, SRDoNotTranslate.LasMax, SRDoNotTranslate.LavgQ3,
            SRDoNotTranslate.LavgQ5, SRDoNotTranslate.Lceq, SRDoNotTranslate.LcPeak, SRDoNotTranslate.LzPeak,
            SRDoNotTranslate.Motion
        };

        /// <summary>
        /// Indent passed to ExclusionZoneRecord.GetText for each label and value row of the report.
        /// </summary>
        private const string REPORT_INDENT = "    ";
        /// <summary>
        /// Custom format of both date pickers in the zone edit dialog, so a zone's start and end
        /// can be set to the second.
        /// </summary>
        private const string DATE_TIME_FORMAT = "yyyy-MM-dd HH:mm:ss";

        /// <summary>
        /// Half the height, in pixels, of the band around the limit line that starts a drag.
        /// </summary>
        private const float LIMIT_LINE_GRIP = 4;

        /// <summary>
        /// Length of one profile interval in seconds. It sets the motion bar width, the rounding of
        /// new zones, and the end of the profile, which is one interval past the last sample.
        /// </summary>
        private readonly int _intervalSeconds;
        /// <summary>
        /// Extension swapped onto the result's path to find the binary file read by
        /// PlayAudioItem_Click.
        /// </summary>
        private readonly string _binaryExtension;

        /// <summary>
        /// Null until AttachData; the handlers that read it return early or are skipped while it is
        /// null.
        /// </summary>
        private ResultRecord _resultRecord;
        /// <summary>
        /// Rebuilt by InitialiseLegend; each item's Index equals its position here and in
        /// ViewConfig.ProfileViewList.
        /// </summary>
        private List<LegendItem> _legendItems;

        /// <summary>
        /// Every object added for the decorations and the limit line, so a refresh removes exactly
        /// these from the pane.
        /// </summary>
        private readonly List<GraphObj> _decorations = new List<GraphObj>();
        /// <summary>
        /// Null whenever the limit line is disabled; MouseDown checks it before starting a drag.
        /// </summary>
        private LineObj _limitLine;

        /// <summary>
        /// Set only while the copy dialog's choice is drawn; otherwise Config.ProfileDecorations applies.
        /// </summary>
        private ProfileDecorations _decorationsOverride;

        /// <summary>
        /// Kept so ShowContextMenu can enable, disable and check items before each display.
        /// </summary>
        private RadContextMenu _contextMenu;
        /// <summary>
        /// Menu items whose checked or enabled state depends on the configuration at the moment of
        /// the right click.
        /// </summary>
        private RadMenuItem _showPointValuesItem, _autoScaleItem, _fixedScaleItem, _limitLineEnabledItem;
        /// <summary>
        /// Zone items that need a zone under the click, plus the show and hide pair, which depends
        /// on Config.ProfileDecorations.
        /// </summary>
        private RadMenuItem _zoneAddItem, _zoneEditItem, _zoneEnabledItem, _zoneDeleteItem, _zoneShowAllItem, _zoneHideAllItem;
        /// <summary>
        /// Enabled only when a note lies under the click.
        /// </summary>
        private RadMenuItem _noteEditItem, _noteDeleteItem;
        /// <summary>
        /// One of this pair is enabled at a time, depending on IncludePauses.
        /// </summary>
        private RadMenuItem _pauseShowAllItem, _pauseHideAllItem;
        /// <summary>
        /// Play needs an audio marker under the click that has a stored clip; show and hide follow
        /// IncludeAudioEvents.
        /// </summary>
        private RadMenuItem _playAudioItem, _audioShowAllItem, _audioHideAllItem;

        // What the last right click was over, in axis units and as decorations.
        private PointPair _contextPoint;
        /// <summary>
        /// Found by time rather than by drawn box, so a click at any height within the zone's span
        /// selects it.
        /// </summary>
        private ExclusionZoneBar _contextZone;
        /// <summary>
        /// Note whose box holds the right-clicked pixel, used by the note edit and delete items.
        /// </summary>
        private NoteBox _contextNote;
        /// <summary>
        /// Audio event whose marker was right-clicked, taken from the marker's Tag.
        /// </summary>
        private AudioEventRecord _contextAudio;

        // Mouse edits in progress.
        private bool _addingZone;
        /// <summary>
        /// Non-null while a new zone is being dragged out; the move and up handlers test it before
        /// any other edit.
        /// </summary>
        private ExclusionZoneBar _newZoneBar;
        /// <summary>
        /// X, as an OLE Automation date, where the zone drag began. The bar grows from here in
        /// either direction.
        /// </summary>
        private double _newZoneStart;
        /// <summary>
        /// Note being dragged or just clicked; cleared on mouse up.
        /// </summary>
        private NoteBox _draggedNote;
        /// <summary>
        /// Separates a click, which only selects the note, from a drag, so a plain click does not
        /// mark the result modified.
        /// </summary>
        private bool _noteMoved;
        /// <summary>
        /// True from a press within the grip band of the limit line until the button is released.
        /// </summary>
        private bool _draggingLimitLine;

        /// <summary>
        /// A left drag over the chart zooms the X axis to the dragged span. The chart draws the
        /// band itself: ZedGraph's own drag frame calls gdi32, which Mono does not have.
        /// </summary>
        private BoxObj _zoomBand;
        /// <summary>
        /// Pixel where the zoom drag began. Its X is converted back to axis units with the current
        /// scale at each move and on release.
        /// </summary>
        private Point _zoomStart;

        /// <summary>
        /// The binary file holding the event audio shares the result's base name with the
        /// interval's extension (".osb" or ".omb"). The time format labels the X axis.
        /// </summary>
        protected DecoratedProfileChart(int intervalSeconds, string binaryExtension, string timeFormat)
        {
            // Stored before InitializeComponent because InitialiseChart reads the interval to set
            // the bar width.
            _intervalSeconds = intervalSeconds;
            _binaryExtension = binaryExtension;

            // Creates profileChartView, legend and components, which every later step uses.
            this.InitializeComponent();

            // Needs this.components from InitializeComponent, so it cannot run earlier.
            this.BuildContextMenu();

            // Hooks the mouse and zoom handlers and sets up the axes; the X format differs per
            // interval.
            this.InitialiseChart(timeFormat);

            // Reads MainForm.Instance.ViewConfig, so the main form must exist before this chart is
            // built.
            this.InitialiseLegend();
        }

        #region Public Methods
        /// <summary>
        /// Shows a result. The title is the file name without extension in upper case.
        /// </summary>
        public void AttachData(ResultRecord resultRecordIn)
        {
            // Replaces any earlier result; decorations of the old one are removed by the refresh
            // that follows.
            _resultRecord = resultRecordIn;

            // For a path ending in "name.ext" the title is "NAME"; SaveImageAsItem_Click also uses
            // it to suggest a file name.
            profileChartView.GraphPane.Title.Text = Path.GetFileNameWithoutExtension(_resultRecord.GetPath()).ToUpper();

            // Runs GenerateSeries, then ApplyYAxisScale, then RefreshDecorations, so traces, scale
            // and decorations all follow the new result.
            this.GenerateSeries();
        }

        /// <summary>
        /// Rebuilds the legend and traces from the (possibly replaced) view configuration.
        /// </summary>
        public void UpdateForViewChange()
        {
            // MainForm keeps the chart of a page it has disposed on opening another result; such
            // a chart shows nothing, so there is nothing to update.
            if (this.IsDisposed)
            {
                return;
            }

            // The legend is rebuilt first because GenerateSeries walks _legendItems to choose the
            // traces.
            this.InitialiseLegend();

            // Before AttachData only the legend can be updated.
            if (_resultRecord != null)
            {
                this.GenerateSeries();
            }
        }

        /// <summary>
        /// The inclusion zone first, then each enabled exclusion zone, each as the label and value
        /// rows of ExclusionZoneRecord.GetText.
        /// </summary>
        public List<List<List<string>>> GetExclusionTextForReport()
        {
            // Stays empty when no result is attached.
            var result = new List<List<List<string>>>();

            if (_resultRecord != null)
            {
                // The report's first entries are the inclusion zone records, before any exclusion
                // zone.
                foreach (var zone in _resultRecord.AmmendmentRecord.InclusionZoneRecord)
                {
                    result.Add(zone.GetText(REPORT_INDENT));
                }
                // Disabled zones are still drawn on the chart but left out of the report.
                foreach (var zone in _resultRecord.AmmendmentRecord.ExclusionZoneRecords.Where(z => z.Enabled))
                {
                    result.Add(zone.GetText(REPORT_INDENT));
                }
            }

            return result;
        }

        /// <summary>
        /// Draws the chart off screen into a temporary PNG (1800 by 1200 pixels at 150 dpi) with the
        /// pane legend shown. The caller owns the file; null on failure.
        /// </summary>
        public string CreateChartAsImageFile()
        {
            // At 150 dpi, 1800 by 1200 pixels is a 12 by 8 inch image.
            int width = 1800;
            int height = 1200;
            int dpi = 150;

            GraphPane pane = profileChartView.GraphPane;

            try
            {
                // Hidden on screen because the side legend replaces it; the finally block hides it
                // again even after a failure.
                pane.Legend.IsVisible = true;

                using (Bitmap bitmap = pane.GetImage(width, height, dpi, true))
                {
                    // A GUID name keeps repeated calls from overwriting each other's files in the
                    // shared temp folder.
                    string tempFileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + ".png");

                    bitmap.Save(tempFileName, ImageFormat.Png);

                    return tempFileName;
                }
            }
            catch (Exception ex)
            {
                // Logged as information only; the caller sees the failure as a null return.
                ApplicationTraceWriter.Info("DecoratedProfileChart.CreateChartAsImageFile()", string.Format("Exception: {0} Width = {1}, Height = {2}, DPI = {3}", ex.Message, width, height, dpi));
            }
            finally
            {
                pane.Legend.IsVisible = false;
            }

            return null;
        }
        #endregion Public Methods

        #region GraphPane

        private void InitialiseChart(string timeFormat)
        {
            // These handlers return true when they have handled the event, so ZedGraph's own
            // action for it is skipped.
            profileChartView.MouseDownEvent += this.ProfileChartView_MouseDownEvent;
            profileChartView.MouseMoveEvent += this.ProfileChartView_MouseMoveEvent;
            profileChartView.MouseUpEvent += this.ProfileChartView_MouseUpEvent;
            // After ZedGraph's own zoom or pan, the decorations are rebuilt to span the new
            // visible range.
            profileChartView.ZoomEvent += (sender, oldState, newState) => this.RefreshDecorations();

            // The control's own menu is replaced by the context menu built here.
            profileChartView.IsShowContextMenu = false;
            // Scroll bars are off; zooming is undone through the menu's zoom out item.
            profileChartView.IsShowHScrollBar = false;
            profileChartView.IsShowVScrollBar = false;

            GraphPane g = profileChartView.GraphPane;

            // Position and font of the pane legend apply only to the report image, where it is
            // made visible.
            g.Legend.Position = LegendPos.TopCenter;
            g.Legend.FontSpec.Size = 6;
            // The side legend replaces the pane legend; only the report image shows it.
            g.Legend.IsVisible = false;

            // Small plain title holding the upper-case file name.
            g.Title.FontSpec.Size = 6;
            g.Title.FontSpec.IsBold = false;

            // One motion bar per profile interval, the X unit being a day.
            g.BarSettings.ClusterScaleWidth = _intervalSeconds / 86400.0;
            // With the automatic width off the bars keep this width; a 60 second interval gives 60
            // / 86400, about 0.000694 day.
            g.BarSettings.ClusterScaleWidthAuto = false;
            // No gap, so adjacent motion bars touch and form a continuous strip.
            g.BarSettings.MinClusterGap = 0;

            XAxis xAxis = g.XAxis;
            // X values are OLE Automation dates, as BuildProfileLists stores them.
            xAxis.Type = AxisType.Date;
            // The format comes from the derived chart, matching its interval.
            xAxis.Scale.Format = timeFormat;
            // No grace, so the X axis starts and ends at the data instead of padding either side.
            xAxis.Scale.MinGrace = 0;
            xAxis.Scale.MaxGrace = 0;
            xAxis.Scale.FontSpec.Size = 7;
            xAxis.Title.Text = "";
            xAxis.MajorGrid.IsVisible = true;
            xAxis.MajorGrid.DashOn = 3;
            xAxis.MajorGrid.DashOff = 1;
            // Light grey dashed grid, three pixels on and one off.
            xAxis.MajorGrid.Color = Color.FromArgb(207, 207, 207);

            YAxis yAxis = g.YAxis;
            // All profile parameters share one decibel axis; the motion bars use the same axis.
            yAxis.Title.Text = "dB";
            yAxis.Title.FontSpec.Size = 7;
            yAxis.Title.FontSpec.IsBold = false;
            yAxis.Scale.FontSpec.Size = 7;
            yAxis.MajorGrid.IsVisible = true;
            yAxis.MajorGrid.DashOn = 3;
            yAxis.MajorGrid.DashOff = 1;
            // Same light grey dashed grid as the X axis.
            yAxis.MajorGrid.Color = Color.FromArgb(207, 207, 207);
        }

        private void InitialiseLegend()
        {
            // Removing before adding keeps one subscription however often UpdateForViewChange
            // calls this.
            this.legend.OnLegendChange -= new EventHandler(this.Legend_OnLegendChange);
            this.legend.OnLegendChange += new EventHandler(this.Legend_OnLegendChange);
            // A new list drops items from a previous view configuration.
            this._legendItems = new List<LegendItem>();

            // Read afresh on each call because the view configuration can be replaced.
            ViewConfig view = MainForm.Instance.ViewConfig;

            // Item i keeps its position as its Index, which addresses both ProfileViewList and
            // ProfileColourList. The second colour is the motion colour of the motion bars.
            for (int i = 0; i < view.ProfileViewList.Count; i++)
            {
                GenericViewListItem viewItem = view.ProfileViewList[i];
                // The legend shows the parameter's display name, looked up by the name stored in
                // the view item.
                string text = ParameterBase.ParametersProfile[viewItem.ParameterName].GetDisplayName();
                this._legendItems.Add(new LegendItem(i, viewItem.Selected, text, view.ProfileColourList[i], view.ProfileColor2MotionIndex));
            }
            // The side legend raises OnLegendChange when an item's state or colour is changed.
            this.legend.PopulateLegend(this._legendItems);
        }

        private void Legend_OnLegendChange(object sender, EventArgs e)
        {
            // Events without LegendChangedEventArgs are ignored.
            LegendChangedEventArgs lce = e as LegendChangedEventArgs;

            if (lce != null)
            {
                LegendItem li = lce.Item;
                // Replacing the item at its Index keeps _legendItems in the same order as
                // ProfileViewList.
                this._legendItems[li.Index] = li;

                // Written back to the view configuration so the choice survives the next rebuild
                // of the legend.
                MainForm.Instance.ViewConfig.ProfileViewList[li.Index].Selected = li.Enabled;
                MainForm.Instance.ViewConfig.ProfileColourList[li.Index] = li.Colour1;

                // With no result attached there are no traces to redraw.
                if (_resultRecord != null)
                {
                    this.GenerateSeries();
                }
            }
        }

        /// <summary>
        /// A LinePointPairList is drawn as a line. The BarPointPairList of the motion sensor is
        /// drawn as bars coloured by their Z value: the trace colour when still, the motion colour
        /// when moved.
        /// </summary>
        private void GenerateSeries()
        {
            // The curve list is cleared so each call rebuilds every series from scratch.
            GraphPane pane = profileChartView.GraphPane;
            pane.CurveList.Clear();

            // Maps each legend item's Index back to its parameter name.
            List<GenericViewListItem> viewList = MainForm.Instance.ViewConfig.ProfileViewList;

            // A result read without its binary file has no traces.
            foreach (LegendItem li in this._legendItems.Where(item => item.Enabled && (_resultRecord.TraceList.Count > 0)))
            {
                // The parameter's position in TRACE_ORDER gives its list, so a view item for Lceq
                // reads TraceList[5].
                PointPairList points = _resultRecord.TraceList[TRACE_ORDER.IndexOf(viewList[li.Index].ParameterName)];

                if (points is BarPointPairList)
                {
                    // The BarItem's own colour is replaced by the gradient fill set below.
                    BarItem bar = pane.AddBar(li.Text, points, li.Colour1);
                    // GradientByZ over 0 to 1 gives a bar with Z of 0 the trace colour and one
                    // with Z of 1 the motion colour.
                    bar.Bar.Fill = new Fill(li.Colour1, li.Colour2);
                    bar.Bar.Fill.Type = FillType.GradientByZ;
                    bar.Bar.Fill.RangeMin = 0;
                    bar.Bar.Fill.RangeMax = 1;
                    // Solid bars, not shaded from white.
                    bar.Bar.Fill.SecondaryValueGradientColor = Color.Empty;
                    // Without borders adjacent bars show as one solid strip.
                    bar.Bar.Border.IsVisible = false;
                }
                else
                {
                    // SymbolType.None draws the trace as a plain line with no marker at each
                    // point.
                    LineItem line = pane.AddCurve(li.Text, points, li.Colour1, SymbolType.None);
                    line.Line.IsAntiAlias = true;
                }
            }

            // Applied after the curves are added, so the automatic scale fitted in
            // RefreshDecorations covers the new traces.
            this.ApplyYAxisScale();
        }

        /// <summary>
        /// Automatic scale, or the fixed range of Config.YAxisCustomMinimum to YAxisCustomMaximum.
        /// </summary>
        private void ApplyYAxisScale()
        {
            // Config is read each time, so changes made elsewhere take effect on the next call.
            var config = MainForm.Instance.Config;
            var scale = profileChartView.GraphPane.YAxis.Scale;

            // Minimum and maximum are always both automatic or both fixed.
            scale.MinAuto = config.YAxisUseDefaultScale;
            scale.MaxAuto = config.YAxisUseDefaultScale;
            if (!config.YAxisUseDefaultScale)
            {
                // A configured range of 30 to 110 fixes the axis at exactly those values, whatever
                // the data.
                scale.Min = config.YAxisCustomMinimum;
                scale.Max = config.YAxisCustomMaximum;
            }

            // The decorations depend on the new Y range, so they are rebuilt after every scale
            // change.
            this.RefreshDecorations();
        }

        private ProfileDecorations Decorations
        {
            // The override wins only while CopyItem_Click is drawing the dialog's choice.
            get { return _decorationsOverride ?? MainForm.Instance.Config.ProfileDecorations; }
        }

        /// <summary>
        /// Redraws the decorations for the current scale: the bars span the visible Y range, so this
        /// follows every scale change.
        /// </summary>
        private void RefreshDecorations()
        {
            // AxisChange must run first so the scale's Min, Max and MajorStep below are current.
            GraphPane pane = profileChartView.GraphPane;
            // A dummy Graphics, so this also works off screen and on a worker thread.
            pane.AxisChange();

            // Removes only objects this chart added; any other objects in the pane's list stay.
            pane.GraphObjList.RemoveAll(o => _decorations.Contains(o));
            // Cleared after the removal, since the removal tests membership in this list.
            _decorations.Clear();

            // Placed after the clearing, so a chart without a result shows no stale decorations.
            if (_resultRecord == null)
            {
                return;
            }

            // Vertical bars are drawn from the top of the visible range down by its full height.
            double top = pane.YAxis.Scale.Max;
            double height = top - pane.YAxis.Scale.Min;
            // A MajorStep of zero or below would keep the shading loop from advancing; its step
            // test skips shading then.
            double step = pane.YAxis.Scale.MajorStep;

            // Every other Y division is shaded, from the first major tic up.
            for (double y = Math.Ceiling(pane.YAxis.Scale.Min / step) * step; (step > 0) && (y + step <= top); y += 2 * step)
            {
                // With Min 25, Max 100 and step 10 the first y is 30, and the bands cover 30 to
                // 40, 50 to 60, 70 to 80 and 90 to 100.
                this.AddDecoration(new GridShadingBar(pane.XAxis.Scale.Min, y + step, pane.XAxis.Scale.Max - pane.XAxis.Scale.Min, step));
            }

            // Decorations resolves to the copy dialog's override when set, otherwise the
            // configuration.
            var amendment = _resultRecord.AmmendmentRecord;
            var decorations = this.Decorations;

            if (decorations.IncludePauses)
            {
                foreach (var pause in amendment.PauseRecords)
                {
                    // X is the start as an OLE date and width the duration in days, so a 90 second
                    // pause is 90 / 86400 day wide.
                    this.AddBar(new PauseBar(pause.StartTime.ToOADate(), top, (pause.EndTime - pause.StartTime).TotalDays, height, pause));
                }
            }

            if (decorations.IncludeExclusionZones)
            {
                foreach (var zone in amendment.ExclusionZoneRecords)
                {
                    // Every zone is drawn, enabled or not; the bar carries its record for the
                    // context menu and the enabled toggle.
                    this.AddBar(new ExclusionZoneBar(zone.StartTime.ToOADate(), top, (zone.EndTime - zone.StartTime).TotalDays, height, zone));
                }
            }

            if (decorations.IncludeAudioEvents)
            {
                foreach (var audio in amendment.AudioEventRecords)
                {
                    // Events are numbered from 1 on the chart, so EventIndex 0 shows as 1.
                    var marker = new TextObj(SRProfile.AudioEventNumberFormat(audio.EventIndex + 1), audio.StartTime.ToOADate(), top,
                        CoordType.AxisXYScale, AlignH.Left, AlignV.Top);
                    // The Tag lets ShowContextMenu tell audio markers from other text objects.
                    marker.Tag = audio;
                    marker.FontSpec.Size = 8;
                    marker.FontSpec.Fill = new Fill(Color.LightYellow);
                    // Clipping keeps markers outside a zoomed span from drawing over the axes.
                    marker.IsClippedToChartRect = true;
                    marker.ZOrder = ZOrder.A_InFront;
                    this.AddDecoration(marker);
                }
            }

            if (decorations.IncludeNotes)
            {
                foreach (var note in amendment.ProfileNoteRecords)
                {
                    // Built from the stored record. Its arrow is a separate object, added next so
                    // a refresh removes it too.
                    var box = new NoteBox(note);
                    // In front, as the chart fill would otherwise hide it.
                    box.ZOrder = ZOrder.A_InFront;
                    this.AddDecoration(box);
                    this.AddDecoration(box.Arrow);
                }
            }

            var limit = MainForm.Instance.Config.ProfileLimitLine;
            // Reset first so a disabled line leaves no old object for the mouse handlers to find.
            _limitLine = null;
            if (limit.Enabled)
            {
                // X runs from 0 to 1 in chart fractions, so the line spans the full width at any
                // zoom; Y is the level in dB.
                _limitLine = new LineObj(limit.Colour, 0, limit.Level, 1, limit.Level);
                _limitLine.Location.CoordinateFrame = CoordType.XChartFractionYScale;
                _limitLine.Line.Width = 2;
                _limitLine.IsClippedToChartRect = true;
                // Behind the legend but drawn over the traces and bars.
                _limitLine.ZOrder = ZOrder.B_BehindLegend;
                this.AddDecoration(_limitLine);
            }

            // Forces a repaint, as the pane's object list changed without a redraw.
            profileChartView.Invalidate();
        }

        private void AddDecoration(GraphObj graphObj)
        {
            // Objects must go through here; any added to the pane directly would survive the next
            // refresh.
            _decorations.Add(graphObj);
            profileChartView.GraphPane.GraphObjList.Add(graphObj);
        }

        private void AddBar(VerticalBar bar)
        {
            // The bar and its label are separate objects, and both must be tracked for removal.
            this.AddDecoration(bar);
            this.AddDecoration(bar.Label);
        }

        /// <summary>
        /// Every edit of the result's zones or notes ends here: the values are recalculated and the
        /// result is marked for saving.
        /// </summary>
        private void ResultEdited()
        {
            // Recalculated before the refresh so figures derived from the zones are current when
            // the chart is redrawn.
            _resultRecord.Recalculate();
            _resultRecord.IsModified = true;
            this.RefreshDecorations();
        }

        #endregion GraphPane

        #region Mouse

        private bool ProfileChartView_MouseDownEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            // Without a result the event is left to ZedGraph's default handling.
            if (_resultRecord == null)
            {
                return false;
            }

            GraphPane pane = profileChartView.GraphPane;
            double x, y;
            // Converts the clicked pixel to axis units: X as an OLE date, Y in dB.
            pane.ReverseTransform(e.Location, out x, out y);

            if (e.Button == MouseButtons.Right)
            {
                // Returning true keeps ZedGraph from acting on the right click as well.
                this.ShowContextMenu(e.Location, x, y);
                return true;
            }

            // Middle and other buttons are left to ZedGraph.
            if (e.Button != MouseButtons.Left)
            {
                return false;
            }

            // The zone add mode, set from the menu, makes the next left press start a zero-width
            // bar at the click that spans the full Y range.
            if (_addingZone)
            {
                _newZoneStart = x;
                _newZoneBar = new ExclusionZoneBar(x, pane.YAxis.Scale.Max, 0, pane.YAxis.Scale.Max - pane.YAxis.Scale.Min, null);
                this.AddDecoration(_newZoneBar);
                return true;
            }

            // Notes are checked before the limit line and zoom, so a press on a note always picks
            // the note.
            _draggedNote = this.FindAt<NoteBox>(e.Location);
            if (_draggedNote != null)
            {
                foreach (var box in _decorations.OfType<NoteBox>())
                {
                    // Only the pressed note is shown selected; every other note is deselected.
                    box.IsSelected = box == _draggedNote;
                }
                profileChartView.Invalidate();
                return true;
            }

            // The limit level in pixels; with the line at pixel 200, presses from 196 to 204 start
            // a drag.
            float lineY = pane.YAxis.Scale.Transform(MainForm.Instance.Config.ProfileLimitLine.Level);
            _draggingLimitLine = (_limitLine != null) && pane.Chart.Rect.Contains(e.Location) && Math.Abs(e.Y - lineY) <= LIMIT_LINE_GRIP;
            // Outside the chart rectangle, or with modifier keys other than ZedGraph's zoom keys,
            // the press goes to ZedGraph; a limit-line drag is handled here.
            if (_draggingLimitLine || !pane.Chart.Rect.Contains(e.Location) || (Control.ModifierKeys != profileChartView.ZoomModifierKeys))
            {
                return _draggingLimitLine;
            }

            _zoomStart = e.Location;
            // A dashed frame with no fill, zero wide at the press, spanning the full visible Y
            // range.
            _zoomBand = new BoxObj(x, pane.YAxis.Scale.Max, 0, pane.YAxis.Scale.Max - pane.YAxis.Scale.Min, Color.Black, Color.Empty);
            _zoomBand.Border.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            _zoomBand.ZOrder = ZOrder.A_InFront;
            this.AddDecoration(_zoomBand);
            return true;
        }

        private bool ProfileChartView_MouseMoveEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            // Cheap exit for ordinary moves, leaving ZedGraph's own handling such as point values.
            if ((_newZoneBar == null) && (_draggedNote == null) && !_draggingLimitLine && (_zoomBand == null))
            {
                return false;
            }

            GraphPane pane = profileChartView.GraphPane;
            double x, y;
            pane.ReverseTransform(e.Location, out x, out y);

            if (_newZoneBar != null)
            {
                // Min and Abs let the drag run leftwards: from 10:05 back to 10:02 gives a bar
                // starting at 10:02, three minutes wide.
                _newZoneBar.UpdateLocation(Math.Min(x, _newZoneStart), pane.YAxis.Scale.Max, Math.Abs(x - _newZoneStart), pane.YAxis.Scale.Max - pane.YAxis.Scale.Min);
            }
            else if (_draggedNote != null)
            {
                // The note follows the cursor; the flag makes the release count as an edit.
                _draggedNote.UpdateLocation(x, y);
                _noteMoved = true;
            }
            else if (_zoomBand != null)
            {
                // The start pixel is converted each move, so the band starts at the press point on
                // the current scale.
                double start = pane.XAxis.Scale.ReverseTransform(_zoomStart.X);
                _zoomBand.Location.X = Math.Min(x, start);
                _zoomBand.Location.Width = Math.Abs(x - start);
            }
            else
            {
                // The only remaining case is a limit-line drag.
                this.MoveLimitLine(e.Location);
            }

            profileChartView.Invalidate();
            return true;
        }

        private bool ProfileChartView_MouseUpEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            // The zone drag ends here, whichever direction the mouse moved.
            if (_newZoneBar != null)
            {
                double x, y;
                profileChartView.GraphPane.ReverseTransform(e.Location, out x, out y);
                // Edit state is cleared before AddExclusionZone, whose refresh then removes the
                // preview bar from the pane.
                _newZoneBar = null;
                _addingZone = false;
                profileChartView.Cursor = Cursors.Default;
                // Min and Max give a start before the end whichever way the drag ran.
                this.AddExclusionZone(DateTime.FromOADate(Math.Min(x, _newZoneStart)), DateTime.FromOADate(Math.Max(x, _newZoneStart)));
                return true;
            }

            if (_draggedNote != null)
            {
                // A press and release on a note without moving only selects it and does not mark
                // the result modified.
                _draggedNote = null;
                if (_noteMoved)
                {
                    _noteMoved = false;
                    this.ResultEdited();
                }
                return true;
            }

            if (_zoomBand != null)
            {
                GraphPane pane = profileChartView.GraphPane;
                // A click, or a drag of a pixel, zooms nothing, as ZedGraph's own drag.
                if (Math.Abs(e.X - _zoomStart.X) > 1)
                {
                    double start = pane.XAxis.Scale.ReverseTransform(_zoomStart.X), end = pane.XAxis.Scale.ReverseTransform(e.X);
                    // Pushing the state first lets ZedGraph's zoom out steps return to the
                    // previous span.
                    pane.ZoomStack.Push(pane, ZoomState.StateType.Zoom);
                    // Only the X range changes; the Y scale keeps its setting.
                    pane.XAxis.Scale.Min = Math.Min(start, end);
                    pane.XAxis.Scale.Max = Math.Max(start, end);
                }
                _zoomBand = null;
                // The refresh takes the band away and fits the decorations to the new span.
                this.RefreshDecorations();
                // Repaints so the band is gone at once.
                profileChartView.Invalidate();
                return true;
            }

            if (_draggingLimitLine)
            {
                // The flag is cleared before the final move so later mouse moves no longer drag
                // the line.
                _draggingLimitLine = false;
                // The release position sets the final level.
                this.MoveLimitLine(e.Location);
                var config = MainForm.Instance.Config;
                // Assigned back so the configuration is marked for saving.
                config.ProfileLimitLine = config.ProfileLimitLine;
                return true;
            }

            return false;
        }

        private void MoveLimitLine(Point location)
        {
            try
            {
                // Converts the pixel row to a level in dB on the current Y scale.
                double level = profileChartView.GraphPane.YAxis.Scale.ReverseTransform(location.Y);
                // Kept to a tenth of a decibel, so 85.46 is stored as 85.5. The line object moves
                // too, without a full refresh.
                MainForm.Instance.Config.ProfileLimitLine.Level = Math.Round(level, 1);
                _limitLine.Location.Y = Math.Round(level, 1);
            }
            catch (Exception ex)
            {
                // Failures are logged and not rethrown, so a drag continues.
                ApplicationTraceWriter.Error("DecoratedProfileChart.MoveLimitLine()", SRProfile.ProblemWithLimitLineFormat(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// The decoration of type T whose drawn box holds the point, if any.
        /// </summary>
        private T FindAt<T>(Point point, Func<T, bool> filter = null) where T : GraphObj
        {
            GraphPane pane = profileChartView.GraphPane;
            // A 1 by 1 bitmap supplies the Graphics PointInBox needs when none is at hand.
            using (var bitmap = new Bitmap(1, 1))
            using (var g = Graphics.FromImage(bitmap))
            {
                // Among overlapping matches, the one added last is returned; the filter narrows
                // the candidates, such as to audio markers.
                return _decorations.OfType<T>().LastOrDefault(o => ((filter == null) || filter(o)) && o.PointInBox(point, pane, g, pane.CalcScaleFactor()));
            }
        }

        #endregion Mouse

        #region ContextMenu

        private RadMenuItem AddMenuItem(string text, EventHandler click)
        {
            // Items appear in the order they are added, so the order of calls in BuildContextMenu
            // is the menu's order.
            var item = new RadMenuItem(text, null);
            item.Click += click;
            _contextMenu.Items.Add(item);
            return item;
        }

        private void AddMenuHeader(string text)
        {
            // Headers only group the items below them and have no click handler.
            var header = new RadMenuHeaderItem();
            header.Text = text;
            _contextMenu.Items.Add(header);
        }

        private void BuildContextMenu()
        {
            // Created in the designer's components container, which is why this needs
            // InitializeComponent to have run.
            _contextMenu = new RadContextMenu(this.components);

            this.AddMenuHeader(SRProfile.ProfileChartContextMenuHeaderItem);
            this.AddMenuItem(SRProfile.ProfileChartContextMenuCopyItem, this.CopyItem_Click);
            this.AddMenuItem(SRProfile.ProfileChartContextMenuSaveImageAsItem, this.SaveImageAsItem_Click);
            // Printing and page setup are ZedGraph's own.
            this.AddMenuItem(SRProfile.ProfileChartContextMenuPrintItem, (s, e) => profileChartView.DoPrint());
            this.AddMenuItem(SRProfile.ProfileChartContextMenuPageSetupItem, (s, e) => profileChartView.DoPageSetup());
            // Toggles ZedGraph's tooltip with the value under the cursor.
            _showPointValuesItem = this.AddMenuItem(SRProfile.ProfileChartContextMenuShowPointValuesItem,
                (s, e) => profileChartView.IsShowPointValues = !profileChartView.IsShowPointValues);
            this.AddMenuItem(SRProfile.ProfileChartContextMenuZoomOutAllItem, (s, e) =>
            {
                // ZedGraph restores the full range, then the fixed Y range, if configured, is put
                // back and the decorations refitted.
                profileChartView.ZoomOutAll(profileChartView.GraphPane);
                this.ApplyYAxisScale();
            });

            this.AddMenuHeader(SRProfile.YAxisContextMenuHeaderItem);
            // The auto and fixed items are a pair; ShowContextMenu checks one of them.
            _autoScaleItem = this.AddMenuItem(SRProfile.YAxisContextMenuAutoScaleItem, (s, e) => this.SetYAxisAutoScale(true));
            _fixedScaleItem = this.AddMenuItem(SRProfile.YAxisContextMenuFixedScaleItem, (s, e) => this.SetYAxisAutoScale(false));
            this.AddMenuItem(SRProfile.YAxisContextMenuEditFixedScaleItem, this.EditFixedScaleItem_Click);
            // The limit line: its colour, and whether it is drawn.
            this.AddMenuItem(SRProfile.SelectLimitLineColour, this.LimitLineColourItem_Click);
            _limitLineEnabledItem = this.AddMenuItem(SRProfile.ContextMenuEnabled, (s, e) =>
            {
                var config = MainForm.Instance.Config;
                config.ProfileLimitLine.Enabled = !config.ProfileLimitLine.Enabled;
                config.ProfileLimitLine = config.ProfileLimitLine;
                this.RefreshDecorations();
            });

            this.AddMenuHeader(SRProfile.ContextMenuExclusionZoneHeaderItem);
            // The next left press starts a zone drag; the default cross cursor is used when no add
            // cursor is available.
            _zoneAddItem = this.AddMenuItem(SRProfile.ContextMenuExclusionZoneAdd, (s, e) =>
            {
                _addingZone = true;
                profileChartView.Cursor = ImageResourceHelper.GetCursorAdd() ?? Cursors.Cross;
            });
            _zoneEditItem = this.AddMenuItem(SRProfile.ContextMenuExclusionZoneEdit, this.ZoneEditItem_Click);
            _zoneEnabledItem = this.AddMenuItem(SRProfile.ContextMenuEnabled, (s, e) =>
            {
                // Writes through to ExclusionZoneRecord.Enabled.
                _contextZone.IsEnabled = !_contextZone.IsEnabled;
                // Enabling changes what the result's figures include, so it is recalculated.
                this.ResultEdited();
            });
            _zoneDeleteItem = this.AddMenuItem(SRProfile.ContextMenuExclusionZoneDelete, this.ZoneDeleteItem_Click);
            // Show all and hide all change the stored configuration, not just this chart.
            _zoneShowAllItem = this.AddMenuItem(SRProfile.ContextMenuExclusionZoneShowAll, (s, e) => this.SetDecoration(d => d.IncludeExclusionZones = true));
            _zoneHideAllItem = this.AddMenuItem(SRProfile.ContextMenuExclusionZoneHideAll, (s, e) => this.SetDecoration(d => d.IncludeExclusionZones = false));

            this.AddMenuHeader(SRProfile.NoteContextMenuHeaderItem);
            // Always enabled, as a note can be added at any clicked point.
            this.AddMenuItem(SRProfile.NoteContextMenuAddNote, this.NoteAddItem_Click);
            _noteEditItem = this.AddMenuItem(SRProfile.NoteContextMenuEditNote, this.NoteEditItem_Click);
            _noteDeleteItem = this.AddMenuItem(SRProfile.NoteContextMenuDeleteNote, this.NoteDeleteItem_Click);

            this.AddMenuHeader(SRProfile.ContextMenuPauseHeaderItem);
            _pauseShowAllItem = this.AddMenuItem(SRProfile.ContextMenuPauseShowAll, (s, e) => this.SetDecoration(d => d.IncludePauses = true));
            _pauseHideAllItem = this.AddMenuItem(SRProfile.ContextMenuPauseHideAll, (s, e) => this.SetDecoration(d => d.IncludePauses = false));

            this.AddMenuHeader(SRProfile.ContextMenuAudioHeaderItem);
            _playAudioItem = this.AddMenuItem(SRProfile.ContextMenuPlayAudio, this.PlayAudioItem_Click);
            _audioShowAllItem = this.AddMenuItem(SRProfile.ContextMenuAudioEventsShowAll, (s, e) => this.SetDecoration(d => d.IncludeAudioEvents = true));
            _audioHideAllItem = this.AddMenuItem(SRProfile.ContextMenuAudioEventsHideAll, (s, e) => this.SetDecoration(d => d.IncludeAudioEvents = false));
        }

        /// <summary>
        /// Records what lies under the click, then enables the items that apply to it.
        /// </summary>
        private void ShowContextMenu(Point location, double x, double y)
        {
            var config = MainForm.Instance.Config;
            // The stored settings, not the copy override, decide which show and hide items are
            // enabled.
            var decorations = config.ProfileDecorations;

            // Kept so NoteAddItem_Click can place a new note at the clicked point.
            _contextPoint = new PointPair(x, y);
            _contextNote = this.FindAt<NoteBox>(location);
            // Any text object under the click that is not an audio marker yields null.
            _contextAudio = this.FindAt<TextObj>(location, t => t.Tag is AudioEventRecord)?.Tag as AudioEventRecord;
            // The preview bar of a zone drag has no Record and is skipped; with zones hidden, no
            // bars exist and no zone is found.
            _contextZone = _decorations.OfType<ExclusionZoneBar>().LastOrDefault(bar => bar.Record != null && bar.Record.ContainsTime(x));

            // Check marks are set from the current state each time, since it can change between
            // displays.
            _showPointValuesItem.IsChecked = profileChartView.IsShowPointValues;
            _autoScaleItem.IsChecked = config.YAxisUseDefaultScale;
            _fixedScaleItem.IsChecked = !config.YAxisUseDefaultScale;
            _limitLineEnabledItem.IsChecked = config.ProfileLimitLine.Enabled;

            // Edit, enable and delete need a zone, which also guarantees _contextZone is non-null
            // in their handlers.
            _zoneEditItem.Enabled = _contextZone != null;
            _zoneEnabledItem.Enabled = _contextZone != null;
            _zoneEnabledItem.IsChecked = (_contextZone != null) && _contextZone.IsEnabled;
            _zoneDeleteItem.Enabled = _contextZone != null;
            _zoneShowAllItem.Enabled = !decorations.IncludeExclusionZones;
            _zoneHideAllItem.Enabled = decorations.IncludeExclusionZones;

            // Note edit and delete read _contextNote, so they are enabled only when one was found.
            _noteEditItem.Enabled = _contextNote != null;
            _noteDeleteItem.Enabled = _contextNote != null;

            _pauseShowAllItem.Enabled = !decorations.IncludePauses;
            _pauseHideAllItem.Enabled = decorations.IncludePauses;

            // Only the first AudioWavCount audio events have a clip stored.
            _playAudioItem.Enabled = (_contextAudio != null) && (_contextAudio.EventIndex < _resultRecord.AmmendmentRecord.CumulativeRecord.AudioWavCount);
            _audioShowAllItem.Enabled = !decorations.IncludeAudioEvents;
            _audioHideAllItem.Enabled = decorations.IncludeAudioEvents;

            // The menu takes screen coordinates, so the control-relative point is converted.
            var screen = profileChartView.PointToScreen(location);
            _contextMenu.Show(screen.X, screen.Y);
        }

        /// <summary>
        /// Changes one of Config.ProfileDecorations and assigns it back, so the configuration is
        /// marked for saving.
        /// </summary>
        private void SetDecoration(Action<ProfileDecorations> change)
        {
            var config = MainForm.Instance.Config;
            // The configuration's object is changed in place and then assigned back.
            change(config.ProfileDecorations);
            config.ProfileDecorations = config.ProfileDecorations;
            // Redrawn at once so the chart shows the new choice.
            this.RefreshDecorations();
        }

        /// <summary>
        /// Asks which decorations the copied image shows; the chart itself keeps its own.
        /// </summary>
        private void CopyItem_Click(object sender, EventArgs e)
        {
            // The dialog starts from the stored settings, which stay unchanged.
            var current = MainForm.Instance.Config.ProfileDecorations;
            using (var dlg = new SelectDecorationForm())
            {
                // A copy, because the form edits the object it is given in place.
                dlg.ProfileDecorations = new ProfileDecorations
                {
                    IncludePauses = current.IncludePauses,
                    IncludeAudioEvents = current.IncludeAudioEvents,
                    IncludeExclusionZones = current.IncludeExclusionZones,
                    IncludeNotes = current.IncludeNotes
                };
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // The chosen set is drawn, copied to the clipboard without ZedGraph's
                    // confirmation message, then the stored set is drawn again.
                    _decorationsOverride = dlg.ProfileDecorations;
                    this.RefreshDecorations();
                    profileChartView.Copy(false);
                    _decorationsOverride = null;
                    this.RefreshDecorations();
                }
            }
        }

        private void SaveImageAsItem_Click(object sender, EventArgs e)
        {
            // Disposed after use, along with its chosen file name.
            using (var dlg = new SaveFileDialog())
            {
                dlg.Title = SRProfile.SaveImageFileTitle;
                dlg.Filter = SRProfile.ProfileImageFileFilter;
                // Suggests the chart title, the upper-case result name, as the file name.
                dlg.FileName = profileChartView.GraphPane.Title.Text + ".png";
                if (dlg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                // The file's extension, in any case, picks the format; any other extension is
                // written as PNG data.
                ImageFormat format = Path.GetExtension(dlg.FileName).ToLowerInvariant() switch
                {
                    ".jpg" => ImageFormat.Jpeg,
                    ".bmp" => ImageFormat.Bmp,
                    ".gif" => ImageFormat.Gif,
                    ".tiff" => ImageFormat.Tiff,
                    _ => ImageFormat.Png,
                };
                try
                {
                    // Drawn at the pane's current size, unlike the fixed size of the report image.
                    using (Image image = profileChartView.GraphPane.GetImage())
                    {
                        image.Save(dlg.FileName, format);
                    }
                }
                catch (Exception)
                {
                    // Any save failure is reported to the user by file name and not rethrown.
                    RadMessageBox.Show(this, SRProfile.UnableToSaveImageFileFormat(dlg.FileName), SRGeneral.ApplicationGuiName,
                        MessageBoxButtons.OK, ImageResourceHelper.GetDialogIconExclamation());
                }
            }
        }

        private void LimitLineColourItem_Click(object sender, EventArgs e)
        {
            // The colour is changed on the configuration's object and assigned back to mark it for
            // saving.
            var config = MainForm.Instance.Config;

            // The dialog takes its title from the current localization provider, which is put
            // back afterwards.
            var currentProvider = LocalizationProvider<Telerik.WinControls.UI.ColorDialogLocalizationProvider>.CurrentProvider;
            LocalizationProvider<Telerik.WinControls.UI.ColorDialogLocalizationProvider>.CurrentProvider =
                new ColorDialogLocalizationProvider(SRProfile.SelectLimitLineColour);
            using (var dlg = new RadColorDialog())
            {
                dlg.SelectedColor = config.ProfileLimitLine.Colour;
                // Opened without an owner window, unlike the other dialogs here.
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    config.ProfileLimitLine.Colour = dlg.SelectedColor;
                    config.ProfileLimitLine = config.ProfileLimitLine;
                    // Redraws the limit line in the new colour.
                    this.RefreshDecorations();
                }
            }
            // Restored after the dialog closes, whether or not a colour was chosen.
            LocalizationProvider<Telerik.WinControls.UI.ColorDialogLocalizationProvider>.CurrentProvider = currentProvider;
        }

        private void SetYAxisAutoScale(bool auto)
        {
            // The configuration holds the choice, so it persists and applies to the other chart
            // too.
            MainForm.Instance.Config.YAxisUseDefaultScale = auto;
            this.ApplyYAxisScale();
        }

        /// <summary>
        /// Edits the fixed range, maximum above minimum; a maximum below the minimum is refused.
        /// </summary>
        private void EditFixedScaleItem_Click(object sender, EventArgs e)
        {
            var config = MainForm.Instance.Config;
            // Both editors allow 0 to 200 dB in steps of a tenth and start from the stored range.
            var maximum = new NumericUpDown { Minimum = 0, Maximum = 200, DecimalPlaces = 1, Value = (decimal)config.YAxisCustomMaximum };
            var minimum = new NumericUpDown { Minimum = 0, Maximum = 200, DecimalPlaces = 1, Value = (decimal)config.YAxisCustomMinimum };

            if (this.ShowEditDialog(SRProfile.YAxisContextMenuEditFixedScaleItem, SRProfile.YAxisContextMenuHeaderItem, maximum, SRProfile.YAxisContextMenuHeaderItem, minimum))
            {
                // Equal values are refused as well, so 80 and 80 is not accepted.
                if (maximum.Value <= minimum.Value)
                {
                    RadMessageBox.Show(this, SRProfile.MaximumMinimumProblemFormat(maximum.Value, minimum.Value), SRGeneral.ApplicationGuiName,
                        MessageBoxButtons.OK, ImageResourceHelper.GetDialogIconExclamation());
                    return;
                }
                config.YAxisCustomMaximum = (double)maximum.Value;
                config.YAxisCustomMinimum = (double)minimum.Value;
                // Saving a range also switches the axis to the fixed scale and applies it.
                this.SetYAxisAutoScale(false);
            }
        }

        /// <summary>
        /// Edits a zone's start and end; both must lie within the profile.
        /// </summary>
        private void ZoneEditItem_Click(object sender, EventArgs e)
        {
            // The menu item is enabled only with a zone under the click, so the record is at hand.
            var record = _contextZone.Record;
            // The pickers start at the zone's current times and show seconds.
            var start = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = DATE_TIME_FORMAT, ShowUpDown = true, Value = record.StartTime };
            var end = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = DATE_TIME_FORMAT, ShowUpDown = true, Value = record.EndTime };

            if (this.ShowEditDialog(SRProfile.ContextMenuExclusionZoneEdit, SRProfile.StartTime, start, SRProfile.EndTime, end))
            {
                // Refused ranges leave the zone unchanged.
                if (!this.IsWithinProfile(start.Value, end.Value))
                {
                    RadMessageBox.Show(this, SRProfile.ExclusionZoneEditOutOfRange, SRGeneral.ApplicationGuiName,
                        MessageBoxButtons.OK, ImageResourceHelper.GetDialogIconExclamation());
                    return;
                }
                var amendment = _resultRecord.AmmendmentRecord;
                // The record is located by reference in the list to give the index the update
                // needs.
                amendment.UpdateExclusionZoneRecord(amendment.ExclusionZoneRecords.IndexOf(record), start.Value, end.Value);
                this.ResultEdited();
            }
        }

        private bool IsWithinProfile(DateTime start, DateTime end)
        {
            var profile = _resultRecord.ProfileRecords;
            // With samples from 10:00:00 to 10:59:00 at 60 seconds the profile ends at 11:00:00,
            // so a zone to 11:00:00 passes and one to 11:00:01 fails; an empty profile fails every
            // range.
            return (profile.Count > 0) && (start < end) && (start >= profile[0].SampleTime)
                && (end <= profile[profile.Count - 1].SampleTime.AddSeconds(_intervalSeconds));
        }

        /// <summary>
        /// Adds a zone over the span dragged out on the chart, rounded to whole profile intervals
        /// and kept within the profile.
        /// </summary>
        private void AddExclusionZone(DateTime start, DateTime end)
        {
            var profile = _resultRecord.ProfileRecords;
            var first = profile[0].SampleTime;
            var last = profile[profile.Count - 1].SampleTime.AddSeconds(_intervalSeconds);
            // At 60 seconds from 10:00:00, a drag from 10:04:20 to 10:07:40 becomes 10:04:00 to
            // 10:08:00; a halfway value rounds to even under Math.Round's default.
            start = first.AddSeconds(Math.Round((start - first).TotalSeconds / _intervalSeconds) * _intervalSeconds);
            end = first.AddSeconds(Math.Round((end - first).TotalSeconds / _intervalSeconds) * _intervalSeconds);
            // Clamping keeps the zone between the first sample and one interval past the last.
            start = start < first ? first : start;
            end = end > last ? last : end;

            // A drag shorter than half an interval rounds to an empty span and adds nothing.
            if (start < end)
            {
                _resultRecord.AmmendmentRecord.InsertExclusionZoneRecord(new ExclusionZoneRecord { StartTime = start, EndTime = end });
                this.ResultEdited();
            }
            else
            {
                // Removes the preview bar left from the drag.
                this.RefreshDecorations();
            }
        }

        private void ZoneDeleteItem_Click(object sender, EventArgs e)
        {
            // Any answer but Yes leaves the zone in place.
            if (RadMessageBox.Show(this, SRProfile.ConfirmDeleteExclusionZone, SRGeneral.ApplicationGuiName,
                MessageBoxButtons.YesNo, ImageResourceHelper.GetDialogIconQuestion()) != DialogResult.Yes)
            {
                return;
            }

            var zones = _resultRecord.AmmendmentRecord.ExclusionZoneRecords;
            // The zone is removed by reference to its record.
            zones.Remove(_contextZone.Record);
            // Zone numbers follow the list position, as InsertExclusionZoneRecord keeps them.
            for (int i = 0; i < zones.Count; i++)
            {
                zones[i].ZoneIndex = i;
            }
            this.ResultEdited();
        }

        /// <summary>
        /// A new note points at the clicked position from a box a tenth of the Y range above it.
        /// </summary>
        private void NoteAddItem_Click(object sender, EventArgs e)
        {
            // The dialog starts with the default new note text.
            using (var dlg = new Summary.EditNoteDlg())
            {
                dlg.NoteText = SRProfile.NewNote;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    var scale = profileChartView.GraphPane.YAxis.Scale;
                    // With a Y range of 30 to 110 the box sits 8 dB above the clicked point and
                    // the arrow points at the point itself.
                    _resultRecord.AmmendmentRecord.InsertProfileNote(new ProfileNoteRecord
                    {
                        Text = dlg.NoteText,
                        BoxCentreX = _contextPoint.X,
                        BoxCentreY = _contextPoint.Y + (scale.Max - scale.Min) / 10,
                        ArrowEndX = _contextPoint.X,
                        ArrowEndY = _contextPoint.Y
                    });
                    this.ResultEdited();
                }
            }
        }

        private void NoteEditItem_Click(object sender, EventArgs e)
        {
            using (var dlg = new Summary.EditNoteDlg())
            {
                // The dialog starts from the note's current text.
                dlg.NoteText = _contextNote.Record.Text;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    _contextNote.UpdateText(dlg.NoteText);
                    this.ResultEdited();
                }
            }
        }

        private void NoteDeleteItem_Click(object sender, EventArgs e)
        {
            if (RadMessageBox.Show(this, SRProfile.ConfirmDeleteNote, SRGeneral.ApplicationGuiName,
                MessageBoxButtons.YesNo, ImageResourceHelper.GetDialogIconQuestion()) == DialogResult.Yes)
            {
                // Removed by reference to its record; the refresh that follows drops its box and
                // arrow.
                _resultRecord.AmmendmentRecord.ProfileNoteRecords.Remove(_contextNote.Record);
                this.ResultEdited();
            }
        }

        /// <summary>
        /// The clip of audio event n is the n-th clip in the result's binary file.
        /// </summary>
        private void PlayAudioItem_Click(object sender, EventArgs e)
        {
            // The audio lives in the binary file beside the result, with the same base name.
            var path = Path.ChangeExtension(_resultRecord.GetPath(), _binaryExtension);
            // EventIndex is zero-based, as the clips are numbered in the file.
            var wavRecord = WavRecord.ReadEventAudio(path, _contextAudio.EventIndex);
            // The label counts from 1, matching the marker on the chart.
            MainForm.Instance.PlayAudioSample(wavRecord, SRProfile.PlayingAudioForEventFormat(_contextAudio.EventIndex + 1));
        }

        /// <summary>
        /// A small modal dialog with two labelled editors; true on OK.
        /// </summary>
        private bool ShowEditDialog(string title, string label1, Control editor1, string label2, Control editor2)
        {
            using (var form = new RadForm())
            {
                // Three rows: the two labelled editors, then the two buttons.
                var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 3, Padding = new Padding(8) };
                // A button with a DialogResult closes the modal form with that result.
                var ok = new RadButton { Text = "OK", DialogResult = DialogResult.OK };
                var cancel = new RadButton { Text = SRGeneral.Cancel, DialogResult = DialogResult.Cancel };
                table.Controls.Add(new RadLabel { Text = label1, AutoSize = true }, 0, 0);
                table.Controls.Add(editor1, 1, 0);
                table.Controls.Add(new RadLabel { Text = label2, AutoSize = true }, 0, 1);
                table.Controls.Add(editor2, 1, 1);
                table.Controls.Add(ok, 0, 2);
                table.Controls.Add(cancel, 1, 2);
                // Both editors are given one width so the columns line up.
                editor1.Width = editor2.Width = 160;

                form.Text = title;
                form.Icon = MainForm.Instance.Icon;
                form.ClientSize = new Size(280, 110);
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.MaximizeBox = false;
                form.MinimizeBox = false;
                form.ShowInTaskbar = false;
                form.StartPosition = FormStartPosition.CenterParent;
                // Enter accepts and Escape cancels.
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                form.Controls.Add(table);

                // Cancelling or closing the form returns false.
                return form.ShowDialog(this) == DialogResult.OK;
            }
        }

        #endregion ContextMenu
    }
}

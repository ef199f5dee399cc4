/*
 * Shows one measurement's octave-band levels as a clustered bar chart with a toggleable legend
 * beside it, plus a right-click menu for copying or saving the chart. AttachData stores the record
 * and rebuilds the legend. GenerateSeries then adds one bar series per enabled legend item and
 * labels every bar with its value. The legend items, the shared view configuration's octave view
 * list and colour list, and the record's cumulative octave data are read in step. Entry n of the
 * view list pairs with legend item n and colour n. A legend change writes its selection and colour
 * back into that shared configuration and redraws.
 */
namespace Lanrotia.NoiseSafe.Octave_Chart
{
    using ApplicationTrace;
    using Instrument_Interface;
    using Parameters;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using Telerik.WinControls.UI;
    using View_Configuration;
    using ZedGraph;

    public partial class OctaveChart : UserControl
    {
        /// <summary>
        /// Set by AttachData; GenerateSeries and the copy-as-text handler read its cumulative
        /// octave bands, so neither has data to show before a record is attached.
        /// </summary>
        private ResultRecord resultRecord;

        /// <summary>
        /// One entry per octave view list item whose parameter resolves, in view-list order; each
        /// entry's Index is its position in that list.
        /// </summary>
        private List<LegendItem> _legendItems;

        private ChartAreaContextMenu chartAreaContextMenu;

        /// <summary>
        /// Designer controls must exist before the menu, chart and legend are wired to them. The
        /// menu is built before InitialiseChart subscribes the right-click handler that shows it.
        /// </summary>
        public OctaveChart()
        {
            this.InitializeComponent();

            this.BuildChartAreaContextMenu();

            this.InitialiseChart();

            this.legend.OnLegendChange += new EventHandler(this.Legend_OnLegendChange);
            this.InitialiseLegend();
        }

        #region Public Methods
        /// <summary>
        /// Replaces the shown measurement and rebuilds the legend, from the current view, and every
        /// series. The title is the file name without extension in upper case, so "site_a.dat"
        /// becomes "SITE_A".
        /// </summary>
        public void AttachData(ResultRecord resultRecordIn)
        {
            // The legend is rebuilt before the series so GenerateSeries sees the current view
            // list's selections and colours.
            resultRecord = resultRecordIn;
            this.InitialiseLegend();

            this.octaveChartView.GraphPane.Title.Text = Path.GetFileNameWithoutExtension(resultRecord.GetPath()).ToUpper();

            this.GenerateSeries();
        }
        #endregion Public Methods


        #region GraphPane

        private void InitialiseChart()
        {
            octaveChartView.MouseDownEvent += this.OctaveChartView_MouseDownEvent;
            octaveChartView.MouseMoveEvent += this.OctaveChartView_MouseMoveEvent;
            octaveChartView.MouseUpEvent += this.OctaveChartView_MouseUpEvent;

            // ZedGraph's built-in menu is turned off; right-clicks instead open the custom chart
            // menu in OctaveChartView_MouseDownEvent.
            octaveChartView.IsShowContextMenu = false;
            octaveChartView.IsShowHScrollBar = false;
            octaveChartView.IsShowVScrollBar = false;

            GraphPane g = octaveChartView.GraphPane;
       
            g.Legend.Position = LegendPos.TopCenter;
            g.Legend.FontSpec.Family = "consalas";
            g.Legend.FontSpec.Size = 6;
            g.Legend.FontSpec.IsBold = false;
            g.Legend.IsVisible = false;

            g.Title.FontSpec.Family = "consalas";
            g.Title.FontSpec.Size = 6;
            g.Title.FontSpec.IsBold = false;

            // Cluster places the bars of each enabled series side by side within each band;
            // CreateBarLabels relies on this spacing to find bar centres.
            g.BarSettings.Type = BarType.Cluster;
            g.BarSettings.MinClusterGap = 0.2f;
  
            XAxis xAxis = g.XAxis;
            // A text axis plots the band values in order against these labels, one cluster per
            // octave band name.
            xAxis.Type = AxisType.Text;
            xAxis.Scale.TextLabels = OctaveRecord.OCTAVE_BANDS.ToArray();
            xAxis.Scale.MinGrace = 0;
            xAxis.Scale.MaxGrace = 0;

            xAxis.Title.FontSpec.Family = "consalas";
            xAxis.Title.FontSpec.Size = 7;
            xAxis.Title.FontSpec.IsBold = false;
            xAxis.Title.Text = "";

            xAxis.Scale.FontSpec.Family = "consalas";
            xAxis.Scale.FontSpec.Size = 7;
            xAxis.Scale.FontSpec.IsBold = false;

            xAxis.MajorGrid.IsVisible = true;
            xAxis.MajorGrid.DashOn = 3;
            xAxis.MajorGrid.DashOff = 1;
            xAxis.MajorGrid.Color = Color.FromArgb(207, 207, 207);

            xAxis.MajorTic.IsInside = false;
            xAxis.MajorTic.IsOutside = true;
            xAxis.MajorTic.IsOpposite = false;

            xAxis.MinorTic.IsInside = false;
            xAxis.MinorTic.IsOutside = true;
            xAxis.MinorTic.IsOpposite = false;

            YAxis yAxis = g.YAxis;

            yAxis.Title.FontSpec.Family = "consalas";
            yAxis.Title.FontSpec.Size = 7;
            yAxis.Title.FontSpec.IsBold = false;
            yAxis.Title.Text = "dB";

            yAxis.Scale.FontSpec.Family = "consalas";
            yAxis.Scale.FontSpec.Size = 7;
            yAxis.Scale.FontSpec.IsBold = false;
            // The level scale is fixed rather than auto-ranged, so charts of different records
            // compare directly: 0 to 140 dB in 5 dB steps gives 29 major grid lines.
            yAxis.Scale.MinAuto = false;
            yAxis.Scale.MaxAuto = false;
            yAxis.Scale.Min = 0;
            yAxis.Scale.Max = 140;
            yAxis.Scale.MajorStepAuto = false;
            yAxis.Scale.MajorStep = 5;

            yAxis.MajorGrid.IsVisible = true;
            yAxis.MajorGrid.DashOn = 3;
            yAxis.MajorGrid.DashOff = 1;
            yAxis.MajorGrid.Color = Color.FromArgb(207, 207, 207);

            yAxis.MajorTic.IsInside = false;
            yAxis.MajorTic.IsOutside = true;
            yAxis.MajorTic.IsOpposite = false;

            yAxis.MinorTic.IsInside = false;
            yAxis.MinorTic.IsOutside = false;
            yAxis.MinorTic.IsOpposite = false;
        }

        /// <summary>
        /// Returning true marks the right-click as handled so ZedGraph does no default processing
        /// for it; other buttons return false and keep their default behaviour.
        /// </summary>
        private bool OctaveChartView_MouseDownEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            bool handled = false;
            if (e.Button == MouseButtons.Right)
            {
                this.chartAreaContextMenu.Show(this.octaveChartView, e.Location);
                handled = true;
            }
            return handled;
        }

        /// <summary>
        /// Returning false leaves all mouse-move handling to the control.
        /// </summary>
        private bool OctaveChartView_MouseMoveEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            return false;
        }

        /// <summary>
        /// Returning false leaves all mouse-up handling to the control.
        /// </summary>
        private bool OctaveChartView_MouseUpEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            return false;
        }

        #endregion GraphPane

        /// <summary>
        /// Builds the legend from the shared view configuration: each view item's parameter name is
        /// looked up among the octave parameters. A legend item is made with the view item's
        /// selection state, the parameter's display name and the colour at the same position.
        /// </summary>
        private void InitialiseLegend()
        {
            this._legendItems = new List<LegendItem>();

            List<Color> colours = MainForm.Instance.ViewConfig.OctaveColourList;

            List<GenericViewListItem> octaveViewList = MainForm.Instance.ViewConfig.OctaveViewList;

            for (int i = 0; i < octaveViewList.Count; i++)
            {
                GenericViewListItem viewItem = octaveViewList[i];
                // A view item whose parameter lookup gives null gets no legend item.
                var parameter = ParameterBase.ParametersOctave[viewItem.ParameterName];
                if (parameter != null)
                {
                    string text = parameter.GetDisplayName();
                    LegendItem li = new LegendItem(i, viewItem.Selected, text, colours[i]);
                    this._legendItems.Add(li);
                }
            }
            this.legend.PopulateLegend(this._legendItems);
        }

        private void RefreshGridShadingBars()
        {
        }

        #region ContextMenu
        private void BuildChartAreaContextMenu()
        {
            this.chartAreaContextMenu = new ChartAreaContextMenu();
            this.chartAreaContextMenu.OnCopyClick += new EventHandler(this.ChartAreaContextMenu_OnCopyClick);
            this.chartAreaContextMenu.OnCopyTextClick += new EventHandler(this.ChartAreaContextMenu_OnCopyTextClick);
            this.chartAreaContextMenu.OnSaveImageAsClick += new EventHandler(this.ChartAreaContextMenu_OnSaveImageAsClick);
            this.chartAreaContextMenu.DropDownOpening += new CancelEventHandler(this.ChartAreaContextMenu_DropDownOpening);
            this.chartAreaContextMenu.DropDownClosed += new EventHandler(this.ChartAreaContextMenu_DropDownClosed);
        }

        private void ChartAreaContextMenu_DropDownOpening(object sender, CancelEventArgs e)
        {
        }

        private void ChartAreaContextMenu_DropDownClosed(object sender, EventArgs e)
        {
        }

        private void ChartAreaContextMenu_OnCopyClick(object sender, EventArgs e)
        {
            this.octaveChartView.Copy(false);
        }

        /// <summary>
        /// Builds a tab-separated table of the enabled series and puts it on the clipboard through
        /// a temporary rich text editor.
        /// </summary>
        private void ChartAreaContextMenu_OnCopyTextClick(object sender, EventArgs e)
        {
            try
            {
                List<GenericViewListItem> octaveViewList = MainForm.Instance.ViewConfig.OctaveViewList;
                using (RadRichTextEditor radRichTextEditorDocument = new RadRichTextEditor())
                {
                    StringBuilder clipBoardText = new StringBuilder();

                    // The resource heading holds literal backslash-t sequences, turned into real
                    // tabs here so the heading columns line up with the band columns.
                    clipBoardText.AppendLine(String_Resources.SROctave.TableHeading.Replace(@"\t", "\t"));

                    int legendIndex = 0;

                    foreach (GenericViewListItem viewListItem in octaveViewList)
                    {
                        var parametersOctave = OctaveRecord.OCTAVE_PARAMETER_ORDER;
                        // Position of this parameter in the fixed octave parameter order, which is
                        // the row of the record's Octaves to read.
                        int index = parametersOctave.IndexOf(viewListItem.ParameterName);

                        LegendItem li = this._legendItems[legendIndex];
   
                        if (li.Enabled)
                        {
                            // Each row is the series name followed by one tab-separated cell per
                            // band, such as 63.4 becoming "\t63.4 dB".
                            clipBoardText.Append(string.Format("{0}", li.Text));

                            foreach (double bandV in this.resultRecord.AmmendmentRecord.CumulativeRecord.Octaves[index].Bands)
                            {
                                clipBoardText.Append(string.Format("\t{0:N1} dB", bandV));
                            }

                            clipBoardText.AppendLine("");
                        }

                        legendIndex++;
                    }

                    radRichTextEditorDocument.Text = clipBoardText.ToString();
                    
                    // The whole document is selected, from first to last position, so the editor's
                    // Copy places all of the built text on the clipboard.
                    Telerik.WinForms.Documents.DocumentPosition startPosition = radRichTextEditorDocument.Document.CaretPosition;
                    Telerik.WinForms.Documents.DocumentPosition endPosition = new Telerik.WinForms.Documents.DocumentPosition(startPosition);
                    
                    startPosition.MoveToFirstPositionInDocument();
                    endPosition.MoveToLastPositionInDocument();
                    
                    radRichTextEditorDocument.Document.Selection.AddSelectionStart(startPosition);
                    radRichTextEditorDocument.Document.Selection.AddSelectionEnd(endPosition);

                    radRichTextEditorDocument.Copy();
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged with its stack trace and not rethrown, so a failed copy
                // leaves the chart running.
                ApplicationTraceWriter.Error("OctaveChart.ChartAreaContextMenu_OnCopyTextClick()", string.Format("{0} {1}", ex.Message, ex.StackTrace));
            }
        }

        private void ChartAreaContextMenu_OnSaveImageAsClick(object sender, EventArgs e)
        {
            this.octaveChartView.SaveAs();
        }
        #endregion ContextMenu

        /// <summary>
        /// Rebuilds the chart from scratch: old series and old bar labels are removed, and a bar
        /// series is added for each enabled legend item. Labels are then recreated, axes
        /// recalculated and the control redrawn.
        /// </summary>
        private void GenerateSeries()
        {
            List<Color> colours = MainForm.Instance.ViewConfig.OctaveColourList;

            List<GenericViewListItem> viewList = MainForm.Instance.ViewConfig.OctaveViewList;

            GraphPane myPane = octaveChartView.GraphPane;
            myPane.CurveList.Clear();

            // Walks backwards so RemoveAt does not shift the items still to be checked; only bar
            // labels are removed, other graph objects stay.
            for (int i = myPane.GraphObjList.Count - 1; i >= 0; i--)
            {
                if (myPane.GraphObjList[i] is OctaveBarLabel)
                {
                    myPane.GraphObjList.RemoveAt(i);
                }
            }

            int legendIndex = 0;

            foreach (GenericViewListItem viewListItem in viewList)
            {
                var parametersOctave = OctaveRecord.OCTAVE_PARAMETER_ORDER;
                // Maps the view item to its row in the record's octave data, independent of the
                // view list's own order.
                int index = parametersOctave.IndexOf(viewListItem.ParameterName);

                LegendItem li = this._legendItems[legendIndex];

                if (li.Enabled)
                {
                    // The fill is set to the legend colour as a solid fill, in place of the
                    // default bar fill.
                    BarItem bi = myPane.AddBar(li.Text, null, resultRecord.AmmendmentRecord.CumulativeRecord.Octaves[index].Bands.ToArray(), li.Colour);
                    bi.Bar.Fill = new Fill(li.Colour);
                    bi.IsVisible = li.Enabled;
                }

                legendIndex++;
            }

            // Labels are created after all series are added, because a bar's position in its
            // cluster depends on how many series there are.
            this.CreateBarLabels(this.octaveChartView.MasterPane);

            // AxisChange recalculates the axes for the new curves before the Invalidate below
            // repaints.
            this.octaveChartView.AxisChange();

            this.RefreshGridShadingBars();

            this.octaveChartView.Invalidate();
        }

        /// <summary>
        /// Places a value label above every bar of every bar series on the first pane. j starts at
        /// the centre of this series' first bar and k is the distance between its first and second
        /// bar centres. Each later label is then stepped by k, so this reads points 0 and 1 of
        /// every bar series.
        /// </summary>
        private void CreateBarLabels(MasterPane pane)
        {
            GraphPane g = pane.PaneList[0];

            float barWidth = 0;
            double j = 0;
            double k = 0;

            foreach (CurveItem curve in g.CurveList)
            {
                BarItem bar = curve as BarItem;
                if (bar != null)
                {
                    IPointList pointList = curve.Points;
                    ValueHandler vh = new ValueHandler(g, true);
                    // The curve's position in the list selects its slot within each cluster, so
                    // each series gets its own x offsets.
                    int curveIndex = g.CurveList.IndexOf(curve);
                    barWidth = bar.GetBarWidth(g);
                    j = vh.BarCenterValue(bar, barWidth, 0, pointList[0].Y, curveIndex);
                    k = vh.BarCenterValue(bar, barWidth, 1, pointList[1].Y, curveIndex) - j;
                    for (int i = 0; i < pointList.Count; i++)
                    {
                        // The label sits 2 dB above the bar top: a 63.4 dB bar gets the text "63.4
                        // dB" anchored at 65.4.
                        float yValue = (float)pointList[i].Y + 2f;

                        OctaveBarLabel tag = new OctaveBarLabel(string.Format("{0:N1} dB", pointList[i].Y), (float)j, yValue);
                        tag.Location.CoordinateFrame = CoordType.AxisXYScale;
                        tag.FontSpec.Size = 7.0f;
                        tag.FontSpec.IsBold = false;
                        tag.FontSpec.FontColor = Color.Black;
                        // Rotated 90 degrees with left alignment, so the text runs upward from
                        // just above the bar and fits the narrow clustered bars.
                        tag.FontSpec.Angle = 90;
                        tag.Location.AlignH = AlignH.Left;
                        tag.Location.AlignV = AlignV.Center;
                        tag.FontSpec.Border.IsVisible = false;
                        tag.FontSpec.Fill.IsVisible = false;
                        g.GraphObjList.Add(tag);
                        j = j + k;
                    }
                }
            }
        }

        /// <summary>
        /// Stores the changed item and copies its selection and colour into the shared view
        /// configuration, so later legend rebuilds and charts using that configuration keep the
        /// change. It then redraws the series.
        /// </summary>
        private void Legend_OnLegendChange(object sender, EventArgs e)
        {
            LegendChangedEventArgs lce = e as LegendChangedEventArgs;

            if (lce != null)
            {
                LegendItem li = lce.Item;

                // li.Index is the item's position from InitialiseLegend, used to index both the
                // legend list and the configuration lists.
                this._legendItems[li.Index] = li;

                List<Color> colours = MainForm.Instance.ViewConfig.OctaveColourList;

                MainForm.Instance.ViewConfig.OctaveViewList[li.Index].Selected = li.Enabled;
                colours[li.Index] = li.Colour;

                this.GenerateSeries();
            }
        }

        /// <summary>
        /// Renders the pane to a 1800 by 1200 pixel PNG at 150 dpi (12 by 8 inches) in the temp
        /// folder and returns its path. It returns null if rendering or saving throws; the caller
        /// is left with the file.
        /// </summary>
        public string CreateChartAsImageFile()
        {
            int width = 1800;
            int height = 1200;
            int dpi = 150;

            GraphPane pane = octaveChartView.GraphPane;

            try
            {
                // The in-chart legend, normally hidden, is shown only for the exported image; the
                // finally block hides it again on both the success and failure paths.
                pane.Legend.IsVisible = true;

                using (Bitmap bitmap = pane.GetImage(width, height, dpi, true))
                {
                    // A new GUID per call keeps repeated exports from overwriting each other's
                    // files.
                    string tempFileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + ".png");
                    
                    bitmap.Save(tempFileName, ImageFormat.Png);

                    return tempFileName;
                }
            }

            catch (Exception)
            {
                ApplicationTraceWriter.Info("OctaveChart.CreateChartAsImageFile()", string.Format("Exception: Width = {0}, Height = {1}, DPI = {2}", width, height, dpi));
            }
            finally
            {
                pane.Legend.IsVisible = false;
            }

            return null;
        }
    }
}

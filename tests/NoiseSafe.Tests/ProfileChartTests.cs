/*
 * Tests that open a result written by ResultPagesTests, sometimes with a pause, exclusion zone,
 * audio event and note added to its amendment, then check and drive the one-second profile chart
 * MainForm shows for it. Every test body runs on the UI thread through Ui.Run. Controls are found
 * by walking the control tree, private menu items are read by reflection, and mouse input is
 * raised by calling Control's protected handlers at pixel points worked out from axis values. The
 * tests rely on ResultPagesTests' private Open and on its three-sample result.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Lanrotia.NoiseSafe;
using Lanrotia.NoiseSafe.Instrument_Interface;
using Lanrotia.NoiseSafe.One_Second_Profile_Chart;
using Lanrotia.NoiseSafe.Profile_Chart;
using Telerik.WinControls.UI;
using Xunit;
using ZedGraph;

namespace NoiseSafe.Tests
{
    /// <summary>
    /// The one-second profile chart as MainForm shows it for an opened result.
    /// </summary>
    public class ProfileChartTests
    {
        [Fact]
        public void Opened_result_draws_its_traces_and_decorations()
        {
            // Writes the result and its amendment to disk; Open then loads it into MainForm, so
            // the chart below is drawn from that file.
            string path = WriteDecoratedResult();
            ResultRecord record = Open(path);

            Ui.Run(() =>
            {
                // Find searches depth-first, so this is the first ZedGraphControl inside the first
                // OneSecondProfileChart.
                GraphPane pane = Find<ZedGraphControl>(Find<OneSecondProfileChart>(MainForm.Instance)).GraphPane;
                var view = MainForm.Instance.ViewConfig.ProfileViewList;

                // One curve per selected trace; the motion trace as bars, the others as lines.
                Assert.Equal(view.Count(v => v.Selected), pane.CurveList.Count);
                // Single fails on zero or on several matches, so exactly one curve may carry bar
                // points.
                Assert.IsType<BarItem>(pane.CurveList.Single(c => c.Points is BarPointPairList));
                // The precision of 1 means the third point of the first line curve must match the
                // record's Laeq once both are rounded to one decimal place.
                Assert.Equal(record.ProfileRecords[2].Laeq, pane.CurveList.OfType<LineItem>().First().Points[2].Y, 1);

                // Each decoration added by WriteDecoratedResult must appear as exactly one graph
                // object; bars are matched by their type name.
                Assert.Single(Bars(pane, "PauseBar"));
                Assert.Single(Bars(pane, "ExclusionZoneBar"));
                Assert.Single(pane.GraphObjList.OfType<NoteBox>());
                Assert.Single(pane.GraphObjList.OfType<NoteBoxArrow>());
                // The audio event's label is found by its Tag rather than by its text.
                Assert.Single(pane.GraphObjList.OfType<TextObj>().Where(t => t.Tag is AudioEventRecord));
                // The result stores no clip, so its audio event offers no Play audio.
                var chart = Find<OneSecondProfileChart>(MainForm.Instance);
                // Right-clicks 100 ms into the audio event, half a unit below the top of the level
                // axis, which opens the chart's context menu for that point.
                Mouse(Find<ZedGraphControl>(chart), "OnMouseDown", MouseButtons.Right, pane, record.AmmendmentRecord.AudioEventRecords[0].StartTime.AddMilliseconds(100), pane.YAxis.Scale.Max - 0.5);
                Assert.False(MenuItem(chart, "_playAudioItem").Enabled);

                // The report's zone text: the inclusion zone, then the one exclusion zone.
                Assert.Equal(2, Find<OneSecondProfileChart>(MainForm.Instance).GetExclusionTextForReport().Count);
                // The value only gives Ui.Run something to return.
                return 0;
            });
        }

        [Fact]
        public void Adding_and_disabling_an_exclusion_zone_recalculates_the_result()
        {
            ResultRecord record = Open(WriteDecoratedResult());

            Ui.Run(() =>
            {
                var chart = Find<OneSecondProfileChart>(MainForm.Instance);
                var view = Find<ZedGraphControl>(chart);
                GraphPane pane = view.GraphPane;
                var zones = record.AmmendmentRecord.ExclusionZoneRecords;
                // The values as calculated when the result was made.
                record.Recalculate();
                // D1Laeq of the inclusion zone while only the first exclusion zone exists.
                double before = record.AmmendmentRecord.InclusionZoneRecord[0].D1Laeq;
                // Mid-height on the level axis, so the clicks land inside the plot.
                double y = (pane.YAxis.Scale.Min + pane.YAxis.Scale.Max) / 2;

                // Add Exclusion Zone, then drag over the last sample.
                DateTime last = record.ProfileRecords[2].SampleTime;
                // The right-click places the menu at the last sample, Add Exclusion Zone switches
                // the chart to zone drawing, and the left drag from that sample to one second
                // later marks the zone.
                Mouse(view, "OnMouseDown", MouseButtons.Right, pane, last, y);
                MenuItem(chart, "_zoneAddItem").PerformClick();
                Mouse(view, "OnMouseDown", MouseButtons.Left, pane, last, y);
                Mouse(view, "OnMouseMove", MouseButtons.Left, pane, last.AddSeconds(1), y);
                Mouse(view, "OnMouseUp", MouseButtons.Left, pane, last.AddSeconds(1), y);

                // The zone from WriteDecoratedResult starts at the result's start, so the new one
                // is second.
                Assert.Equal(2, zones.Count);
                Assert.Equal(last, zones[1].StartTime);
                Assert.True(record.IsModified);
                double excluded = record.AmmendmentRecord.InclusionZoneRecord[0].D1Laeq;
                Assert.NotEqual(before, excluded);
                // Each zone draws one bar, so the chart now shows two.
                Assert.Equal(2, Bars(pane, "ExclusionZoneBar").Count());

                // Disabling it from its context menu puts its samples back.
                Mouse(view, "OnMouseDown", MouseButtons.Right, pane, last.AddMilliseconds(500), y);
                // A right-click inside the new zone opens its menu with Enabled ticked.
                Assert.True(MenuItem(chart, "_zoneEnabledItem").IsChecked);
                MenuItem(chart, "_zoneEnabledItem").PerformClick();
                Assert.False(zones[1].Enabled);
                // Precision 2: the level must match the earlier one to two decimal places once the
                // zone no longer removes samples.
                Assert.Equal(before, record.AmmendmentRecord.InclusionZoneRecord[0].D1Laeq, 2);
                return 0;
            });
        }

        [Fact]
        public void Left_drag_zooms_the_time_axis_to_the_dragged_span()
        {
            // A plain result with no decorations, so no zone or note lies under the drag.
            ResultRecord record = Open(ResultPagesTests.WriteResult(false));

            Ui.Run(() =>
            {
                var view = Find<ZedGraphControl>(Find<OneSecondProfileChart>(MainForm.Instance));
                GraphPane pane = view.GraphPane;
                // One tenth below the top of the level axis, clear of the bars along the bottom.
                double y = pane.YAxis.Scale.Max - (pane.YAxis.Scale.Max - pane.YAxis.Scale.Min) / 10;
                DateTime from = record.ProfileRecords[0].SampleTime.AddMilliseconds(500), to = from.AddSeconds(1);
                // The time-axis span per chart pixel. Mouse points are rounded to whole pixels, so
                // the zoomed edges may be off by up to this much; for example, a span of 3 s drawn
                // over 300 px gives 0.01 s.
                double pixel = (pane.XAxis.Scale.Max - pane.XAxis.Scale.Min) / pane.Chart.Rect.Width;

                Mouse(view, "OnMouseDown", MouseButtons.Left, pane, from, y);
                Mouse(view, "OnMouseMove", MouseButtons.Left, pane, to, y);
                Mouse(view, "OnMouseUp", MouseButtons.Left, pane, to, y);

                // To the pixel the drag covered; Zoom Out All has the earlier span to go back to.
                Assert.Equal(from.ToOADate(), pane.XAxis.Scale.Min, pixel);
                Assert.Equal(to.ToOADate(), pane.XAxis.Scale.Max, pixel);
                Assert.False(pane.ZoomStack.IsEmpty);
                return 0;
            });
        }

        /// <summary>
        /// The three-sample result of ResultPagesTests, with one pause, exclusion zone, audio
        /// event and note added to its amendment.
        /// </summary>
        private static string WriteDecoratedResult()
        {
            // The amendment written beside the result by ResultPagesTests is read back, extended
            // and written again.
            string path = ResultPagesTests.WriteResult(false);
            var amendment = AmmendmentRecordJson.Read(path);
            DateTime start = amendment.CumulativeRecord.StartTime;
            // The pause and the exclusion zone cover the first second and the audio event the
            // second one. The note's box is centred one second in at level 95, with its arrow
            // ending at 85.
            amendment.PauseRecords.Add(new PauseEventRecord { StartTime = start, EndTime = start.AddSeconds(1) });
            amendment.AudioEventRecords.Add(new AudioEventRecord { StartTime = start.AddSeconds(1), EndTime = start.AddSeconds(2) });
            amendment.InsertExclusionZoneRecord(new ExclusionZoneRecord { StartTime = start, EndTime = start.AddSeconds(1) });
            amendment.InsertProfileNote(new ProfileNoteRecord { Text = "note", BoxCentreX = start.AddSeconds(1).ToOADate(), BoxCentreY = 95, ArrowEndX = start.AddSeconds(1).ToOADate(), ArrowEndY = 85 });
            // Write must succeed, or the opened result would show none of these decorations.
            Assert.True(amendment.Write());
            return path;
        }

        private static ResultRecord Open(string path)
        {
            // Calls ResultPagesTests' private static Open with no target instance, so MainForm
            // opens the result the same way those tests do.
            return (ResultRecord)typeof(ResultPagesTests).GetMethod("Open", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { path });
        }

        private static T Find<T>(Control root) where T : Control
        {
            // Returns root when it is a T. Otherwise it returns the first match found in the child
            // subtrees in order, or null when there is none.
            return (root as T) ?? root.Controls.Cast<Control>().Select(Find<T>).FirstOrDefault(c => c != null);
        }

        private static System.Collections.Generic.IEnumerable<VerticalBar> Bars(GraphPane pane, string type)
        {
            // The runtime type name must equal the given name exactly, so a bar of a subclass with
            // another name is not counted.
            return pane.GraphObjList.OfType<VerticalBar>().Where(b => b.GetType().Name == type);
        }

        private static RadMenuItem MenuItem(DecoratedProfileChart chart, string name)
        {
            // Reads a private instance field declared on DecoratedProfileChart; the one-second
            // chart passed in is read through that declaring type.
            return (RadMenuItem)typeof(DecoratedProfileChart).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(chart);
        }

        /// <summary>
        /// Raises a mouse event on the chart at a time and level.
        /// </summary>
        private static void Mouse(ZedGraphControl view, string handler, MouseButtons button, GraphPane pane, DateTime x, double y)
        {
            // GeneralTransform turns the OADate time and the level into screen pixels within the
            // pane.
            PointF point = pane.GeneralTransform(x.ToOADate(), y, CoordType.AxisXYScale);
            var args = new MouseEventArgs(button, 1, (int)Math.Round(point.X), (int)Math.Round(point.Y), 0);
            // The handlers are protected on Control, so reflection calls them; the call still
            // dispatches to ZedGraphControl's overrides.
            typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { args });
        }
    }
}

namespace Lanrotia.NoiseSafe.Profile_Chart
{
    using System.ComponentModel;
    using Telerik.WinControls.UI;
    using ZedGraph;

    public partial class DecoratedProfileChart
    {
        private IContainer components;

        private RadSplitContainer splitContainer;
        private SplitPanel leftSplitPanel;
        private SplitPanel rightSplitPanel;

        private ZedGraphControl profileChartView;
        private ProfileLegend legend;
        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainer = new RadSplitContainer();
            this.leftSplitPanel = new SplitPanel();
            this.profileChartView = new ZedGraphControl();
            this.rightSplitPanel = new SplitPanel();
            this.legend = new ProfileLegend();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.leftSplitPanel)).BeginInit();
            this.leftSplitPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rightSplitPanel)).BeginInit();
            this.rightSplitPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Controls.Add(this.leftSplitPanel);
            this.splitContainer.Controls.Add(this.rightSplitPanel);
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.splitContainer.Size = new System.Drawing.Size(1087, 696);
            this.splitContainer.TabIndex = 0;
            this.splitContainer.TabStop = false;
            // 
            // leftSplitPanel
            // 
            this.leftSplitPanel.Controls.Add(this.profileChartView);
            this.leftSplitPanel.Location = new System.Drawing.Point(0, 0);
            this.leftSplitPanel.Name = "leftSplitPanel";
            this.leftSplitPanel.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.leftSplitPanel.Size = new System.Drawing.Size(908, 696);
            this.leftSplitPanel.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0.3384118F, 0F);
            this.leftSplitPanel.SizeInfo.SplitterCorrection = new System.Drawing.Size(322, 0);
            this.leftSplitPanel.TabIndex = 0;
            this.leftSplitPanel.TabStop = false;
            // 
            // profileChartView
            // 
            this.profileChartView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.profileChartView.Location = new System.Drawing.Point(0, 0);
            this.profileChartView.Name = "profileChartView";
            this.profileChartView.ScrollGrace = 0D;
            this.profileChartView.ScrollMaxX = 0D;
            this.profileChartView.ScrollMaxY = 0D;
            this.profileChartView.ScrollMaxY2 = 0D;
            this.profileChartView.ScrollMinX = 0D;
            this.profileChartView.ScrollMinY = 0D;
            this.profileChartView.ScrollMinY2 = 0D;
            this.profileChartView.Size = new System.Drawing.Size(908, 696);
            this.profileChartView.TabIndex = 0;
            this.profileChartView.UseExtendedPrintDialog = true;
            // 
            // rightSplitPanel
            // 
            this.rightSplitPanel.Controls.Add(this.legend);
            this.rightSplitPanel.Location = new System.Drawing.Point(912, 0);
            this.rightSplitPanel.Name = "rightSplitPanel";
            this.rightSplitPanel.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.rightSplitPanel.Size = new System.Drawing.Size(175, 696);
            this.rightSplitPanel.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(-0.3384118F, 0F);
            this.rightSplitPanel.SizeInfo.SplitterCorrection = new System.Drawing.Size(-322, 0);
            this.rightSplitPanel.TabIndex = 1;
            this.rightSplitPanel.TabStop = false;
            // 
            // legend
            // 
            this.legend.Dock = System.Windows.Forms.DockStyle.Top;
            this.legend.Location = new System.Drawing.Point(0, 0);
            this.legend.Name = "legend";
            this.legend.Size = new System.Drawing.Size(175, 212);
            this.legend.TabIndex = 0;
            // 
            // DecoratedProfileChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.Name = "DecoratedProfileChart";
            this.Size = new System.Drawing.Size(1087, 696);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.leftSplitPanel)).EndInit();
            this.leftSplitPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rightSplitPanel)).EndInit();
            this.rightSplitPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}

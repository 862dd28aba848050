namespace ZenraBex
{
    partial class QSAmplitudeHistogramChartCtrl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series5 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            this.panelMain = new System.Windows.Forms.Panel();
            this.panelTopLeft = new System.Windows.Forms.Panel();
            this.buttonPrint = new BorderlessButton();
            this.buttonCopy = new System.Windows.Forms.Button();
            this.buttonZoomOut = new System.Windows.Forms.Button();
            this.checkBoxShowPercents = new System.Windows.Forms.CheckBox();
            this.labelThreshold = new System.Windows.Forms.Label();
            this.checkBoxLogScale = new System.Windows.Forms.CheckBox();
            this.panelInterval = new System.Windows.Forms.Panel();
            this.histogramLabel = new System.Windows.Forms.Label();
            this.comboBoxIntervalNumber = new System.Windows.Forms.ComboBox();
            this.chartAmplitudeHistogram = new QSChart();
            this.panelMain.SuspendLayout();
            this.panelTopLeft.SuspendLayout();
            this.panelInterval.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartAmplitudeHistogram)).BeginInit();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.panelTopLeft);
            this.panelMain.Controls.Add(this.checkBoxShowPercents);
            this.panelMain.Controls.Add(this.labelThreshold);
            this.panelMain.Controls.Add(this.checkBoxLogScale);
            this.panelMain.Controls.Add(this.panelInterval);
            this.panelMain.Controls.Add(this.chartAmplitudeHistogram);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(473, 257);
            this.panelMain.TabIndex = 31;
            // 
            // panelTopLeft
            // 
            this.panelTopLeft.BackColor = System.Drawing.Color.Transparent;
            this.panelTopLeft.Controls.Add(this.buttonPrint);
            this.panelTopLeft.Controls.Add(this.buttonCopy);
            this.panelTopLeft.Controls.Add(this.buttonZoomOut);
            this.panelTopLeft.Location = new System.Drawing.Point(0, 30);
            this.panelTopLeft.Margin = new System.Windows.Forms.Padding(0);
            this.panelTopLeft.Name = "panelTopLeft";
            this.panelTopLeft.Size = new System.Drawing.Size(28, 95);
            this.panelTopLeft.TabIndex = 45;
            // 
            // buttonPrint
            // 
            this.buttonPrint.BackColor = System.Drawing.Color.White;
            this.buttonPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonPrint.FlatAppearance.BorderSize = 0;
            this.buttonPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPrint.Image = global::ZenraBex.Properties.Resources.QSPrint;
            this.buttonPrint.Location = new System.Drawing.Point(0, 25);
            this.buttonPrint.Margin = new System.Windows.Forms.Padding(0);
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Size = new System.Drawing.Size(23, 23);
            this.buttonPrint.TabIndex = 31;
            this.buttonPrint.TabStop = false;
            this.buttonPrint.UseVisualStyleBackColor = false;
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // buttonCopy
            // 
            this.buttonCopy.BackColor = System.Drawing.Color.Transparent;
            this.buttonCopy.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonCopy.FlatAppearance.BorderSize = 0;
            this.buttonCopy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCopy.ForeColor = System.Drawing.Color.Transparent;
            this.buttonCopy.Image = global::ZenraBex.Properties.Resources.CopyImage;
            this.buttonCopy.Location = new System.Drawing.Point(0, 0);
            this.buttonCopy.Margin = new System.Windows.Forms.Padding(0);
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.Size = new System.Drawing.Size(27, 24);
            this.buttonCopy.TabIndex = 30;
            this.buttonCopy.TabStop = false;
            this.buttonCopy.UseVisualStyleBackColor = false;
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // buttonZoomOut
            // 
            this.buttonZoomOut.BackColor = System.Drawing.Color.Transparent;
            this.buttonZoomOut.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonZoomOut.FlatAppearance.BorderSize = 0;
            this.buttonZoomOut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonZoomOut.ForeColor = System.Drawing.Color.Transparent;
            this.buttonZoomOut.Image = global::ZenraBex.Properties.Resources.ZoomOutIcon16x16;
            this.buttonZoomOut.Location = new System.Drawing.Point(0, 53);
            this.buttonZoomOut.Margin = new System.Windows.Forms.Padding(0);
            this.buttonZoomOut.Name = "buttonZoomOut";
            this.buttonZoomOut.Size = new System.Drawing.Size(20, 20);
            this.buttonZoomOut.TabIndex = 29;
            this.buttonZoomOut.TabStop = false;
            this.buttonZoomOut.UseVisualStyleBackColor = false;
            this.buttonZoomOut.Visible = false;
            this.buttonZoomOut.Click += new System.EventHandler(this.buttonZoomOut_Click);
            // 
            // checkBoxShowPercents
            // 
            this.checkBoxShowPercents.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxShowPercents.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxShowPercents.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxShowPercents.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxShowPercents.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxShowPercents.Location = new System.Drawing.Point(350, 1);
            this.checkBoxShowPercents.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxShowPercents.Name = "checkBoxShowPercents";
            this.checkBoxShowPercents.Size = new System.Drawing.Size(107, 18);
            this.checkBoxShowPercents.TabIndex = 2;
            this.checkBoxShowPercents.TabStop = false;
            this.checkBoxShowPercents.Text = "Show &% Axis:";
            this.checkBoxShowPercents.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxShowPercents.UseVisualStyleBackColor = false;
            this.checkBoxShowPercents.Visible = false;
            this.checkBoxShowPercents.CheckedChanged += new System.EventHandler(this.checkBoxShowPercents_CheckedChanged);
            // 
            // labelThreshold
            // 
            this.labelThreshold.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelThreshold.AutoSize = true;
            this.labelThreshold.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelThreshold.Location = new System.Drawing.Point(5, 227);
            this.labelThreshold.Name = "labelThreshold";
            this.labelThreshold.Size = new System.Drawing.Size(18, 12);
            this.labelThreshold.TabIndex = 21;
            this.labelThreshold.Text = "0.0";
            // 
            // checkBoxLogScale
            // 
            this.checkBoxLogScale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxLogScale.AutoSize = true;
            this.checkBoxLogScale.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxLogScale.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxLogScale.Location = new System.Drawing.Point(5, 238);
            this.checkBoxLogScale.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxLogScale.Name = "checkBoxLogScale";
            this.checkBoxLogScale.Size = new System.Drawing.Size(36, 16);
            this.checkBoxLogScale.TabIndex = 16;
            this.checkBoxLogScale.TabStop = false;
            this.checkBoxLogScale.Text = "log";
            this.checkBoxLogScale.UseVisualStyleBackColor = true;
            this.checkBoxLogScale.CheckedChanged += new System.EventHandler(this.checkBoxLogScale_CheckedChanged);
            // 
            // panelInterval
            // 
            this.panelInterval.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panelInterval.Controls.Add(this.histogramLabel);
            this.panelInterval.Controls.Add(this.comboBoxIntervalNumber);
            this.panelInterval.Location = new System.Drawing.Point(322, 231);
            this.panelInterval.Name = "panelInterval";
            this.panelInterval.Size = new System.Drawing.Size(150, 20);
            this.panelInterval.TabIndex = 22;
            this.panelInterval.Visible = false;
            // 
            // histogramLabel
            // 
            this.histogramLabel.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.histogramLabel.ForeColor = System.Drawing.SystemColors.Highlight;
            this.histogramLabel.Location = new System.Drawing.Point(0, 0);
            this.histogramLabel.Margin = new System.Windows.Forms.Padding(0);
            this.histogramLabel.Name = "histogramLabel";
            this.histogramLabel.Size = new System.Drawing.Size(57, 18);
            this.histogramLabel.TabIndex = 0;
            this.histogramLabel.Text = "Intervals:";
            this.histogramLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxIntervalNumber
            // 
            this.comboBoxIntervalNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxIntervalNumber.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxIntervalNumber.Items.AddRange(new object[] {
            "32",
            "64",
            "128",
            "256",
            "512",
            "1024"});
            this.comboBoxIntervalNumber.Location = new System.Drawing.Point(58, 0);
            this.comboBoxIntervalNumber.Margin = new System.Windows.Forms.Padding(0);
            this.comboBoxIntervalNumber.Name = "comboBoxIntervalNumber";
            this.comboBoxIntervalNumber.SelectedIndex = 5;
            this.comboBoxIntervalNumber.Text = "1024";
            this.comboBoxIntervalNumber.Size = new System.Drawing.Size(86, 20);
            this.comboBoxIntervalNumber.TabIndex = 1;
            this.comboBoxIntervalNumber.SelectedIndexChanged += new System.EventHandler(this.comboBoxIntervalNumber_SelectedIndexChanged);
            // 
            // chartAmplitudeHistogram
            // 
            this.chartAmplitudeHistogram.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.None;
            this.chartAmplitudeHistogram.BackSecondaryColor = System.Drawing.Color.White;
            this.chartAmplitudeHistogram.BorderlineColor = System.Drawing.Color.FromArgb(26, 59, 105);
            this.chartAmplitudeHistogram.BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            this.chartAmplitudeHistogram.BorderlineWidth = 0;
            chartArea1.Area3DStyle.Inclination = 15;
            chartArea1.Area3DStyle.IsClustered = true;
            chartArea1.Area3DStyle.IsRightAngleAxes = false;
            chartArea1.Area3DStyle.Perspective = 10;
            chartArea1.Area3DStyle.Rotation = 10;
            chartArea1.Area3DStyle.WallWidth = 0;
            chartArea1.AxisX.LabelAutoFitMaxFontSize = 12;
            chartArea1.AxisX.LabelAutoFitMinFontSize = 8;
            chartArea1.AxisX.LabelAutoFitStyle = ((System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles)(((System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.IncreaseFont | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.DecreaseFont)
            | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.LabelsAngleStep90)));
            chartArea1.AxisX.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            chartArea1.AxisX.LabelStyle.Format = "G7";
            chartArea1.AxisX.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisX.ScaleView.MinSize = 1D;
            chartArea1.AxisX.Title = "Amplitude";
            chartArea1.AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisX2.LabelAutoFitStyle = ((System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles)((System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.IncreaseFont | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.DecreaseFont)));
            chartArea1.AxisX2.LabelStyle.Format = "G7";
            chartArea1.AxisX2.ScaleView.MinSize = 1D;
            chartArea1.AxisY.LabelAutoFitMaxFontSize = 12;
            chartArea1.AxisY.LabelAutoFitMinFontSize = 8;
            chartArea1.AxisY.LabelAutoFitStyle = ((System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles)((System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.IncreaseFont | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.DecreaseFont)));
            chartArea1.AxisY.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            chartArea1.AxisY.LabelStyle.Format = "G7";
            chartArea1.AxisY.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisY.ScaleView.MinSize = 1D;
            chartArea1.AxisY.Title = "Frequency";
            chartArea1.AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisY2.IsLabelAutoFit = false;
            chartArea1.AxisY2.LabelAutoFitStyle = ((System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles)((System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.IncreaseFont | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.DecreaseFont)));
            chartArea1.AxisY2.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            chartArea1.AxisY2.LabelStyle.Format = "G7";
            chartArea1.AxisY2.ScaleView.MinSize = 1D;
            chartArea1.BackColor = System.Drawing.Color.WhiteSmoke;
            chartArea1.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.None;
            chartArea1.BackSecondaryColor = System.Drawing.Color.White;
            chartArea1.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea1.CursorX.IsUserEnabled = true;
            chartArea1.CursorX.IsUserSelectionEnabled = true;
            chartArea1.CursorX.LineColor = System.Drawing.Color.Transparent;
            chartArea1.CursorX.LineWidth = 2;
            chartArea1.CursorY.AutoScroll = false;
            chartArea1.CursorY.IsUserEnabled = true;
            chartArea1.CursorY.IsUserSelectionEnabled = true;
            chartArea1.CursorY.LineWidth = 2;
            chartArea1.Name = "Default";
            chartArea1.Position.Auto = false;
            chartArea1.Position.Height = 87F;
            chartArea1.Position.Width = 92F;
            chartArea1.Position.X = 5F;
            chartArea1.Position.Y = 12F;
            this.chartAmplitudeHistogram.ChartAreas.Add(chartArea1);
            this.chartAmplitudeHistogram.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.BackColor = System.Drawing.Color.Transparent;
            legend1.Enabled = false;
            legend1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            legend1.IsTextAutoFit = false;
            legend1.Name = "Default";
            this.chartAmplitudeHistogram.Legends.Add(legend1);
            this.chartAmplitudeHistogram.Location = new System.Drawing.Point(0, 0);
            this.chartAmplitudeHistogram.Margin = new System.Windows.Forms.Padding(0);
            this.chartAmplitudeHistogram.Name = "chartAmplitudeHistogram";
            series1.BorderColor = System.Drawing.Color.FromArgb(180, 26, 59, 105);
            series1.BorderWidth = 0;
            series1.ChartArea = "Default";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series1.Color = System.Drawing.Color.RoyalBlue;
            series1.Enabled = false;
            series1.Legend = "Default";
            series1.MarkerSize = 9;
            series1.Name = "RawData";
            series1.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series1.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series2.BorderColor = System.Drawing.Color.FromArgb(180, 26, 59, 105);
            series2.BorderWidth = 0;
            series2.ChartArea = "Default";
            series2.Color = System.Drawing.Color.RoyalBlue;
            series2.Legend = "Default";
            series2.Name = "Default";
            series2.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series2.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series3.ChartArea = "Default";
            series3.Color = System.Drawing.Color.RoyalBlue;
            series3.Legend = "Default";
            series3.Name = "HistogramPosAmplitude";
            series4.ChartArea = "Default";
            series4.Color = System.Drawing.Color.RoyalBlue;
            series4.Legend = "Default";
            series4.Name = "HistogramNegAmplitude";
            series5.BorderWidth = 2;
            series5.ChartArea = "Default";
            series5.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series5.Color = System.Drawing.Color.Red;
            series5.CustomProperties = "LabelStyle=BottomRight";
            series5.Legend = "Default";
            series5.MarkerBorderWidth = 0;
            series5.Name = "seriesThreshold";
            series5.SmartLabelStyle.AllowOutsidePlotArea = System.Windows.Forms.DataVisualization.Charting.LabelOutsidePlotAreaStyle.No;
            series5.SmartLabelStyle.CalloutLineAnchorCapStyle = System.Windows.Forms.DataVisualization.Charting.LineAnchorCapStyle.None;
            series5.SmartLabelStyle.CalloutLineColor = System.Drawing.Color.Transparent;
            series5.SmartLabelStyle.CalloutStyle = System.Windows.Forms.DataVisualization.Charting.LabelCalloutStyle.None;
            series5.SmartLabelStyle.MovingDirection = ((System.Windows.Forms.DataVisualization.Charting.LabelAlignmentStyles)((((System.Windows.Forms.DataVisualization.Charting.LabelAlignmentStyles.Right | System.Windows.Forms.DataVisualization.Charting.LabelAlignmentStyles.Left)
            | System.Windows.Forms.DataVisualization.Charting.LabelAlignmentStyles.BottomLeft)
            | System.Windows.Forms.DataVisualization.Charting.LabelAlignmentStyles.BottomRight)));
            this.chartAmplitudeHistogram.Series.Add(series1);
            this.chartAmplitudeHistogram.Series.Add(series2);
            this.chartAmplitudeHistogram.Series.Add(series3);
            this.chartAmplitudeHistogram.Series.Add(series4);
            this.chartAmplitudeHistogram.Series.Add(series5);
            this.chartAmplitudeHistogram.Size = new System.Drawing.Size(473, 257);
            this.chartAmplitudeHistogram.TabIndex = 4;
            this.chartAmplitudeHistogram.TabStop = false;
            title1.BorderWidth = 0;
            title1.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title1.ForeColor = System.Drawing.Color.FromArgb(26, 59, 105);
            title1.Name = "TitleFAMHistogram";
            title1.Position.Auto = false;
            title1.Position.Height = 10.01181F;
            title1.Position.Width = 94F;
            title1.Text = "Channel 1 Histogram";
            this.chartAmplitudeHistogram.Titles.Add(title1);
            this.chartAmplitudeHistogram.AxisScrollBarClicked += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ScrollBarEventArgs>(this.chart_AxisScrollBarClicked);
            this.chartAmplitudeHistogram.SizeChanged += new System.EventHandler(this.chart_SizeChanged);
            this.chartAmplitudeHistogram.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chart_MouseDown);
            this.chartAmplitudeHistogram.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chart_MouseMove);
            this.chartAmplitudeHistogram.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chart_MouseUp);
            // 
            // QSAmplitudeHistogramChartCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelMain);
            this.Name = "QSAmplitudeHistogramChartCtrl";
            this.Size = new System.Drawing.Size(473, 257);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.panelTopLeft.ResumeLayout(false);
            this.panelInterval.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartAmplitudeHistogram)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Panel panelTopLeft;
        private BorderlessButton buttonPrint;
        public System.Windows.Forms.Button buttonCopy;
        public System.Windows.Forms.Button buttonZoomOut;
        public System.Windows.Forms.CheckBox checkBoxShowPercents;
        public System.Windows.Forms.Label labelThreshold;
        public System.Windows.Forms.CheckBox checkBoxLogScale;
        public System.Windows.Forms.Panel panelInterval;
        private System.Windows.Forms.Label histogramLabel;
        public System.Windows.Forms.ComboBox comboBoxIntervalNumber;
        public QSChart chartAmplitudeHistogram;
    }
}

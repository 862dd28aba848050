namespace ZenraBex
{
    partial class QSRatioChartCtrl
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series5 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series6 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series7 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series8 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series9 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series10 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series11 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series12 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series13 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series14 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series15 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series16 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            this.panelMainRatio = new System.Windows.Forms.Panel();
            this.checkBoxShow68Percent = new System.Windows.Forms.CheckBox();
            this.panelRatio = new System.Windows.Forms.Panel();
            this.checkBoxShowOtherRatio = new System.Windows.Forms.CheckBox();
            this.panelTopLeft = new System.Windows.Forms.Panel();
            this.buttonCopy = new System.Windows.Forms.Button();
            this.buttonZoomOut = new System.Windows.Forms.Button();
            this.panelScale = new System.Windows.Forms.Panel();
            this.textBoxXMin = new System.Windows.Forms.TextBox();
            this.checkBoxShowPoissonErrorBars = new System.Windows.Forms.CheckBox();
            this.textBoxYMin = new System.Windows.Forms.TextBox();
            this.textBoxXInterval = new System.Windows.Forms.TextBox();
            this.textBoxXMax = new System.Windows.Forms.TextBox();
            this.textBoxYInterval = new System.Windows.Forms.TextBox();
            this.textBoxYMax = new System.Windows.Forms.TextBox();
            this.checkBoxShowErrorBars = new System.Windows.Forms.CheckBox();
            this.checkBoxFixedYScale = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoYScale = new System.Windows.Forms.CheckBox();
            this.panelEvents = new System.Windows.Forms.Panel();
            this.checkBoxEventsTotal = new System.Windows.Forms.CheckBox();
            this.checkBoxEventsNeg = new System.Windows.Forms.CheckBox();
            this.checkBoxEventsPos = new System.Windows.Forms.CheckBox();
            this.checkBoxVICEvents = new System.Windows.Forms.CheckBox();
            this.checkBoxFAMEvents = new System.Windows.Forms.CheckBox();
            this.checkBoxXLogScale = new System.Windows.Forms.CheckBox();
            this.panelAxisName = new System.Windows.Forms.Panel();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.checkBoxLabel = new System.Windows.Forms.CheckBox();
            this.checkBoxNameXLabel = new System.Windows.Forms.CheckBox();
            this.checkBoxWellXLabel = new System.Windows.Forms.CheckBox();
            this.checkBoxValue = new System.Windows.Forms.CheckBox();
            this.checkBoxMerge = new System.Windows.Forms.CheckBox();
            this.checkBoxLogScale = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.buttonPrint = new BorderlessButton();
            this.textBorderlessButtonChartOptions = new TextBorderlessButton();
            this.textBorderlessButtonXMin = new TextBorderlessButton();
            this.textBorderlessButtonScale = new TextBorderlessButton();
            this.textBorderlessButtonYMin = new TextBorderlessButton();
            this.textBorderlessButtonXInterval = new TextBorderlessButton();
            this.textBorderlessButtonXMax = new TextBorderlessButton();
            this.textBorderlessButtonSetManualScale = new TextBorderlessButton();
            this.textBorderlessButtonYInterval = new TextBorderlessButton();
            this.textBorderlessButtonYMax = new TextBorderlessButton();
            this.chart = new QSChart();
            this.panelMainRatio.SuspendLayout();
            this.panelRatio.SuspendLayout();
            this.panelTopLeft.SuspendLayout();
            this.panelScale.SuspendLayout();
            this.panelEvents.SuspendLayout();
            this.panelAxisName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart)).BeginInit();
            this.SuspendLayout();
            // 
            // panelMainRatio
            // 
            this.panelMainRatio.Controls.Add(this.panelRatio);
            this.panelMainRatio.Controls.Add(this.panelTopLeft);
            this.panelMainRatio.Controls.Add(this.panelScale);
            this.panelMainRatio.Controls.Add(this.panelEvents);
            this.panelMainRatio.Controls.Add(this.checkBoxXLogScale);
            this.panelMainRatio.Controls.Add(this.panelAxisName);
            this.panelMainRatio.Controls.Add(this.checkBoxLogScale);
            this.panelMainRatio.Controls.Add(this.chart);
            this.panelMainRatio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMainRatio.Location = new System.Drawing.Point(0, 0);
            this.panelMainRatio.Margin = new System.Windows.Forms.Padding(0);
            this.panelMainRatio.Name = "panelMainRatio";
            this.panelMainRatio.Size = new System.Drawing.Size(1539, 457);
            this.panelMainRatio.TabIndex = 39;
            // 
            // checkBoxShow68Percent
            // 
            this.checkBoxShow68Percent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxShow68Percent.AutoSize = true;
            this.checkBoxShow68Percent.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxShow68Percent.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxShow68Percent.Location = new System.Drawing.Point(269, 4);
            this.checkBoxShow68Percent.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxShow68Percent.Name = "checkBoxShow68Percent";
            this.checkBoxShow68Percent.Size = new System.Drawing.Size(80, 19);
            this.checkBoxShow68Percent.TabIndex = 77;
            this.checkBoxShow68Percent.Text = "Use 68%";
            this.checkBoxShow68Percent.UseVisualStyleBackColor = true;
            this.checkBoxShow68Percent.CheckedChanged += new System.EventHandler(this.checkBoxShow68Percent_CheckedChanged);
            // 
            // panelRatio
            // 
            this.panelRatio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelRatio.Controls.Add(this.checkBoxShowOtherRatio);
            this.panelRatio.Location = new System.Drawing.Point(1327, 30);
            this.panelRatio.Margin = new System.Windows.Forms.Padding(0);
            this.panelRatio.Name = "panelRatio";
            this.panelRatio.Size = new System.Drawing.Size(213, 22);
            this.panelRatio.TabIndex = 40;
            // 
            // checkBoxShowOtherRatio
            // 
            this.checkBoxShowOtherRatio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxShowOtherRatio.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxShowOtherRatio.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxShowOtherRatio.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxShowOtherRatio.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxShowOtherRatio.Location = new System.Drawing.Point(-3, 0);
            this.checkBoxShowOtherRatio.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxShowOtherRatio.Name = "checkBoxShowOtherRatio";
            this.checkBoxShowOtherRatio.Size = new System.Drawing.Size(213, 22);
            this.checkBoxShowOtherRatio.TabIndex = 101;
            this.checkBoxShowOtherRatio.Text = "Show Ratio(fractional abundance):";
            this.checkBoxShowOtherRatio.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxShowOtherRatio.UseVisualStyleBackColor = false;
            this.checkBoxShowOtherRatio.Visible = false;
            this.checkBoxShowOtherRatio.CheckedChanged += new System.EventHandler(this.checkBoxShowOtherRatio_CheckedChanged);
            // 
            // panelTopLeft
            // 
            this.panelTopLeft.BackColor = System.Drawing.Color.Transparent;
            this.panelTopLeft.Controls.Add(this.buttonCopy);
            this.panelTopLeft.Controls.Add(this.buttonPrint);
            this.panelTopLeft.Controls.Add(this.buttonZoomOut);
            this.panelTopLeft.Location = new System.Drawing.Point(0, 37);
            this.panelTopLeft.Margin = new System.Windows.Forms.Padding(0);
            this.panelTopLeft.Name = "panelTopLeft";
            this.panelTopLeft.Size = new System.Drawing.Size(37, 117);
            this.panelTopLeft.TabIndex = 44;
            // 
            // buttonCopy
            // 
            this.buttonCopy.BackColor = System.Drawing.Color.Transparent;
            this.buttonCopy.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonCopy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonCopy.FlatAppearance.BorderSize = 0;
            this.buttonCopy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCopy.ForeColor = System.Drawing.Color.Transparent;
            this.buttonCopy.Image = global::ZenraBex.Properties.Resources.CopyImage;
            this.buttonCopy.Location = new System.Drawing.Point(0, 0);
            this.buttonCopy.Margin = new System.Windows.Forms.Padding(0);
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.Size = new System.Drawing.Size(36, 30);
            this.buttonCopy.TabIndex = 67;
            this.buttonCopy.UseVisualStyleBackColor = false;
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopyRatio_Click);
            // 
            // buttonZoomOut
            // 
            this.buttonZoomOut.BackColor = System.Drawing.Color.Transparent;
            this.buttonZoomOut.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonZoomOut.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonZoomOut.FlatAppearance.BorderSize = 0;
            this.buttonZoomOut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonZoomOut.ForeColor = System.Drawing.Color.Transparent;
            this.buttonZoomOut.Image = global::ZenraBex.Properties.Resources.ZoomOutIcon16x16;
            this.buttonZoomOut.Location = new System.Drawing.Point(0, 65);
            this.buttonZoomOut.Margin = new System.Windows.Forms.Padding(0);
            this.buttonZoomOut.Name = "buttonZoomOut";
            this.buttonZoomOut.Size = new System.Drawing.Size(27, 25);
            this.buttonZoomOut.TabIndex = 69;
            this.buttonZoomOut.UseVisualStyleBackColor = false;
            this.buttonZoomOut.Visible = false;
            this.buttonZoomOut.Click += new System.EventHandler(this.buttonZoomOutRatio_Click);
            // 
            // panelScale
            // 
            this.panelScale.BackColor = System.Drawing.Color.Transparent;
            this.panelScale.Controls.Add(this.checkBoxShow68Percent);
            this.panelScale.Controls.Add(this.textBorderlessButtonChartOptions);
            this.panelScale.Controls.Add(this.textBoxXMin);
            this.panelScale.Controls.Add(this.textBorderlessButtonXMin);
            this.panelScale.Controls.Add(this.checkBoxShowPoissonErrorBars);
            this.panelScale.Controls.Add(this.textBoxYMin);
            this.panelScale.Controls.Add(this.textBorderlessButtonScale);
            this.panelScale.Controls.Add(this.textBorderlessButtonYMin);
            this.panelScale.Controls.Add(this.textBoxXInterval);
            this.panelScale.Controls.Add(this.textBoxXMax);
            this.panelScale.Controls.Add(this.textBoxYInterval);
            this.panelScale.Controls.Add(this.textBoxYMax);
            this.panelScale.Controls.Add(this.textBorderlessButtonXInterval);
            this.panelScale.Controls.Add(this.textBorderlessButtonXMax);
            this.panelScale.Controls.Add(this.checkBoxShowErrorBars);
            this.panelScale.Controls.Add(this.checkBoxFixedYScale);
            this.panelScale.Controls.Add(this.textBorderlessButtonSetManualScale);
            this.panelScale.Controls.Add(this.textBorderlessButtonYInterval);
            this.panelScale.Controls.Add(this.checkBoxAutoYScale);
            this.panelScale.Controls.Add(this.textBorderlessButtonYMax);
            this.panelScale.ForeColor = System.Drawing.Color.Transparent;
            this.panelScale.Location = new System.Drawing.Point(0, 0);
            this.panelScale.Margin = new System.Windows.Forms.Padding(0);
            this.panelScale.Name = "panelScale";
            this.panelScale.Size = new System.Drawing.Size(1092, 57);
            this.panelScale.TabIndex = 42;
            // 
            // textBoxXMin
            // 
            this.textBoxXMin.Enabled = false;
            this.textBoxXMin.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxXMin.Location = new System.Drawing.Point(412, 30);
            this.textBoxXMin.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxXMin.MaxLength = 7;
            this.textBoxXMin.Name = "textBoxXMin";
            this.textBoxXMin.Size = new System.Drawing.Size(71, 20);
            this.textBoxXMin.TabIndex = 41;
            this.textBoxXMin.Visible = false;
            this.textBoxXMin.WordWrap = false;
            // 
            // checkBoxShowPoissonErrorBars
            // 
            this.checkBoxShowPoissonErrorBars.AutoSize = true;
            this.checkBoxShowPoissonErrorBars.Checked = true;
            this.checkBoxShowPoissonErrorBars.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxShowPoissonErrorBars.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxShowPoissonErrorBars.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxShowPoissonErrorBars.Location = new System.Drawing.Point(200, 31);
            this.checkBoxShowPoissonErrorBars.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxShowPoissonErrorBars.Name = "checkBoxShowPoissonErrorBars";
            this.checkBoxShowPoissonErrorBars.Size = new System.Drawing.Size(131, 19);
            this.checkBoxShowPoissonErrorBars.TabIndex = 67;
            this.checkBoxShowPoissonErrorBars.Text = "poisson error bars";
            this.checkBoxShowPoissonErrorBars.UseVisualStyleBackColor = true;
            this.checkBoxShowPoissonErrorBars.CheckedChanged += new System.EventHandler(this.checkBoxShowRatioPoissonErrorBars_CheckedChanged);
            // 
            // textBoxYMin
            // 
            this.textBoxYMin.Enabled = false;
            this.textBoxYMin.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxYMin.Location = new System.Drawing.Point(412, 2);
            this.textBoxYMin.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxYMin.MaxLength = 7;
            this.textBoxYMin.Name = "textBoxYMin";
            this.textBoxYMin.Size = new System.Drawing.Size(71, 20);
            this.textBoxYMin.TabIndex = 63;
            this.textBoxYMin.WordWrap = false;
            // 
            // textBoxXInterval
            // 
            this.textBoxXInterval.Enabled = false;
            this.textBoxXInterval.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxXInterval.Location = new System.Drawing.Point(641, 30);
            this.textBoxXInterval.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxXInterval.MaxLength = 7;
            this.textBoxXInterval.Name = "textBoxXInterval";
            this.textBoxXInterval.Size = new System.Drawing.Size(71, 20);
            this.textBoxXInterval.TabIndex = 43;
            this.textBoxXInterval.Visible = false;
            this.textBoxXInterval.WordWrap = false;
            // 
            // textBoxXMax
            // 
            this.textBoxXMax.Enabled = false;
            this.textBoxXMax.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxXMax.Location = new System.Drawing.Point(531, 30);
            this.textBoxXMax.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxXMax.MaxLength = 7;
            this.textBoxXMax.Name = "textBoxXMax";
            this.textBoxXMax.Size = new System.Drawing.Size(71, 20);
            this.textBoxXMax.TabIndex = 39;
            this.textBoxXMax.Visible = false;
            this.textBoxXMax.WordWrap = false;
            // 
            // textBoxYInterval
            // 
            this.textBoxYInterval.Enabled = false;
            this.textBoxYInterval.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxYInterval.Location = new System.Drawing.Point(641, 2);
            this.textBoxYInterval.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxYInterval.MaxLength = 7;
            this.textBoxYInterval.Name = "textBoxYInterval";
            this.textBoxYInterval.Size = new System.Drawing.Size(71, 20);
            this.textBoxYInterval.TabIndex = 65;
            this.textBoxYInterval.WordWrap = false;
            // 
            // textBoxYMax
            // 
            this.textBoxYMax.Enabled = false;
            this.textBoxYMax.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxYMax.Location = new System.Drawing.Point(531, 2);
            this.textBoxYMax.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxYMax.MaxLength = 7;
            this.textBoxYMax.Name = "textBoxYMax";
            this.textBoxYMax.Size = new System.Drawing.Size(71, 20);
            this.textBoxYMax.TabIndex = 64;
            this.textBoxYMax.WordWrap = false;
            // 
            // checkBoxShowErrorBars
            // 
            this.checkBoxShowErrorBars.AutoSize = true;
            this.checkBoxShowErrorBars.Checked = true;
            this.checkBoxShowErrorBars.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxShowErrorBars.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxShowErrorBars.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxShowErrorBars.Location = new System.Drawing.Point(75, 31);
            this.checkBoxShowErrorBars.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxShowErrorBars.Name = "checkBoxShowErrorBars";
            this.checkBoxShowErrorBars.Size = new System.Drawing.Size(109, 19);
            this.checkBoxShowErrorBars.TabIndex = 38;
            this.checkBoxShowErrorBars.Text = "total error bars";
            this.checkBoxShowErrorBars.UseVisualStyleBackColor = true;
            this.checkBoxShowErrorBars.Visible = false;
            this.checkBoxShowErrorBars.CheckedChanged += new System.EventHandler(this.checkBoxShowRatioErrorBars_CheckedChanged);
            // 
            // checkBoxFixedYScale
            // 
            this.checkBoxFixedYScale.AutoSize = true;
            this.checkBoxFixedYScale.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxFixedYScale.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxFixedYScale.Location = new System.Drawing.Point(161, 4);
            this.checkBoxFixedYScale.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxFixedYScale.Name = "checkBoxFixedYScale";
            this.checkBoxFixedYScale.Size = new System.Drawing.Size(54, 19);
            this.checkBoxFixedYScale.TabIndex = 62;
            this.checkBoxFixedYScale.Text = "fixed";
            this.checkBoxFixedYScale.UseVisualStyleBackColor = true;
            this.checkBoxFixedYScale.CheckedChanged += new System.EventHandler(this.checkBoxRatioFixedYScale_CheckedChanged);
            // 
            // checkBoxAutoYScale
            // 
            this.checkBoxAutoYScale.AutoSize = true;
            this.checkBoxAutoYScale.Checked = true;
            this.checkBoxAutoYScale.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAutoYScale.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxAutoYScale.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxAutoYScale.Location = new System.Drawing.Point(104, 4);
            this.checkBoxAutoYScale.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxAutoYScale.Name = "checkBoxAutoYScale";
            this.checkBoxAutoYScale.Size = new System.Drawing.Size(53, 19);
            this.checkBoxAutoYScale.TabIndex = 61;
            this.checkBoxAutoYScale.Text = "auto";
            this.checkBoxAutoYScale.UseVisualStyleBackColor = true;
            this.checkBoxAutoYScale.CheckedChanged += new System.EventHandler(this.checkBoxRatioAutoYScale_CheckedChanged);
            // 
            // panelEvents
            // 
            this.panelEvents.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEvents.BackColor = System.Drawing.Color.Transparent;
            this.panelEvents.Controls.Add(this.checkBoxEventsTotal);
            this.panelEvents.Controls.Add(this.checkBoxEventsNeg);
            this.panelEvents.Controls.Add(this.checkBoxEventsPos);
            this.panelEvents.Controls.Add(this.checkBoxVICEvents);
            this.panelEvents.Controls.Add(this.checkBoxFAMEvents);
            this.panelEvents.ForeColor = System.Drawing.Color.Transparent;
            this.panelEvents.Location = new System.Drawing.Point(1163, 0);
            this.panelEvents.Margin = new System.Windows.Forms.Padding(4);
            this.panelEvents.Name = "panelEvents";
            this.panelEvents.Size = new System.Drawing.Size(376, 27);
            this.panelEvents.TabIndex = 45;
            // 
            // checkBoxEventsTotal
            // 
            this.checkBoxEventsTotal.AutoSize = true;
            this.checkBoxEventsTotal.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxEventsTotal.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxEventsTotal.Location = new System.Drawing.Point(261, 4);
            this.checkBoxEventsTotal.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxEventsTotal.Name = "checkBoxEventsTotal";
            this.checkBoxEventsTotal.Size = new System.Drawing.Size(79, 19);
            this.checkBoxEventsTotal.TabIndex = 74;
            this.checkBoxEventsTotal.Text = "accepted";
            this.checkBoxEventsTotal.UseVisualStyleBackColor = true;
            this.checkBoxEventsTotal.CheckedChanged += new System.EventHandler(this.checkBoxEventsTotal_CheckedChanged);
            // 
            // checkBoxEventsNeg
            // 
            this.checkBoxEventsNeg.AutoSize = true;
            this.checkBoxEventsNeg.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxEventsNeg.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxEventsNeg.Location = new System.Drawing.Point(199, 4);
            this.checkBoxEventsNeg.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxEventsNeg.Name = "checkBoxEventsNeg";
            this.checkBoxEventsNeg.Size = new System.Drawing.Size(50, 19);
            this.checkBoxEventsNeg.TabIndex = 73;
            this.checkBoxEventsNeg.Text = "neg";
            this.checkBoxEventsNeg.UseVisualStyleBackColor = true;
            this.checkBoxEventsNeg.CheckedChanged += new System.EventHandler(this.checkBoxEventsNeg_CheckedChanged);
            // 
            // checkBoxEventsPos
            // 
            this.checkBoxEventsPos.AutoSize = true;
            this.checkBoxEventsPos.Checked = true;
            this.checkBoxEventsPos.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxEventsPos.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxEventsPos.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxEventsPos.Location = new System.Drawing.Point(136, 4);
            this.checkBoxEventsPos.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxEventsPos.Name = "checkBoxEventsPos";
            this.checkBoxEventsPos.Size = new System.Drawing.Size(50, 19);
            this.checkBoxEventsPos.TabIndex = 72;
            this.checkBoxEventsPos.Text = "pos";
            this.checkBoxEventsPos.UseVisualStyleBackColor = true;
            this.checkBoxEventsPos.CheckedChanged += new System.EventHandler(this.checkBoxEventsPos_CheckedChanged);
            // 
            // checkBoxVICEvents
            // 
            this.checkBoxVICEvents.AutoSize = true;
            this.checkBoxVICEvents.Checked = true;
            this.checkBoxVICEvents.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxVICEvents.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxVICEvents.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxVICEvents.Location = new System.Drawing.Point(73, 4);
            this.checkBoxVICEvents.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxVICEvents.Name = "checkBoxVICEvents";
            this.checkBoxVICEvents.Size = new System.Drawing.Size(52, 19);
            this.checkBoxVICEvents.TabIndex = 71;
            this.checkBoxVICEvents.Text = "Ch2";
            this.checkBoxVICEvents.UseVisualStyleBackColor = true;
            this.checkBoxVICEvents.CheckedChanged += new System.EventHandler(this.checkBoxVICEvents_CheckedChanged);
            // 
            // checkBoxFAMEvents
            // 
            this.checkBoxFAMEvents.AutoSize = true;
            this.checkBoxFAMEvents.Checked = true;
            this.checkBoxFAMEvents.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxFAMEvents.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxFAMEvents.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxFAMEvents.Location = new System.Drawing.Point(5, 4);
            this.checkBoxFAMEvents.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxFAMEvents.Name = "checkBoxFAMEvents";
            this.checkBoxFAMEvents.Size = new System.Drawing.Size(52, 19);
            this.checkBoxFAMEvents.TabIndex = 70;
            this.checkBoxFAMEvents.Text = "Ch1";
            this.checkBoxFAMEvents.UseVisualStyleBackColor = true;
            this.checkBoxFAMEvents.CheckedChanged += new System.EventHandler(this.checkBoxFAMEvents_CheckedChanged);
            // 
            // checkBoxXLogScale
            // 
            this.checkBoxXLogScale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxXLogScale.AutoSize = true;
            this.checkBoxXLogScale.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxXLogScale.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxXLogScale.Location = new System.Drawing.Point(64, 429);
            this.checkBoxXLogScale.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxXLogScale.Name = "checkBoxXLogScale";
            this.checkBoxXLogScale.Size = new System.Drawing.Size(54, 19);
            this.checkBoxXLogScale.TabIndex = 76;
            this.checkBoxXLogScale.Text = "x log";
            this.checkBoxXLogScale.UseVisualStyleBackColor = true;
            this.checkBoxXLogScale.Visible = false;
            this.checkBoxXLogScale.CheckedChanged += new System.EventHandler(this.checkBoxRatioXLogScale_CheckedChanged);
            // 
            // panelAxisName
            // 
            this.panelAxisName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panelAxisName.BackColor = System.Drawing.Color.Transparent;
            this.panelAxisName.Controls.Add(this.radioButton1);
            this.panelAxisName.Controls.Add(this.radioButton2);
            this.panelAxisName.Controls.Add(this.radioButton3);
            this.panelAxisName.Controls.Add(this.checkBoxLabel);
            this.panelAxisName.Controls.Add(this.checkBoxNameXLabel);
            this.panelAxisName.Controls.Add(this.checkBoxWellXLabel);
            this.panelAxisName.Controls.Add(this.checkBoxValue);
            this.panelAxisName.Controls.Add(this.checkBoxMerge);
            this.panelAxisName.ForeColor = System.Drawing.Color.Transparent;
            this.panelAxisName.Location = new System.Drawing.Point(949, 426);
            this.panelAxisName.Margin = new System.Windows.Forms.Padding(0);
            this.panelAxisName.Name = "panelAxisName";
            this.panelAxisName.Size = new System.Drawing.Size(587, 27);
            this.panelAxisName.TabIndex = 33;
            // 
            // radioButton1
            // 
            this.radioButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButton1.BackColor = System.Drawing.Color.Transparent;
            this.radioButton1.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton1.ForeColor = System.Drawing.SystemColors.Highlight;
            this.radioButton1.Location = new System.Drawing.Point(0, -1);
            this.radioButton1.Margin = new System.Windows.Forms.Padding(0);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(76, 22);
            this.radioButton1.TabIndex = 113;
            this.radioButton1.Text = "both";
            this.toolTip1.SetToolTip(this.radioButton1, "Show both the selected individual and merged well data");
            this.radioButton1.UseVisualStyleBackColor = false;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButton2.BackColor = System.Drawing.Color.Transparent;
            this.radioButton2.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton2.ForeColor = System.Drawing.SystemColors.Highlight;
            this.radioButton2.Location = new System.Drawing.Point(93, -1);
            this.radioButton2.Margin = new System.Windows.Forms.Padding(0);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(92, 22);
            this.radioButton2.TabIndex = 112;
            this.radioButton2.Text = "merged";
            this.toolTip1.SetToolTip(this.radioButton2, "Show the selected merged well data");
            this.radioButton2.UseVisualStyleBackColor = false;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // radioButton3
            // 
            this.radioButton3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButton3.BackColor = System.Drawing.Color.Transparent;
            this.radioButton3.Checked = true;
            this.radioButton3.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton3.ForeColor = System.Drawing.SystemColors.Highlight;
            this.radioButton3.Location = new System.Drawing.Point(203, -1);
            this.radioButton3.Margin = new System.Windows.Forms.Padding(0);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(75, 22);
            this.radioButton3.TabIndex = 111;
            this.radioButton3.TabStop = true;
            this.radioButton3.Text = "single";
            this.toolTip1.SetToolTip(this.radioButton3, "Show the selected individual well data");
            this.radioButton3.UseVisualStyleBackColor = false;
            this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged);
            // 
            // checkBoxLabel
            // 
            this.checkBoxLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxLabel.AutoSize = true;
            this.checkBoxLabel.Checked = true;
            this.checkBoxLabel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxLabel.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxLabel.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxLabel.Location = new System.Drawing.Point(528, 0);
            this.checkBoxLabel.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxLabel.Name = "checkBoxLabel";
            this.checkBoxLabel.Size = new System.Drawing.Size(56, 19);
            this.checkBoxLabel.TabIndex = 81;
            this.checkBoxLabel.Text = "label";
            this.checkBoxLabel.UseVisualStyleBackColor = true;
            this.checkBoxLabel.CheckedChanged += new System.EventHandler(this.checkBoxLabelRatio_CheckedChanged);
            // 
            // checkBoxNameXLabel
            // 
            this.checkBoxNameXLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxNameXLabel.AutoSize = true;
            this.checkBoxNameXLabel.Checked = true;
            this.checkBoxNameXLabel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxNameXLabel.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxNameXLabel.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxNameXLabel.Location = new System.Drawing.Point(444, 0);
            this.checkBoxNameXLabel.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxNameXLabel.Name = "checkBoxNameXLabel";
            this.checkBoxNameXLabel.Size = new System.Drawing.Size(61, 19);
            this.checkBoxNameXLabel.TabIndex = 80;
            this.checkBoxNameXLabel.Text = "name";
            this.checkBoxNameXLabel.UseVisualStyleBackColor = true;
            this.checkBoxNameXLabel.CheckedChanged += new System.EventHandler(this.checkBoxRatioNameXLabel_CheckedChanged);
            // 
            // checkBoxWellXLabel
            // 
            this.checkBoxWellXLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxWellXLabel.AutoSize = true;
            this.checkBoxWellXLabel.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxWellXLabel.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxWellXLabel.Location = new System.Drawing.Point(374, 0);
            this.checkBoxWellXLabel.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxWellXLabel.Name = "checkBoxWellXLabel";
            this.checkBoxWellXLabel.Size = new System.Drawing.Size(51, 19);
            this.checkBoxWellXLabel.TabIndex = 79;
            this.checkBoxWellXLabel.Text = "well";
            this.checkBoxWellXLabel.UseVisualStyleBackColor = true;
            this.checkBoxWellXLabel.CheckedChanged += new System.EventHandler(this.checkBoxRatioWellXLabel_CheckedChanged);
            // 
            // checkBoxValue
            // 
            this.checkBoxValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxValue.AutoSize = true;
            this.checkBoxValue.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxValue.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxValue.Location = new System.Drawing.Point(289, 0);
            this.checkBoxValue.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxValue.Name = "checkBoxValue";
            this.checkBoxValue.Size = new System.Drawing.Size(65, 19);
            this.checkBoxValue.TabIndex = 78;
            this.checkBoxValue.Text = "values";
            this.checkBoxValue.UseVisualStyleBackColor = true;
            this.checkBoxValue.CheckedChanged += new System.EventHandler(this.checkBoxRatioValue_CheckedChanged);
            // 
            // checkBoxMerge
            // 
            this.checkBoxMerge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxMerge.AutoSize = true;
            this.checkBoxMerge.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxMerge.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxMerge.Location = new System.Drawing.Point(281, 0);
            this.checkBoxMerge.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxMerge.Name = "checkBoxMerge";
            this.checkBoxMerge.Size = new System.Drawing.Size(72, 19);
            this.checkBoxMerge.TabIndex = 77;
            this.checkBoxMerge.Text = "merged";
            this.checkBoxMerge.UseVisualStyleBackColor = true;
            this.checkBoxMerge.Visible = false;
            this.checkBoxMerge.CheckedChanged += new System.EventHandler(this.checkBoxRatioMerge_CheckedChanged);
            // 
            // checkBoxLogScale
            // 
            this.checkBoxLogScale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxLogScale.AutoSize = true;
            this.checkBoxLogScale.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxLogScale.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxLogScale.Location = new System.Drawing.Point(0, 429);
            this.checkBoxLogScale.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxLogScale.Name = "checkBoxLogScale";
            this.checkBoxLogScale.Size = new System.Drawing.Size(54, 19);
            this.checkBoxLogScale.TabIndex = 75;
            this.checkBoxLogScale.Text = "y log";
            this.checkBoxLogScale.UseVisualStyleBackColor = true;
            this.checkBoxLogScale.CheckedChanged += new System.EventHandler(this.checkBoxRatioLogScale_CheckedChanged);
            // 
            // buttonPrint
            // 
            this.buttonPrint.BackColor = System.Drawing.Color.White;
            this.buttonPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonPrint.FlatAppearance.BorderSize = 0;
            this.buttonPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPrint.Image = global::ZenraBex.Properties.Resources.QSPrint;
            this.buttonPrint.Location = new System.Drawing.Point(0, 31);
            this.buttonPrint.Margin = new System.Windows.Forms.Padding(0);
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Size = new System.Drawing.Size(31, 28);
            this.buttonPrint.TabIndex = 68;
            this.buttonPrint.UseVisualStyleBackColor = false;
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrintRatio_Click);
            // 
            // textBorderlessButtonChartOptions
            // 
            this.textBorderlessButtonChartOptions.Appearance = System.Windows.Forms.Appearance.Button;
            this.textBorderlessButtonChartOptions.AutoSize = true;
            this.textBorderlessButtonChartOptions.FlatAppearance.BorderSize = 0;
            this.textBorderlessButtonChartOptions.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonChartOptions.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonChartOptions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.textBorderlessButtonChartOptions.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBorderlessButtonChartOptions.ForeColor = System.Drawing.SystemColors.Highlight;
            this.textBorderlessButtonChartOptions.Location = new System.Drawing.Point(0, 0);
            this.textBorderlessButtonChartOptions.Margin = new System.Windows.Forms.Padding(0);
            this.textBorderlessButtonChartOptions.Name = "textBorderlessButtonChartOptions";
            this.textBorderlessButtonChartOptions.Size = new System.Drawing.Size(60, 25);
            this.textBorderlessButtonChartOptions.TabIndex = 60;
            this.textBorderlessButtonChartOptions.Text = "Options";
            this.textBorderlessButtonChartOptions.UseVisualStyleBackColor = true;
            this.textBorderlessButtonChartOptions.CheckedChanged += new System.EventHandler(this.textBorderlessButtonChartRatioOptions_CheckedChanged);
            // 
            // textBorderlessButtonXMin
            // 
            this.textBorderlessButtonXMin.Appearance = System.Windows.Forms.Appearance.Button;
            this.textBorderlessButtonXMin.AutoSize = true;
            this.textBorderlessButtonXMin.Enabled = false;
            this.textBorderlessButtonXMin.FlatAppearance.BorderSize = 0;
            this.textBorderlessButtonXMin.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonXMin.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonXMin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.textBorderlessButtonXMin.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBorderlessButtonXMin.ForeColor = System.Drawing.Color.Black;
            this.textBorderlessButtonXMin.Location = new System.Drawing.Point(364, 27);
            this.textBorderlessButtonXMin.Margin = new System.Windows.Forms.Padding(0);
            this.textBorderlessButtonXMin.Name = "textBorderlessButtonXMin";
            this.textBorderlessButtonXMin.Size = new System.Drawing.Size(43, 25);
            this.textBorderlessButtonXMin.TabIndex = 42;
            this.textBorderlessButtonXMin.TabStop = false;
            this.textBorderlessButtonXMin.Text = "xmin";
            this.textBorderlessButtonXMin.UseVisualStyleBackColor = true;
            this.textBorderlessButtonXMin.Visible = false;
            // 
            // textBorderlessButtonScale
            // 
            this.textBorderlessButtonScale.Appearance = System.Windows.Forms.Appearance.Button;
            this.textBorderlessButtonScale.AutoSize = true;
            this.textBorderlessButtonScale.Enabled = false;
            this.textBorderlessButtonScale.FlatAppearance.BorderSize = 0;
            this.textBorderlessButtonScale.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonScale.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonScale.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.textBorderlessButtonScale.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBorderlessButtonScale.ForeColor = System.Drawing.Color.Black;
            this.textBorderlessButtonScale.Location = new System.Drawing.Point(54, 0);
            this.textBorderlessButtonScale.Margin = new System.Windows.Forms.Padding(0);
            this.textBorderlessButtonScale.Name = "textBorderlessButtonScale";
            this.textBorderlessButtonScale.Size = new System.Drawing.Size(47, 25);
            this.textBorderlessButtonScale.TabIndex = 32;
            this.textBorderlessButtonScale.TabStop = false;
            this.textBorderlessButtonScale.Text = "scale";
            this.textBorderlessButtonScale.UseVisualStyleBackColor = true;
            // 
            // textBorderlessButtonYMin
            // 
            this.textBorderlessButtonYMin.Appearance = System.Windows.Forms.Appearance.Button;
            this.textBorderlessButtonYMin.AutoSize = true;
            this.textBorderlessButtonYMin.Enabled = false;
            this.textBorderlessButtonYMin.FlatAppearance.BorderSize = 0;
            this.textBorderlessButtonYMin.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonYMin.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonYMin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.textBorderlessButtonYMin.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBorderlessButtonYMin.ForeColor = System.Drawing.Color.Black;
            this.textBorderlessButtonYMin.Location = new System.Drawing.Point(364, 0);
            this.textBorderlessButtonYMin.Margin = new System.Windows.Forms.Padding(0);
            this.textBorderlessButtonYMin.Name = "textBorderlessButtonYMin";
            this.textBorderlessButtonYMin.Size = new System.Drawing.Size(43, 25);
            this.textBorderlessButtonYMin.TabIndex = 29;
            this.textBorderlessButtonYMin.TabStop = false;
            this.textBorderlessButtonYMin.Text = "ymin";
            this.textBorderlessButtonYMin.UseVisualStyleBackColor = true;
            // 
            // textBorderlessButtonXInterval
            // 
            this.textBorderlessButtonXInterval.Appearance = System.Windows.Forms.Appearance.Button;
            this.textBorderlessButtonXInterval.AutoSize = true;
            this.textBorderlessButtonXInterval.Enabled = false;
            this.textBorderlessButtonXInterval.FlatAppearance.BorderSize = 0;
            this.textBorderlessButtonXInterval.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonXInterval.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonXInterval.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.textBorderlessButtonXInterval.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBorderlessButtonXInterval.ForeColor = System.Drawing.Color.Black;
            this.textBorderlessButtonXInterval.Location = new System.Drawing.Point(596, 27);
            this.textBorderlessButtonXInterval.Margin = new System.Windows.Forms.Padding(0);
            this.textBorderlessButtonXInterval.Name = "textBorderlessButtonXInterval";
            this.textBorderlessButtonXInterval.Size = new System.Drawing.Size(38, 25);
            this.textBorderlessButtonXInterval.TabIndex = 44;
            this.textBorderlessButtonXInterval.TabStop = false;
            this.textBorderlessButtonXInterval.Text = "xinc";
            this.textBorderlessButtonXInterval.UseVisualStyleBackColor = true;
            this.textBorderlessButtonXInterval.Visible = false;
            // 
            // textBorderlessButtonXMax
            // 
            this.textBorderlessButtonXMax.Appearance = System.Windows.Forms.Appearance.Button;
            this.textBorderlessButtonXMax.AutoSize = true;
            this.textBorderlessButtonXMax.Enabled = false;
            this.textBorderlessButtonXMax.FlatAppearance.BorderSize = 0;
            this.textBorderlessButtonXMax.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonXMax.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonXMax.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.textBorderlessButtonXMax.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBorderlessButtonXMax.ForeColor = System.Drawing.Color.Black;
            this.textBorderlessButtonXMax.Location = new System.Drawing.Point(479, 27);
            this.textBorderlessButtonXMax.Margin = new System.Windows.Forms.Padding(0);
            this.textBorderlessButtonXMax.Name = "textBorderlessButtonXMax";
            this.textBorderlessButtonXMax.Size = new System.Drawing.Size(45, 25);
            this.textBorderlessButtonXMax.TabIndex = 40;
            this.textBorderlessButtonXMax.TabStop = false;
            this.textBorderlessButtonXMax.Text = "xmax";
            this.textBorderlessButtonXMax.UseVisualStyleBackColor = true;
            this.textBorderlessButtonXMax.Visible = false;
            // 
            // textBorderlessButtonSetManualScale
            // 
            this.textBorderlessButtonSetManualScale.Appearance = System.Windows.Forms.Appearance.Button;
            this.textBorderlessButtonSetManualScale.AutoSize = true;
            this.textBorderlessButtonSetManualScale.Enabled = false;
            this.textBorderlessButtonSetManualScale.FlatAppearance.BorderSize = 0;
            this.textBorderlessButtonSetManualScale.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonSetManualScale.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonSetManualScale.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.textBorderlessButtonSetManualScale.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBorderlessButtonSetManualScale.ForeColor = System.Drawing.SystemColors.Highlight;
            this.textBorderlessButtonSetManualScale.Location = new System.Drawing.Point(713, 0);
            this.textBorderlessButtonSetManualScale.Margin = new System.Windows.Forms.Padding(0);
            this.textBorderlessButtonSetManualScale.Name = "textBorderlessButtonSetManualScale";
            this.textBorderlessButtonSetManualScale.Size = new System.Drawing.Size(34, 25);
            this.textBorderlessButtonSetManualScale.TabIndex = 66;
            this.textBorderlessButtonSetManualScale.Text = "set";
            this.textBorderlessButtonSetManualScale.UseVisualStyleBackColor = true;
            this.textBorderlessButtonSetManualScale.CheckedChanged += new System.EventHandler(this.textBorderlessButtonRatioSetManualScale_CheckedChanged);
            // 
            // textBorderlessButtonYInterval
            // 
            this.textBorderlessButtonYInterval.Appearance = System.Windows.Forms.Appearance.Button;
            this.textBorderlessButtonYInterval.AutoSize = true;
            this.textBorderlessButtonYInterval.Enabled = false;
            this.textBorderlessButtonYInterval.FlatAppearance.BorderSize = 0;
            this.textBorderlessButtonYInterval.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonYInterval.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonYInterval.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.textBorderlessButtonYInterval.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBorderlessButtonYInterval.ForeColor = System.Drawing.Color.Black;
            this.textBorderlessButtonYInterval.Location = new System.Drawing.Point(597, 0);
            this.textBorderlessButtonYInterval.Margin = new System.Windows.Forms.Padding(0);
            this.textBorderlessButtonYInterval.Name = "textBorderlessButtonYInterval";
            this.textBorderlessButtonYInterval.Size = new System.Drawing.Size(38, 25);
            this.textBorderlessButtonYInterval.TabIndex = 31;
            this.textBorderlessButtonYInterval.TabStop = false;
            this.textBorderlessButtonYInterval.Text = "yinc";
            this.textBorderlessButtonYInterval.UseVisualStyleBackColor = true;
            // 
            // textBorderlessButtonYMax
            // 
            this.textBorderlessButtonYMax.Appearance = System.Windows.Forms.Appearance.Button;
            this.textBorderlessButtonYMax.AutoSize = true;
            this.textBorderlessButtonYMax.Enabled = false;
            this.textBorderlessButtonYMax.FlatAppearance.BorderSize = 0;
            this.textBorderlessButtonYMax.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonYMax.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonYMax.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.textBorderlessButtonYMax.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBorderlessButtonYMax.ForeColor = System.Drawing.Color.Black;
            this.textBorderlessButtonYMax.Location = new System.Drawing.Point(479, 0);
            this.textBorderlessButtonYMax.Margin = new System.Windows.Forms.Padding(0);
            this.textBorderlessButtonYMax.Name = "textBorderlessButtonYMax";
            this.textBorderlessButtonYMax.Size = new System.Drawing.Size(45, 25);
            this.textBorderlessButtonYMax.TabIndex = 27;
            this.textBorderlessButtonYMax.TabStop = false;
            this.textBorderlessButtonYMax.Text = "ymax";
            this.textBorderlessButtonYMax.UseVisualStyleBackColor = true;
            // 
            // chart
            // 
            this.chart.BackSecondaryColor = System.Drawing.Color.White;
            this.chart.BorderlineColor = System.Drawing.Color.Black;
            this.chart.BorderlineWidth = 2;
            this.chart.BorderSkin.BackColor = System.Drawing.Color.Transparent;
            chartArea1.Area3DStyle.Inclination = 15;
            chartArea1.Area3DStyle.IsClustered = true;
            chartArea1.Area3DStyle.IsRightAngleAxes = false;
            chartArea1.Area3DStyle.Perspective = 10;
            chartArea1.Area3DStyle.Rotation = 10;
            chartArea1.Area3DStyle.WallWidth = 0;
            chartArea1.AxisX.LabelAutoFitMaxFontSize = 12;
            chartArea1.AxisX.LabelAutoFitStyle = ((System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles)(((System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.IncreaseFont | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.DecreaseFont) 
            | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.LabelsAngleStep90)));
            chartArea1.AxisX.LabelStyle.Angle = -90;
            chartArea1.AxisX.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisX.LabelStyle.Format = "G7";
            chartArea1.AxisX.LabelStyle.Interval = 1D;
            chartArea1.AxisX.LabelStyle.IntervalOffset = 1D;
            chartArea1.AxisX.LabelStyle.TruncatedLabels = true;
            chartArea1.AxisX.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisX.MaximumAutoSize = 50F;
            chartArea1.AxisX.MinorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisX.MinorTickMark.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisX.ScaleView.MinSize = 1D;
            chartArea1.AxisX.ScaleView.Zoomable = false;
            chartArea1.AxisX.ScrollBar.LineColor = System.Drawing.Color.Black;
            chartArea1.AxisX.ScrollBar.Size = 10D;
            chartArea1.AxisX.Title = "Sample";
            chartArea1.AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisX2.LabelAutoFitMaxFontSize = 12;
            chartArea1.AxisX2.LabelAutoFitStyle = ((System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles)((System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.IncreaseFont | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.DecreaseFont)));
            chartArea1.AxisX2.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            chartArea1.AxisX2.LabelStyle.Format = "G7";
            chartArea1.AxisX2.MajorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisX2.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.NotSet;
            chartArea1.AxisX2.MajorTickMark.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisX2.MaximumAutoSize = 50F;
            chartArea1.AxisX2.MinorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisX2.ScaleView.MinSize = 1D;
            chartArea1.AxisX2.TitleFont = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold);
            chartArea1.AxisY.LabelAutoFitMaxFontSize = 12;
            chartArea1.AxisY.LabelAutoFitStyle = ((System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles)((System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.IncreaseFont | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.DecreaseFont)));
            chartArea1.AxisY.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisY.LabelStyle.Format = "G7";
            chartArea1.AxisY.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisY.MaximumAutoSize = 50F;
            chartArea1.AxisY.MinorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisY.ScaleView.MinSize = 0.1D;
            chartArea1.AxisY.ScaleView.Zoomable = false;
            chartArea1.AxisY.ScrollBar.LineColor = System.Drawing.Color.Black;
            chartArea1.AxisY.ScrollBar.Size = 10D;
            chartArea1.AxisY.Title = "Copy Number";
            chartArea1.AxisY.TitleFont = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisY2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea1.AxisY2.LabelAutoFitMaxFontSize = 12;
            chartArea1.AxisY2.LabelAutoFitStyle = ((System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles)((System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.IncreaseFont | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.DecreaseFont)));
            chartArea1.AxisY2.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            chartArea1.AxisY2.LabelStyle.Format = "G7";
            chartArea1.AxisY2.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisY2.MajorGrid.Enabled = false;
            chartArea1.AxisY2.MajorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisY2.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea1.AxisY2.MajorTickMark.Enabled = false;
            chartArea1.AxisY2.MaximumAutoSize = 50F;
            chartArea1.AxisY2.MinorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisY2.MinorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea1.AxisY2.ScaleView.MinSize = 0.1D;
            chartArea1.AxisY2.TitleFont = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold);
            chartArea1.AxisY2.TitleForeColor = System.Drawing.Color.Empty;
            chartArea1.BackColor = System.Drawing.Color.WhiteSmoke;
            chartArea1.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.None;
            chartArea1.BackSecondaryColor = System.Drawing.Color.White;
            chartArea1.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea1.CursorX.IsUserEnabled = true;
            chartArea1.CursorX.IsUserSelectionEnabled = true;
            chartArea1.CursorX.LineColor = System.Drawing.Color.Black;
            chartArea1.CursorY.IsUserEnabled = true;
            chartArea1.CursorY.IsUserSelectionEnabled = true;
            chartArea1.CursorY.LineColor = System.Drawing.Color.Black;
            chartArea1.InnerPlotPosition.Auto = false;
            chartArea1.InnerPlotPosition.Height = 70F;
            chartArea1.InnerPlotPosition.Width = 83F;
            chartArea1.InnerPlotPosition.X = 12F;
            chartArea1.InnerPlotPosition.Y = 1F;
            chartArea1.Name = "Default";
            chartArea1.ShadowColor = System.Drawing.Color.Transparent;
            this.chart.ChartAreas.Add(chartArea1);
            this.chart.Cursor = System.Windows.Forms.Cursors.Default;
            this.chart.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.BackColor = System.Drawing.Color.Transparent;
            legend1.Enabled = false;
            legend1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            legend1.IsTextAutoFit = false;
            legend1.Name = "Default";
            this.chart.Legends.Add(legend1);
            this.chart.Location = new System.Drawing.Point(0, 0);
            this.chart.Margin = new System.Windows.Forms.Padding(0);
            this.chart.Name = "chart";
            series1.BorderColor = System.Drawing.Color.FromArgb(180, 26, 59, 105);
            series1.ChartArea = "Default";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series1.Legend = "Default";
            series1.MarkerColor = System.Drawing.Color.RoyalBlue;
            series1.Name = "DataSeries";
            series2.ChartArea = "Default";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.ErrorBar;
            series2.Color = System.Drawing.Color.Gray;
            series2.Legend = "Default";
            series2.Name = "RWErrorBar";
            series2.YValuesPerPoint = 3;
            series3.BorderColor = System.Drawing.Color.FromArgb(180, 26, 59, 105);
            series3.ChartArea = "Default";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.ErrorBar;
            series3.Color = System.Drawing.Color.Black;
            series3.CustomProperties = "PointWidth=0.2";
            series3.Legend = "Default";
            series3.MarkerBorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            series3.MarkerSize = 2;
            series3.Name = "ErrorBar";
            series3.ShadowColor = System.Drawing.Color.Empty;
            series3.ShadowOffset = 1;
            series3.YValuesPerPoint = 3;
            series4.ChartArea = "Default";
            series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series4.CustomProperties = "LabelStyle=Left";
            series4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series4.IsValueShownAsLabel = true;
            series4.Legend = "Default";
            series4.MarkerBorderColor = System.Drawing.Color.Blue;
            series4.MarkerColor = System.Drawing.Color.Blue;
            series4.MarkerSize = 8;
            series4.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
            series4.Name = "Series";
            series4.SmartLabelStyle.MovingDirection = ((System.Windows.Forms.DataVisualization.Charting.LabelAlignmentStyles)((((((System.Windows.Forms.DataVisualization.Charting.LabelAlignmentStyles.Right | System.Windows.Forms.DataVisualization.Charting.LabelAlignmentStyles.Left) 
            | System.Windows.Forms.DataVisualization.Charting.LabelAlignmentStyles.TopLeft) 
            | System.Windows.Forms.DataVisualization.Charting.LabelAlignmentStyles.TopRight) 
            | System.Windows.Forms.DataVisualization.Charting.LabelAlignmentStyles.BottomLeft) 
            | System.Windows.Forms.DataVisualization.Charting.LabelAlignmentStyles.BottomRight)));
            series5.ChartArea = "Default";
            series5.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series5.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
            series5.LabelAngle = -90;
            series5.Legend = "Default";
            series5.MarkerBorderColor = System.Drawing.Color.Blue;
            series5.MarkerColor = System.Drawing.Color.Transparent;
            series5.MarkerSize = 1;
            series5.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Square;
            series5.Name = "SeriesMax";
            series5.SmartLabelStyle.Enabled = false;
            series6.ChartArea = "Default";
            series6.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series6.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
            series6.LabelAngle = 90;
            series6.Legend = "Default";
            series6.MarkerBorderColor = System.Drawing.Color.Blue;
            series6.MarkerColor = System.Drawing.Color.Transparent;
            series6.MarkerSize = 1;
            series6.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Square;
            series6.Name = "SeriesMin";
            series6.SmartLabelStyle.Enabled = false;
            series7.ChartArea = "Default";
            series7.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series7.Color = System.Drawing.Color.RoyalBlue;
            series7.CustomProperties = "DrawingStyle=Cylinder, EmptyPointValue=Zero";
            series7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series7.Legend = "Default";
            series7.MarkerBorderColor = System.Drawing.Color.Green;
            series7.MarkerColor = System.Drawing.Color.Green;
            series7.MarkerSize = 0;
            series7.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
            series7.Name = "MergedSeries";
            series7.YValuesPerPoint = 2;
            series8.ChartArea = "Default";
            series8.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series8.Color = System.Drawing.Color.Blue;
            series8.CustomProperties = "DrawingStyle=Cylinder, EmptyPointValue=Zero";
            series8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series8.Legend = "Default";
            series8.MarkerBorderColor = System.Drawing.Color.Green;
            series8.MarkerColor = System.Drawing.Color.Transparent;
            series8.MarkerSize = 0;
            series8.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Square;
            series8.Name = "MergedSeriesMax";
            series8.YValuesPerPoint = 2;
            series9.ChartArea = "Default";
            series9.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series9.Color = System.Drawing.Color.LimeGreen;
            series9.CustomProperties = "DrawingStyle=Cylinder, EmptyPointValue=Zero";
            series9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series9.Legend = "Default";
            series9.MarkerBorderColor = System.Drawing.Color.Green;
            series9.MarkerColor = System.Drawing.Color.Transparent;
            series9.MarkerSize = 0;
            series9.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Square;
            series9.Name = "MergedSeriesMin";
            series9.YValuesPerPoint = 2;
            series10.ChartArea = "Default";
            series10.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.ErrorBar;
            series10.Color = System.Drawing.Color.Green;
            series10.CustomProperties = "DrawingStyle=Cylinder, EmptyPointValue=Zero";
            series10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series10.Legend = "Default";
            series10.MarkerSize = 0;
            series10.Name = "MergedRWErrorBar";
            series10.YValuesPerPoint = 3;
            series11.ChartArea = "Default";
            series11.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.ErrorBar;
            series11.Color = System.Drawing.Color.Teal;
            series11.CustomProperties = "DrawingStyle=Cylinder, EmptyPointValue=Zero";
            series11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series11.Legend = "Default";
            series11.MarkerSize = 0;
            series11.Name = "MergedErrorBar";
            series11.YValuesPerPoint = 3;
            series12.ChartArea = "Default";
            series12.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            series12.Legend = "Default";
            series12.MarkerBorderWidth = 0;
            series12.MarkerSize = 0;
            series12.Name = "Series1_Label";
            series13.ChartArea = "Default";
            series13.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            series13.Legend = "Default";
            series13.MarkerBorderWidth = 0;
            series13.MarkerSize = 0;
            series13.Name = "Series2_Label";
            series14.ChartArea = "Default";
            series14.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            series14.Legend = "Default";
            series14.MarkerBorderWidth = 0;
            series14.MarkerSize = 0;
            series14.Name = "Series3_Label";
            series15.ChartArea = "Default";
            series15.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            series15.Legend = "Default";
            series15.MarkerBorderWidth = 0;
            series15.MarkerSize = 0;
            series15.Name = "Series4_Label";
            series16.ChartArea = "Default";
            series16.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            series16.IsValueShownAsLabel = true;
            series16.Legend = "Default";
            series16.MarkerBorderWidth = 0;
            series16.MarkerSize = 0;
            series16.Name = "Series5_Label";
            this.chart.Series.Add(series1);
            this.chart.Series.Add(series2);
            this.chart.Series.Add(series3);
            this.chart.Series.Add(series4);
            this.chart.Series.Add(series5);
            this.chart.Series.Add(series6);
            this.chart.Series.Add(series7);
            this.chart.Series.Add(series8);
            this.chart.Series.Add(series9);
            this.chart.Series.Add(series10);
            this.chart.Series.Add(series11);
            this.chart.Series.Add(series12);
            this.chart.Series.Add(series13);
            this.chart.Series.Add(series14);
            this.chart.Series.Add(series15);
            this.chart.Series.Add(series16);
            this.chart.Size = new System.Drawing.Size(1539, 457);
            this.chart.TabIndex = 4;
            title1.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title1.ForeColor = System.Drawing.Color.FromArgb(26, 59, 105);
            title1.Name = "Title";
            title1.Text = "Copy Number Variation";
            this.chart.Titles.Add(title1);
            this.chart.SizeChanged += new System.EventHandler(this.chartRatio_SizeChanged);
            this.chart.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chartRatio_MouseDown);
            this.chart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chartRatio_MouseMove);
            this.chart.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chartRatio_MouseUp);
            // 
            // QSRatioChartCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelMainRatio);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "QSRatioChartCtrl";
            this.Size = new System.Drawing.Size(1539, 457);
            this.panelMainRatio.ResumeLayout(false);
            this.panelMainRatio.PerformLayout();
            this.panelRatio.ResumeLayout(false);
            this.panelTopLeft.ResumeLayout(false);
            this.panelScale.ResumeLayout(false);
            this.panelScale.PerformLayout();
            this.panelEvents.ResumeLayout(false);
            this.panelEvents.PerformLayout();
            this.panelAxisName.ResumeLayout(false);
            this.panelAxisName.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Panel panelMainRatio;
        public System.Windows.Forms.Panel panelTopLeft;
        public System.Windows.Forms.Button buttonCopy;
        public BorderlessButton buttonPrint;
        public System.Windows.Forms.Button buttonZoomOut;
        public System.Windows.Forms.Panel panelScale;
        public TextBorderlessButton textBorderlessButtonChartOptions;
        public System.Windows.Forms.TextBox textBoxXMin;
        public TextBorderlessButton textBorderlessButtonXMin;
        public System.Windows.Forms.CheckBox checkBoxShowPoissonErrorBars;
        public System.Windows.Forms.TextBox textBoxYMin;
        private TextBorderlessButton textBorderlessButtonScale;
        public TextBorderlessButton textBorderlessButtonYMin;
        public System.Windows.Forms.TextBox textBoxXInterval;
        public System.Windows.Forms.TextBox textBoxXMax;
        public System.Windows.Forms.TextBox textBoxYInterval;
        public System.Windows.Forms.TextBox textBoxYMax;
        public TextBorderlessButton textBorderlessButtonXInterval;
        public TextBorderlessButton textBorderlessButtonXMax;
        public System.Windows.Forms.CheckBox checkBoxShowErrorBars;
        public System.Windows.Forms.CheckBox checkBoxFixedYScale;
        public TextBorderlessButton textBorderlessButtonSetManualScale;
        public TextBorderlessButton textBorderlessButtonYInterval;
        public System.Windows.Forms.CheckBox checkBoxAutoYScale;
        public TextBorderlessButton textBorderlessButtonYMax;
        public System.Windows.Forms.Panel panelEvents;
        public System.Windows.Forms.CheckBox checkBoxEventsTotal;
        public System.Windows.Forms.CheckBox checkBoxEventsNeg;
        public System.Windows.Forms.CheckBox checkBoxEventsPos;
        public System.Windows.Forms.CheckBox checkBoxVICEvents;
        public System.Windows.Forms.CheckBox checkBoxFAMEvents;
        public System.Windows.Forms.CheckBox checkBoxXLogScale;
        public System.Windows.Forms.Panel panelAxisName;
        public System.Windows.Forms.CheckBox checkBoxLabel;
        public System.Windows.Forms.CheckBox checkBoxNameXLabel;
        public System.Windows.Forms.CheckBox checkBoxWellXLabel;
        public System.Windows.Forms.CheckBox checkBoxValue;
        public System.Windows.Forms.CheckBox checkBoxMerge;
        public System.Windows.Forms.CheckBox checkBoxLogScale;
        public QSChart chart;
        public System.Windows.Forms.Panel panelRatio;
        public System.Windows.Forms.CheckBox checkBoxShowOtherRatio;
        private System.Windows.Forms.ToolTip toolTip1;
        public System.Windows.Forms.RadioButton radioButton1;
        public System.Windows.Forms.RadioButton radioButton2;
        public System.Windows.Forms.RadioButton radioButton3;
        public System.Windows.Forms.CheckBox checkBoxShow68Percent;
    }
}

namespace ZenraBex
{
    partial class QSAmplitudeChartCtrl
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
            System.Windows.Forms.DataVisualization.Charting.Series series6 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            this.panelAmplitudeScale = new System.Windows.Forms.Panel();
            this.textBorderlessButtonChartOptions = new ZenraBex.TextBorderlessButton();
            this.textBoxYMax = new System.Windows.Forms.TextBox();
            this.checkBoxFixedYScale = new System.Windows.Forms.CheckBox();
            this.textBoxYInterval = new System.Windows.Forms.TextBox();
            this.textBoxYMin = new System.Windows.Forms.TextBox();
            this.checkBoxAutoYScale = new System.Windows.Forms.CheckBox();
            this.textBorderlessButtonSetManualScale = new ZenraBex.TextBorderlessButton();
            this.textBorderlessButtonScale = new ZenraBex.TextBorderlessButton();
            this.textBorderlessButtonYInterval = new ZenraBex.TextBorderlessButton();
            this.textBorderlessButtonYMin = new ZenraBex.TextBorderlessButton();
            this.textBorderlessButtonYMax = new ZenraBex.TextBorderlessButton();
            this.panelDataQuality = new System.Windows.Forms.Panel();
            this.textBoxDataQuality = new System.Windows.Forms.TextBox();
            this.textBorderlessButtonDataQuality = new ZenraBex.TextBorderlessButton();
            this.panelTopLeft = new System.Windows.Forms.Panel();
            this.buttonZoomOut = new System.Windows.Forms.Button();
            this.buttonPrint = new ZenraBex.BorderlessButton();
            this.buttonCopy = new System.Windows.Forms.Button();
            this.textBorderlessButtonWell = new ZenraBex.TextBorderlessButton();
            this.panelThreshold = new System.Windows.Forms.Panel();
            this.checkBoxLogScale = new System.Windows.Forms.CheckBox();
            this.checkBoxThresholdPerWell = new System.Windows.Forms.CheckBox();
            this.textBoxThreshold = new System.Windows.Forms.TextBox();
            this.checkBoxAutoThreshold = new System.Windows.Forms.CheckBox();
            this.textButtonSetThreshold = new ZenraBex.TextBorderlessButton();
            this.checkBoxIntensity = new System.Windows.Forms.CheckBox();
            this.chartAmplitude = new ZenraBex.QSChart();
            this.panelMainAmplitude = new System.Windows.Forms.Panel();
            this.panelFAMVIC = new System.Windows.Forms.Panel();
            this.checkBoxVIC = new System.Windows.Forms.CheckBox();
            this.checkBoxFAM = new System.Windows.Forms.CheckBox();
            this.panelAmplitudeScale.SuspendLayout();
            this.panelDataQuality.SuspendLayout();
            this.panelTopLeft.SuspendLayout();
            this.panelThreshold.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartAmplitude)).BeginInit();
            this.panelMainAmplitude.SuspendLayout();
            this.panelFAMVIC.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelAmplitudeScale
            // 
            this.panelAmplitudeScale.BackColor = System.Drawing.Color.Transparent;
            this.panelAmplitudeScale.Controls.Add(this.textBorderlessButtonChartOptions);
            this.panelAmplitudeScale.Controls.Add(this.textBoxYMax);
            this.panelAmplitudeScale.Controls.Add(this.checkBoxFixedYScale);
            this.panelAmplitudeScale.Controls.Add(this.textBoxYInterval);
            this.panelAmplitudeScale.Controls.Add(this.textBoxYMin);
            this.panelAmplitudeScale.Controls.Add(this.checkBoxAutoYScale);
            this.panelAmplitudeScale.Controls.Add(this.textBorderlessButtonSetManualScale);
            this.panelAmplitudeScale.Controls.Add(this.textBorderlessButtonScale);
            this.panelAmplitudeScale.Controls.Add(this.textBorderlessButtonYInterval);
            this.panelAmplitudeScale.Controls.Add(this.textBorderlessButtonYMin);
            this.panelAmplitudeScale.Controls.Add(this.textBorderlessButtonYMax);
            this.panelAmplitudeScale.ForeColor = System.Drawing.Color.Transparent;
            this.panelAmplitudeScale.Location = new System.Drawing.Point(0, 0);
            this.panelAmplitudeScale.Margin = new System.Windows.Forms.Padding(0);
            this.panelAmplitudeScale.Name = "panelAmplitudeScale";
            this.panelAmplitudeScale.Size = new System.Drawing.Size(456, 29);
            this.panelAmplitudeScale.TabIndex = 40;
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
            this.textBorderlessButtonChartOptions.Size = new System.Drawing.Size(47, 22);
            this.textBorderlessButtonChartOptions.TabIndex = 9;
            this.textBorderlessButtonChartOptions.Text = "Options";
            this.textBorderlessButtonChartOptions.UseVisualStyleBackColor = true;
            this.textBorderlessButtonChartOptions.CheckedChanged += new System.EventHandler(this.textBorderlessButtonChartOptions_CheckedChanged);
            // 
            // textBoxYMax
            // 
            this.textBoxYMax.Enabled = false;
            this.textBoxYMax.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxYMax.Location = new System.Drawing.Point(315, 2);
            this.textBoxYMax.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxYMax.MaxLength = 5;
            this.textBoxYMax.Name = "textBoxYMax";
            this.textBoxYMax.Size = new System.Drawing.Size(40, 18);
            this.textBoxYMax.TabIndex = 13;
            this.textBoxYMax.WordWrap = false;
            // 
            // checkBoxFixedYScale
            // 
            this.checkBoxFixedYScale.AutoSize = true;
            this.checkBoxFixedYScale.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxFixedYScale.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxFixedYScale.Location = new System.Drawing.Point(143, 4);
            this.checkBoxFixedYScale.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxFixedYScale.Name = "checkBoxFixedYScale";
            this.checkBoxFixedYScale.Size = new System.Drawing.Size(45, 16);
            this.checkBoxFixedYScale.TabIndex = 11;
            this.checkBoxFixedYScale.Text = "fixed";
            this.checkBoxFixedYScale.UseVisualStyleBackColor = true;
            this.checkBoxFixedYScale.CheckedChanged += new System.EventHandler(this.checkBoxFixedYScale_CheckedChanged);
            // 
            // textBoxYInterval
            // 
            this.textBoxYInterval.Enabled = false;
            this.textBoxYInterval.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxYInterval.Location = new System.Drawing.Point(388, 2);
            this.textBoxYInterval.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxYInterval.MaxLength = 5;
            this.textBoxYInterval.Name = "textBoxYInterval";
            this.textBoxYInterval.Size = new System.Drawing.Size(40, 18);
            this.textBoxYInterval.TabIndex = 14;
            this.textBoxYInterval.WordWrap = false;
            // 
            // textBoxYMin
            // 
            this.textBoxYMin.Enabled = false;
            this.textBoxYMin.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxYMin.Location = new System.Drawing.Point(235, 2);
            this.textBoxYMin.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxYMin.MaxLength = 5;
            this.textBoxYMin.Name = "textBoxYMin";
            this.textBoxYMin.Size = new System.Drawing.Size(40, 18);
            this.textBoxYMin.TabIndex = 12;
            this.textBoxYMin.WordWrap = false;
            // 
            // checkBoxAutoYScale
            // 
            this.checkBoxAutoYScale.AutoSize = true;
            this.checkBoxAutoYScale.Checked = true;
            this.checkBoxAutoYScale.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAutoYScale.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxAutoYScale.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxAutoYScale.Location = new System.Drawing.Point(85, 4);
            this.checkBoxAutoYScale.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxAutoYScale.Name = "checkBoxAutoYScale";
            this.checkBoxAutoYScale.Size = new System.Drawing.Size(42, 16);
            this.checkBoxAutoYScale.TabIndex = 10;
            this.checkBoxAutoYScale.Text = "auto";
            this.checkBoxAutoYScale.UseVisualStyleBackColor = true;
            this.checkBoxAutoYScale.CheckedChanged += new System.EventHandler(this.checkBoxAutoYScale_CheckedChanged);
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
            this.textBorderlessButtonSetManualScale.Location = new System.Drawing.Point(428, 0);
            this.textBorderlessButtonSetManualScale.Name = "textBorderlessButtonSetManualScale";
            this.textBorderlessButtonSetManualScale.Size = new System.Drawing.Size(28, 22);
            this.textBorderlessButtonSetManualScale.TabIndex = 15;
            this.textBorderlessButtonSetManualScale.Text = "set";
            this.textBorderlessButtonSetManualScale.UseVisualStyleBackColor = true;
            this.textBorderlessButtonSetManualScale.CheckedChanged += new System.EventHandler(this.textBorderlessButtonSetManualScale_CheckedChanged);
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
            this.textBorderlessButtonScale.Location = new System.Drawing.Point(43, 0);
            this.textBorderlessButtonScale.Margin = new System.Windows.Forms.Padding(0);
            this.textBorderlessButtonScale.Name = "textBorderlessButtonScale";
            this.textBorderlessButtonScale.Size = new System.Drawing.Size(37, 22);
            this.textBorderlessButtonScale.TabIndex = 32;
            this.textBorderlessButtonScale.TabStop = false;
            this.textBorderlessButtonScale.Text = "scale";
            this.textBorderlessButtonScale.UseVisualStyleBackColor = true;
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
            this.textBorderlessButtonYInterval.Location = new System.Drawing.Point(355, 0);
            this.textBorderlessButtonYInterval.Margin = new System.Windows.Forms.Padding(0);
            this.textBorderlessButtonYInterval.Name = "textBorderlessButtonYInterval";
            this.textBorderlessButtonYInterval.Size = new System.Drawing.Size(27, 22);
            this.textBorderlessButtonYInterval.TabIndex = 31;
            this.textBorderlessButtonYInterval.TabStop = false;
            this.textBorderlessButtonYInterval.Text = "inc";
            this.textBorderlessButtonYInterval.UseVisualStyleBackColor = true;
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
            this.textBorderlessButtonYMin.Location = new System.Drawing.Point(197, 0);
            this.textBorderlessButtonYMin.Margin = new System.Windows.Forms.Padding(0);
            this.textBorderlessButtonYMin.Name = "textBorderlessButtonYMin";
            this.textBorderlessButtonYMin.Size = new System.Drawing.Size(30, 22);
            this.textBorderlessButtonYMin.TabIndex = 29;
            this.textBorderlessButtonYMin.TabStop = false;
            this.textBorderlessButtonYMin.Text = "min";
            this.textBorderlessButtonYMin.UseVisualStyleBackColor = true;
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
            this.textBorderlessButtonYMax.Location = new System.Drawing.Point(275, 0);
            this.textBorderlessButtonYMax.Margin = new System.Windows.Forms.Padding(0);
            this.textBorderlessButtonYMax.Name = "textBorderlessButtonYMax";
            this.textBorderlessButtonYMax.Size = new System.Drawing.Size(33, 22);
            this.textBorderlessButtonYMax.TabIndex = 27;
            this.textBorderlessButtonYMax.TabStop = false;
            this.textBorderlessButtonYMax.Text = "max";
            this.textBorderlessButtonYMax.UseVisualStyleBackColor = true;
            // 
            // panelDataQuality
            // 
            this.panelDataQuality.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelDataQuality.BackColor = System.Drawing.Color.Transparent;
            this.panelDataQuality.Controls.Add(this.textBoxDataQuality);
            this.panelDataQuality.Controls.Add(this.textBorderlessButtonDataQuality);
            this.panelDataQuality.ForeColor = System.Drawing.Color.Transparent;
            this.panelDataQuality.Location = new System.Drawing.Point(514, 0);
            this.panelDataQuality.Name = "panelDataQuality";
            this.panelDataQuality.Size = new System.Drawing.Size(64, 23);
            this.panelDataQuality.TabIndex = 39;
            this.panelDataQuality.Visible = false;
            // 
            // textBoxDataQuality
            // 
            this.textBoxDataQuality.Enabled = false;
            this.textBoxDataQuality.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxDataQuality.Location = new System.Drawing.Point(37, 2);
            this.textBoxDataQuality.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxDataQuality.MaxLength = 5;
            this.textBoxDataQuality.Name = "textBoxDataQuality";
            this.textBoxDataQuality.Size = new System.Drawing.Size(24, 18);
            this.textBoxDataQuality.TabIndex = 25;
            this.textBoxDataQuality.TabStop = false;
            this.textBoxDataQuality.WordWrap = false;
            // 
            // textBorderlessButtonDataQuality
            // 
            this.textBorderlessButtonDataQuality.Appearance = System.Windows.Forms.Appearance.Button;
            this.textBorderlessButtonDataQuality.AutoSize = true;
            this.textBorderlessButtonDataQuality.Enabled = false;
            this.textBorderlessButtonDataQuality.FlatAppearance.BorderSize = 0;
            this.textBorderlessButtonDataQuality.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonDataQuality.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonDataQuality.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.textBorderlessButtonDataQuality.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBorderlessButtonDataQuality.ForeColor = System.Drawing.Color.Black;
            this.textBorderlessButtonDataQuality.Location = new System.Drawing.Point(0, 0);
            this.textBorderlessButtonDataQuality.Margin = new System.Windows.Forms.Padding(0);
            this.textBorderlessButtonDataQuality.Name = "textBorderlessButtonDataQuality";
            this.textBorderlessButtonDataQuality.Size = new System.Drawing.Size(34, 22);
            this.textBorderlessButtonDataQuality.TabIndex = 27;
            this.textBorderlessButtonDataQuality.TabStop = false;
            this.textBorderlessButtonDataQuality.Text = "Qual";
            this.textBorderlessButtonDataQuality.UseVisualStyleBackColor = true;
            // 
            // panelTopLeft
            // 
            this.panelTopLeft.BackColor = System.Drawing.Color.Transparent;
            this.panelTopLeft.Controls.Add(this.buttonZoomOut);
            this.panelTopLeft.Controls.Add(this.buttonPrint);
            this.panelTopLeft.Controls.Add(this.buttonCopy);
            this.panelTopLeft.Location = new System.Drawing.Point(0, 30);
            this.panelTopLeft.Margin = new System.Windows.Forms.Padding(0);
            this.panelTopLeft.Name = "panelTopLeft";
            this.panelTopLeft.Size = new System.Drawing.Size(28, 95);
            this.panelTopLeft.TabIndex = 43;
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
            this.buttonZoomOut.TabIndex = 18;
            this.buttonZoomOut.UseVisualStyleBackColor = false;
            this.buttonZoomOut.Visible = false;
            this.buttonZoomOut.Click += new System.EventHandler(this.buttonZoomOut_Click);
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
            this.buttonPrint.TabIndex = 17;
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
            this.buttonCopy.TabIndex = 16;
            this.buttonCopy.UseVisualStyleBackColor = false;
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // textBorderlessButtonWell
            // 
            this.textBorderlessButtonWell.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBorderlessButtonWell.Appearance = System.Windows.Forms.Appearance.Button;
            this.textBorderlessButtonWell.AutoSize = true;
            this.textBorderlessButtonWell.Enabled = false;
            this.textBorderlessButtonWell.FlatAppearance.BorderSize = 0;
            this.textBorderlessButtonWell.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonWell.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonWell.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.textBorderlessButtonWell.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBorderlessButtonWell.ForeColor = System.Drawing.Color.Black;
            this.textBorderlessButtonWell.Location = new System.Drawing.Point(0, 311);
            this.textBorderlessButtonWell.Name = "textBorderlessButtonWell";
            this.textBorderlessButtonWell.Size = new System.Drawing.Size(31, 22);
            this.textBorderlessButtonWell.TabIndex = 44;
            this.textBorderlessButtonWell.Text = "A01";
            this.textBorderlessButtonWell.UseVisualStyleBackColor = true;
            this.textBorderlessButtonWell.Visible = false;
            // 
            // panelThreshold
            // 
            this.panelThreshold.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panelThreshold.BackColor = System.Drawing.Color.Transparent;
            this.panelThreshold.Controls.Add(this.checkBoxLogScale);
            this.panelThreshold.Controls.Add(this.checkBoxThresholdPerWell);
            this.panelThreshold.Controls.Add(this.textBoxThreshold);
            this.panelThreshold.Controls.Add(this.checkBoxAutoThreshold);
            this.panelThreshold.Controls.Add(this.textButtonSetThreshold);
            this.panelThreshold.Controls.Add(this.checkBoxIntensity);
            this.panelThreshold.ForeColor = System.Drawing.Color.Transparent;
            this.panelThreshold.Location = new System.Drawing.Point(0, 333);
            this.panelThreshold.Margin = new System.Windows.Forms.Padding(0);
            this.panelThreshold.Name = "panelThreshold";
            this.panelThreshold.Size = new System.Drawing.Size(227, 29);
            this.panelThreshold.TabIndex = 27;
            // 
            // checkBoxLogScale
            // 
            this.checkBoxLogScale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxLogScale.AutoSize = true;
            this.checkBoxLogScale.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxLogScale.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxLogScale.Location = new System.Drawing.Point(4, 6);
            this.checkBoxLogScale.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxLogScale.Name = "checkBoxLogScale";
            this.checkBoxLogScale.Size = new System.Drawing.Size(36, 16);
            this.checkBoxLogScale.TabIndex = 80;
            this.checkBoxLogScale.Text = "log";
            this.checkBoxLogScale.UseVisualStyleBackColor = true;
            this.checkBoxLogScale.Visible = false;
            this.checkBoxLogScale.CheckedChanged += new System.EventHandler(this.checkBoxLogScale_CheckedChanged);
            // 
            // checkBoxThresholdPerWell
            // 
            this.checkBoxThresholdPerWell.AutoSize = true;
            this.checkBoxThresholdPerWell.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxThresholdPerWell.Checked = true;
            this.checkBoxThresholdPerWell.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxThresholdPerWell.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxThresholdPerWell.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxThresholdPerWell.Location = new System.Drawing.Point(169, 6);
            this.checkBoxThresholdPerWell.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxThresholdPerWell.Name = "checkBoxThresholdPerWell";
            this.checkBoxThresholdPerWell.Size = new System.Drawing.Size(55, 16);
            this.checkBoxThresholdPerWell.TabIndex = 22;
            this.checkBoxThresholdPerWell.Text = "per well";
            this.checkBoxThresholdPerWell.UseVisualStyleBackColor = false;
            this.checkBoxThresholdPerWell.CheckedChanged += new System.EventHandler(this.checkBoxThresholdPerWell_CheckedChanged);
            // 
            // textBoxThreshold
            // 
            this.textBoxThreshold.Enabled = false;
            this.textBoxThreshold.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxThreshold.Location = new System.Drawing.Point(51, 5);
            this.textBoxThreshold.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxThreshold.MaxLength = 5;
            this.textBoxThreshold.Name = "textBoxThreshold";
            this.textBoxThreshold.Size = new System.Drawing.Size(40, 18);
            this.textBoxThreshold.TabIndex = 19;
            this.textBoxThreshold.WordWrap = false;
            // 
            // checkBoxAutoThreshold
            // 
            this.checkBoxAutoThreshold.AutoSize = true;
            this.checkBoxAutoThreshold.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxAutoThreshold.Checked = true;
            this.checkBoxAutoThreshold.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAutoThreshold.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxAutoThreshold.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxAutoThreshold.Location = new System.Drawing.Point(118, 6);
            this.checkBoxAutoThreshold.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxAutoThreshold.Name = "checkBoxAutoThreshold";
            this.checkBoxAutoThreshold.Size = new System.Drawing.Size(42, 16);
            this.checkBoxAutoThreshold.TabIndex = 21;
            this.checkBoxAutoThreshold.Text = "auto";
            this.checkBoxAutoThreshold.UseVisualStyleBackColor = false;
            this.checkBoxAutoThreshold.CheckedChanged += new System.EventHandler(this.checkBoxAutoThreshold_CheckedChanged);
            // 
            // textButtonSetThreshold
            // 
            this.textButtonSetThreshold.Appearance = System.Windows.Forms.Appearance.Button;
            this.textButtonSetThreshold.AutoSize = true;
            this.textButtonSetThreshold.Enabled = false;
            this.textButtonSetThreshold.FlatAppearance.BorderSize = 0;
            this.textButtonSetThreshold.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.textButtonSetThreshold.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.textButtonSetThreshold.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.textButtonSetThreshold.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textButtonSetThreshold.ForeColor = System.Drawing.SystemColors.Highlight;
            this.textButtonSetThreshold.Location = new System.Drawing.Point(88, 3);
            this.textButtonSetThreshold.Margin = new System.Windows.Forms.Padding(0);
            this.textButtonSetThreshold.Name = "textButtonSetThreshold";
            this.textButtonSetThreshold.Size = new System.Drawing.Size(28, 22);
            this.textButtonSetThreshold.TabIndex = 20;
            this.textButtonSetThreshold.Text = "set";
            this.textButtonSetThreshold.UseVisualStyleBackColor = true;
            this.textButtonSetThreshold.CheckedChanged += new System.EventHandler(this.textButtonSetThreshold_CheckedChanged);
            // 
            // checkBoxIntensity
            // 
            this.checkBoxIntensity.AutoSize = true;
            this.checkBoxIntensity.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxIntensity.Checked = true;
            this.checkBoxIntensity.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxIntensity.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxIntensity.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxIntensity.Location = new System.Drawing.Point(206, 5);
            this.checkBoxIntensity.Name = "checkBoxIntensity";
            this.checkBoxIntensity.Size = new System.Drawing.Size(37, 16);
            this.checkBoxIntensity.TabIndex = 23;
            this.checkBoxIntensity.Text = "hm";
            this.checkBoxIntensity.UseVisualStyleBackColor = false;
            this.checkBoxIntensity.Visible = false;
            this.checkBoxIntensity.CheckedChanged += new System.EventHandler(this.checkBoxIntensity_CheckedChanged);
            // 
            // chartAmplitude
            // 
            this.chartAmplitude.AntiAliasing = System.Windows.Forms.DataVisualization.Charting.AntiAliasingStyles.Text;
            this.chartAmplitude.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.None;
            this.chartAmplitude.BackSecondaryColor = System.Drawing.Color.White;
            this.chartAmplitude.BorderlineColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(59)))), ((int)(((byte)(105)))));
            this.chartAmplitude.BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            this.chartAmplitude.BorderlineWidth = 0;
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
            chartArea1.AxisX.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea1.AxisX.ScaleView.MinSize = 1D;
            chartArea1.AxisX.ScaleView.Zoomable = false;
            chartArea1.AxisX.ScrollBar.LineColor = System.Drawing.Color.Black;
            chartArea1.AxisX.ScrollBar.Size = 10D;
            chartArea1.AxisX.Title = "Event Number";
            chartArea1.AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisX2.LabelAutoFitStyle = ((System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles)((System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.IncreaseFont | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.DecreaseFont)));
            chartArea1.AxisX2.LabelStyle.Format = "G7";
            chartArea1.AxisX2.ScaleView.MinSize = 1D;
            chartArea1.AxisY.LabelAutoFitMaxFontSize = 12;
            chartArea1.AxisY.LabelAutoFitMinFontSize = 8;
            chartArea1.AxisY.LabelAutoFitStyle = ((System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles)((System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.IncreaseFont | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.DecreaseFont)));
            chartArea1.AxisY.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            chartArea1.AxisY.LabelStyle.Format = "G7";
            chartArea1.AxisY.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea1.AxisY.ScaleView.MinSize = 1D;
            chartArea1.AxisY.ScaleView.Zoomable = false;
            chartArea1.AxisY.ScrollBar.LineColor = System.Drawing.Color.Black;
            chartArea1.AxisY.ScrollBar.Size = 10D;
            chartArea1.AxisY.Title = "Channel 1 Amplitude";
            chartArea1.AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisY2.LabelAutoFitStyle = ((System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles)((System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.IncreaseFont | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.DecreaseFont)));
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
            chartArea1.CursorX.SelectionColor = System.Drawing.Color.Transparent;
            chartArea1.CursorY.AutoScroll = false;
            chartArea1.CursorY.IsUserEnabled = true;
            chartArea1.CursorY.IsUserSelectionEnabled = true;
            chartArea1.CursorY.LineWidth = 2;
            chartArea1.CursorY.SelectionColor = System.Drawing.Color.Transparent;
            chartArea1.Name = "Default";
            chartArea1.Position.Auto = false;
            chartArea1.Position.Height = 83F;
            chartArea1.Position.Width = 93F;
            chartArea1.Position.X = 5F;
            chartArea1.Position.Y = 16F;
            chartArea1.ShadowColor = System.Drawing.Color.Transparent;
            this.chartAmplitude.ChartAreas.Add(chartArea1);
            this.chartAmplitude.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.BackColor = System.Drawing.Color.Transparent;
            legend1.Enabled = false;
            legend1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            legend1.IsTextAutoFit = false;
            legend1.Name = "Default";
            this.chartAmplitude.Legends.Add(legend1);
            this.chartAmplitude.Location = new System.Drawing.Point(0, 0);
            this.chartAmplitude.Margin = new System.Windows.Forms.Padding(0);
            this.chartAmplitude.Name = "chartAmplitude";
            series1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(26)))), ((int)(((byte)(59)))), ((int)(((byte)(105)))));
            series1.BorderWidth = 0;
            series1.ChartArea = "Default";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastPoint;
            series1.Color = System.Drawing.Color.RoyalBlue;
            series1.Enabled = false;
            series1.Legend = "Default";
            series1.MarkerSize = 3;
            series1.Name = "seriesAmplitude";
            series1.ShadowColor = System.Drawing.Color.Black;
            series2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(26)))), ((int)(((byte)(59)))), ((int)(((byte)(105)))));
            series2.BorderWidth = 2;
            series2.ChartArea = "Default";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series2.Color = System.Drawing.Color.Red;
            series2.CustomProperties = "LabelStyle=TopLeft";
            series2.IsValueShownAsLabel = true;
            series2.Legend = "Default";
            series2.MarkerSize = 3;
            series2.Name = "seriesThreshold";
            series2.ShadowColor = System.Drawing.Color.Black;
            series2.SmartLabelStyle.CalloutLineColor = System.Drawing.Color.Transparent;
            series2.SmartLabelStyle.CalloutLineWidth = 0;
            series2.SmartLabelStyle.CalloutStyle = System.Windows.Forms.DataVisualization.Charting.LabelCalloutStyle.None;
            series2.SmartLabelStyle.MovingDirection = System.Windows.Forms.DataVisualization.Charting.LabelAlignmentStyles.BottomLeft;
            series3.ChartArea = "Default";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series3.Legend = "Default";
            series3.MarkerSize = 0;
            series3.Name = "Boundary";
            series3.SmartLabelStyle.AllowOutsidePlotArea = System.Windows.Forms.DataVisualization.Charting.LabelOutsidePlotAreaStyle.Yes;
            series3.SmartLabelStyle.CalloutLineWidth = 0;
            series3.SmartLabelStyle.CalloutStyle = System.Windows.Forms.DataVisualization.Charting.LabelCalloutStyle.None;
            series3.SmartLabelStyle.Enabled = false;
            series4.ChartArea = "Default";
            series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastPoint;
            series4.Legend = "Default";
            series4.Name = "seriesPosAmplitude";
            series5.ChartArea = "Default";
            series5.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastPoint;
            series5.Legend = "Default";
            series5.Name = "seriesNegAmplitude";
            series6.ChartArea = "Default";
            series6.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastPoint;
            series6.Legend = "Default";
            series6.Name = "seriesUnassignedAmplitude";
            this.chartAmplitude.Series.Add(series1);
            this.chartAmplitude.Series.Add(series2);
            this.chartAmplitude.Series.Add(series3);
            this.chartAmplitude.Series.Add(series4);
            this.chartAmplitude.Series.Add(series5);
            this.chartAmplitude.Series.Add(series6);
            this.chartAmplitude.Size = new System.Drawing.Size(581, 362);
            this.chartAmplitude.TabIndex = 0;
            title1.BorderWidth = 0;
            title1.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold);
            title1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(59)))), ((int)(((byte)(105)))));
            title1.Name = "TitleFAM";
            title1.Position.Auto = false;
            title1.Position.Height = 10.01181F;
            title1.Position.Width = 94F;
            title1.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            title1.Text = "FAM Well";
            this.chartAmplitude.Titles.Add(title1);
            this.chartAmplitude.AxisScrollBarClicked += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ScrollBarEventArgs>(this.chart_AxisScrollBarClicked);
            this.chartAmplitude.SizeChanged += new System.EventHandler(this.chart_SizeChanged);
            this.chartAmplitude.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chart_MouseDown);
            this.chartAmplitude.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chart_MouseMove);
            this.chartAmplitude.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chart_MouseUp);
            // 
            // panelMainAmplitude
            // 
            this.panelMainAmplitude.Controls.Add(this.panelFAMVIC);
            this.panelMainAmplitude.Controls.Add(this.panelAmplitudeScale);
            this.panelMainAmplitude.Controls.Add(this.panelDataQuality);
            this.panelMainAmplitude.Controls.Add(this.panelTopLeft);
            this.panelMainAmplitude.Controls.Add(this.panelThreshold);
            this.panelMainAmplitude.Controls.Add(this.textBorderlessButtonWell);
            this.panelMainAmplitude.Controls.Add(this.chartAmplitude);
            this.panelMainAmplitude.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMainAmplitude.Location = new System.Drawing.Point(0, 0);
            this.panelMainAmplitude.Name = "panelMainAmplitude";
            this.panelMainAmplitude.Size = new System.Drawing.Size(581, 362);
            this.panelMainAmplitude.TabIndex = 32;
            // 
            // panelFAMVIC
            // 
            this.panelFAMVIC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelFAMVIC.BackColor = System.Drawing.Color.Transparent;
            this.panelFAMVIC.Controls.Add(this.checkBoxVIC);
            this.panelFAMVIC.Controls.Add(this.checkBoxFAM);
            this.panelFAMVIC.ForeColor = System.Drawing.Color.Transparent;
            this.panelFAMVIC.Location = new System.Drawing.Point(529, 25);
            this.panelFAMVIC.Name = "panelFAMVIC";
            this.panelFAMVIC.Size = new System.Drawing.Size(49, 37);
            this.panelFAMVIC.TabIndex = 46;
            // 
            // checkBoxVIC
            // 
            this.checkBoxVIC.AutoSize = true;
            this.checkBoxVIC.Checked = true;
            this.checkBoxVIC.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxVIC.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxVIC.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxVIC.Location = new System.Drawing.Point(4, 20);
            this.checkBoxVIC.Name = "checkBoxVIC";
            this.checkBoxVIC.Size = new System.Drawing.Size(40, 16);
            this.checkBoxVIC.TabIndex = 71;
            this.checkBoxVIC.Text = "Ch2";
            this.checkBoxVIC.UseVisualStyleBackColor = true;
            this.checkBoxVIC.CheckedChanged += new System.EventHandler(this.checkBoxVIC_CheckedChanged);
            // 
            // checkBoxFAM
            // 
            this.checkBoxFAM.AutoSize = true;
            this.checkBoxFAM.Checked = true;
            this.checkBoxFAM.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxFAM.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxFAM.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxFAM.Location = new System.Drawing.Point(4, 3);
            this.checkBoxFAM.Name = "checkBoxFAM";
            this.checkBoxFAM.Size = new System.Drawing.Size(43, 16);
            this.checkBoxFAM.TabIndex = 70;
            this.checkBoxFAM.Text = "Ch1";
            this.checkBoxFAM.UseVisualStyleBackColor = true;
            this.checkBoxFAM.CheckedChanged += new System.EventHandler(this.checkBoxFAM_CheckedChanged);
            // 
            // QSAmplitudeChartCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelMainAmplitude);
            this.Name = "QSAmplitudeChartCtrl";
            this.Size = new System.Drawing.Size(581, 362);
            this.panelAmplitudeScale.ResumeLayout(false);
            this.panelAmplitudeScale.PerformLayout();
            this.panelDataQuality.ResumeLayout(false);
            this.panelDataQuality.PerformLayout();
            this.panelTopLeft.ResumeLayout(false);
            this.panelThreshold.ResumeLayout(false);
            this.panelThreshold.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartAmplitude)).EndInit();
            this.panelMainAmplitude.ResumeLayout(false);
            this.panelMainAmplitude.PerformLayout();
            this.panelFAMVIC.ResumeLayout(false);
            this.panelFAMVIC.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Panel panelAmplitudeScale;
        public TextBorderlessButton textBorderlessButtonChartOptions;
        public System.Windows.Forms.TextBox textBoxYMax;
        public System.Windows.Forms.CheckBox checkBoxFixedYScale;
        public System.Windows.Forms.TextBox textBoxYInterval;
        public System.Windows.Forms.TextBox textBoxYMin;
        public System.Windows.Forms.CheckBox checkBoxAutoYScale;
        public TextBorderlessButton textBorderlessButtonSetManualScale;
        public TextBorderlessButton textBorderlessButtonScale;
        public TextBorderlessButton textBorderlessButtonYInterval;
        public TextBorderlessButton textBorderlessButtonYMin;
        public TextBorderlessButton textBorderlessButtonYMax;
        public System.Windows.Forms.Panel panelDataQuality;
        public System.Windows.Forms.TextBox textBoxDataQuality;
        private TextBorderlessButton textBorderlessButtonDataQuality;
        private System.Windows.Forms.Panel panelTopLeft;
        private BorderlessButton buttonPrint;
        public System.Windows.Forms.Button buttonCopy;
        public System.Windows.Forms.Button buttonZoomOut;
        public TextBorderlessButton textBorderlessButtonWell;
        public System.Windows.Forms.Panel panelThreshold;
        public System.Windows.Forms.CheckBox checkBoxLogScale;
        public System.Windows.Forms.CheckBox checkBoxIntensity;
        public System.Windows.Forms.CheckBox checkBoxThresholdPerWell;
        public System.Windows.Forms.TextBox textBoxThreshold;
        public System.Windows.Forms.CheckBox checkBoxAutoThreshold;
        private TextBorderlessButton textButtonSetThreshold;
        public QSChart chartAmplitude;
        private System.Windows.Forms.Panel panelMainAmplitude;
        public System.Windows.Forms.Panel panelFAMVIC;
        public System.Windows.Forms.CheckBox checkBoxVIC;
        public System.Windows.Forms.CheckBox checkBoxFAM;
    }
}

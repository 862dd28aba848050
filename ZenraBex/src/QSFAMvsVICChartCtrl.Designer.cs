namespace ZenraBex
{
    partial class QSFAMvsVICChartCtrl
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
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
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            this.panelMainFAMvsVIC = new System.Windows.Forms.Panel();
            this.panelFAMvsVICThreshold = new System.Windows.Forms.Panel();
            this.textBorderlessButtonAnalyzeOptions = new ZenraBex.TextBorderlessButton();
            this.textBoxVICThreshold = new System.Windows.Forms.TextBox();
            this.textBorderlessButtonVICThreshold = new ZenraBex.TextBorderlessButton();
            this.textBoxFAMThreshold = new System.Windows.Forms.TextBox();
            this.checkBoxLogScale = new System.Windows.Forms.CheckBox();
            this.checkBoxIntensity = new System.Windows.Forms.CheckBox();
            this.radioButton3FAMvsVICZoom = new System.Windows.Forms.RadioButton();
            this.radioButton2FAMvsVICThreshold = new System.Windows.Forms.RadioButton();
            this.radioButton1FAMvsVICSelect = new System.Windows.Forms.RadioButton();
            this.textBorderlessButtonFAMThreshold = new ZenraBex.TextBorderlessButton();
            this.panelTopLeft = new System.Windows.Forms.Panel();
            this.buttonPrint = new ZenraBex.BorderlessButton();
            this.buttonCopy = new System.Windows.Forms.Button();
            this.buttonZoomOut = new System.Windows.Forms.Button();
            this.panelAmplitudeScale = new System.Windows.Forms.Panel();
            this.textBorderlessButtonChartFAMOptions = new ZenraBex.TextBorderlessButton();
            this.textBoxXInterval = new System.Windows.Forms.TextBox();
            this.textBoxXMin = new System.Windows.Forms.TextBox();
            this.textBoxXMax = new System.Windows.Forms.TextBox();
            this.textBoxYInterval = new System.Windows.Forms.TextBox();
            this.textBoxYMax = new System.Windows.Forms.TextBox();
            this.textBoxYMin = new System.Windows.Forms.TextBox();
            this.checkBoxFixedScale = new System.Windows.Forms.CheckBox();
            this.textBorderlessButtonXInterval = new ZenraBex.TextBorderlessButton();
            this.textBorderlessButtonXMin = new ZenraBex.TextBorderlessButton();
            this.textBorderlessButtonXMax = new ZenraBex.TextBorderlessButton();
            this.textBorderlessButtonSetManualScale = new ZenraBex.TextBorderlessButton();
            this.textBorderlessButtonFAMScale = new ZenraBex.TextBorderlessButton();
            this.textBorderlessButtonYInterval = new ZenraBex.TextBorderlessButton();
            this.textBorderlessButtonYMin = new ZenraBex.TextBorderlessButton();
            this.checkBoxAutoScale = new System.Windows.Forms.CheckBox();
            this.textBorderlessButtonYMax = new ZenraBex.TextBorderlessButton();
            this.panelDataQuality = new System.Windows.Forms.Panel();
            this.textBoxDataQuality = new System.Windows.Forms.TextBox();
            this.textBorderlessButtonDataQuality = new ZenraBex.TextBorderlessButton();
            this.panelSelectedInfo = new ZenraBex.TransparentPanel();
            this.textBorderlessButtonClearSelectedData = new ZenraBex.TextBorderlessButton();
            this.richTextBoxSelectedInfo = new System.Windows.Forms.RichTextBox();
            this.chartFAMvsVIC = new ZenraBex.QSChart();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelFAMVIC = new System.Windows.Forms.Panel();
            this.checkBoxVICEvents = new System.Windows.Forms.CheckBox();
            this.checkBoxFAMEvents = new System.Windows.Forms.CheckBox();
            this.panelMainFAMvsVIC.SuspendLayout();
            this.panelFAMvsVICThreshold.SuspendLayout();
            this.panelTopLeft.SuspendLayout();
            this.panelAmplitudeScale.SuspendLayout();
            this.panelDataQuality.SuspendLayout();
            this.panelSelectedInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartFAMvsVIC)).BeginInit();
            this.panelFAMVIC.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMainFAMvsVIC
            // 
            this.panelMainFAMvsVIC.Controls.Add(this.panelFAMVIC);
            this.panelMainFAMvsVIC.Controls.Add(this.panelFAMvsVICThreshold);
            this.panelMainFAMvsVIC.Controls.Add(this.panelTopLeft);
            this.panelMainFAMvsVIC.Controls.Add(this.panelAmplitudeScale);
            this.panelMainFAMvsVIC.Controls.Add(this.panelDataQuality);
            this.panelMainFAMvsVIC.Controls.Add(this.panelSelectedInfo);
            this.panelMainFAMvsVIC.Controls.Add(this.chartFAMvsVIC);
            this.panelMainFAMvsVIC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMainFAMvsVIC.Location = new System.Drawing.Point(0, 0);
            this.panelMainFAMvsVIC.Name = "panelMainFAMvsVIC";
            this.panelMainFAMvsVIC.Size = new System.Drawing.Size(1336, 628);
            this.panelMainFAMvsVIC.TabIndex = 34;
            // 
            // panelFAMvsVICThreshold
            // 
            this.panelFAMvsVICThreshold.BackColor = System.Drawing.Color.Transparent;
            this.panelFAMvsVICThreshold.Controls.Add(this.textBorderlessButtonAnalyzeOptions);
            this.panelFAMvsVICThreshold.Controls.Add(this.textBoxVICThreshold);
            this.panelFAMvsVICThreshold.Controls.Add(this.textBorderlessButtonVICThreshold);
            this.panelFAMvsVICThreshold.Controls.Add(this.textBoxFAMThreshold);
            this.panelFAMvsVICThreshold.Controls.Add(this.checkBoxLogScale);
            this.panelFAMvsVICThreshold.Controls.Add(this.checkBoxIntensity);
            this.panelFAMvsVICThreshold.Controls.Add(this.radioButton3FAMvsVICZoom);
            this.panelFAMvsVICThreshold.Controls.Add(this.radioButton2FAMvsVICThreshold);
            this.panelFAMvsVICThreshold.Controls.Add(this.radioButton1FAMvsVICSelect);
            this.panelFAMvsVICThreshold.Controls.Add(this.textBorderlessButtonFAMThreshold);
            this.panelFAMvsVICThreshold.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelFAMvsVICThreshold.ForeColor = System.Drawing.Color.Transparent;
            this.panelFAMvsVICThreshold.Location = new System.Drawing.Point(0, 600);
            this.panelFAMvsVICThreshold.Margin = new System.Windows.Forms.Padding(0);
            this.panelFAMvsVICThreshold.Name = "panelFAMvsVICThreshold";
            this.panelFAMvsVICThreshold.Size = new System.Drawing.Size(1336, 28);
            this.panelFAMvsVICThreshold.TabIndex = 30;
            // 
            // textBorderlessButtonAnalyzeOptions
            // 
            this.textBorderlessButtonAnalyzeOptions.Appearance = System.Windows.Forms.Appearance.Button;
            this.textBorderlessButtonAnalyzeOptions.AutoSize = true;
            this.textBorderlessButtonAnalyzeOptions.FlatAppearance.BorderSize = 0;
            this.textBorderlessButtonAnalyzeOptions.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonAnalyzeOptions.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonAnalyzeOptions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.textBorderlessButtonAnalyzeOptions.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBorderlessButtonAnalyzeOptions.ForeColor = System.Drawing.SystemColors.Highlight;
            this.textBorderlessButtonAnalyzeOptions.Location = new System.Drawing.Point(628, 3);
            this.textBorderlessButtonAnalyzeOptions.Margin = new System.Windows.Forms.Padding(0);
            this.textBorderlessButtonAnalyzeOptions.Name = "textBorderlessButtonAnalyzeOptions";
            this.textBorderlessButtonAnalyzeOptions.Size = new System.Drawing.Size(83, 22);
            this.textBorderlessButtonAnalyzeOptions.TabIndex = 79;
            this.textBorderlessButtonAnalyzeOptions.Text = "Analyze Options";
            this.toolTip1.SetToolTip(this.textBorderlessButtonAnalyzeOptions, "Specify analyze options such as single/mutliwell well selection, cluster/threshol" +
        "ding algorithm, auto/manual mode, reaction/heatmap display");
            this.textBorderlessButtonAnalyzeOptions.UseVisualStyleBackColor = true;
            this.textBorderlessButtonAnalyzeOptions.CheckedChanged += new System.EventHandler(this.textBorderlessButtonAnalyzeOptions_CheckedChanged);
            // 
            // textBoxVICThreshold
            // 
            this.textBoxVICThreshold.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxVICThreshold.Location = new System.Drawing.Point(189, 5);
            this.textBoxVICThreshold.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxVICThreshold.MaxLength = 5;
            this.textBoxVICThreshold.Name = "textBoxVICThreshold";
            this.textBoxVICThreshold.Size = new System.Drawing.Size(40, 18);
            this.textBoxVICThreshold.TabIndex = 54;
            this.textBoxVICThreshold.WordWrap = false;
            this.textBoxVICThreshold.TextChanged += new System.EventHandler(this.textBoxFAMvsVICVICThreshold_TextChanged);
            // 
            // textBorderlessButtonVICThreshold
            // 
            this.textBorderlessButtonVICThreshold.Appearance = System.Windows.Forms.Appearance.Button;
            this.textBorderlessButtonVICThreshold.AutoSize = true;
            this.textBorderlessButtonVICThreshold.FlatAppearance.BorderSize = 0;
            this.textBorderlessButtonVICThreshold.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonVICThreshold.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonVICThreshold.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.textBorderlessButtonVICThreshold.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBorderlessButtonVICThreshold.ForeColor = System.Drawing.SystemColors.Highlight;
            this.textBorderlessButtonVICThreshold.Location = new System.Drawing.Point(224, 3);
            this.textBorderlessButtonVICThreshold.Margin = new System.Windows.Forms.Padding(0);
            this.textBorderlessButtonVICThreshold.Name = "textBorderlessButtonVICThreshold";
            this.textBorderlessButtonVICThreshold.Size = new System.Drawing.Size(88, 22);
            this.textBorderlessButtonVICThreshold.TabIndex = 55;
            this.textBorderlessButtonVICThreshold.Text = "set VIC threshold";
            this.textBorderlessButtonVICThreshold.UseVisualStyleBackColor = true;
            this.textBorderlessButtonVICThreshold.CheckedChanged += new System.EventHandler(this.textBorderlessButtonFAMvsVICVICThreshold_CheckedChanged);
            // 
            // textBoxFAMThreshold
            // 
            this.textBoxFAMThreshold.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxFAMThreshold.Location = new System.Drawing.Point(48, 5);
            this.textBoxFAMThreshold.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxFAMThreshold.MaxLength = 5;
            this.textBoxFAMThreshold.Name = "textBoxFAMThreshold";
            this.textBoxFAMThreshold.Size = new System.Drawing.Size(40, 18);
            this.textBoxFAMThreshold.TabIndex = 52;
            this.textBoxFAMThreshold.WordWrap = false;
            this.textBoxFAMThreshold.TextChanged += new System.EventHandler(this.textBoxFAMvsVICFAMThreshold_TextChanged);
            // 
            // checkBoxLogScale
            // 
            this.checkBoxLogScale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxLogScale.AutoSize = true;
            this.checkBoxLogScale.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxLogScale.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxLogScale.Location = new System.Drawing.Point(6, 9);
            this.checkBoxLogScale.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxLogScale.Name = "checkBoxLogScale";
            this.checkBoxLogScale.Size = new System.Drawing.Size(36, 16);
            this.checkBoxLogScale.TabIndex = 78;
            this.checkBoxLogScale.Text = "log";
            this.checkBoxLogScale.UseVisualStyleBackColor = true;
            this.checkBoxLogScale.CheckedChanged += new System.EventHandler(this.checkBoxFAMvsVICLogScale_CheckedChanged);
            // 
            // checkBoxIntensity
            // 
            this.checkBoxIntensity.AutoSize = true;
            this.checkBoxIntensity.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxIntensity.Checked = true;
            this.checkBoxIntensity.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxIntensity.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxIntensity.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxIntensity.Location = new System.Drawing.Point(317, 6);
            this.checkBoxIntensity.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxIntensity.Name = "checkBoxIntensity";
            this.checkBoxIntensity.Size = new System.Drawing.Size(37, 16);
            this.checkBoxIntensity.TabIndex = 56;
            this.checkBoxIntensity.Text = "hm";
            this.checkBoxIntensity.UseVisualStyleBackColor = false;
            this.checkBoxIntensity.Visible = false;
            this.checkBoxIntensity.CheckedChanged += new System.EventHandler(this.checkBoxFAMvsVICIntensity_CheckedChanged);
            // 
            // radioButton3FAMvsVICZoom
            // 
            this.radioButton3FAMvsVICZoom.AutoSize = true;
            this.radioButton3FAMvsVICZoom.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton3FAMvsVICZoom.ForeColor = System.Drawing.SystemColors.Highlight;
            this.radioButton3FAMvsVICZoom.Location = new System.Drawing.Point(532, 6);
            this.radioButton3FAMvsVICZoom.Name = "radioButton3FAMvsVICZoom";
            this.radioButton3FAMvsVICZoom.Size = new System.Drawing.Size(45, 16);
            this.radioButton3FAMvsVICZoom.TabIndex = 59;
            this.radioButton3FAMvsVICZoom.TabStop = true;
            this.radioButton3FAMvsVICZoom.Text = "zoom";
            this.radioButton3FAMvsVICZoom.UseVisualStyleBackColor = true;
            this.radioButton3FAMvsVICZoom.Visible = false;
            this.radioButton3FAMvsVICZoom.CheckedChanged += new System.EventHandler(this.radioButton3FAMvsVICZoom_CheckedChanged);
            // 
            // radioButton2FAMvsVICThreshold
            // 
            this.radioButton2FAMvsVICThreshold.AutoSize = true;
            this.radioButton2FAMvsVICThreshold.Checked = true;
            this.radioButton2FAMvsVICThreshold.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton2FAMvsVICThreshold.ForeColor = System.Drawing.SystemColors.Highlight;
            this.radioButton2FAMvsVICThreshold.Location = new System.Drawing.Point(471, 6);
            this.radioButton2FAMvsVICThreshold.Name = "radioButton2FAMvsVICThreshold";
            this.radioButton2FAMvsVICThreshold.Size = new System.Drawing.Size(61, 16);
            this.radioButton2FAMvsVICThreshold.TabIndex = 58;
            this.radioButton2FAMvsVICThreshold.TabStop = true;
            this.radioButton2FAMvsVICThreshold.Text = "threshold";
            this.radioButton2FAMvsVICThreshold.UseVisualStyleBackColor = true;
            this.radioButton2FAMvsVICThreshold.Visible = false;
            this.radioButton2FAMvsVICThreshold.CheckedChanged += new System.EventHandler(this.radioButton2FAMvsVICThreshold_CheckedChanged);
            // 
            // radioButton1FAMvsVICSelect
            // 
            this.radioButton1FAMvsVICSelect.AutoSize = true;
            this.radioButton1FAMvsVICSelect.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton1FAMvsVICSelect.ForeColor = System.Drawing.SystemColors.Highlight;
            this.radioButton1FAMvsVICSelect.Location = new System.Drawing.Point(423, 6);
            this.radioButton1FAMvsVICSelect.Name = "radioButton1FAMvsVICSelect";
            this.radioButton1FAMvsVICSelect.Size = new System.Drawing.Size(48, 16);
            this.radioButton1FAMvsVICSelect.TabIndex = 57;
            this.radioButton1FAMvsVICSelect.TabStop = true;
            this.radioButton1FAMvsVICSelect.Text = "select";
            this.radioButton1FAMvsVICSelect.UseVisualStyleBackColor = true;
            this.radioButton1FAMvsVICSelect.Visible = false;
            this.radioButton1FAMvsVICSelect.CheckedChanged += new System.EventHandler(this.radioButton1FAMvsVICSelect_CheckedChanged);
            // 
            // textBorderlessButtonFAMThreshold
            // 
            this.textBorderlessButtonFAMThreshold.Appearance = System.Windows.Forms.Appearance.Button;
            this.textBorderlessButtonFAMThreshold.AutoSize = true;
            this.textBorderlessButtonFAMThreshold.FlatAppearance.BorderSize = 0;
            this.textBorderlessButtonFAMThreshold.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonFAMThreshold.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonFAMThreshold.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.textBorderlessButtonFAMThreshold.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBorderlessButtonFAMThreshold.ForeColor = System.Drawing.SystemColors.Highlight;
            this.textBorderlessButtonFAMThreshold.Location = new System.Drawing.Point(83, 3);
            this.textBorderlessButtonFAMThreshold.Margin = new System.Windows.Forms.Padding(0);
            this.textBorderlessButtonFAMThreshold.Name = "textBorderlessButtonFAMThreshold";
            this.textBorderlessButtonFAMThreshold.Size = new System.Drawing.Size(91, 22);
            this.textBorderlessButtonFAMThreshold.TabIndex = 53;
            this.textBorderlessButtonFAMThreshold.Text = "set FAM threshold";
            this.textBorderlessButtonFAMThreshold.UseVisualStyleBackColor = true;
            this.textBorderlessButtonFAMThreshold.CheckedChanged += new System.EventHandler(this.textBorderlessButtonFAMvsVICFAMThreshold_CheckedChanged);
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
            this.panelTopLeft.TabIndex = 32;
            this.panelTopLeft.Tag = "`";
            // 
            // buttonPrint
            // 
            this.buttonPrint.BackColor = System.Drawing.Color.White;
            this.buttonPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonPrint.FlatAppearance.BorderSize = 0;
            this.buttonPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPrint.Location = new System.Drawing.Point(0, 25);
            this.buttonPrint.Margin = new System.Windows.Forms.Padding(0);
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Size = new System.Drawing.Size(23, 23);
            this.buttonPrint.TabIndex = 50;
            this.buttonPrint.UseVisualStyleBackColor = false;
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrintFAMvsVIC_Click);
            // 
            // buttonCopy
            // 
            this.buttonCopy.BackColor = System.Drawing.Color.Transparent;
            this.buttonCopy.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonCopy.FlatAppearance.BorderSize = 0;
            this.buttonCopy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCopy.ForeColor = System.Drawing.Color.Transparent;
            this.buttonCopy.Location = new System.Drawing.Point(0, 0);
            this.buttonCopy.Margin = new System.Windows.Forms.Padding(0);
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.Size = new System.Drawing.Size(27, 24);
            this.buttonCopy.TabIndex = 49;
            this.buttonCopy.UseVisualStyleBackColor = false;
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopyFAMvsVIC_Click);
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
            this.buttonZoomOut.TabIndex = 51;
            this.buttonZoomOut.UseVisualStyleBackColor = false;
            this.buttonZoomOut.Visible = false;
            this.buttonZoomOut.Click += new System.EventHandler(this.buttonZoomOutFAMvsVIC_Click);
            // 
            // panelAmplitudeScale
            // 
            this.panelAmplitudeScale.BackColor = System.Drawing.Color.Transparent;
            this.panelAmplitudeScale.Controls.Add(this.textBorderlessButtonChartFAMOptions);
            this.panelAmplitudeScale.Controls.Add(this.textBoxXInterval);
            this.panelAmplitudeScale.Controls.Add(this.textBoxXMin);
            this.panelAmplitudeScale.Controls.Add(this.textBoxXMax);
            this.panelAmplitudeScale.Controls.Add(this.textBoxYInterval);
            this.panelAmplitudeScale.Controls.Add(this.textBoxYMax);
            this.panelAmplitudeScale.Controls.Add(this.textBoxYMin);
            this.panelAmplitudeScale.Controls.Add(this.checkBoxFixedScale);
            this.panelAmplitudeScale.Controls.Add(this.textBorderlessButtonXInterval);
            this.panelAmplitudeScale.Controls.Add(this.textBorderlessButtonXMin);
            this.panelAmplitudeScale.Controls.Add(this.textBorderlessButtonXMax);
            this.panelAmplitudeScale.Controls.Add(this.textBorderlessButtonSetManualScale);
            this.panelAmplitudeScale.Controls.Add(this.textBorderlessButtonFAMScale);
            this.panelAmplitudeScale.Controls.Add(this.textBorderlessButtonYInterval);
            this.panelAmplitudeScale.Controls.Add(this.textBorderlessButtonYMin);
            this.panelAmplitudeScale.Controls.Add(this.checkBoxAutoScale);
            this.panelAmplitudeScale.Controls.Add(this.textBorderlessButtonYMax);
            this.panelAmplitudeScale.ForeColor = System.Drawing.Color.Transparent;
            this.panelAmplitudeScale.Location = new System.Drawing.Point(0, 0);
            this.panelAmplitudeScale.Margin = new System.Windows.Forms.Padding(0);
            this.panelAmplitudeScale.Name = "panelAmplitudeScale";
            this.panelAmplitudeScale.Size = new System.Drawing.Size(466, 48);
            this.panelAmplitudeScale.TabIndex = 41;
            // 
            // textBorderlessButtonChartFAMOptions
            // 
            this.textBorderlessButtonChartFAMOptions.Appearance = System.Windows.Forms.Appearance.Button;
            this.textBorderlessButtonChartFAMOptions.AutoSize = true;
            this.textBorderlessButtonChartFAMOptions.FlatAppearance.BorderSize = 0;
            this.textBorderlessButtonChartFAMOptions.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonChartFAMOptions.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonChartFAMOptions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.textBorderlessButtonChartFAMOptions.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBorderlessButtonChartFAMOptions.ForeColor = System.Drawing.SystemColors.Highlight;
            this.textBorderlessButtonChartFAMOptions.Location = new System.Drawing.Point(0, 0);
            this.textBorderlessButtonChartFAMOptions.Margin = new System.Windows.Forms.Padding(0);
            this.textBorderlessButtonChartFAMOptions.Name = "textBorderlessButtonChartFAMOptions";
            this.textBorderlessButtonChartFAMOptions.Size = new System.Drawing.Size(47, 22);
            this.textBorderlessButtonChartFAMOptions.TabIndex = 39;
            this.textBorderlessButtonChartFAMOptions.Text = "Options";
            this.textBorderlessButtonChartFAMOptions.UseVisualStyleBackColor = true;
            this.textBorderlessButtonChartFAMOptions.CheckedChanged += new System.EventHandler(this.textBorderlessButtonChartFAMvsVICFAMOptions_CheckedChanged);
            // 
            // textBoxXInterval
            // 
            this.textBoxXInterval.Enabled = false;
            this.textBoxXInterval.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxXInterval.Location = new System.Drawing.Point(375, 25);
            this.textBoxXInterval.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxXInterval.MaxLength = 5;
            this.textBoxXInterval.Name = "textBoxXInterval";
            this.textBoxXInterval.Size = new System.Drawing.Size(40, 18);
            this.textBoxXInterval.TabIndex = 47;
            this.textBoxXInterval.WordWrap = false;
            // 
            // textBoxXMin
            // 
            this.textBoxXMin.Enabled = false;
            this.textBoxXMin.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxXMin.Location = new System.Drawing.Point(227, 25);
            this.textBoxXMin.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxXMin.MaxLength = 5;
            this.textBoxXMin.Name = "textBoxXMin";
            this.textBoxXMin.Size = new System.Drawing.Size(40, 18);
            this.textBoxXMin.TabIndex = 45;
            this.textBoxXMin.WordWrap = false;
            // 
            // textBoxXMax
            // 
            this.textBoxXMax.Enabled = false;
            this.textBoxXMax.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxXMax.Location = new System.Drawing.Point(305, 25);
            this.textBoxXMax.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxXMax.MaxLength = 5;
            this.textBoxXMax.Name = "textBoxXMax";
            this.textBoxXMax.Size = new System.Drawing.Size(40, 18);
            this.textBoxXMax.TabIndex = 46;
            this.textBoxXMax.WordWrap = false;
            // 
            // textBoxYInterval
            // 
            this.textBoxYInterval.Enabled = false;
            this.textBoxYInterval.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxYInterval.Location = new System.Drawing.Point(375, 2);
            this.textBoxYInterval.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxYInterval.MaxLength = 5;
            this.textBoxYInterval.Name = "textBoxYInterval";
            this.textBoxYInterval.Size = new System.Drawing.Size(40, 18);
            this.textBoxYInterval.TabIndex = 44;
            this.textBoxYInterval.WordWrap = false;
            // 
            // textBoxYMax
            // 
            this.textBoxYMax.Enabled = false;
            this.textBoxYMax.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxYMax.Location = new System.Drawing.Point(305, 2);
            this.textBoxYMax.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxYMax.MaxLength = 5;
            this.textBoxYMax.Name = "textBoxYMax";
            this.textBoxYMax.Size = new System.Drawing.Size(40, 18);
            this.textBoxYMax.TabIndex = 43;
            this.textBoxYMax.WordWrap = false;
            // 
            // textBoxYMin
            // 
            this.textBoxYMin.Enabled = false;
            this.textBoxYMin.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxYMin.Location = new System.Drawing.Point(227, 2);
            this.textBoxYMin.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxYMin.MaxLength = 5;
            this.textBoxYMin.Name = "textBoxYMin";
            this.textBoxYMin.Size = new System.Drawing.Size(40, 18);
            this.textBoxYMin.TabIndex = 42;
            this.textBoxYMin.WordWrap = false;
            // 
            // checkBoxFixedScale
            // 
            this.checkBoxFixedScale.AutoSize = true;
            this.checkBoxFixedScale.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxFixedScale.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxFixedScale.Location = new System.Drawing.Point(140, 3);
            this.checkBoxFixedScale.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxFixedScale.Name = "checkBoxFixedScale";
            this.checkBoxFixedScale.Size = new System.Drawing.Size(45, 16);
            this.checkBoxFixedScale.TabIndex = 41;
            this.checkBoxFixedScale.Text = "fixed";
            this.checkBoxFixedScale.UseVisualStyleBackColor = true;
            this.checkBoxFixedScale.CheckedChanged += new System.EventHandler(this.checkBoxFAMvsVICFixedScale_CheckedChanged);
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
            this.textBorderlessButtonXInterval.Location = new System.Drawing.Point(343, 23);
            this.textBorderlessButtonXInterval.Margin = new System.Windows.Forms.Padding(0);
            this.textBorderlessButtonXInterval.Name = "textBorderlessButtonXInterval";
            this.textBorderlessButtonXInterval.Size = new System.Drawing.Size(32, 22);
            this.textBorderlessButtonXInterval.TabIndex = 40;
            this.textBorderlessButtonXInterval.TabStop = false;
            this.textBorderlessButtonXInterval.Text = "xinc";
            this.textBorderlessButtonXInterval.UseVisualStyleBackColor = true;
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
            this.textBorderlessButtonXMin.Location = new System.Drawing.Point(189, 23);
            this.textBorderlessButtonXMin.Margin = new System.Windows.Forms.Padding(0);
            this.textBorderlessButtonXMin.Name = "textBorderlessButtonXMin";
            this.textBorderlessButtonXMin.Size = new System.Drawing.Size(35, 22);
            this.textBorderlessButtonXMin.TabIndex = 38;
            this.textBorderlessButtonXMin.TabStop = false;
            this.textBorderlessButtonXMin.Text = "xmin";
            this.textBorderlessButtonXMin.UseVisualStyleBackColor = true;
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
            this.textBorderlessButtonXMax.Location = new System.Drawing.Point(264, 23);
            this.textBorderlessButtonXMax.Margin = new System.Windows.Forms.Padding(0);
            this.textBorderlessButtonXMax.Name = "textBorderlessButtonXMax";
            this.textBorderlessButtonXMax.Size = new System.Drawing.Size(38, 22);
            this.textBorderlessButtonXMax.TabIndex = 36;
            this.textBorderlessButtonXMax.TabStop = false;
            this.textBorderlessButtonXMax.Text = "xmax";
            this.textBorderlessButtonXMax.UseVisualStyleBackColor = true;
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
            this.textBorderlessButtonSetManualScale.Location = new System.Drawing.Point(418, 0);
            this.textBorderlessButtonSetManualScale.Margin = new System.Windows.Forms.Padding(0);
            this.textBorderlessButtonSetManualScale.Name = "textBorderlessButtonSetManualScale";
            this.textBorderlessButtonSetManualScale.Size = new System.Drawing.Size(28, 22);
            this.textBorderlessButtonSetManualScale.TabIndex = 48;
            this.textBorderlessButtonSetManualScale.Text = "set";
            this.textBorderlessButtonSetManualScale.UseVisualStyleBackColor = true;
            this.textBorderlessButtonSetManualScale.CheckedChanged += new System.EventHandler(this.textBorderlessButtonFAMvsVICSetManualScale_CheckedChanged);
            // 
            // textBorderlessButtonFAMScale
            // 
            this.textBorderlessButtonFAMScale.Appearance = System.Windows.Forms.Appearance.Button;
            this.textBorderlessButtonFAMScale.AutoSize = true;
            this.textBorderlessButtonFAMScale.Enabled = false;
            this.textBorderlessButtonFAMScale.FlatAppearance.BorderSize = 0;
            this.textBorderlessButtonFAMScale.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonFAMScale.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonFAMScale.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.textBorderlessButtonFAMScale.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBorderlessButtonFAMScale.ForeColor = System.Drawing.Color.Black;
            this.textBorderlessButtonFAMScale.Location = new System.Drawing.Point(43, 0);
            this.textBorderlessButtonFAMScale.Margin = new System.Windows.Forms.Padding(0);
            this.textBorderlessButtonFAMScale.Name = "textBorderlessButtonFAMScale";
            this.textBorderlessButtonFAMScale.Size = new System.Drawing.Size(37, 22);
            this.textBorderlessButtonFAMScale.TabIndex = 32;
            this.textBorderlessButtonFAMScale.TabStop = false;
            this.textBorderlessButtonFAMScale.Text = "scale";
            this.textBorderlessButtonFAMScale.UseVisualStyleBackColor = true;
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
            this.textBorderlessButtonYInterval.Location = new System.Drawing.Point(343, 0);
            this.textBorderlessButtonYInterval.Margin = new System.Windows.Forms.Padding(0);
            this.textBorderlessButtonYInterval.Name = "textBorderlessButtonYInterval";
            this.textBorderlessButtonYInterval.Size = new System.Drawing.Size(33, 22);
            this.textBorderlessButtonYInterval.TabIndex = 31;
            this.textBorderlessButtonYInterval.TabStop = false;
            this.textBorderlessButtonYInterval.Text = "yinc";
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
            this.textBorderlessButtonYMin.Location = new System.Drawing.Point(189, 0);
            this.textBorderlessButtonYMin.Margin = new System.Windows.Forms.Padding(0);
            this.textBorderlessButtonYMin.Name = "textBorderlessButtonYMin";
            this.textBorderlessButtonYMin.Size = new System.Drawing.Size(36, 22);
            this.textBorderlessButtonYMin.TabIndex = 29;
            this.textBorderlessButtonYMin.TabStop = false;
            this.textBorderlessButtonYMin.Text = "ymin";
            this.textBorderlessButtonYMin.UseVisualStyleBackColor = true;
            // 
            // checkBoxAutoScale
            // 
            this.checkBoxAutoScale.AutoSize = true;
            this.checkBoxAutoScale.Checked = true;
            this.checkBoxAutoScale.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAutoScale.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxAutoScale.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxAutoScale.Location = new System.Drawing.Point(90, 3);
            this.checkBoxAutoScale.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxAutoScale.Name = "checkBoxAutoScale";
            this.checkBoxAutoScale.Size = new System.Drawing.Size(42, 16);
            this.checkBoxAutoScale.TabIndex = 40;
            this.checkBoxAutoScale.Text = "auto";
            this.checkBoxAutoScale.UseVisualStyleBackColor = true;
            this.checkBoxAutoScale.CheckedChanged += new System.EventHandler(this.checkBoxFAMvsVICAutoScale_CheckedChanged);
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
            this.textBorderlessButtonYMax.Location = new System.Drawing.Point(264, 0);
            this.textBorderlessButtonYMax.Margin = new System.Windows.Forms.Padding(0);
            this.textBorderlessButtonYMax.Name = "textBorderlessButtonYMax";
            this.textBorderlessButtonYMax.Size = new System.Drawing.Size(39, 22);
            this.textBorderlessButtonYMax.TabIndex = 27;
            this.textBorderlessButtonYMax.TabStop = false;
            this.textBorderlessButtonYMax.Text = "ymax";
            this.textBorderlessButtonYMax.UseVisualStyleBackColor = true;
            // 
            // panelDataQuality
            // 
            this.panelDataQuality.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelDataQuality.BackColor = System.Drawing.Color.Transparent;
            this.panelDataQuality.Controls.Add(this.textBoxDataQuality);
            this.panelDataQuality.Controls.Add(this.textBorderlessButtonDataQuality);
            this.panelDataQuality.ForeColor = System.Drawing.Color.Transparent;
            this.panelDataQuality.Location = new System.Drawing.Point(1165, 0);
            this.panelDataQuality.Margin = new System.Windows.Forms.Padding(0);
            this.panelDataQuality.Name = "panelDataQuality";
            this.panelDataQuality.Size = new System.Drawing.Size(168, 28);
            this.panelDataQuality.TabIndex = 40;
            // 
            // textBoxDataQuality
            // 
            this.textBoxDataQuality.Enabled = false;
            this.textBoxDataQuality.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxDataQuality.Location = new System.Drawing.Point(54, 2);
            this.textBoxDataQuality.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxDataQuality.MaxLength = 5;
            this.textBoxDataQuality.Name = "textBoxDataQuality";
            this.textBoxDataQuality.Size = new System.Drawing.Size(111, 18);
            this.textBoxDataQuality.TabIndex = 25;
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
            this.textBorderlessButtonDataQuality.ForeColor = System.Drawing.SystemColors.Highlight;
            this.textBorderlessButtonDataQuality.Location = new System.Drawing.Point(0, 0);
            this.textBorderlessButtonDataQuality.Margin = new System.Windows.Forms.Padding(0);
            this.textBorderlessButtonDataQuality.Name = "textBorderlessButtonDataQuality";
            this.textBorderlessButtonDataQuality.Size = new System.Drawing.Size(34, 22);
            this.textBorderlessButtonDataQuality.TabIndex = 27;
            this.textBorderlessButtonDataQuality.Text = "Qual";
            this.textBorderlessButtonDataQuality.UseVisualStyleBackColor = true;
            // 
            // panelSelectedInfo
            // 
            this.panelSelectedInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSelectedInfo.Controls.Add(this.textBorderlessButtonClearSelectedData);
            this.panelSelectedInfo.Controls.Add(this.richTextBoxSelectedInfo);
            this.panelSelectedInfo.Location = new System.Drawing.Point(923, 51);
            this.panelSelectedInfo.Name = "panelSelectedInfo";
            this.panelSelectedInfo.Size = new System.Drawing.Size(407, 104);
            this.panelSelectedInfo.TabIndex = 32;
            this.panelSelectedInfo.Visible = false;
            // 
            // textBorderlessButtonClearSelectedData
            // 
            this.textBorderlessButtonClearSelectedData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.textBorderlessButtonClearSelectedData.Appearance = System.Windows.Forms.Appearance.Button;
            this.textBorderlessButtonClearSelectedData.AutoSize = true;
            this.textBorderlessButtonClearSelectedData.FlatAppearance.BorderSize = 0;
            this.textBorderlessButtonClearSelectedData.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonClearSelectedData.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonClearSelectedData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.textBorderlessButtonClearSelectedData.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBorderlessButtonClearSelectedData.ForeColor = System.Drawing.SystemColors.Highlight;
            this.textBorderlessButtonClearSelectedData.Location = new System.Drawing.Point(0, 0);
            this.textBorderlessButtonClearSelectedData.Name = "textBorderlessButtonClearSelectedData";
            this.textBorderlessButtonClearSelectedData.Size = new System.Drawing.Size(35, 22);
            this.textBorderlessButtonClearSelectedData.TabIndex = 29;
            this.textBorderlessButtonClearSelectedData.Text = "clear";
            this.textBorderlessButtonClearSelectedData.UseVisualStyleBackColor = true;
            this.textBorderlessButtonClearSelectedData.CheckedChanged += new System.EventHandler(this.textBorderlessButtonClearSelectedData_CheckedChanged);
            // 
            // richTextBoxSelectedInfo
            // 
            this.richTextBoxSelectedInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBoxSelectedInfo.Font = new System.Drawing.Font("Arial", 6.75F);
            this.richTextBoxSelectedInfo.Location = new System.Drawing.Point(0, 22);
            this.richTextBoxSelectedInfo.Name = "richTextBoxSelectedInfo";
            this.richTextBoxSelectedInfo.ReadOnly = true;
            this.richTextBoxSelectedInfo.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedBoth;
            this.richTextBoxSelectedInfo.Size = new System.Drawing.Size(405, 82);
            this.richTextBoxSelectedInfo.TabIndex = 0;
            this.richTextBoxSelectedInfo.Text = "";
            this.richTextBoxSelectedInfo.WordWrap = false;
            // 
            // chartFAMvsVIC
            // 
            this.chartFAMvsVIC.AntiAliasing = System.Windows.Forms.DataVisualization.Charting.AntiAliasingStyles.Text;
            this.chartFAMvsVIC.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.None;
            this.chartFAMvsVIC.BackSecondaryColor = System.Drawing.Color.White;
            this.chartFAMvsVIC.BorderlineColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(59)))), ((int)(((byte)(105)))));
            this.chartFAMvsVIC.BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            this.chartFAMvsVIC.BorderlineWidth = 0;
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
            chartArea1.AxisX.Title = "Channel 2 Amplitude";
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
            chartArea1.Position.Height = 84F;
            chartArea1.Position.Width = 93F;
            chartArea1.Position.X = 5F;
            chartArea1.Position.Y = 9F;
            chartArea1.ShadowColor = System.Drawing.Color.Transparent;
            this.chartFAMvsVIC.ChartAreas.Add(chartArea1);
            this.chartFAMvsVIC.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.BackColor = System.Drawing.Color.Transparent;
            legend1.Enabled = false;
            legend1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            legend1.IsTextAutoFit = false;
            legend1.Name = "Default";
            this.chartFAMvsVIC.Legends.Add(legend1);
            this.chartFAMvsVIC.Location = new System.Drawing.Point(0, 0);
            this.chartFAMvsVIC.Margin = new System.Windows.Forms.Padding(0);
            this.chartFAMvsVIC.Name = "chartFAMvsVIC";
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
            series2.BorderWidth = 0;
            series2.ChartArea = "Default";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series2.Color = System.Drawing.Color.DarkSlateGray;
            series2.Legend = "Default";
            series2.MarkerColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            series2.MarkerSize = 3;
            series2.Name = "seriesFAMNegVICNegAmplitude";
            series2.ShadowColor = System.Drawing.Color.Empty;
            series3.BorderWidth = 0;
            series3.ChartArea = "Default";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series3.Color = System.Drawing.Color.Navy;
            series3.Legend = "Default";
            series3.MarkerColor = System.Drawing.Color.Navy;
            series3.MarkerSize = 3;
            series3.Name = "seriesFAMPosVICNegAmplitude";
            series3.ShadowColor = System.Drawing.Color.Empty;
            series4.BorderWidth = 0;
            series4.ChartArea = "Default";
            series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series4.Color = System.Drawing.Color.Green;
            series4.Legend = "Default";
            series4.MarkerColor = System.Drawing.Color.Green;
            series4.MarkerSize = 3;
            series4.Name = "seriesFAMNegVICPosAmplitude";
            series4.ShadowColor = System.Drawing.Color.Empty;
            series5.BorderWidth = 0;
            series5.ChartArea = "Default";
            series5.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series5.Color = System.Drawing.Color.Teal;
            series5.Legend = "Default";
            series5.MarkerColor = System.Drawing.Color.Teal;
            series5.MarkerSize = 3;
            series5.Name = "seriesFAMPosVICPosAmplitude";
            series5.ShadowColor = System.Drawing.Color.Empty;
            series6.ChartArea = "Default";
            series6.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series6.Legend = "Default";
            series6.MarkerColor = System.Drawing.Color.Black;
            series6.MarkerSize = 3;
            series6.Name = "seriesUnassignedAmplitude";
            series7.BorderWidth = 0;
            series7.ChartArea = "Default";
            series7.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastPoint;
            series7.Color = System.Drawing.Color.Green;
            series7.Legend = "Default";
            series7.Name = "seriesVICAmplitude";
            series7.ShadowColor = System.Drawing.Color.Empty;
            series8.BorderWidth = 0;
            series8.ChartArea = "Default";
            series8.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastPoint;
            series8.Color = System.Drawing.Color.Teal;
            series8.Legend = "Default";
            series8.MarkerColor = System.Drawing.Color.Teal;
            series8.Name = "seriesFAMVersusVIC";
            series8.ShadowColor = System.Drawing.Color.Empty;
            series9.BorderWidth = 2;
            series9.ChartArea = "Default";
            series9.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series9.Color = System.Drawing.Color.Red;
            series9.CustomProperties = "LabelStyle=TopLeft";
            series9.IsValueShownAsLabel = true;
            series9.Legend = "Default";
            series9.Name = "seriesFAMThreshold";
            series9.ShadowColor = System.Drawing.Color.Empty;
            series9.SmartLabelStyle.AllowOutsidePlotArea = System.Windows.Forms.DataVisualization.Charting.LabelOutsidePlotAreaStyle.No;
            series9.SmartLabelStyle.CalloutLineColor = System.Drawing.Color.Transparent;
            series9.SmartLabelStyle.CalloutLineWidth = 0;
            series9.SmartLabelStyle.CalloutStyle = System.Windows.Forms.DataVisualization.Charting.LabelCalloutStyle.None;
            series9.SmartLabelStyle.MovingDirection = System.Windows.Forms.DataVisualization.Charting.LabelAlignmentStyles.Left;
            series10.BorderWidth = 2;
            series10.ChartArea = "Default";
            series10.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series10.Color = System.Drawing.Color.Red;
            series10.CustomProperties = "LabelStyle=BottomRight";
            series10.IsValueShownAsLabel = true;
            series10.Legend = "Default";
            series10.Name = "seriesVICThreshold";
            series10.ShadowColor = System.Drawing.Color.Empty;
            series10.SmartLabelStyle.AllowOutsidePlotArea = System.Windows.Forms.DataVisualization.Charting.LabelOutsidePlotAreaStyle.No;
            series10.SmartLabelStyle.CalloutLineColor = System.Drawing.Color.Transparent;
            series10.SmartLabelStyle.CalloutLineWidth = 0;
            series10.SmartLabelStyle.CalloutStyle = System.Windows.Forms.DataVisualization.Charting.LabelCalloutStyle.None;
            series10.SmartLabelStyle.MovingDirection = System.Windows.Forms.DataVisualization.Charting.LabelAlignmentStyles.Left;
            this.chartFAMvsVIC.Series.Add(series1);
            this.chartFAMvsVIC.Series.Add(series2);
            this.chartFAMvsVIC.Series.Add(series3);
            this.chartFAMvsVIC.Series.Add(series4);
            this.chartFAMvsVIC.Series.Add(series5);
            this.chartFAMvsVIC.Series.Add(series6);
            this.chartFAMvsVIC.Series.Add(series7);
            this.chartFAMvsVIC.Series.Add(series8);
            this.chartFAMvsVIC.Series.Add(series9);
            this.chartFAMvsVIC.Series.Add(series10);
            this.chartFAMvsVIC.Size = new System.Drawing.Size(1336, 628);
            this.chartFAMvsVIC.TabIndex = 1;
            title1.BorderWidth = 0;
            title1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(59)))), ((int)(((byte)(105)))));
            title1.Name = "TitleFAMvsVIC";
            title1.Position.Auto = false;
            title1.Position.Height = 10.01181F;
            title1.Position.Width = 94F;
            title1.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            title1.Text = "FAM versus VIC";
            this.chartFAMvsVIC.Titles.Add(title1);
            this.chartFAMvsVIC.AxisScrollBarClicked += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ScrollBarEventArgs>(this.chartFAMvsVIC_AxisScrollBarClicked);
            this.chartFAMvsVIC.SizeChanged += new System.EventHandler(this.chartFAMvsVIC_SizeChanged);
            this.chartFAMvsVIC.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chartFAMvsVIC_MouseDown);
            this.chartFAMvsVIC.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chartFAMvsVIC_MouseMove);
            this.chartFAMvsVIC.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chartFAMvsVIC_MouseUp);
            // 
            // panelFAMVIC
            // 
            this.panelFAMVIC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelFAMVIC.BackColor = System.Drawing.Color.Transparent;
            this.panelFAMVIC.Controls.Add(this.checkBoxVICEvents);
            this.panelFAMVIC.Controls.Add(this.checkBoxFAMEvents);
            this.panelFAMVIC.ForeColor = System.Drawing.Color.Transparent;
            this.panelFAMVIC.Location = new System.Drawing.Point(1284, 30);
            this.panelFAMVIC.Name = "panelFAMVIC";
            this.panelFAMVIC.Size = new System.Drawing.Size(49, 37);
            this.panelFAMVIC.TabIndex = 47;
            // 
            // checkBoxVICEvents
            // 
            this.checkBoxVICEvents.AutoSize = true;
            this.checkBoxVICEvents.Checked = true;
            this.checkBoxVICEvents.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxVICEvents.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxVICEvents.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxVICEvents.Location = new System.Drawing.Point(4, 20);
            this.checkBoxVICEvents.Name = "checkBoxVICEvents";
            this.checkBoxVICEvents.Size = new System.Drawing.Size(40, 16);
            this.checkBoxVICEvents.TabIndex = 71;
            this.checkBoxVICEvents.Text = "Ch2";
            this.checkBoxVICEvents.UseVisualStyleBackColor = true;
            // 
            // checkBoxFAMEvents
            // 
            this.checkBoxFAMEvents.AutoSize = true;
            this.checkBoxFAMEvents.Checked = true;
            this.checkBoxFAMEvents.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxFAMEvents.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxFAMEvents.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxFAMEvents.Location = new System.Drawing.Point(4, 3);
            this.checkBoxFAMEvents.Name = "checkBoxFAMEvents";
            this.checkBoxFAMEvents.Size = new System.Drawing.Size(43, 16);
            this.checkBoxFAMEvents.TabIndex = 70;
            this.checkBoxFAMEvents.Text = "Ch1";
            this.checkBoxFAMEvents.UseVisualStyleBackColor = true;
            // 
            // QSFAMvsVICChartCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelMainFAMvsVIC);
            this.Name = "QSFAMvsVICChartCtrl";
            this.Size = new System.Drawing.Size(1336, 628);
            this.panelMainFAMvsVIC.ResumeLayout(false);
            this.panelFAMvsVICThreshold.ResumeLayout(false);
            this.panelFAMvsVICThreshold.PerformLayout();
            this.panelTopLeft.ResumeLayout(false);
            this.panelAmplitudeScale.ResumeLayout(false);
            this.panelAmplitudeScale.PerformLayout();
            this.panelDataQuality.ResumeLayout(false);
            this.panelDataQuality.PerformLayout();
            this.panelSelectedInfo.ResumeLayout(false);
            this.panelSelectedInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartFAMvsVIC)).EndInit();
            this.panelFAMVIC.ResumeLayout(false);
            this.panelFAMVIC.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}

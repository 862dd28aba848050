namespace ZenraBex {
    partial class QSFAMvsVICZedChartCtrl {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.panelMainFAMvsVIC = new System.Windows.Forms.Panel();
            this.panelFAMvsVICThreshold = new System.Windows.Forms.Panel();
            this.textBorderlessButtonVICThresholdLabel = new ZenraBex.TextBorderlessButton();
            this.textBorderlessButtonFAMThresholdLabel = new ZenraBex.TextBorderlessButton();
            this.textBorderlessButtonAnalyzeOptions = new ZenraBex.TextBorderlessButton();
            this.textBoxVICThreshold = new System.Windows.Forms.TextBox();
            this.textBorderlessButtonVICThreshold = new ZenraBex.TextBorderlessButton();
            this.textBoxFAMThreshold = new System.Windows.Forms.TextBox();
            this.checkBoxLogScale = new System.Windows.Forms.CheckBox();
            this.checkBoxIntensity = new System.Windows.Forms.CheckBox();
            this.radioButton3FAMvsVICZoom = new System.Windows.Forms.RadioButton();
            this.radioButton2FAMvsVICThreshold = new System.Windows.Forms.RadioButton();
            this.radioButton1FAMvsVICSelect = new System.Windows.Forms.RadioButton();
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
            this.chartFAMvsVIC = new ZenraBex.QSZedChart();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelMainFAMvsVIC.SuspendLayout();
            this.panelFAMvsVICThreshold.SuspendLayout();
            this.panelTopLeft.SuspendLayout();
            this.panelAmplitudeScale.SuspendLayout();
            this.panelDataQuality.SuspendLayout();
            this.panelSelectedInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMainFAMvsVIC
            // 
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
            this.panelFAMvsVICThreshold.Controls.Add(this.textBorderlessButtonVICThresholdLabel);
            this.panelFAMvsVICThreshold.Controls.Add(this.textBorderlessButtonFAMThresholdLabel);
            this.panelFAMvsVICThreshold.Controls.Add(this.textBorderlessButtonAnalyzeOptions);
            this.panelFAMvsVICThreshold.Controls.Add(this.textBoxVICThreshold);
            this.panelFAMvsVICThreshold.Controls.Add(this.textBorderlessButtonVICThreshold);
            this.panelFAMvsVICThreshold.Controls.Add(this.textBoxFAMThreshold);
            this.panelFAMvsVICThreshold.Controls.Add(this.checkBoxLogScale);
            this.panelFAMvsVICThreshold.Controls.Add(this.checkBoxIntensity);
            this.panelFAMvsVICThreshold.Controls.Add(this.radioButton3FAMvsVICZoom);
            this.panelFAMvsVICThreshold.Controls.Add(this.radioButton2FAMvsVICThreshold);
            this.panelFAMvsVICThreshold.Controls.Add(this.radioButton1FAMvsVICSelect);
            this.panelFAMvsVICThreshold.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelFAMvsVICThreshold.ForeColor = System.Drawing.Color.Transparent;
            this.panelFAMvsVICThreshold.Location = new System.Drawing.Point(0, 601);
            this.panelFAMvsVICThreshold.Margin = new System.Windows.Forms.Padding(0);
            this.panelFAMvsVICThreshold.Name = "panelFAMvsVICThreshold";
            this.panelFAMvsVICThreshold.Size = new System.Drawing.Size(1336, 27);
            this.panelFAMvsVICThreshold.TabIndex = 30;
            // 
            // textBorderlessButtonVICThresholdLabel
            // 
            this.textBorderlessButtonVICThresholdLabel.Appearance = System.Windows.Forms.Appearance.Button;
            this.textBorderlessButtonVICThresholdLabel.AutoSize = true;
            this.textBorderlessButtonVICThresholdLabel.Enabled = false;
            this.textBorderlessButtonVICThresholdLabel.FlatAppearance.BorderSize = 0;
            this.textBorderlessButtonVICThresholdLabel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonVICThresholdLabel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonVICThresholdLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.textBorderlessButtonVICThresholdLabel.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBorderlessButtonVICThresholdLabel.ForeColor = System.Drawing.Color.Black;
            this.textBorderlessButtonVICThresholdLabel.Location = new System.Drawing.Point(117, 5);
            this.textBorderlessButtonVICThresholdLabel.Margin = new System.Windows.Forms.Padding(0);
            this.textBorderlessButtonVICThresholdLabel.Name = "textBorderlessButtonVICThresholdLabel";
            this.textBorderlessButtonVICThresholdLabel.Size = new System.Drawing.Size(32, 22);
            this.textBorderlessButtonVICThresholdLabel.TabIndex = 81;
            this.textBorderlessButtonVICThresholdLabel.TabStop = false;
            this.textBorderlessButtonVICThresholdLabel.Text = "Ch2";
            this.textBorderlessButtonVICThresholdLabel.UseVisualStyleBackColor = true;
            // 
            // textBorderlessButtonFAMThresholdLabel
            // 
            this.textBorderlessButtonFAMThresholdLabel.Appearance = System.Windows.Forms.Appearance.Button;
            this.textBorderlessButtonFAMThresholdLabel.AutoSize = true;
            this.textBorderlessButtonFAMThresholdLabel.Enabled = false;
            this.textBorderlessButtonFAMThresholdLabel.FlatAppearance.BorderSize = 0;
            this.textBorderlessButtonFAMThresholdLabel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonFAMThresholdLabel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonFAMThresholdLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.textBorderlessButtonFAMThresholdLabel.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBorderlessButtonFAMThresholdLabel.ForeColor = System.Drawing.Color.Black;
            this.textBorderlessButtonFAMThresholdLabel.Location = new System.Drawing.Point(43, 5);
            this.textBorderlessButtonFAMThresholdLabel.Margin = new System.Windows.Forms.Padding(0);
            this.textBorderlessButtonFAMThresholdLabel.Name = "textBorderlessButtonFAMThresholdLabel";
            this.textBorderlessButtonFAMThresholdLabel.Size = new System.Drawing.Size(32, 22);
            this.textBorderlessButtonFAMThresholdLabel.TabIndex = 80;
            this.textBorderlessButtonFAMThresholdLabel.TabStop = false;
            this.textBorderlessButtonFAMThresholdLabel.Text = "Ch1";
            this.textBorderlessButtonFAMThresholdLabel.UseVisualStyleBackColor = true;
            // 
            // textBorderlessButtonAnalyzeOptions
            // 
            this.textBorderlessButtonAnalyzeOptions.Appearance = System.Windows.Forms.Appearance.Button;
            this.textBorderlessButtonAnalyzeOptions.FlatAppearance.BorderSize = 0;
            this.textBorderlessButtonAnalyzeOptions.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonAnalyzeOptions.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.textBorderlessButtonAnalyzeOptions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.textBorderlessButtonAnalyzeOptions.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBorderlessButtonAnalyzeOptions.ForeColor = System.Drawing.SystemColors.Highlight;
            this.textBorderlessButtonAnalyzeOptions.Location = new System.Drawing.Point(628, 5);
            this.textBorderlessButtonAnalyzeOptions.Margin = new System.Windows.Forms.Padding(0);
            this.textBorderlessButtonAnalyzeOptions.Name = "textBorderlessButtonAnalyzeOptions";
            this.textBorderlessButtonAnalyzeOptions.Size = new System.Drawing.Size(83, 20);
            this.textBorderlessButtonAnalyzeOptions.TabIndex = 79;
            this.textBorderlessButtonAnalyzeOptions.Text = "Analyze Options";
            this.toolTip1.SetToolTip(this.textBorderlessButtonAnalyzeOptions, "Specify analyze options such as single/mutliwell well selection, cluster/threshol" +
                    "ding algorithm, auto/manual mode, reaction/heatmap display");
            this.textBorderlessButtonAnalyzeOptions.UseVisualStyleBackColor = true;
            this.textBorderlessButtonAnalyzeOptions.Visible = false;
            this.textBorderlessButtonAnalyzeOptions.CheckedChanged += new System.EventHandler(this.textBorderlessButtonAnalyzeOptions_CheckedChanged);
            // 
            // textBoxVICThreshold
            // 
            this.textBoxVICThreshold.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxVICThreshold.Location = new System.Drawing.Point(150, 7);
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
            this.textBorderlessButtonVICThreshold.Location = new System.Drawing.Point(188, 5);
            this.textBorderlessButtonVICThreshold.Margin = new System.Windows.Forms.Padding(0);
            this.textBorderlessButtonVICThreshold.Name = "textBorderlessButtonVICThreshold";
            this.textBorderlessButtonVICThreshold.Size = new System.Drawing.Size(77, 22);
            this.textBorderlessButtonVICThreshold.TabIndex = 55;
            this.textBorderlessButtonVICThreshold.Text = "Set Thresholds";
            this.textBorderlessButtonVICThreshold.UseVisualStyleBackColor = true;
            this.textBorderlessButtonVICThreshold.CheckedChanged += new System.EventHandler(this.textBorderlessButtonFAMvsVICVICThreshold_CheckedChanged);
            // 
            // textBoxFAMThreshold
            // 
            this.textBoxFAMThreshold.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxFAMThreshold.Location = new System.Drawing.Point(77, 7);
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
            this.checkBoxLogScale.Location = new System.Drawing.Point(6, 8);
            this.checkBoxLogScale.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxLogScale.Name = "checkBoxLogScale";
            this.checkBoxLogScale.Size = new System.Drawing.Size(36, 16);
            this.checkBoxLogScale.TabIndex = 78;
            this.checkBoxLogScale.Text = "log";
            this.checkBoxLogScale.UseVisualStyleBackColor = true;
            this.checkBoxLogScale.Visible = false;
            this.checkBoxLogScale.CheckedChanged += new System.EventHandler(this.checkBoxFAMvsVICLogScale_CheckedChanged);
            // 
            // checkBoxIntensity
            // 
            this.checkBoxIntensity.AutoSize = true;
            this.checkBoxIntensity.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxIntensity.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxIntensity.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxIntensity.Location = new System.Drawing.Point(265, 8);
            this.checkBoxIntensity.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxIntensity.Name = "checkBoxIntensity";
            this.checkBoxIntensity.Size = new System.Drawing.Size(60, 16);
            this.checkBoxIntensity.TabIndex = 56;
            this.checkBoxIntensity.Text = "heatmap";
            this.toolTip1.SetToolTip(this.checkBoxIntensity, "When selectd a heatmap is shown instead of the default cluster map");
            this.checkBoxIntensity.UseVisualStyleBackColor = false;
            this.checkBoxIntensity.Visible = false;
            this.checkBoxIntensity.CheckedChanged += new System.EventHandler(this.checkBoxFAMvsVICIntensity_CheckedChanged);
            // 
            // radioButton3FAMvsVICZoom
            // 
            this.radioButton3FAMvsVICZoom.AutoSize = true;
            this.radioButton3FAMvsVICZoom.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton3FAMvsVICZoom.ForeColor = System.Drawing.SystemColors.Highlight;
            this.radioButton3FAMvsVICZoom.Location = new System.Drawing.Point(532, 8);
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
            this.radioButton2FAMvsVICThreshold.Location = new System.Drawing.Point(471, 8);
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
            this.radioButton1FAMvsVICSelect.Location = new System.Drawing.Point(423, 8);
            this.radioButton1FAMvsVICSelect.Name = "radioButton1FAMvsVICSelect";
            this.radioButton1FAMvsVICSelect.Size = new System.Drawing.Size(48, 16);
            this.radioButton1FAMvsVICSelect.TabIndex = 57;
            this.radioButton1FAMvsVICSelect.TabStop = true;
            this.radioButton1FAMvsVICSelect.Text = "select";
            this.radioButton1FAMvsVICSelect.UseVisualStyleBackColor = true;
            this.radioButton1FAMvsVICSelect.Visible = false;
            this.radioButton1FAMvsVICSelect.CheckedChanged += new System.EventHandler(this.radioButton1FAMvsVICSelect_CheckedChanged);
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
            this.buttonPrint.Image = global::ZenraBex.Properties.Resources.QSPrint;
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
            this.buttonCopy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonCopy.FlatAppearance.BorderSize = 0;
            this.buttonCopy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCopy.ForeColor = System.Drawing.Color.Transparent;
            this.buttonCopy.Image = global::ZenraBex.Properties.Resources.CopyImage;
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
            this.buttonZoomOut.Cursor = System.Windows.Forms.Cursors.Hand;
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
            this.panelAmplitudeScale.Size = new System.Drawing.Size(771, 22);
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
            this.textBoxXInterval.Location = new System.Drawing.Point(602, 3);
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
            this.textBoxXMin.Location = new System.Drawing.Point(454, 3);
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
            this.textBoxXMax.Location = new System.Drawing.Point(532, 3);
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
            this.textBorderlessButtonXInterval.Location = new System.Drawing.Point(570, 1);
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
            this.textBorderlessButtonXMin.Location = new System.Drawing.Point(416, 1);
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
            this.textBorderlessButtonXMax.Location = new System.Drawing.Point(491, 1);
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
            this.textBorderlessButtonSetManualScale.Location = new System.Drawing.Point(651, 1);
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
            this.panelDataQuality.Visible = false;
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
            this.chartFAMvsVIC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartFAMvsVIC.IsEnableHPan = false;
            this.chartFAMvsVIC.IsEnableHZoom = false;
            this.chartFAMvsVIC.IsEnableSelection = true;
            this.chartFAMvsVIC.IsEnableVPan = false;
            this.chartFAMvsVIC.IsEnableVZoom = false;
            this.chartFAMvsVIC.IsEnableWheelZoom = false;
            this.chartFAMvsVIC.Location = new System.Drawing.Point(0, 0);
            this.chartFAMvsVIC.Margin = new System.Windows.Forms.Padding(0);
            this.chartFAMvsVIC.Name = "chartFAMvsVIC";
            this.chartFAMvsVIC.ScrollGrace = 0;
            this.chartFAMvsVIC.ScrollMaxX = 0;
            this.chartFAMvsVIC.ScrollMaxY = 0;
            this.chartFAMvsVIC.ScrollMaxY2 = 0;
            this.chartFAMvsVIC.ScrollMinX = 0;
            this.chartFAMvsVIC.ScrollMinY = 0;
            this.chartFAMvsVIC.ScrollMinY2 = 0;
            this.chartFAMvsVIC.Size = new System.Drawing.Size(1336, 628);
            this.chartFAMvsVIC.TabIndex = 42;
            this.chartFAMvsVIC.MouseDownEvent += new ZedGraph.ZedGraphControl.ZedMouseEventHandler(this.chartFAMvsVIC_MouseDownEvent);
            this.chartFAMvsVIC.MouseUpEvent += new ZedGraph.ZedGraphControl.ZedMouseEventHandler(this.chartFAMvsVIC_MouseUpEvent);
            this.chartFAMvsVIC.MouseMoveEvent += new ZedGraph.ZedGraphControl.ZedMouseEventHandler(this.chartFAMvsVIC_MouseMoveEvent);
            this.chartFAMvsVIC.SizeChanged += new System.EventHandler(this.chartFAMvsVIC_SizeChanged);
            // 
            // QSFAMvsVICZedChartCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelMainFAMvsVIC);
            this.Name = "QSFAMvsVICZedChartCtrl";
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
            this.ResumeLayout(false);
        }

    }
}

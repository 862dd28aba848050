namespace ZenraBex
{
    partial class LabSettingsForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.grpGating = new System.Windows.Forms.GroupBox();
            this.grpWidthGate = new System.Windows.Forms.GroupBox();
            this.lblWidthGateMaximumWidth = new System.Windows.Forms.Label();
            this.lblWidthGateMinimumWidth = new System.Windows.Forms.Label();
            this.lblWidthGateSigmaMultiplier = new System.Windows.Forms.Label();
            this.enableAdaptiveWidthGatingCheckBox = new System.Windows.Forms.CheckBox();
            this.widthGateMaximumWidthTextBox = new System.Windows.Forms.TextBox();
            this.widthGateSigmaMultiplierTextBox = new System.Windows.Forms.TextBox();
            this.widthGateMinimumWidthTextBox = new System.Windows.Forms.TextBox();
            this.grpVerticalStreakGate = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.verticalStreakMinStdevWidthDensityTextBox = new System.Windows.Forms.TextBox();
            this.verticalStreakMinStdevAmplitudeDensityTextBox = new System.Windows.Forms.TextBox();
            this.verticalStreakSigmaMultiplierTextBox = new System.Windows.Forms.TextBox();
            this.grpMasks = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.widthDisplayExcludedCheckBox = new System.Windows.Forms.CheckBox();
            this.qualityDisplayExcludedCheckBox = new System.Windows.Forms.CheckBox();
            this.verticalStreakDisplayExcludedCheckBox = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.qualityMinimumValueTextBox = new System.Windows.Forms.TextBox();
            this.amplitudeMinimumValueTextBox = new System.Windows.Forms.TextBox();
            this.minAmplitudeDisplayExcludedCheckBox = new System.Windows.Forms.CheckBox();
            this.widthCheckBox = new System.Windows.Forms.CheckBox();
            this.minAmplitudeCheckBox = new System.Windows.Forms.CheckBox();
            this.qualityCheckBox = new System.Windows.Forms.CheckBox();
            this.verticalStreakCheckBox = new System.Windows.Forms.CheckBox();
            this.grpEventDetection = new System.Windows.Forms.GroupBox();
            this.grpRejects = new System.Windows.Forms.GroupBox();
            this.chkSaveRejectsToCSVFile = new System.Windows.Forms.CheckBox();
            this.grpCustomDigitalFilter = new System.Windows.Forms.GroupBox();
            this.filterParametersFileTextBox = new System.Windows.Forms.TextBox();
            this.browseButton = new System.Windows.Forms.Button();
            this.readParametersFromFileCheckBox = new System.Windows.Forms.CheckBox();
            this.grpTrigger = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.triggerSigmaMultiplierTextBox = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.triggerFixedOffsetTextBox = new System.Windows.Forms.TextBox();
            this.restoreDefaultsButton = new System.Windows.Forms.Button();
            this.OkButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.DisplayApplyButton = new System.Windows.Forms.Button();
            this.displayExtendedTableColumnsCheckBox = new System.Windows.Forms.CheckBox();
            this.grpDefaultsForExperimentType = new System.Windows.Forms.GroupBox();
            this.setRedExperimentTypeRadioButton = new System.Windows.Forms.RadioButton();
            this.setCnvExperimentTypeRadioButton = new System.Windows.Forms.RadioButton();
            this.setAbsExperimentTypeRadioButton = new System.Windows.Forms.RadioButton();
            this.lblLabSettingsNoteBody = new System.Windows.Forms.Label();
            this.lblLabSettingsNoteHeader = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.overrideFolderPathTextBox = new System.Windows.Forms.TextBox();
            this.overrideRoutinesFolderCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblDropletVolume = new System.Windows.Forms.Label();
            this.overrideDropletVolumeCheckBox = new System.Windows.Forms.CheckBox();
            this.dropletVolumeTextBox = new System.Windows.Forms.TextBox();
            this.grpGating.SuspendLayout();
            this.grpWidthGate.SuspendLayout();
            this.grpVerticalStreakGate.SuspendLayout();
            this.grpMasks.SuspendLayout();
            this.grpEventDetection.SuspendLayout();
            this.grpRejects.SuspendLayout();
            this.grpCustomDigitalFilter.SuspendLayout();
            this.grpTrigger.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.grpDefaultsForExperimentType.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpGating
            // 
            this.grpGating.Controls.Add(this.grpWidthGate);
            this.grpGating.Controls.Add(this.grpVerticalStreakGate);
            this.grpGating.Controls.Add(this.grpMasks);
            this.grpGating.Location = new System.Drawing.Point(352, 12);
            this.grpGating.Name = "grpGating";
            this.grpGating.Size = new System.Drawing.Size(355, 439);
            this.grpGating.TabIndex = 0;
            this.grpGating.TabStop = false;
            this.grpGating.Text = "Gating";
            // 
            // grpWidthGate
            // 
            this.grpWidthGate.Controls.Add(this.lblWidthGateMaximumWidth);
            this.grpWidthGate.Controls.Add(this.lblWidthGateMinimumWidth);
            this.grpWidthGate.Controls.Add(this.lblWidthGateSigmaMultiplier);
            this.grpWidthGate.Controls.Add(this.enableAdaptiveWidthGatingCheckBox);
            this.grpWidthGate.Controls.Add(this.widthGateMaximumWidthTextBox);
            this.grpWidthGate.Controls.Add(this.widthGateSigmaMultiplierTextBox);
            this.grpWidthGate.Controls.Add(this.widthGateMinimumWidthTextBox);
            this.grpWidthGate.Location = new System.Drawing.Point(6, 290);
            this.grpWidthGate.Name = "grpWidthGate";
            this.grpWidthGate.Size = new System.Drawing.Size(343, 133);
            this.grpWidthGate.TabIndex = 2;
            this.grpWidthGate.TabStop = false;
            this.grpWidthGate.Text = "Width Gate";
            // 
            // lblWidthGateMaximumWidth
            // 
            this.lblWidthGateMaximumWidth.AutoSize = true;
            this.lblWidthGateMaximumWidth.Enabled = false;
            this.lblWidthGateMaximumWidth.Location = new System.Drawing.Point(146, 103);
            this.lblWidthGateMaximumWidth.Name = "lblWidthGateMaximumWidth";
            this.lblWidthGateMaximumWidth.Size = new System.Drawing.Size(82, 13);
            this.lblWidthGateMaximumWidth.TabIndex = 9;
            this.lblWidthGateMaximumWidth.Text = "Maximum Width";
            // 
            // lblWidthGateMinimumWidth
            // 
            this.lblWidthGateMinimumWidth.AutoSize = true;
            this.lblWidthGateMinimumWidth.Enabled = false;
            this.lblWidthGateMinimumWidth.Location = new System.Drawing.Point(146, 77);
            this.lblWidthGateMinimumWidth.Name = "lblWidthGateMinimumWidth";
            this.lblWidthGateMinimumWidth.Size = new System.Drawing.Size(79, 13);
            this.lblWidthGateMinimumWidth.TabIndex = 8;
            this.lblWidthGateMinimumWidth.Text = "Minimum Width";
            // 
            // lblWidthGateSigmaMultiplier
            // 
            this.lblWidthGateSigmaMultiplier.AutoSize = true;
            this.lblWidthGateSigmaMultiplier.Location = new System.Drawing.Point(146, 51);
            this.lblWidthGateSigmaMultiplier.Name = "lblWidthGateSigmaMultiplier";
            this.lblWidthGateSigmaMultiplier.Size = new System.Drawing.Size(80, 13);
            this.lblWidthGateSigmaMultiplier.TabIndex = 7;
            this.lblWidthGateSigmaMultiplier.Text = "Sigma Multiplier";
            // 
            // enableAdaptiveWidthGatingCheckBox
            // 
            this.enableAdaptiveWidthGatingCheckBox.AutoSize = true;
            this.enableAdaptiveWidthGatingCheckBox.Checked = true;
            this.enableAdaptiveWidthGatingCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.enableAdaptiveWidthGatingCheckBox.Location = new System.Drawing.Point(26, 23);
            this.enableAdaptiveWidthGatingCheckBox.Name = "enableAdaptiveWidthGatingCheckBox";
            this.enableAdaptiveWidthGatingCheckBox.Size = new System.Drawing.Size(169, 17);
            this.enableAdaptiveWidthGatingCheckBox.TabIndex = 23;
            this.enableAdaptiveWidthGatingCheckBox.Text = "Enable Adaptive Width Gating";
            this.enableAdaptiveWidthGatingCheckBox.UseVisualStyleBackColor = true;
            this.enableAdaptiveWidthGatingCheckBox.CheckedChanged += new System.EventHandler(this.enableAdaptiveWidthGatingCheckBox_CheckedChanged);
            // 
            // widthGateMaximumWidthTextBox
            // 
            this.widthGateMaximumWidthTextBox.Enabled = false;
            this.widthGateMaximumWidthTextBox.Location = new System.Drawing.Point(40, 100);
            this.widthGateMaximumWidthTextBox.Name = "widthGateMaximumWidthTextBox";
            this.widthGateMaximumWidthTextBox.Size = new System.Drawing.Size(100, 20);
            this.widthGateMaximumWidthTextBox.TabIndex = 26;
            this.widthGateMaximumWidthTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.widthGateWidthTextBox_Validating);
            // 
            // widthGateSigmaMultiplierTextBox
            // 
            this.widthGateSigmaMultiplierTextBox.Location = new System.Drawing.Point(40, 48);
            this.widthGateSigmaMultiplierTextBox.Name = "widthGateSigmaMultiplierTextBox";
            this.widthGateSigmaMultiplierTextBox.Size = new System.Drawing.Size(100, 20);
            this.widthGateSigmaMultiplierTextBox.TabIndex = 24;
            this.widthGateSigmaMultiplierTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.widthGateSigmaMultiplierTextBox_Validating);
            // 
            // widthGateMinimumWidthTextBox
            // 
            this.widthGateMinimumWidthTextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.AllSystemSources;
            this.widthGateMinimumWidthTextBox.Enabled = false;
            this.widthGateMinimumWidthTextBox.Location = new System.Drawing.Point(40, 74);
            this.widthGateMinimumWidthTextBox.Name = "widthGateMinimumWidthTextBox";
            this.widthGateMinimumWidthTextBox.Size = new System.Drawing.Size(100, 20);
            this.widthGateMinimumWidthTextBox.TabIndex = 25;
            this.widthGateMinimumWidthTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.widthGateWidthTextBox_Validating);
            // 
            // grpVerticalStreakGate
            // 
            this.grpVerticalStreakGate.Controls.Add(this.label11);
            this.grpVerticalStreakGate.Controls.Add(this.label10);
            this.grpVerticalStreakGate.Controls.Add(this.label9);
            this.grpVerticalStreakGate.Controls.Add(this.verticalStreakMinStdevWidthDensityTextBox);
            this.grpVerticalStreakGate.Controls.Add(this.verticalStreakMinStdevAmplitudeDensityTextBox);
            this.grpVerticalStreakGate.Controls.Add(this.verticalStreakSigmaMultiplierTextBox);
            this.grpVerticalStreakGate.Location = new System.Drawing.Point(6, 176);
            this.grpVerticalStreakGate.Name = "grpVerticalStreakGate";
            this.grpVerticalStreakGate.Size = new System.Drawing.Size(343, 107);
            this.grpVerticalStreakGate.TabIndex = 1;
            this.grpVerticalStreakGate.TabStop = false;
            this.grpVerticalStreakGate.Text = "Vertical Streak Gate";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(152, 77);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(124, 13);
            this.label11.TabIndex = 5;
            this.label11.Text = "Min Stdev Width Density";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(152, 51);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(142, 13);
            this.label10.TabIndex = 4;
            this.label10.Text = "Min Stdev Amplitude Density";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(152, 25);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(80, 13);
            this.label9.TabIndex = 3;
            this.label9.Text = "Sigma Multiplier";
            // 
            // verticalStreakMinStdevWidthDensityTextBox
            // 
            this.verticalStreakMinStdevWidthDensityTextBox.Location = new System.Drawing.Point(46, 74);
            this.verticalStreakMinStdevWidthDensityTextBox.Name = "verticalStreakMinStdevWidthDensityTextBox";
            this.verticalStreakMinStdevWidthDensityTextBox.Size = new System.Drawing.Size(100, 20);
            this.verticalStreakMinStdevWidthDensityTextBox.TabIndex = 22;
            this.verticalStreakMinStdevWidthDensityTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.verticalStreakMinStdevWidthDensityTextBox_Validating);
            // 
            // verticalStreakMinStdevAmplitudeDensityTextBox
            // 
            this.verticalStreakMinStdevAmplitudeDensityTextBox.Location = new System.Drawing.Point(46, 48);
            this.verticalStreakMinStdevAmplitudeDensityTextBox.Name = "verticalStreakMinStdevAmplitudeDensityTextBox";
            this.verticalStreakMinStdevAmplitudeDensityTextBox.Size = new System.Drawing.Size(100, 20);
            this.verticalStreakMinStdevAmplitudeDensityTextBox.TabIndex = 21;
            this.verticalStreakMinStdevAmplitudeDensityTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.verticalStreakMinStdevAmplitudeDensityTextBox_Validating);
            // 
            // verticalStreakSigmaMultiplierTextBox
            // 
            this.verticalStreakSigmaMultiplierTextBox.Location = new System.Drawing.Point(46, 22);
            this.verticalStreakSigmaMultiplierTextBox.Name = "verticalStreakSigmaMultiplierTextBox";
            this.verticalStreakSigmaMultiplierTextBox.Size = new System.Drawing.Size(100, 20);
            this.verticalStreakSigmaMultiplierTextBox.TabIndex = 20;
            this.verticalStreakSigmaMultiplierTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.verticalStreakSigmaMultiplierTextBox_Validating);
            // 
            // grpMasks
            // 
            this.grpMasks.Controls.Add(this.label8);
            this.grpMasks.Controls.Add(this.label7);
            this.grpMasks.Controls.Add(this.label6);
            this.grpMasks.Controls.Add(this.label5);
            this.grpMasks.Controls.Add(this.widthDisplayExcludedCheckBox);
            this.grpMasks.Controls.Add(this.qualityDisplayExcludedCheckBox);
            this.grpMasks.Controls.Add(this.verticalStreakDisplayExcludedCheckBox);
            this.grpMasks.Controls.Add(this.label4);
            this.grpMasks.Controls.Add(this.qualityMinimumValueTextBox);
            this.grpMasks.Controls.Add(this.amplitudeMinimumValueTextBox);
            this.grpMasks.Controls.Add(this.minAmplitudeDisplayExcludedCheckBox);
            this.grpMasks.Controls.Add(this.widthCheckBox);
            this.grpMasks.Controls.Add(this.minAmplitudeCheckBox);
            this.grpMasks.Controls.Add(this.qualityCheckBox);
            this.grpMasks.Controls.Add(this.verticalStreakCheckBox);
            this.grpMasks.Location = new System.Drawing.Point(6, 19);
            this.grpMasks.Name = "grpMasks";
            this.grpMasks.Size = new System.Drawing.Size(343, 150);
            this.grpMasks.TabIndex = 0;
            this.grpMasks.TabStop = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(225, 20);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(48, 13);
            this.label8.TabIndex = 17;
            this.label8.Text = "Minimum";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(148, 21);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 13);
            this.label7.TabIndex = 16;
            this.label7.Text = "Display";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(232, 33);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(34, 13);
            this.label6.TabIndex = 15;
            this.label6.Text = "Value";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(90, 34);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(33, 13);
            this.label5.TabIndex = 14;
            this.label5.Text = "Apply";
            // 
            // widthDisplayExcludedCheckBox
            // 
            this.widthDisplayExcludedCheckBox.AutoSize = true;
            this.widthDisplayExcludedCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.widthDisplayExcludedCheckBox.Checked = true;
            this.widthDisplayExcludedCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.widthDisplayExcludedCheckBox.Location = new System.Drawing.Point(162, 124);
            this.widthDisplayExcludedCheckBox.Name = "widthDisplayExcludedCheckBox";
            this.widthDisplayExcludedCheckBox.Size = new System.Drawing.Size(15, 14);
            this.widthDisplayExcludedCheckBox.TabIndex = 19;
            this.widthDisplayExcludedCheckBox.UseVisualStyleBackColor = true;
            // 
            // qualityDisplayExcludedCheckBox
            // 
            this.qualityDisplayExcludedCheckBox.AutoSize = true;
            this.qualityDisplayExcludedCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.qualityDisplayExcludedCheckBox.Checked = true;
            this.qualityDisplayExcludedCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.qualityDisplayExcludedCheckBox.Location = new System.Drawing.Point(162, 101);
            this.qualityDisplayExcludedCheckBox.Name = "qualityDisplayExcludedCheckBox";
            this.qualityDisplayExcludedCheckBox.Size = new System.Drawing.Size(15, 14);
            this.qualityDisplayExcludedCheckBox.TabIndex = 16;
            this.qualityDisplayExcludedCheckBox.UseVisualStyleBackColor = true;
            // 
            // verticalStreakDisplayExcludedCheckBox
            // 
            this.verticalStreakDisplayExcludedCheckBox.AutoSize = true;
            this.verticalStreakDisplayExcludedCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.verticalStreakDisplayExcludedCheckBox.Checked = true;
            this.verticalStreakDisplayExcludedCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.verticalStreakDisplayExcludedCheckBox.Location = new System.Drawing.Point(162, 78);
            this.verticalStreakDisplayExcludedCheckBox.Name = "verticalStreakDisplayExcludedCheckBox";
            this.verticalStreakDisplayExcludedCheckBox.Size = new System.Drawing.Size(15, 14);
            this.verticalStreakDisplayExcludedCheckBox.TabIndex = 14;
            this.verticalStreakDisplayExcludedCheckBox.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(143, 34);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(51, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Excluded";
            // 
            // qualityMinimumValueTextBox
            // 
            this.qualityMinimumValueTextBox.Location = new System.Drawing.Point(212, 98);
            this.qualityMinimumValueTextBox.Name = "qualityMinimumValueTextBox";
            this.qualityMinimumValueTextBox.Size = new System.Drawing.Size(85, 20);
            this.qualityMinimumValueTextBox.TabIndex = 17;
            this.qualityMinimumValueTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.qualityMinimumValueTextBox_Validating);
            // 
            // amplitudeMinimumValueTextBox
            // 
            this.amplitudeMinimumValueTextBox.Location = new System.Drawing.Point(212, 52);
            this.amplitudeMinimumValueTextBox.Name = "amplitudeMinimumValueTextBox";
            this.amplitudeMinimumValueTextBox.Size = new System.Drawing.Size(85, 20);
            this.amplitudeMinimumValueTextBox.TabIndex = 12;
            this.amplitudeMinimumValueTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.amplitudeMinimumValueTextBox_Validating);
            // 
            // minAmplitudeDisplayExcludedCheckBox
            // 
            this.minAmplitudeDisplayExcludedCheckBox.AutoSize = true;
            this.minAmplitudeDisplayExcludedCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.minAmplitudeDisplayExcludedCheckBox.Location = new System.Drawing.Point(162, 55);
            this.minAmplitudeDisplayExcludedCheckBox.Name = "minAmplitudeDisplayExcludedCheckBox";
            this.minAmplitudeDisplayExcludedCheckBox.Size = new System.Drawing.Size(15, 14);
            this.minAmplitudeDisplayExcludedCheckBox.TabIndex = 11;
            this.minAmplitudeDisplayExcludedCheckBox.UseVisualStyleBackColor = true;
            // 
            // widthCheckBox
            // 
            this.widthCheckBox.AutoSize = true;
            this.widthCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.widthCheckBox.Checked = true;
            this.widthCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.widthCheckBox.Location = new System.Drawing.Point(59, 123);
            this.widthCheckBox.Name = "widthCheckBox";
            this.widthCheckBox.Size = new System.Drawing.Size(54, 17);
            this.widthCheckBox.TabIndex = 18;
            this.widthCheckBox.Text = "Width";
            this.widthCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.widthCheckBox.UseVisualStyleBackColor = true;
            this.widthCheckBox.CheckedChanged += new System.EventHandler(this.widthCheckBox_CheckedChanged);
            // 
            // minAmplitudeCheckBox
            // 
            this.minAmplitudeCheckBox.AutoSize = true;
            this.minAmplitudeCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.minAmplitudeCheckBox.Checked = true;
            this.minAmplitudeCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.minAmplitudeCheckBox.Location = new System.Drawing.Point(24, 54);
            this.minAmplitudeCheckBox.Name = "minAmplitudeCheckBox";
            this.minAmplitudeCheckBox.Size = new System.Drawing.Size(89, 17);
            this.minAmplitudeCheckBox.TabIndex = 10;
            this.minAmplitudeCheckBox.Text = "MinAmplitude";
            this.minAmplitudeCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.minAmplitudeCheckBox.UseVisualStyleBackColor = true;
            this.minAmplitudeCheckBox.CheckedChanged += new System.EventHandler(this.minAmplitudeCheckBox_CheckedChanged);
            // 
            // qualityCheckBox
            // 
            this.qualityCheckBox.AutoSize = true;
            this.qualityCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.qualityCheckBox.Checked = true;
            this.qualityCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.qualityCheckBox.Location = new System.Drawing.Point(55, 100);
            this.qualityCheckBox.Name = "qualityCheckBox";
            this.qualityCheckBox.Size = new System.Drawing.Size(58, 17);
            this.qualityCheckBox.TabIndex = 15;
            this.qualityCheckBox.Text = "Quality";
            this.qualityCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.qualityCheckBox.UseVisualStyleBackColor = true;
            this.qualityCheckBox.CheckedChanged += new System.EventHandler(this.qualityCheckBox_CheckedChanged);
            // 
            // verticalStreakCheckBox
            // 
            this.verticalStreakCheckBox.AutoSize = true;
            this.verticalStreakCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.verticalStreakCheckBox.Checked = true;
            this.verticalStreakCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.verticalStreakCheckBox.Location = new System.Drawing.Point(18, 77);
            this.verticalStreakCheckBox.Name = "verticalStreakCheckBox";
            this.verticalStreakCheckBox.Size = new System.Drawing.Size(95, 17);
            this.verticalStreakCheckBox.TabIndex = 13;
            this.verticalStreakCheckBox.Text = "Vertical Streak";
            this.verticalStreakCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.verticalStreakCheckBox.UseVisualStyleBackColor = true;
            this.verticalStreakCheckBox.CheckedChanged += new System.EventHandler(this.verticalStreakCheckBox_CheckedChanged);
            // 
            // grpEventDetection
            // 
            this.grpEventDetection.Controls.Add(this.grpRejects);
            this.grpEventDetection.Controls.Add(this.grpCustomDigitalFilter);
            this.grpEventDetection.Controls.Add(this.grpTrigger);
            this.grpEventDetection.Location = new System.Drawing.Point(12, 12);
            this.grpEventDetection.Name = "grpEventDetection";
            this.grpEventDetection.Size = new System.Drawing.Size(334, 384);
            this.grpEventDetection.TabIndex = 1;
            this.grpEventDetection.TabStop = false;
            this.grpEventDetection.Text = "Event Detection (Changes to settings will Reprocess RAW Data)";
            // 
            // grpRejects
            // 
            this.grpRejects.Controls.Add(this.chkSaveRejectsToCSVFile);
            this.grpRejects.Location = new System.Drawing.Point(7, 295);
            this.grpRejects.Name = "grpRejects";
            this.grpRejects.Size = new System.Drawing.Size(321, 73);
            this.grpRejects.TabIndex = 2;
            this.grpRejects.TabStop = false;
            this.grpRejects.Text = "Rejects";
            // 
            // chkSaveRejectsToCSVFile
            // 
            this.chkSaveRejectsToCSVFile.AutoSize = true;
            this.chkSaveRejectsToCSVFile.Location = new System.Drawing.Point(6, 32);
            this.chkSaveRejectsToCSVFile.Name = "chkSaveRejectsToCSVFile";
            this.chkSaveRejectsToCSVFile.Size = new System.Drawing.Size(198, 17);
            this.chkSaveRejectsToCSVFile.TabIndex = 5;
            this.chkSaveRejectsToCSVFile.Text = "Save Rejects To CSV File (Per Well)";
            this.chkSaveRejectsToCSVFile.UseVisualStyleBackColor = true;
            this.chkSaveRejectsToCSVFile.CheckedChanged += new System.EventHandler(this.chkSaveRejectsToCSVFile_CheckedChanged);
            // 
            // grpCustomDigitalFilter
            // 
            this.grpCustomDigitalFilter.Controls.Add(this.filterParametersFileTextBox);
            this.grpCustomDigitalFilter.Controls.Add(this.browseButton);
            this.grpCustomDigitalFilter.Controls.Add(this.readParametersFromFileCheckBox);
            this.grpCustomDigitalFilter.Location = new System.Drawing.Point(6, 19);
            this.grpCustomDigitalFilter.Name = "grpCustomDigitalFilter";
            this.grpCustomDigitalFilter.Size = new System.Drawing.Size(322, 117);
            this.grpCustomDigitalFilter.TabIndex = 1;
            this.grpCustomDigitalFilter.TabStop = false;
            this.grpCustomDigitalFilter.Text = "Custom Digital Filter";
            // 
            // filterParametersFileTextBox
            // 
            this.filterParametersFileTextBox.AcceptsReturn = true;
            this.filterParametersFileTextBox.Enabled = false;
            this.filterParametersFileTextBox.Location = new System.Drawing.Point(6, 72);
            this.filterParametersFileTextBox.Name = "filterParametersFileTextBox";
            this.filterParametersFileTextBox.Size = new System.Drawing.Size(310, 20);
            this.filterParametersFileTextBox.TabIndex = 2;
            this.filterParametersFileTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.filterParametersFileTextBox_Validating);
            // 
            // browseButton
            // 
            this.browseButton.Enabled = false;
            this.browseButton.Location = new System.Drawing.Point(236, 28);
            this.browseButton.Name = "browseButton";
            this.browseButton.Size = new System.Drawing.Size(80, 23);
            this.browseButton.TabIndex = 1;
            this.browseButton.Text = "Browse";
            this.browseButton.UseVisualStyleBackColor = true;
            this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
            // 
            // readParametersFromFileCheckBox
            // 
            this.readParametersFromFileCheckBox.AutoSize = true;
            this.readParametersFromFileCheckBox.Location = new System.Drawing.Point(6, 32);
            this.readParametersFromFileCheckBox.Name = "readParametersFromFileCheckBox";
            this.readParametersFromFileCheckBox.Size = new System.Drawing.Size(178, 17);
            this.readParametersFromFileCheckBox.TabIndex = 0;
            this.readParametersFromFileCheckBox.Text = "Read Filter Parameters From File";
            this.readParametersFromFileCheckBox.UseVisualStyleBackColor = true;
            this.readParametersFromFileCheckBox.CheckedChanged += new System.EventHandler(this.readParametersFromFileCheckBox_CheckedChanged);
            // 
            // grpTrigger
            // 
            this.grpTrigger.Controls.Add(this.label12);
            this.grpTrigger.Controls.Add(this.triggerSigmaMultiplierTextBox);
            this.grpTrigger.Controls.Add(this.label13);
            this.grpTrigger.Controls.Add(this.triggerFixedOffsetTextBox);
            this.grpTrigger.Location = new System.Drawing.Point(6, 143);
            this.grpTrigger.Name = "grpTrigger";
            this.grpTrigger.Size = new System.Drawing.Size(322, 145);
            this.grpTrigger.TabIndex = 0;
            this.grpTrigger.TabStop = false;
            this.grpTrigger.Text = "Trigger";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(140, 68);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(63, 13);
            this.label12.TabIndex = 13;
            this.label12.Text = "Fixed Offset";
            // 
            // triggerSigmaMultiplierTextBox
            // 
            this.triggerSigmaMultiplierTextBox.Location = new System.Drawing.Point(34, 39);
            this.triggerSigmaMultiplierTextBox.Name = "triggerSigmaMultiplierTextBox";
            this.triggerSigmaMultiplierTextBox.Size = new System.Drawing.Size(100, 20);
            this.triggerSigmaMultiplierTextBox.TabIndex = 3;
            this.triggerSigmaMultiplierTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.triggerSigmaMultiplierTextBox_Validating);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(140, 42);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(80, 13);
            this.label13.TabIndex = 12;
            this.label13.Text = "Sigma Multiplier";
            // 
            // triggerFixedOffsetTextBox
            // 
            this.triggerFixedOffsetTextBox.Location = new System.Drawing.Point(34, 65);
            this.triggerFixedOffsetTextBox.Name = "triggerFixedOffsetTextBox";
            this.triggerFixedOffsetTextBox.Size = new System.Drawing.Size(100, 20);
            this.triggerFixedOffsetTextBox.TabIndex = 4;
            this.triggerFixedOffsetTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.triggerFixedOffsetTextBox_Validating);
            // 
            // restoreDefaultsButton
            // 
            this.restoreDefaultsButton.Location = new System.Drawing.Point(113, 513);
            this.restoreDefaultsButton.Name = "restoreDefaultsButton";
            this.restoreDefaultsButton.Size = new System.Drawing.Size(125, 23);
            this.restoreDefaultsButton.TabIndex = 9;
            this.restoreDefaultsButton.Text = "Restore Defaults";
            this.restoreDefaultsButton.UseVisualStyleBackColor = true;
            this.restoreDefaultsButton.Click += new System.EventHandler(this.restoreDefaultsButton_Click);
            // 
            // OkButton
            // 
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkButton.Location = new System.Drawing.Point(783, 281);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.TabIndex = 34;
            this.OkButton.Text = "Ok";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(783, 317);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 35;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.DisplayApplyButton);
            this.groupBox8.Controls.Add(this.displayExtendedTableColumnsCheckBox);
            this.groupBox8.Location = new System.Drawing.Point(713, 12);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(217, 100);
            this.groupBox8.TabIndex = 10;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Display";
            // 
            // DisplayApplyButton
            // 
            this.DisplayApplyButton.Location = new System.Drawing.Point(22, 53);
            this.DisplayApplyButton.Name = "DisplayApplyButton";
            this.DisplayApplyButton.Size = new System.Drawing.Size(75, 23);
            this.DisplayApplyButton.TabIndex = 30;
            this.DisplayApplyButton.Text = "Apply";
            this.DisplayApplyButton.UseVisualStyleBackColor = true;
            this.DisplayApplyButton.Click += new System.EventHandler(this.DisplayApplyButton_Click);
            // 
            // displayExtendedTableColumnsCheckBox
            // 
            this.displayExtendedTableColumnsCheckBox.AutoSize = true;
            this.displayExtendedTableColumnsCheckBox.Location = new System.Drawing.Point(22, 30);
            this.displayExtendedTableColumnsCheckBox.Name = "displayExtendedTableColumnsCheckBox";
            this.displayExtendedTableColumnsCheckBox.Size = new System.Drawing.Size(144, 17);
            this.displayExtendedTableColumnsCheckBox.TabIndex = 29;
            this.displayExtendedTableColumnsCheckBox.Text = "Extended Table Columns";
            this.displayExtendedTableColumnsCheckBox.UseVisualStyleBackColor = true;
            // 
            // grpDefaultsForExperimentType
            // 
            this.grpDefaultsForExperimentType.Controls.Add(this.setRedExperimentTypeRadioButton);
            this.grpDefaultsForExperimentType.Controls.Add(this.setCnvExperimentTypeRadioButton);
            this.grpDefaultsForExperimentType.Controls.Add(this.setAbsExperimentTypeRadioButton);
            this.grpDefaultsForExperimentType.Location = new System.Drawing.Point(713, 118);
            this.grpDefaultsForExperimentType.Name = "grpDefaultsForExperimentType";
            this.grpDefaultsForExperimentType.Size = new System.Drawing.Size(217, 123);
            this.grpDefaultsForExperimentType.TabIndex = 11;
            this.grpDefaultsForExperimentType.TabStop = false;
            this.grpDefaultsForExperimentType.Text = "Set Defaults For Experiment Type";
            // 
            // setRedExperimentTypeRadioButton
            // 
            this.setRedExperimentTypeRadioButton.AutoSize = true;
            this.setRedExperimentTypeRadioButton.Location = new System.Drawing.Point(22, 79);
            this.setRedExperimentTypeRadioButton.Name = "setRedExperimentTypeRadioButton";
            this.setRedExperimentTypeRadioButton.Size = new System.Drawing.Size(48, 17);
            this.setRedExperimentTypeRadioButton.TabIndex = 33;
            this.setRedExperimentTypeRadioButton.TabStop = true;
            this.setRedExperimentTypeRadioButton.Text = "RED";
            this.setRedExperimentTypeRadioButton.UseVisualStyleBackColor = true;
            this.setRedExperimentTypeRadioButton.CheckedChanged += new System.EventHandler(this.setRedExperimentTypeRadioButton_CheckedChanged);
            // 
            // setCnvExperimentTypeRadioButton
            // 
            this.setCnvExperimentTypeRadioButton.AutoSize = true;
            this.setCnvExperimentTypeRadioButton.Location = new System.Drawing.Point(22, 56);
            this.setCnvExperimentTypeRadioButton.Name = "setCnvExperimentTypeRadioButton";
            this.setCnvExperimentTypeRadioButton.Size = new System.Drawing.Size(47, 17);
            this.setCnvExperimentTypeRadioButton.TabIndex = 32;
            this.setCnvExperimentTypeRadioButton.TabStop = true;
            this.setCnvExperimentTypeRadioButton.Text = "CNV";
            this.setCnvExperimentTypeRadioButton.UseVisualStyleBackColor = true;
            this.setCnvExperimentTypeRadioButton.CheckedChanged += new System.EventHandler(this.setCnvExperimentTypeRadioButton_CheckedChanged);
            // 
            // setAbsExperimentTypeRadioButton
            // 
            this.setAbsExperimentTypeRadioButton.AutoSize = true;
            this.setAbsExperimentTypeRadioButton.Checked = true;
            this.setAbsExperimentTypeRadioButton.Location = new System.Drawing.Point(22, 33);
            this.setAbsExperimentTypeRadioButton.Name = "setAbsExperimentTypeRadioButton";
            this.setAbsExperimentTypeRadioButton.Size = new System.Drawing.Size(46, 17);
            this.setAbsExperimentTypeRadioButton.TabIndex = 31;
            this.setAbsExperimentTypeRadioButton.TabStop = true;
            this.setAbsExperimentTypeRadioButton.Text = "ABS";
            this.setAbsExperimentTypeRadioButton.UseVisualStyleBackColor = true;
            this.setAbsExperimentTypeRadioButton.CheckedChanged += new System.EventHandler(this.setAbsExperimentTypeRadioButton_CheckedChanged);
            // 
            // lblLabSettingsNoteBody
            // 
            this.lblLabSettingsNoteBody.Location = new System.Drawing.Point(716, 390);
            this.lblLabSettingsNoteBody.Name = "lblLabSettingsNoteBody";
            this.lblLabSettingsNoteBody.Size = new System.Drawing.Size(217, 149);
            this.lblLabSettingsNoteBody.TabIndex = 12;
            this.lblLabSettingsNoteBody.Text = "LabSettings will only affect reprocessed data.\r\n\r\nLabSettings will affect Color Calibration.\r\n\r\nAcquired data during a Run is not affected.";
            // 
            // lblLabSettingsNoteHeader
            // 
            this.lblLabSettingsNoteHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            this.lblLabSettingsNoteHeader.Location = new System.Drawing.Point(713, 367);
            this.lblLabSettingsNoteHeader.Name = "lblLabSettingsNoteHeader";
            this.lblLabSettingsNoteHeader.Size = new System.Drawing.Size(214, 17);
            this.lblLabSettingsNoteHeader.TabIndex = 13;
            this.lblLabSettingsNoteHeader.Text = "Notes";
            this.lblLabSettingsNoteHeader.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.overrideFolderPathTextBox);
            this.groupBox1.Controls.Add(this.overrideRoutinesFolderCheckBox);
            this.groupBox1.Location = new System.Drawing.Point(12, 403);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(334, 95);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Routines";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 52);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(107, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Override Folder Path:";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(262, 66);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(66, 23);
            this.button1.TabIndex = 8;
            this.button1.Text = "Browse ...";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // overrideFolderPathTextBox
            // 
            this.overrideFolderPathTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::ZenraBex.Properties.Settings.Default, "OverrideFolderPath", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.overrideFolderPathTextBox.Location = new System.Drawing.Point(13, 68);
            this.overrideFolderPathTextBox.Name = "overrideFolderPathTextBox";
            this.overrideFolderPathTextBox.Size = new System.Drawing.Size(243, 20);
            this.overrideFolderPathTextBox.TabIndex = 7;
            this.overrideFolderPathTextBox.Text = global::ZenraBex.Properties.Settings.Default.OverrideFolderPath;
            // 
            // overrideRoutinesFolderCheckBox
            // 
            this.overrideRoutinesFolderCheckBox.AutoSize = true;
            this.overrideRoutinesFolderCheckBox.Checked = global::ZenraBex.Properties.Settings.Default.OverrideRoutinesFolder;
            this.overrideRoutinesFolderCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::ZenraBex.Properties.Settings.Default, "OverrideRoutinesFolder", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.overrideRoutinesFolderCheckBox.Location = new System.Drawing.Point(13, 19);
            this.overrideRoutinesFolderCheckBox.Name = "overrideRoutinesFolderCheckBox";
            this.overrideRoutinesFolderCheckBox.Size = new System.Drawing.Size(143, 17);
            this.overrideRoutinesFolderCheckBox.TabIndex = 6;
            this.overrideRoutinesFolderCheckBox.Text = "Override Routines Folder";
            this.overrideRoutinesFolderCheckBox.UseVisualStyleBackColor = true;
            this.overrideRoutinesFolderCheckBox.CheckedChanged += new System.EventHandler(this.overrideRoutinesFolderCheckBox_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblDropletVolume);
            this.groupBox2.Controls.Add(this.overrideDropletVolumeCheckBox);
            this.groupBox2.Controls.Add(this.dropletVolumeTextBox);
            this.groupBox2.Location = new System.Drawing.Point(352, 458);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(355, 81);
            this.groupBox2.TabIndex = 27;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Droplet Volume";
            // 
            // lblDropletVolume
            // 
            this.lblDropletVolume.AutoSize = true;
            this.lblDropletVolume.Enabled = false;
            this.lblDropletVolume.Location = new System.Drawing.Point(146, 51);
            this.lblDropletVolume.Name = "lblDropletVolume";
            this.lblDropletVolume.Size = new System.Drawing.Size(100, 13);
            this.lblDropletVolume.TabIndex = 7;
            this.lblDropletVolume.Text = "Droplet Volume (nL)";
            // 
            // overrideDropletVolumeCheckBox
            // 
            this.overrideDropletVolumeCheckBox.AutoSize = true;
            this.overrideDropletVolumeCheckBox.Location = new System.Drawing.Point(26, 23);
            this.overrideDropletVolumeCheckBox.Name = "overrideDropletVolumeCheckBox";
            this.overrideDropletVolumeCheckBox.Size = new System.Drawing.Size(141, 17);
            this.overrideDropletVolumeCheckBox.TabIndex = 27;
            this.overrideDropletVolumeCheckBox.Text = "Override Droplet Volume";
            this.overrideDropletVolumeCheckBox.UseVisualStyleBackColor = true;
            this.overrideDropletVolumeCheckBox.CheckedChanged += new System.EventHandler(this.overrideDropletVolumeCheckBox_CheckedChanged);
            // 
            // dropletVolumeTextBox
            // 
            this.dropletVolumeTextBox.Enabled = false;
            this.dropletVolumeTextBox.Location = new System.Drawing.Point(40, 48);
            this.dropletVolumeTextBox.Name = "dropletVolumeTextBox";
            this.dropletVolumeTextBox.Size = new System.Drawing.Size(100, 20);
            this.dropletVolumeTextBox.TabIndex = 28;
            this.dropletVolumeTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.dropletVolumeTextBox_Validating);
            // 
            // LabSettingsForm
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(939, 552);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblLabSettingsNoteHeader);
            this.Controls.Add(this.lblLabSettingsNoteBody);
            this.Controls.Add(this.grpDefaultsForExperimentType);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.restoreDefaultsButton);
            this.Controls.Add(this.grpEventDetection);
            this.Controls.Add(this.grpGating);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LabSettingsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Lab Settings";
            this.grpGating.ResumeLayout(false);
            this.grpWidthGate.ResumeLayout(false);
            this.grpWidthGate.PerformLayout();
            this.grpVerticalStreakGate.ResumeLayout(false);
            this.grpVerticalStreakGate.PerformLayout();
            this.grpMasks.ResumeLayout(false);
            this.grpMasks.PerformLayout();
            this.grpEventDetection.ResumeLayout(false);
            this.grpRejects.ResumeLayout(false);
            this.grpRejects.PerformLayout();
            this.grpCustomDigitalFilter.ResumeLayout(false);
            this.grpCustomDigitalFilter.PerformLayout();
            this.grpTrigger.ResumeLayout(false);
            this.grpTrigger.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.grpDefaultsForExperimentType.ResumeLayout(false);
            this.grpDefaultsForExperimentType.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox grpGating;
        private System.Windows.Forms.GroupBox grpWidthGate;
        private System.Windows.Forms.Label lblWidthGateMaximumWidth;
        private System.Windows.Forms.Label lblWidthGateMinimumWidth;
        private System.Windows.Forms.Label lblWidthGateSigmaMultiplier;
        private System.Windows.Forms.CheckBox enableAdaptiveWidthGatingCheckBox;
        private System.Windows.Forms.TextBox widthGateMaximumWidthTextBox;
        private System.Windows.Forms.TextBox widthGateSigmaMultiplierTextBox;
        private System.Windows.Forms.TextBox widthGateMinimumWidthTextBox;
        private System.Windows.Forms.GroupBox grpVerticalStreakGate;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox verticalStreakMinStdevWidthDensityTextBox;
        private System.Windows.Forms.TextBox verticalStreakMinStdevAmplitudeDensityTextBox;
        private System.Windows.Forms.TextBox verticalStreakSigmaMultiplierTextBox;
        private System.Windows.Forms.GroupBox grpMasks;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox widthDisplayExcludedCheckBox;
        private System.Windows.Forms.CheckBox qualityDisplayExcludedCheckBox;
        private System.Windows.Forms.CheckBox verticalStreakDisplayExcludedCheckBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox qualityMinimumValueTextBox;
        private System.Windows.Forms.TextBox amplitudeMinimumValueTextBox;
        private System.Windows.Forms.CheckBox minAmplitudeDisplayExcludedCheckBox;
        private System.Windows.Forms.CheckBox widthCheckBox;
        private System.Windows.Forms.CheckBox minAmplitudeCheckBox;
        private System.Windows.Forms.CheckBox qualityCheckBox;
        private System.Windows.Forms.CheckBox verticalStreakCheckBox;
        private System.Windows.Forms.GroupBox grpEventDetection;
        private System.Windows.Forms.GroupBox grpCustomDigitalFilter;
        private System.Windows.Forms.TextBox filterParametersFileTextBox;
        private System.Windows.Forms.Button browseButton;
        private System.Windows.Forms.CheckBox readParametersFromFileCheckBox;
        private System.Windows.Forms.GroupBox grpTrigger;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox triggerSigmaMultiplierTextBox;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox triggerFixedOffsetTextBox;
        private System.Windows.Forms.Button restoreDefaultsButton;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.CheckBox displayExtendedTableColumnsCheckBox;
        private System.Windows.Forms.GroupBox grpDefaultsForExperimentType;
        private System.Windows.Forms.RadioButton setRedExperimentTypeRadioButton;
        private System.Windows.Forms.RadioButton setCnvExperimentTypeRadioButton;
        private System.Windows.Forms.RadioButton setAbsExperimentTypeRadioButton;
        private System.Windows.Forms.GroupBox grpRejects;
        private System.Windows.Forms.CheckBox chkSaveRejectsToCSVFile;
        private System.Windows.Forms.Label lblLabSettingsNoteBody;
        private System.Windows.Forms.Label lblLabSettingsNoteHeader;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox overrideFolderPathTextBox;
        private System.Windows.Forms.CheckBox overrideRoutinesFolderCheckBox;
        private System.Windows.Forms.Button DisplayApplyButton;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lblDropletVolume;
        private System.Windows.Forms.CheckBox overrideDropletVolumeCheckBox;
        private System.Windows.Forms.TextBox dropletVolumeTextBox;
    }
}

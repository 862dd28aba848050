namespace ZenraBex
{
    partial class QSAnalyzeTableCtrl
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
            System.Windows.Forms.Label label1;
            System.Windows.Forms.Label label3;
            System.Windows.Forms.Label label2;
            System.Windows.Forms.DataVisualization.Charting.LegendCellColumn legendCellColumn5 = new System.Windows.Forms.DataVisualization.Charting.LegendCellColumn();
            System.Windows.Forms.DataVisualization.Charting.LegendCellColumn legendCellColumn6 = new System.Windows.Forms.DataVisualization.Charting.LegendCellColumn();
            System.Windows.Forms.DataVisualization.Charting.LegendCellColumn legendCellColumn7 = new System.Windows.Forms.DataVisualization.Charting.LegendCellColumn();
            System.Windows.Forms.DataVisualization.Charting.LegendCellColumn legendCellColumn8 = new System.Windows.Forms.DataVisualization.Charting.LegendCellColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chartFAM = new ZenraBex.QSChart();
            this.chartFAMHistogram = new ZenraBex.QSChart();
            this.chartVIC = new ZenraBex.QSChart();
            this.chartVICHistogram = new ZenraBex.QSChart();
            this.comboBoxTableAltSeq = new System.Windows.Forms.ComboBox();
            this.comboBoxTableChannel = new System.Windows.Forms.ComboBox();
            this.buttonSwitchToLargeCharts = new ZenraBex.BorderlessButton();
            this.borderlessButtonExportData = new ZenraBex.BorderlessButton();
            this.borderlessButtonExportPDFData = new ZenraBex.BorderlessButton();
            this.comboBoxTableMergedSingleBoth = new System.Windows.Forms.ComboBox();
            label1 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.QSAnalyzeTableMainPanel = new System.Windows.Forms.Panel();
            this.tableLayoutPanelAnalyzeTable = new global::TableLayoutPanel();
            this.splitContainerAnalyzeTop = new System.Windows.Forms.SplitContainer();
            this.qsTableCtrl1 = new ZenraBex.QSTableCtrl();
            this.panelAnalyzeTableTopLeft = new System.Windows.Forms.Panel();
            this.qsMiniPlateCtrl1 = new ZenraBex.QSMiniPlateCtrl();
            this.panelAnalyzeTableControls = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.labelPlateName = new System.Windows.Forms.Label();
            this.borderlessButtonShowHideCharts = new ZenraBex.BorderlessButton();
            this.borderlessButtonShowHideTable = new ZenraBex.BorderlessButton();
            this.borderlessButtonUpdateCharts = new ZenraBex.BorderlessButton();
            this.borderlessButtonTableSelect = new ZenraBex.BorderlessButton();
            this.borderlessButtonResetThresholds = new ZenraBex.BorderlessButton();
            this.borderlessButtonDeEmphasizeRain = new ZenraBex.BorderlessButton();
            this.tableLayoutPanel2 = new global::TableLayoutPanel();
            this.panel1_1 = new System.Windows.Forms.Panel();
            this.labelFAMThreshold = new System.Windows.Forms.Label();
            this.checkBoxAutoThresholdFAM = new System.Windows.Forms.CheckBox();
            this.panel1_2 = new System.Windows.Forms.Panel();
            this.labelFAMThreshold2 = new System.Windows.Forms.Label();
            this.checkBoxFAMHistLogScale = new System.Windows.Forms.CheckBox();
            this.panel1_3 = new System.Windows.Forms.Panel();
            this.labelVICThreshold = new System.Windows.Forms.Label();
            this.checkBoxAutoThresholdVIC = new System.Windows.Forms.CheckBox();
            this.panel1_4 = new System.Windows.Forms.Panel();
            this.labelVICThreshold2 = new System.Windows.Forms.Label();
            this.checkBoxVICHistLogScale = new System.Windows.Forms.CheckBox();
            //
            // chartFAM, chartVIC: the single-well amplitude charts, with the chart area and series the table's code reads.
            //
            foreach (ZenraBex.QSChart chart in new[] { this.chartFAM, this.chartVIC })
            {
                chart.ChartAreas.Add(new System.Windows.Forms.DataVisualization.Charting.ChartArea("Default"));
                foreach (string name in new[] { "seriesAmplitude", "seriesThreshold", "seriesPosAmplitude", "seriesNegAmplitude" })
                    chart.Series.Add(new System.Windows.Forms.DataVisualization.Charting.Series(name) { ChartArea = "Default", ChartType = name == "seriesThreshold"
                        ? System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line : System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastPoint });
            }
            //
            // QSAnalyzeTableMainPanel: the results table over its filter bar (panel1), beside the mini plate and its buttons, over the threshold row.
            //
            this.QSAnalyzeTableMainPanel.Controls.Add(this.tableLayoutPanelAnalyzeTable);
            this.QSAnalyzeTableMainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.QSAnalyzeTableMainPanel.Name = "QSAnalyzeTableMainPanel";
            this.QSAnalyzeTableMainPanel.SizeChanged += new System.EventHandler(this.QSAnalyzeTableMainPanel_SizeChanged);
            this.tableLayoutPanelAnalyzeTable.ColumnCount = 1;
            this.tableLayoutPanelAnalyzeTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelAnalyzeTable.RowCount = 2;
            this.tableLayoutPanelAnalyzeTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelAnalyzeTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelAnalyzeTable.Controls.Add(this.splitContainerAnalyzeTop, 0, 0);
            this.tableLayoutPanelAnalyzeTable.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutPanelAnalyzeTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelAnalyzeTable.Name = "tableLayoutPanelAnalyzeTable";
            this.splitContainerAnalyzeTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerAnalyzeTop.Name = "splitContainerAnalyzeTop";
            this.splitContainerAnalyzeTop.Panel1.Controls.Add(this.qsTableCtrl1);
            this.splitContainerAnalyzeTop.Panel1.Controls.Add(this.panel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitContainerAnalyzeTop.Panel2.Controls.Add(this.panelAnalyzeTableTopLeft);
            this.splitContainerAnalyzeTop.SplitterDistance = 488;
            this.splitContainerAnalyzeTop.SizeChanged += new System.EventHandler(this.splitContainerAnalyzeTop_SizeChanged);
            this.qsTableCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qsTableCtrl1.Name = "qsTableCtrl1";
            this.panelAnalyzeTableTopLeft.Controls.Add(this.qsMiniPlateCtrl1);
            this.panelAnalyzeTableTopLeft.Controls.Add(this.panelAnalyzeTableControls);
            this.panelAnalyzeTableTopLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAnalyzeTableTopLeft.Name = "panelAnalyzeTableTopLeft";
            this.qsMiniPlateCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qsMiniPlateCtrl1.Name = "qsMiniPlateCtrl1";
            this.panelAnalyzeTableControls.Controls.Add(this.flowLayoutPanel1);
            this.panelAnalyzeTableControls.Controls.Add(this.labelPlateName);
            this.panelAnalyzeTableControls.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelAnalyzeTableControls.Name = "panelAnalyzeTableControls";
            this.panelAnalyzeTableControls.Size = new System.Drawing.Size(700, 56);
            this.labelPlateName.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelPlateName.Name = "labelPlateName";
            this.labelPlateName.Size = new System.Drawing.Size(700, 20);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Controls.Add(this.borderlessButtonShowHideCharts);
            this.borderlessButtonShowHideCharts.Name = "borderlessButtonShowHideCharts";
            this.borderlessButtonShowHideCharts.Size = new System.Drawing.Size(110, 28);
            this.borderlessButtonShowHideCharts.Text = "Hide Charts";
            this.borderlessButtonShowHideCharts.Click += new System.EventHandler(this.borderlessButtonShowHideCharts_Click);
            this.flowLayoutPanel1.Controls.Add(this.borderlessButtonShowHideTable);
            this.borderlessButtonShowHideTable.Name = "borderlessButtonShowHideTable";
            this.borderlessButtonShowHideTable.Size = new System.Drawing.Size(110, 28);
            this.borderlessButtonShowHideTable.Text = "Hide Table";
            this.borderlessButtonShowHideTable.Click += new System.EventHandler(this.borderlessButtonHideTable_Click);
            this.flowLayoutPanel1.Controls.Add(this.borderlessButtonUpdateCharts);
            this.borderlessButtonUpdateCharts.Name = "borderlessButtonUpdateCharts";
            this.borderlessButtonUpdateCharts.Size = new System.Drawing.Size(110, 28);
            this.borderlessButtonUpdateCharts.Text = "Update Charts";
            this.borderlessButtonUpdateCharts.Click += new System.EventHandler(this.borderlessButtonUpdateCharts_Click);
            this.flowLayoutPanel1.Controls.Add(this.borderlessButtonTableSelect);
            this.borderlessButtonTableSelect.Name = "borderlessButtonTableSelect";
            this.borderlessButtonTableSelect.Size = new System.Drawing.Size(110, 28);
            this.borderlessButtonTableSelect.Text = "Select All";
            this.borderlessButtonTableSelect.Click += new System.EventHandler(this.borderlessButtonTableSelect_Click);
            this.flowLayoutPanel1.Controls.Add(this.borderlessButtonResetThresholds);
            this.borderlessButtonResetThresholds.Name = "borderlessButtonResetThresholds";
            this.borderlessButtonResetThresholds.Size = new System.Drawing.Size(110, 28);
            this.borderlessButtonResetThresholds.Text = "Reset Thresholds";
            this.borderlessButtonResetThresholds.Click += new System.EventHandler(this.borderlessButtonResetThresholds_Click);
            this.flowLayoutPanel1.Controls.Add(this.borderlessButtonDeEmphasizeRain);
            this.borderlessButtonDeEmphasizeRain.Name = "borderlessButtonDeEmphasizeRain";
            this.borderlessButtonDeEmphasizeRain.Size = new System.Drawing.Size(110, 28);
            this.borderlessButtonDeEmphasizeRain.Text = "Rain";
            this.borderlessButtonDeEmphasizeRain.Click += new System.EventHandler(this.borderlessButtonDeEmphasizeRain_Click);
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.Controls.Add(this.panel1_1, 0, 0);
            this.panel1_1.Controls.Add(this.labelFAMThreshold);
            this.panel1_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1_1.Name = "panel1_1";
            this.labelFAMThreshold.Location = new System.Drawing.Point(2, 4);
            this.labelFAMThreshold.Name = "labelFAMThreshold";
            this.labelFAMThreshold.Size = new System.Drawing.Size(90, 20);
            // The Auto check boxes are only unchecked by Initialize; no code reads a click, so they are not placed in the row.
            this.checkBoxAutoThresholdFAM.Name = "checkBoxAutoThresholdFAM";
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.Controls.Add(this.panel1_2, 1, 0);
            this.panel1_2.Controls.Add(this.labelFAMThreshold2);
            this.panel1_2.Controls.Add(this.checkBoxFAMHistLogScale);
            this.panel1_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1_2.Name = "panel1_2";
            this.labelFAMThreshold2.Location = new System.Drawing.Point(2, 4);
            this.labelFAMThreshold2.Name = "labelFAMThreshold2";
            this.labelFAMThreshold2.Size = new System.Drawing.Size(90, 20);
            this.checkBoxFAMHistLogScale.Location = new System.Drawing.Point(96, 2);
            this.checkBoxFAMHistLogScale.Name = "checkBoxFAMHistLogScale";
            this.checkBoxFAMHistLogScale.Size = new System.Drawing.Size(70, 24);
            this.checkBoxFAMHistLogScale.Text = "Log";
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.Controls.Add(this.panel1_3, 2, 0);
            this.panel1_3.Controls.Add(this.labelVICThreshold);
            this.panel1_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1_3.Name = "panel1_3";
            this.labelVICThreshold.Location = new System.Drawing.Point(2, 4);
            this.labelVICThreshold.Name = "labelVICThreshold";
            this.labelVICThreshold.Size = new System.Drawing.Size(90, 20);
            this.checkBoxAutoThresholdVIC.Name = "checkBoxAutoThresholdVIC";
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.Controls.Add(this.panel1_4, 3, 0);
            this.panel1_4.Controls.Add(this.labelVICThreshold2);
            this.panel1_4.Controls.Add(this.checkBoxVICHistLogScale);
            this.panel1_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1_4.Name = "panel1_4";
            this.labelVICThreshold2.Location = new System.Drawing.Point(2, 4);
            this.labelVICThreshold2.Name = "labelVICThreshold2";
            this.labelVICThreshold2.Size = new System.Drawing.Size(90, 20);
            this.checkBoxVICHistLogScale.Location = new System.Drawing.Point(96, 2);
            this.checkBoxVICHistLogScale.Name = "checkBoxVICHistLogScale";
            this.checkBoxVICHistLogScale.Size = new System.Drawing.Size(70, 24);
            this.checkBoxVICHistLogScale.Text = "Log";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.BackColor = System.Drawing.Color.Transparent;
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.4F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label1.Location = new System.Drawing.Point(206, 3);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(36, 23);
            label1.TabIndex = 39;
            label1.Text = "Fn:";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.BackColor = System.Drawing.Color.Transparent;
            label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.4F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label3.Location = new System.Drawing.Point(82, 3);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(45, 23);
            label3.TabIndex = 38;
            label3.Text = "Seq:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.BackColor = System.Drawing.Color.Transparent;
            label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.4F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label2.Location = new System.Drawing.Point(331, 3);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(83, 23);
            label2.TabIndex = 37;
            label2.Text = "Channel:";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.PapayaWhip;
            this.panel1.Controls.Add(this.comboBoxTableAltSeq);
            this.panel1.Controls.Add(this.comboBoxTableChannel);
            this.panel1.Controls.Add(this.buttonSwitchToLargeCharts);
            this.panel1.Controls.Add(this.borderlessButtonExportData);
            this.panel1.Controls.Add(this.borderlessButtonExportPDFData);
            this.panel1.Controls.Add(label1);
            this.panel1.Controls.Add(label3);
            this.panel1.Controls.Add(label2);
            this.panel1.Controls.Add(this.comboBoxTableMergedSingleBoth);
            this.panel1.Location = new System.Drawing.Point(549, 166);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(660, 56);
            this.panel1.TabIndex = 77;
            // 
            // comboBoxTableAltSeq
            // 
            this.comboBoxTableAltSeq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTableAltSeq.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxTableAltSeq.FormattingEnabled = true;
            this.comboBoxTableAltSeq.Items.AddRange(new object[] {
            "Grouped",
            "Alternating"});
            this.comboBoxTableAltSeq.Location = new System.Drawing.Point(248, 2);
            this.comboBoxTableAltSeq.Name = "comboBoxTableAltSeq";
            this.comboBoxTableAltSeq.Size = new System.Drawing.Size(68, 27);
            this.comboBoxTableAltSeq.TabIndex = 43;
            this.comboBoxTableAltSeq.Visible = false;
            this.comboBoxTableAltSeq.SelectedIndexChanged += new System.EventHandler(this.comboBoxTableAltSeq_SelectedIndexChanged);
            // 
            // comboBoxTableChannel
            // 
            this.comboBoxTableChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTableChannel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxTableChannel.FormattingEnabled = true;
            this.comboBoxTableChannel.Items.AddRange(new object[] {
            "Ch1, Ch2",
            "Ch1",
            "Ch2",
            "Ch2, Ch1"});
            this.comboBoxTableChannel.Location = new System.Drawing.Point(414, 2);
            this.comboBoxTableChannel.Name = "comboBoxTableChannel";
            this.comboBoxTableChannel.Size = new System.Drawing.Size(78, 27);
            this.comboBoxTableChannel.TabIndex = 42;
            this.comboBoxTableChannel.Visible = false;
            this.comboBoxTableChannel.SelectedIndexChanged += new System.EventHandler(this.comboBoxTableChannel_SelectedIndexChanged);
            // 
            // buttonSwitchToLargeCharts
            // 
            this.buttonSwitchToLargeCharts.BorderColor = System.Drawing.Color.Blue;
            this.buttonSwitchToLargeCharts.Image = global::ZenraBex.Properties.Resources.graph_26x30;
            this.buttonSwitchToLargeCharts.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonSwitchToLargeCharts.ImageOffsetY = 2;
            this.buttonSwitchToLargeCharts.Location = new System.Drawing.Point(4, 4);
            this.buttonSwitchToLargeCharts.Name = "buttonSwitchToLargeCharts";
            this.buttonSwitchToLargeCharts.Size = new System.Drawing.Size(50, 50);
            this.buttonSwitchToLargeCharts.Style = ZenraBex.BorderlessButton.ButtonStyle.Bordered;
            this.buttonSwitchToLargeCharts.TabIndex = 47;
            this.buttonSwitchToLargeCharts.Visible = false;
            this.buttonSwitchToLargeCharts.Click += new System.EventHandler(this.buttonSwitchToLargeCharts_Click);
            // 
            // borderlessButtonExportData
            // 
            this.borderlessButtonExportData.BorderColor = System.Drawing.Color.Blue;
            this.borderlessButtonExportData.Location = new System.Drawing.Point(60, 4);
            this.borderlessButtonExportData.Name = "borderlessButtonExportData";
            this.borderlessButtonExportData.Size = new System.Drawing.Size(132, 24);
            this.borderlessButtonExportData.Style = ZenraBex.BorderlessButton.ButtonStyle.Bordered;
            this.borderlessButtonExportData.TabIndex = 48;
            this.borderlessButtonExportData.Text = "Export Results";
            this.borderlessButtonExportData.Visible = false;
            this.borderlessButtonExportData.Click += new System.EventHandler(this.borderlessButtonExportData_Click);
            // 
            // borderlessButtonExportPDFData
            // 
            this.borderlessButtonExportPDFData.BorderColor = System.Drawing.Color.Blue;
            this.borderlessButtonExportPDFData.BorderColorHover = System.Drawing.Color.Orange;
            this.borderlessButtonExportPDFData.Location = new System.Drawing.Point(60, 30);
            this.borderlessButtonExportPDFData.Name = "borderlessButtonExportPDFData";
            this.borderlessButtonExportPDFData.Size = new System.Drawing.Size(132, 22);
            this.borderlessButtonExportPDFData.Style = ZenraBex.BorderlessButton.ButtonStyle.Bordered;
            this.borderlessButtonExportPDFData.TabIndex = 49;
            this.borderlessButtonExportPDFData.Text = "Export to PDF";
            this.borderlessButtonExportPDFData.Visible = false;
            this.borderlessButtonExportPDFData.Click += new System.EventHandler(this.borderlessButtonExportPDFData_Click);
            // 
            // comboBoxTableMergedSingleBoth
            // 
            this.comboBoxTableMergedSingleBoth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTableMergedSingleBoth.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxTableMergedSingleBoth.FormattingEnabled = true;
            this.comboBoxTableMergedSingleBoth.Items.AddRange(new object[] {
            "Both",
            "Merged",
            "Single"});
            this.comboBoxTableMergedSingleBoth.Location = new System.Drawing.Point(542, 2);
            this.comboBoxTableMergedSingleBoth.Name = "comboBoxTableMergedSingleBoth";
            this.comboBoxTableMergedSingleBoth.Size = new System.Drawing.Size(110, 27);
            this.comboBoxTableMergedSingleBoth.TabIndex = 1;
            this.comboBoxTableMergedSingleBoth.Visible = false;
            this.comboBoxTableMergedSingleBoth.SelectedIndexChanged += new System.EventHandler(this.comboBoxTableMergedSingleBoth_SelectedIndexChanged);
            // 
            // QSAnalyzeTableCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.QSAnalyzeTableMainPanel);
            this.SizeChanged += new System.EventHandler(this.QSAnalyzeTableCtrl_SizeChanged);
            this.Name = "QSAnalyzeTableCtrl";
            this.Size = new System.Drawing.Size(1230, 224);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

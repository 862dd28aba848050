namespace ZenraBex
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class QSRunCharts : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Panel QSChartsMainPanel;
        private System.Windows.Forms.Label labelChartName;
        public QSChart chartFAM;
        public QSChart chartVIC;
        private System.Windows.Forms.CheckBox checkBoxShowFAMHistPercents;
        private System.Windows.Forms.CheckBox checkBoxShowVICHistPercents;
        public QSChart chartFAMHistogram;
        public QSChart chartVICHistogram;
        private System.Windows.Forms.Label FAMHistogramLabel;
        private System.Windows.Forms.Label VICHistogramLabel;
        private System.Windows.Forms.Label labelFAMThreshold2;
        private System.Windows.Forms.Label labelVICThreshold2;
        private System.Windows.Forms.ComboBox comboBoxFAMIntervalNumber;
        private System.Windows.Forms.ComboBox comboBoxVICIntervalNumber;
        private System.Windows.Forms.CheckBox checkBoxFAMHistLogScale;
        private System.Windows.Forms.CheckBox checkBoxVICHistLogScale;
        private System.Windows.Forms.CheckBox checkBoxAutoThresholdFAM;
        private System.Windows.Forms.CheckBox checkBoxAutoThresholdVIC;
        private TextBorderlessButton textButtonSetFAMThreshold;
        private TextBorderlessButton textButtonSetVICThreshold;
        private System.Windows.Forms.TextBox textBoxVICThreshold;
        private System.Windows.Forms.TextBox textBoxFAMThreshold;
        private System.Windows.Forms.ComboBox comboBoxChartDisplay;
        private BorderlessButton buttonSwitchToSmallCharts;
        private global::TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1_1;
        private System.Windows.Forms.Panel panel2_1;
        private System.Windows.Forms.Panel panel2_2;
        private System.Windows.Forms.Panel panel1_2;

        public bool ShowNegativeScale = true;
        public bool autoFAMYScale = true; //for FAM_Bar_Graph
        public bool autoVICYScale = true; //for VIC_Bar_Graph
        public bool autoFAMvsVICYScale = true; //for FAM_VIC_Scatter_Plot_Graph
        public bool autoFAMvsVICXScale = true; //for FAM_VIC_Scatter_Plot_Graph
        public bool autoConcYScale = true;  //for Conc_Scatter_Plot_Graph
        public bool autoConcY2CNVScale = true; //for Conc_Scatter_Plot_Graph
        public bool autoConcY2VICConcScale = true; //for Conc_Scatter_Plot_Graph
        public bool autoCNVYScale = true; //for CNV_Bar_Graph

        public double FAMYMaxDefault = 25000; //for FAM_Bar_Graph
        public double FAMYMinDefault; //for FAM_Bar_Graph
        public double FAMYIntervalDefault = 5000; //for FAM_Bar_Graph
        public double VICYMaxDefault = 25000; //for VIC_Bar_Graph
        public double VICYMinDefault; //for VIC_Bar_Graph
        public double VICYIntervalDefault = 5000; //for VIC_Bar_Graph
        public double FAMvsVICYMaxDefault = 25000; //for FAM_VIC_Scatter_Plot_Graph
        public double FAMvsVICYMinDefault; //for FAM_VIC_Scatter_Plot_Graph
        public double FAMvsVICYIntervalDefault = 5000; //for FAM_VIC_Scatter_Plot_Graph
        public double FAMvsVICXMaxDefault = 25000; //for FAM_VIC_Scatter_Plot_Graph
        public double FAMvsVICXMinDefault; //for FAM_VIC_Scatter_Plot_Graph
        public double FAMvsVICXIntervalDefault = 5000; //for FAM_VIC_Scatter_Plot_Graph
        public double ConcYMaxDefault = 100; //for Conc_Scatter_Plot_Graph
        public double ConcYMinDefault; //for Conc_Scatter_Plot_Graph
        public double ConcYIntervalDefault = 20; //for Conc_Scatter_Plot_Graph
        public double ConcY2CNVMaxDefault = 5; //for Conc_Scatter_Plot_Graph
        public double ConcY2CNVMinDefault = 1; //for Conc_Scatter_Plot_Graph
        public double ConcY2CNVIntervalDefault = 1; //for Conc_Scatter_Plot_Graph
        public double ConcY2VICConcMaxDefault = 100; //for Conc_Scatter_Plot_Graph
        public double ConcY2VICConcMinDefault; //for Conc_Scatter_Plot_Graph
        public double ConcY2VICConcIntervalDefault = 20; //for Conc_Scatter_Plot_Graph
        public double CNVYMaxDefault = 5; //for CNV_Bar_Graph
        public double CNVYMinDefault = 1; //for CNV_Bar_Graph
        public double CNVYIntervalDefault = 1; //for CNV_Bar_Graph

        public double FAMYMax; //for FAM_Bar_Graph
        public double FAMYMin = 0; //for FAM_Bar_Graph
        public double FAMYInterval; //for FAM_Bar_Graph
        public double VICYMax; //for VIC_Bar_Graph
        public double VICYMin = 0; //for VIC_Bar_Graph
        public double VICYInterval; //for VIC_Bar_Graph
        public double FAMvsVICYMax; //for FAM_VIC_Scatter_Plot_Graph
        public double FAMvsVICYMin = 0; //for FAM_VIC_Scatter_Plot_Graph
        public double FAMvsVICYInterval; //for FAM_VIC_Scatter_Plot_Graph
        public double FAMvsVICXMax; //for FAM_VIC_Scatter_Plot_Graph
        public double FAMvsVICXMin = 0; //for FAM_VIC_Scatter_Plot_Graph
        public double FAMvsVICXInterval; //for FAM_VIC_Scatter_Plot_Graph
        public double ConcYMax = 0; //for Conc_Scatter_Plot_Graph
        public double ConcYMin = 0; //for Conc_Scatter_Plot_Graph
        public double ConcYInterval = 0; //for Conc_Scatter_Plot_Graph
        public double ConcY2CNVMax; //for Conc_Scatter_Plot_Graph
        public double ConcY2CNVMin = 0; //for Conc_Scatter_Plot_Graph
        public double ConcY2CNVInterval; //for Conc_Scatter_Plot_Graph
        public double ConcY2VICConcMax; //for Conc_Scatter_Plot_Graph
        public double ConcY2VICConcMin = 0; //for Conc_Scatter_Plot_Graph
        public double ConcY2VICConcInterval; //for Conc_Scatter_Plot_Graph
        public double CNVYMax; //for CNV_Bar_Graph
        public double CNVYMin = 0; //for CNV_Bar_Graph
        public double CNVYInterval; //for CNV_Bar_Graph

        double FAMThreshold = 2000;
        double VICThreshold = 2000;

        bool loadingData = false;
        private bool autoThreshholdingFAM;
        private bool autoThreshholdingVIC;

        bool QSMouseDown = false;

        MainForm.ChartSelectMode chartSelectMode;

        private bool SkipChartUpdate = false;
        public MainForm QSMainForm;
        public bool ResetCharts;
        private Panel panelFAMThreshold;
        private Panel panelVICThreshold;
        private Panel panelFAMInterval;
        private Panel panelVICInterval;
        private ToolTip toolTip1;
        private Button buttonZoomOutFAM;
        private Button buttonZoomOutFAMHistogram;
        private Button buttonZoomOutVIC;
        private Button buttonZoomOutVICHistogram;
        private global::TableLayoutPanel tableLayoutPanelRunCharts;
        private Panel panel2;
        public FlowLayoutPanel panel1;
        private GlassButton borderlessButtonFAMVICZed;
        private GlassButton borderlessButtonFAMvsVICZed;
        private Panel panelChartSelection;
        public RadioButton radioButtonVIC;
        public RadioButton radioButtonFAM;
        public RadioButton radioButtonFAM_VIC;  
        private System.ComponentModel.IContainer components;

        public QSRunCharts(MainForm qsMainForm, Panel parent)
        {
            QSMainForm = qsMainForm;
            
            this.TopLevel = false;
            this.Parent = parent;

            InitializeComponent();

            if (this.comboBoxChartDisplay.Text == "")
            {
                this.comboBoxChartDisplay.Text = "Ch1, Ch1 Hist, Ch2, Ch2 Hist";
            }

            if (this.comboBoxFAMIntervalNumber.Text == "")
            {
                this.comboBoxFAMIntervalNumber.Text = "1024";
            }

            if (this.comboBoxVICIntervalNumber.Text == "")
            {
                this.comboBoxVICIntervalNumber.Text = "1024";
            }

            comboBoxChartDisplay.SelectedItem = 0;
            comboBoxFAMIntervalNumber.SelectedItem = 3;
            comboBoxVICIntervalNumber.SelectedItem = 3;

            // get screen size

            var screen = System.Windows.Forms.Screen.PrimaryScreen;

            this.AutoScroll = true;
            AutoScrollMinSize = new System.Drawing.Size(Math.Min(AutoScrollMinSize.Width, screen.WorkingArea.Width), Math.Min(AutoScrollMinSize.Height, screen.WorkingArea.Height));

            MaximumSize = new System.Drawing.Size(Math.Min(MaximumSize.Width, screen.WorkingArea.Width), Math.Min(MaximumSize.Height, screen.WorkingArea.Height));
            MinimumSize = new System.Drawing.Size(Math.Min(MinimumSize.Width, screen.WorkingArea.Width), Math.Min(MinimumSize.Height, screen.WorkingArea.Height));
            Size = new System.Drawing.Size(Math.Min(Size.Width, screen.WorkingArea.Width), Math.Min(Size.Height, screen.WorkingArea.Height));


            this.Dock = DockStyle.Fill;
            var bitsPerPixel = screen.BitsPerPixel.ToString();
            var bounds = screen.Bounds.ToString();
            var screenName = screen.DeviceName.ToString();
            var primaryScreen = screen.Primary.ToString();
            var workArea = screen.WorkingArea.ToString();

            checkBoxAutoThresholdFAM.Checked = true;
            autoThreshholdingFAM = true;
            checkBoxAutoThresholdVIC.Checked = true;
            autoThreshholdingVIC = true;
            FAMThreshold = 0;
            VICThreshold = 0;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Other code finds chart parts by Name: chart area "Default" on all four charts, the
        /// amplitude series "seriesAmplitude", "seriesPosAmplitude", "seriesNegAmplitude",
        /// "seriesThreshold" (and "seriesFAMVersusVIC" on chartFAM), and the histogram series
        /// "RawData", "Default" and "seriesThreshold". Table cells: panel1_1 chartFAM, panel1_2
        /// chartFAMHistogram, panel2_1 chartVIC, panel2_2 chartVICHistogram.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend2 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Title title2 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea3 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend3 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Title title3 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea4 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend4 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Title title4 = new System.Windows.Forms.DataVisualization.Charting.Title();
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
            this.QSChartsMainPanel = new System.Windows.Forms.Panel();
            this.tableLayoutPanelRunCharts = new global::TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.borderlessButtonFAMVICZed = new GlassButton();
            this.borderlessButtonFAMvsVICZed = new GlassButton();
            this.panelChartSelection = new System.Windows.Forms.Panel();
            this.radioButtonFAM_VIC = new System.Windows.Forms.RadioButton();
            this.radioButtonFAM = new System.Windows.Forms.RadioButton();
            this.radioButtonVIC = new System.Windows.Forms.RadioButton();
            this.comboBoxChartDisplay = new System.Windows.Forms.ComboBox();
            this.labelChartName = new System.Windows.Forms.Label();
            this.buttonSwitchToSmallCharts = new BorderlessButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new global::TableLayoutPanel();
            this.panel1_1 = new System.Windows.Forms.Panel();
            this.panelFAMThreshold = new System.Windows.Forms.Panel();
            this.checkBoxAutoThresholdFAM = new System.Windows.Forms.CheckBox();
            this.textButtonSetFAMThreshold = new TextBorderlessButton();
            this.textBoxFAMThreshold = new System.Windows.Forms.TextBox();
            this.labelFAMThreshold2 = new System.Windows.Forms.Label();
            this.buttonZoomOutFAM = new System.Windows.Forms.Button();
            this.chartFAM = new QSChart();
            this.panel1_2 = new System.Windows.Forms.Panel();
            this.panelFAMInterval = new System.Windows.Forms.Panel();
            this.FAMHistogramLabel = new System.Windows.Forms.Label();
            this.comboBoxFAMIntervalNumber = new System.Windows.Forms.ComboBox();
            this.checkBoxFAMHistLogScale = new System.Windows.Forms.CheckBox();
            this.checkBoxShowFAMHistPercents = new System.Windows.Forms.CheckBox();
            this.buttonZoomOutFAMHistogram = new System.Windows.Forms.Button();
            this.chartFAMHistogram = new QSChart();
            this.panel2_1 = new System.Windows.Forms.Panel();
            this.panelVICThreshold = new System.Windows.Forms.Panel();
            this.checkBoxAutoThresholdVIC = new System.Windows.Forms.CheckBox();
            this.textButtonSetVICThreshold = new TextBorderlessButton();
            this.textBoxVICThreshold = new System.Windows.Forms.TextBox();
            this.labelVICThreshold2 = new System.Windows.Forms.Label();
            this.buttonZoomOutVIC = new System.Windows.Forms.Button();
            this.chartVIC = new QSChart();
            this.panel2_2 = new System.Windows.Forms.Panel();
            this.panelVICInterval = new System.Windows.Forms.Panel();
            this.VICHistogramLabel = new System.Windows.Forms.Label();
            this.comboBoxVICIntervalNumber = new System.Windows.Forms.ComboBox();
            this.checkBoxVICHistLogScale = new System.Windows.Forms.CheckBox();
            this.checkBoxShowVICHistPercents = new System.Windows.Forms.CheckBox();
            this.buttonZoomOutVICHistogram = new System.Windows.Forms.Button();
            this.chartVICHistogram = new QSChart();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.QSChartsMainPanel.SuspendLayout();
            this.tableLayoutPanelRunCharts.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelChartSelection.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1_1.SuspendLayout();
            this.panelFAMThreshold.SuspendLayout();
            this.panel1_2.SuspendLayout();
            this.panelFAMInterval.SuspendLayout();
            this.panel2_1.SuspendLayout();
            this.panelVICThreshold.SuspendLayout();
            this.panel2_2.SuspendLayout();
            this.panelVICInterval.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartFAM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartFAMHistogram)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartVIC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartVICHistogram)).BeginInit();
            this.SuspendLayout();
            // 
            // QSChartsMainPanel
            // 
            this.QSChartsMainPanel.Controls.Add(this.tableLayoutPanelRunCharts);
            this.QSChartsMainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.QSChartsMainPanel.Location = new System.Drawing.Point(0, 0);
            this.QSChartsMainPanel.Margin = new System.Windows.Forms.Padding(0);
            this.QSChartsMainPanel.Name = "QSChartsMainPanel";
            this.QSChartsMainPanel.Size = new System.Drawing.Size(1200, 700);
            this.QSChartsMainPanel.TabIndex = 1;
            // 
            // tableLayoutPanelRunCharts
            // 
            this.tableLayoutPanelRunCharts.ColumnCount = 1;
            this.tableLayoutPanelRunCharts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelRunCharts.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanelRunCharts.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanelRunCharts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelRunCharts.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelRunCharts.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelRunCharts.Name = "tableLayoutPanelRunCharts";
            this.tableLayoutPanelRunCharts.RowCount = 2;
            this.tableLayoutPanelRunCharts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            this.tableLayoutPanelRunCharts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelRunCharts.Size = new System.Drawing.Size(1200, 700);
            this.tableLayoutPanelRunCharts.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.borderlessButtonFAMVICZed);
            this.panel1.Controls.Add(this.borderlessButtonFAMvsVICZed);
            this.panel1.Controls.Add(this.panelChartSelection);
            this.panel1.Controls.Add(this.comboBoxChartDisplay);
            this.panel1.Controls.Add(this.labelChartName);
            this.panel1.Controls.Add(this.buttonSwitchToSmallCharts);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1200, 49);
            this.panel1.TabIndex = 3;
            this.panel1.WrapContents = false;
            // 
            // borderlessButtonFAMVICZed
            // 
            this.borderlessButtonFAMVICZed.BackColor = System.Drawing.Color.Transparent;
            this.borderlessButtonFAMVICZed.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.borderlessButtonFAMVICZed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.borderlessButtonFAMVICZed.ForeColor = System.Drawing.SystemColors.Highlight;
            this.borderlessButtonFAMVICZed.Location = new System.Drawing.Point(0, 0);
            this.borderlessButtonFAMVICZed.Margin = new System.Windows.Forms.Padding(0);
            this.borderlessButtonFAMVICZed.Name = "borderlessButtonFAMVICZed";
            this.borderlessButtonFAMVICZed.Size = new System.Drawing.Size(128, 44);
            this.borderlessButtonFAMVICZed.TabIndex = 4;
            this.borderlessButtonFAMVICZed.TabStop = false;
            this.borderlessButtonFAMVICZed.Text = "1D Amplitude";
            this.toolTip1.SetToolTip(this.borderlessButtonFAMVICZed, "Display amplitudes and histograms by individual assay");
            this.borderlessButtonFAMVICZed.Click += new System.EventHandler(this.borderlessButtonFAMVICZed_Click);
            // 
            // borderlessButtonFAMvsVICZed
            // 
            this.borderlessButtonFAMvsVICZed.BackColor = System.Drawing.Color.Transparent;
            this.borderlessButtonFAMvsVICZed.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.borderlessButtonFAMvsVICZed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.borderlessButtonFAMvsVICZed.ForeColor = System.Drawing.SystemColors.Highlight;
            this.borderlessButtonFAMvsVICZed.Location = new System.Drawing.Point(128, 0);
            this.borderlessButtonFAMvsVICZed.Margin = new System.Windows.Forms.Padding(0);
            this.borderlessButtonFAMvsVICZed.Name = "borderlessButtonFAMvsVICZed";
            this.borderlessButtonFAMvsVICZed.Size = new System.Drawing.Size(128, 44);
            this.borderlessButtonFAMvsVICZed.TabIndex = 5;
            this.borderlessButtonFAMvsVICZed.TabStop = false;
            this.borderlessButtonFAMvsVICZed.Text = "2D Amplitude";
            this.toolTip1.SetToolTip(this.borderlessButtonFAMvsVICZed, "Display duplex amplitudes");
            this.borderlessButtonFAMvsVICZed.Click += new System.EventHandler(this.borderlessButtonFAMvsVICZed_Click);
            // 
            // panelChartSelection
            // 
            this.panelChartSelection.BackColor = System.Drawing.Color.Transparent;
            this.panelChartSelection.Controls.Add(this.radioButtonFAM_VIC);
            this.panelChartSelection.Controls.Add(this.radioButtonFAM);
            this.panelChartSelection.Controls.Add(this.radioButtonVIC);
            this.panelChartSelection.Location = new System.Drawing.Point(256, 0);
            this.panelChartSelection.Margin = new System.Windows.Forms.Padding(0);
            this.panelChartSelection.Name = "panelChartSelection";
            this.panelChartSelection.Size = new System.Drawing.Size(244, 44);
            this.panelChartSelection.TabIndex = 6;
            // 
            // radioButtonFAM_VIC
            // 
            this.radioButtonFAM_VIC.AutoSize = true;
            this.radioButtonFAM_VIC.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonFAM_VIC.Checked = true;
            this.radioButtonFAM_VIC.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonFAM_VIC.ForeColor = System.Drawing.SystemColors.Highlight;
            this.radioButtonFAM_VIC.Location = new System.Drawing.Point(16, 9);
            this.radioButtonFAM_VIC.Margin = new System.Windows.Forms.Padding(0);
            this.radioButtonFAM_VIC.Name = "radioButtonFAM_VIC";
            this.radioButtonFAM_VIC.Size = new System.Drawing.Size(77, 19);
            this.radioButtonFAM_VIC.TabIndex = 7;
            this.radioButtonFAM_VIC.TabStop = true;
            this.radioButtonFAM_VIC.Text = "Ch1,Ch2";
            this.toolTip1.SetToolTip(this.radioButtonFAM_VIC, "Show histogram and amplitude for both assays");
            this.radioButtonFAM_VIC.UseVisualStyleBackColor = true;
            this.radioButtonFAM_VIC.CheckedChanged += new System.EventHandler(this.radioButtonFAM_VIC_CheckedChanged);
            // 
            // radioButtonFAM
            // 
            this.radioButtonFAM.AutoSize = true;
            this.radioButtonFAM.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonFAM.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonFAM.ForeColor = System.Drawing.SystemColors.Highlight;
            this.radioButtonFAM.Location = new System.Drawing.Point(123, 9);
            this.radioButtonFAM.Margin = new System.Windows.Forms.Padding(0);
            this.radioButtonFAM.Name = "radioButtonFAM";
            this.radioButtonFAM.Size = new System.Drawing.Size(51, 19);
            this.radioButtonFAM.TabIndex = 8;
            this.radioButtonFAM.Text = "Ch1";
            this.toolTip1.SetToolTip(this.radioButtonFAM, "Show histogram and amplitude for single assay (Channel1)");
            this.radioButtonFAM.UseVisualStyleBackColor = true;
            this.radioButtonFAM.CheckedChanged += new System.EventHandler(this.radioButtonFAM_CheckedChanged);
            // 
            // radioButtonVIC
            // 
            this.radioButtonVIC.AutoSize = true;
            this.radioButtonVIC.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonVIC.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonVIC.ForeColor = System.Drawing.SystemColors.Highlight;
            this.radioButtonVIC.Location = new System.Drawing.Point(187, 9);
            this.radioButtonVIC.Margin = new System.Windows.Forms.Padding(0);
            this.radioButtonVIC.Name = "radioButtonVIC";
            this.radioButtonVIC.Size = new System.Drawing.Size(51, 19);
            this.radioButtonVIC.TabIndex = 9;
            this.radioButtonVIC.Text = "Ch2";
            this.toolTip1.SetToolTip(this.radioButtonVIC, "Show histogram and amplitude for single assay (Channel2)");
            this.radioButtonVIC.UseVisualStyleBackColor = true;
            this.radioButtonVIC.CheckedChanged += new System.EventHandler(this.radioButtonVIC_CheckedChanged);
            // 
            // comboBoxChartDisplay
            // 
            this.comboBoxChartDisplay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxChartDisplay.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxChartDisplay.Items.AddRange(new object[] {
            "Ch1, Ch1 Hist, Ch2, Ch2 Hist",
            "Ch1, Ch1 Hist",
            "Ch2, Ch2 Hist",
            "Ch1 versus Ch2"});
            this.comboBoxChartDisplay.Location = new System.Drawing.Point(500, 12);
            this.comboBoxChartDisplay.Margin = new System.Windows.Forms.Padding(0, 12, 0, 0);
            this.comboBoxChartDisplay.Name = "comboBoxChartDisplay";
            this.comboBoxChartDisplay.Size = new System.Drawing.Size(150, 20);
            this.comboBoxChartDisplay.TabIndex = 10;
            this.comboBoxChartDisplay.Visible = false;
            this.comboBoxChartDisplay.SelectedIndexChanged += new System.EventHandler(this.comboBoxChartDisplay_SelectedIndexChanged);
            // 
            // labelChartName
            // 
            this.labelChartName.AutoSize = true;
            this.labelChartName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelChartName.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelChartName.Location = new System.Drawing.Point(510, 14);
            this.labelChartName.Margin = new System.Windows.Forms.Padding(10, 14, 10, 0);
            this.labelChartName.Name = "labelChartName";
            this.labelChartName.Size = new System.Drawing.Size(0, 16);
            this.labelChartName.TabIndex = 11;
            // 
            // buttonSwitchToSmallCharts
            // 
            this.buttonSwitchToSmallCharts.BorderColor = System.Drawing.Color.Blue;
            this.buttonSwitchToSmallCharts.Image = global::ZenraBex.Properties.Resources.graph_26x30;
            this.buttonSwitchToSmallCharts.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonSwitchToSmallCharts.ImageOffsetY = 2;
            this.buttonSwitchToSmallCharts.Location = new System.Drawing.Point(530, 0);
            this.buttonSwitchToSmallCharts.Margin = new System.Windows.Forms.Padding(0);
            this.buttonSwitchToSmallCharts.Name = "buttonSwitchToSmallCharts";
            this.buttonSwitchToSmallCharts.Size = new System.Drawing.Size(50, 44);
            this.buttonSwitchToSmallCharts.Style = ZenraBex.BorderlessButton.ButtonStyle.Bordered;
            this.buttonSwitchToSmallCharts.TabIndex = 12;
            this.toolTip1.SetToolTip(this.buttonSwitchToSmallCharts, "Return to the normal run view");
            this.buttonSwitchToSmallCharts.Click += new System.EventHandler(this.buttonSwitchToSmallCharts_Click_1);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tableLayoutPanel1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 49);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1200, 651);
            this.panel2.TabIndex = 13;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.panel1_1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1_2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2_1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel2_2, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1200, 651);
            this.tableLayoutPanel1.TabIndex = 14;
            // 
            // panel1_1
            // 
            this.panel1_1.Controls.Add(this.panelFAMThreshold);
            this.panel1_1.Controls.Add(this.buttonZoomOutFAM);
            this.panel1_1.Controls.Add(this.chartFAM);
            this.panel1_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1_1.Location = new System.Drawing.Point(0, 0);
            this.panel1_1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1_1.Name = "panel1_1";
            this.panel1_1.Size = new System.Drawing.Size(600, 325);
            this.panel1_1.TabIndex = 15;
            // 
            // panelFAMThreshold
            // 
            this.panelFAMThreshold.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelFAMThreshold.BackColor = System.Drawing.Color.Transparent;
            this.panelFAMThreshold.Controls.Add(this.checkBoxAutoThresholdFAM);
            this.panelFAMThreshold.Controls.Add(this.textButtonSetFAMThreshold);
            this.panelFAMThreshold.Controls.Add(this.textBoxFAMThreshold);
            this.panelFAMThreshold.Controls.Add(this.labelFAMThreshold2);
            this.panelFAMThreshold.Location = new System.Drawing.Point(400, 0);
            this.panelFAMThreshold.Margin = new System.Windows.Forms.Padding(0);
            this.panelFAMThreshold.Name = "panelFAMThreshold";
            this.panelFAMThreshold.Size = new System.Drawing.Size(200, 25);
            this.panelFAMThreshold.TabIndex = 16;
            // 
            // checkBoxAutoThresholdFAM
            // 
            this.checkBoxAutoThresholdFAM.AutoSize = true;
            this.checkBoxAutoThresholdFAM.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxAutoThresholdFAM.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxAutoThresholdFAM.Location = new System.Drawing.Point(0, 3);
            this.checkBoxAutoThresholdFAM.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxAutoThresholdFAM.Name = "checkBoxAutoThresholdFAM";
            this.checkBoxAutoThresholdFAM.Size = new System.Drawing.Size(50, 19);
            this.checkBoxAutoThresholdFAM.TabIndex = 17;
            this.checkBoxAutoThresholdFAM.Text = "auto";
            this.toolTip1.SetToolTip(this.checkBoxAutoThresholdFAM, "Set the Channel 1 threshold automatically");
            this.checkBoxAutoThresholdFAM.UseVisualStyleBackColor = true;
            // 
            // textButtonSetFAMThreshold
            // 
            this.textButtonSetFAMThreshold.Appearance = System.Windows.Forms.Appearance.Button;
            this.textButtonSetFAMThreshold.AutoSize = true;
            this.textButtonSetFAMThreshold.FlatAppearance.BorderSize = 0;
            this.textButtonSetFAMThreshold.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.textButtonSetFAMThreshold.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.textButtonSetFAMThreshold.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.textButtonSetFAMThreshold.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textButtonSetFAMThreshold.ForeColor = System.Drawing.SystemColors.Highlight;
            this.textButtonSetFAMThreshold.Location = new System.Drawing.Point(52, 0);
            this.textButtonSetFAMThreshold.Margin = new System.Windows.Forms.Padding(0);
            this.textButtonSetFAMThreshold.Name = "textButtonSetFAMThreshold";
            this.textButtonSetFAMThreshold.Size = new System.Drawing.Size(70, 25);
            this.textButtonSetFAMThreshold.TabIndex = 18;
            this.textButtonSetFAMThreshold.TabStop = false;
            this.textButtonSetFAMThreshold.Text = "threshold";
            this.textButtonSetFAMThreshold.UseVisualStyleBackColor = true;
            // 
            // textBoxFAMThreshold
            // 
            this.textBoxFAMThreshold.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxFAMThreshold.Location = new System.Drawing.Point(124, 2);
            this.textBoxFAMThreshold.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxFAMThreshold.MaxLength = 7;
            this.textBoxFAMThreshold.Name = "textBoxFAMThreshold";
            this.textBoxFAMThreshold.Size = new System.Drawing.Size(71, 20);
            this.textBoxFAMThreshold.TabIndex = 19;
            this.textBoxFAMThreshold.WordWrap = false;
            // 
            // labelFAMThreshold2
            // 
            this.labelFAMThreshold2.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFAMThreshold2.Location = new System.Drawing.Point(124, 4);
            this.labelFAMThreshold2.Margin = new System.Windows.Forms.Padding(0);
            this.labelFAMThreshold2.Name = "labelFAMThreshold2";
            this.labelFAMThreshold2.Size = new System.Drawing.Size(71, 16);
            this.labelFAMThreshold2.TabIndex = 20;
            this.labelFAMThreshold2.Text = "0";
            this.labelFAMThreshold2.Visible = false;
            // 
            // buttonZoomOutFAM
            // 
            this.buttonZoomOutFAM.BackColor = System.Drawing.Color.Transparent;
            this.buttonZoomOutFAM.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonZoomOutFAM.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonZoomOutFAM.FlatAppearance.BorderSize = 0;
            this.buttonZoomOutFAM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonZoomOutFAM.ForeColor = System.Drawing.Color.Transparent;
            this.buttonZoomOutFAM.Image = global::ZenraBex.Properties.Resources.ZoomOutIcon16x16;
            this.buttonZoomOutFAM.Location = new System.Drawing.Point(0, 30);
            this.buttonZoomOutFAM.Margin = new System.Windows.Forms.Padding(0);
            this.buttonZoomOutFAM.Name = "buttonZoomOutFAM";
            this.buttonZoomOutFAM.Size = new System.Drawing.Size(27, 25);
            this.buttonZoomOutFAM.TabIndex = 21;
            this.buttonZoomOutFAM.UseVisualStyleBackColor = false;
            this.buttonZoomOutFAM.Visible = false;
            this.buttonZoomOutFAM.Click += new System.EventHandler(this.buttonZoomOutFAM_Click);
            // 
            // chartFAM
            // 
            this.chartFAM.BackSecondaryColor = System.Drawing.Color.White;
            this.chartFAM.BorderlineColor = System.Drawing.Color.FromArgb(26, 59, 105);
            chartArea1.AxisX.LabelAutoFitMaxFontSize = 12;
            chartArea1.AxisX.LabelAutoFitMinFontSize = 8;
            chartArea1.AxisX.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            chartArea1.AxisX.LabelStyle.Format = "G7";
            chartArea1.AxisX.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisX.ScaleView.MinSize = 1D;
            chartArea1.AxisX.Title = "Event Number";
            chartArea1.AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisY.LabelAutoFitMaxFontSize = 12;
            chartArea1.AxisY.LabelAutoFitMinFontSize = 8;
            chartArea1.AxisY.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            chartArea1.AxisY.LabelStyle.Format = "G7";
            chartArea1.AxisY.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisY.ScaleView.MinSize = 1D;
            chartArea1.AxisY.Title = "Channel 1 Amplitude";
            chartArea1.AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.BackColor = System.Drawing.Color.WhiteSmoke;
            chartArea1.CursorX.IsUserEnabled = true;
            chartArea1.CursorX.IsUserSelectionEnabled = true;
            chartArea1.CursorX.LineColor = System.Drawing.Color.Transparent;
            chartArea1.CursorY.IsUserEnabled = true;
            chartArea1.CursorY.IsUserSelectionEnabled = true;
            chartArea1.Name = "Default";
            this.chartFAM.ChartAreas.Add(chartArea1);
            this.chartFAM.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.Enabled = false;
            legend1.Name = "Default";
            this.chartFAM.Legends.Add(legend1);
            this.chartFAM.Location = new System.Drawing.Point(0, 0);
            this.chartFAM.Margin = new System.Windows.Forms.Padding(0);
            this.chartFAM.Name = "chartFAM";
            series1.ChartArea = "Default";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastPoint;
            series1.Color = System.Drawing.Color.RoyalBlue;
            series1.Legend = "Default";
            series1.MarkerSize = 3;
            series1.Name = "seriesAmplitude";
            series2.ChartArea = "Default";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastPoint;
            series2.Color = System.Drawing.Color.RoyalBlue;
            series2.Legend = "Default";
            series2.MarkerSize = 3;
            series2.Name = "seriesPosAmplitude";
            series3.ChartArea = "Default";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastPoint;
            series3.Color = System.Drawing.Color.DarkBlue;
            series3.Legend = "Default";
            series3.MarkerSize = 3;
            series3.Name = "seriesNegAmplitude";
            series4.ChartArea = "Default";
            series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastPoint;
            series4.Color = System.Drawing.Color.RoyalBlue;
            series4.Legend = "Default";
            series4.MarkerSize = 3;
            series4.Name = "seriesFAMVersusVIC";
            series5.ChartArea = "Default";
            series5.BorderWidth = 2;
            series5.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series5.Color = System.Drawing.Color.Red;
            series5.Legend = "Default";
            series5.Name = "seriesThreshold";
            this.chartFAM.Series.Add(series1);
            this.chartFAM.Series.Add(series2);
            this.chartFAM.Series.Add(series3);
            this.chartFAM.Series.Add(series4);
            this.chartFAM.Series.Add(series5);
            this.chartFAM.Size = new System.Drawing.Size(600, 325);
            this.chartFAM.TabIndex = 22;
            this.chartFAM.TabStop = false;
            title1.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold);
            title1.ForeColor = System.Drawing.Color.FromArgb(26, 59, 105);
            title1.Name = "TitleFAM";
            title1.Text = "Channel 1 Amplitude";
            this.chartFAM.Titles.Add(title1);
            this.chartFAM.SizeChanged += new System.EventHandler(this.chartFAM_SizeChanged);
            this.chartFAM.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chartFAM_MouseUp);
            // 
            // panel1_2
            // 
            this.panel1_2.Controls.Add(this.panelFAMInterval);
            this.panel1_2.Controls.Add(this.checkBoxFAMHistLogScale);
            this.panel1_2.Controls.Add(this.checkBoxShowFAMHistPercents);
            this.panel1_2.Controls.Add(this.buttonZoomOutFAMHistogram);
            this.panel1_2.Controls.Add(this.chartFAMHistogram);
            this.panel1_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1_2.Location = new System.Drawing.Point(600, 0);
            this.panel1_2.Margin = new System.Windows.Forms.Padding(0);
            this.panel1_2.Name = "panel1_2";
            this.panel1_2.Size = new System.Drawing.Size(600, 325);
            this.panel1_2.TabIndex = 23;
            // 
            // panelFAMInterval
            // 
            this.panelFAMInterval.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panelFAMInterval.BackColor = System.Drawing.Color.Transparent;
            this.panelFAMInterval.Controls.Add(this.FAMHistogramLabel);
            this.panelFAMInterval.Controls.Add(this.comboBoxFAMIntervalNumber);
            this.panelFAMInterval.Location = new System.Drawing.Point(450, 303);
            this.panelFAMInterval.Margin = new System.Windows.Forms.Padding(0);
            this.panelFAMInterval.Name = "panelFAMInterval";
            this.panelFAMInterval.Size = new System.Drawing.Size(150, 20);
            this.panelFAMInterval.TabIndex = 24;
            // 
            // FAMHistogramLabel
            // 
            this.FAMHistogramLabel.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FAMHistogramLabel.ForeColor = System.Drawing.SystemColors.Highlight;
            this.FAMHistogramLabel.Location = new System.Drawing.Point(0, 0);
            this.FAMHistogramLabel.Margin = new System.Windows.Forms.Padding(0);
            this.FAMHistogramLabel.Name = "FAMHistogramLabel";
            this.FAMHistogramLabel.Size = new System.Drawing.Size(57, 18);
            this.FAMHistogramLabel.TabIndex = 25;
            this.FAMHistogramLabel.Text = "Intervals:";
            this.FAMHistogramLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxFAMIntervalNumber
            // 
            this.comboBoxFAMIntervalNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFAMIntervalNumber.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxFAMIntervalNumber.Items.AddRange(new object[] {
            "32",
            "64",
            "128",
            "256",
            "512",
            "1024"});
            this.comboBoxFAMIntervalNumber.Location = new System.Drawing.Point(58, 0);
            this.comboBoxFAMIntervalNumber.Margin = new System.Windows.Forms.Padding(0);
            this.comboBoxFAMIntervalNumber.Name = "comboBoxFAMIntervalNumber";
            this.comboBoxFAMIntervalNumber.Size = new System.Drawing.Size(86, 20);
            this.comboBoxFAMIntervalNumber.TabIndex = 26;
            this.comboBoxFAMIntervalNumber.SelectedIndexChanged += new System.EventHandler(this.comboBoxFAMIntervalNumber_SelectedIndexChanged);
            // 
            // checkBoxFAMHistLogScale
            // 
            this.checkBoxFAMHistLogScale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxFAMHistLogScale.AutoSize = true;
            this.checkBoxFAMHistLogScale.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxFAMHistLogScale.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxFAMHistLogScale.Location = new System.Drawing.Point(5, 306);
            this.checkBoxFAMHistLogScale.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxFAMHistLogScale.Name = "checkBoxFAMHistLogScale";
            this.checkBoxFAMHistLogScale.Size = new System.Drawing.Size(36, 19);
            this.checkBoxFAMHistLogScale.TabIndex = 27;
            this.checkBoxFAMHistLogScale.Text = "log";
            this.checkBoxFAMHistLogScale.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowFAMHistPercents
            // 
            this.checkBoxShowFAMHistPercents.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxShowFAMHistPercents.AutoSize = true;
            this.checkBoxShowFAMHistPercents.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxShowFAMHistPercents.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxShowFAMHistPercents.Location = new System.Drawing.Point(480, 1);
            this.checkBoxShowFAMHistPercents.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxShowFAMHistPercents.Name = "checkBoxShowFAMHistPercents";
            this.checkBoxShowFAMHistPercents.Size = new System.Drawing.Size(107, 19);
            this.checkBoxShowFAMHistPercents.TabIndex = 28;
            this.checkBoxShowFAMHistPercents.Text = "Show % Axis:";
            this.checkBoxShowFAMHistPercents.UseVisualStyleBackColor = true;
            this.checkBoxShowFAMHistPercents.CheckedChanged += new System.EventHandler(this.checkBoxShowFAMHistPercents_CheckedChanged);
            // 
            // buttonZoomOutFAMHistogram
            // 
            this.buttonZoomOutFAMHistogram.BackColor = System.Drawing.Color.Transparent;
            this.buttonZoomOutFAMHistogram.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonZoomOutFAMHistogram.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonZoomOutFAMHistogram.FlatAppearance.BorderSize = 0;
            this.buttonZoomOutFAMHistogram.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonZoomOutFAMHistogram.ForeColor = System.Drawing.Color.Transparent;
            this.buttonZoomOutFAMHistogram.Image = global::ZenraBex.Properties.Resources.ZoomOutIcon16x16;
            this.buttonZoomOutFAMHistogram.Location = new System.Drawing.Point(0, 30);
            this.buttonZoomOutFAMHistogram.Margin = new System.Windows.Forms.Padding(0);
            this.buttonZoomOutFAMHistogram.Name = "buttonZoomOutFAMHistogram";
            this.buttonZoomOutFAMHistogram.Size = new System.Drawing.Size(27, 25);
            this.buttonZoomOutFAMHistogram.TabIndex = 29;
            this.buttonZoomOutFAMHistogram.UseVisualStyleBackColor = false;
            this.buttonZoomOutFAMHistogram.Visible = false;
            this.buttonZoomOutFAMHistogram.Click += new System.EventHandler(this.buttonZoomOutFAMHistogram_Click);
            // 
            // chartFAMHistogram
            // 
            this.chartFAMHistogram.BackSecondaryColor = System.Drawing.Color.White;
            this.chartFAMHistogram.BorderlineColor = System.Drawing.Color.FromArgb(26, 59, 105);
            chartArea2.AxisX.LabelAutoFitMaxFontSize = 12;
            chartArea2.AxisX.LabelAutoFitMinFontSize = 8;
            chartArea2.AxisX.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            chartArea2.AxisX.LabelStyle.Format = "G7";
            chartArea2.AxisX.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea2.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea2.AxisX.ScaleView.MinSize = 1D;
            chartArea2.AxisX.Title = "Amplitude";
            chartArea2.AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea2.AxisY.LabelAutoFitMaxFontSize = 12;
            chartArea2.AxisY.LabelAutoFitMinFontSize = 8;
            chartArea2.AxisY.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            chartArea2.AxisY.LabelStyle.Format = "G7";
            chartArea2.AxisY.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea2.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea2.AxisY.ScaleView.MinSize = 1D;
            chartArea2.AxisY.Title = "Frequency";
            chartArea2.AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea2.AxisY2.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            chartArea2.AxisY2.LabelStyle.Format = "G7";
            chartArea2.BackColor = System.Drawing.Color.WhiteSmoke;
            chartArea2.CursorX.IsUserEnabled = true;
            chartArea2.CursorX.IsUserSelectionEnabled = true;
            chartArea2.CursorX.LineColor = System.Drawing.Color.Transparent;
            chartArea2.CursorY.IsUserEnabled = true;
            chartArea2.CursorY.IsUserSelectionEnabled = true;
            chartArea2.Name = "Default";
            this.chartFAMHistogram.ChartAreas.Add(chartArea2);
            this.chartFAMHistogram.Dock = System.Windows.Forms.DockStyle.Fill;
            legend2.Enabled = false;
            legend2.Name = "Default";
            this.chartFAMHistogram.Legends.Add(legend2);
            this.chartFAMHistogram.Location = new System.Drawing.Point(0, 0);
            this.chartFAMHistogram.Margin = new System.Windows.Forms.Padding(0);
            this.chartFAMHistogram.Name = "chartFAMHistogram";
            series6.ChartArea = "Default";
            series6.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series6.Color = System.Drawing.Color.RoyalBlue;
            series6.Enabled = false;
            series6.Legend = "Default";
            series6.Name = "RawData";
            series6.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series6.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series7.ChartArea = "Default";
            series7.Color = System.Drawing.Color.RoyalBlue;
            series7.Legend = "Default";
            series7.Name = "Default";
            series7.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series7.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series8.ChartArea = "Default";
            series8.BorderWidth = 2;
            series8.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series8.Color = System.Drawing.Color.Red;
            series8.Legend = "Default";
            series8.Name = "seriesThreshold";
            this.chartFAMHistogram.Series.Add(series6);
            this.chartFAMHistogram.Series.Add(series7);
            this.chartFAMHistogram.Series.Add(series8);
            this.chartFAMHistogram.Size = new System.Drawing.Size(600, 325);
            this.chartFAMHistogram.TabIndex = 30;
            this.chartFAMHistogram.TabStop = false;
            title2.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold);
            title2.ForeColor = System.Drawing.Color.FromArgb(26, 59, 105);
            title2.Name = "TitleFAMHistogram";
            title2.Text = "Channel 1 Histogram";
            this.chartFAMHistogram.Titles.Add(title2);
            this.chartFAMHistogram.StyleChanged += new System.EventHandler(this.chartFAMHistogram_StyleChanged);
            // 
            // panel2_1
            // 
            this.panel2_1.Controls.Add(this.panelVICThreshold);
            this.panel2_1.Controls.Add(this.buttonZoomOutVIC);
            this.panel2_1.Controls.Add(this.chartVIC);
            this.panel2_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2_1.Location = new System.Drawing.Point(0, 0);
            this.panel2_1.Margin = new System.Windows.Forms.Padding(0);
            this.panel2_1.Name = "panel2_1";
            this.panel2_1.Size = new System.Drawing.Size(600, 325);
            this.panel2_1.TabIndex = 31;
            // 
            // panelVICThreshold
            // 
            this.panelVICThreshold.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelVICThreshold.BackColor = System.Drawing.Color.Transparent;
            this.panelVICThreshold.Controls.Add(this.checkBoxAutoThresholdVIC);
            this.panelVICThreshold.Controls.Add(this.textButtonSetVICThreshold);
            this.panelVICThreshold.Controls.Add(this.textBoxVICThreshold);
            this.panelVICThreshold.Controls.Add(this.labelVICThreshold2);
            this.panelVICThreshold.Location = new System.Drawing.Point(400, 0);
            this.panelVICThreshold.Margin = new System.Windows.Forms.Padding(0);
            this.panelVICThreshold.Name = "panelVICThreshold";
            this.panelVICThreshold.Size = new System.Drawing.Size(200, 25);
            this.panelVICThreshold.TabIndex = 32;
            // 
            // checkBoxAutoThresholdVIC
            // 
            this.checkBoxAutoThresholdVIC.AutoSize = true;
            this.checkBoxAutoThresholdVIC.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxAutoThresholdVIC.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxAutoThresholdVIC.Location = new System.Drawing.Point(0, 3);
            this.checkBoxAutoThresholdVIC.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxAutoThresholdVIC.Name = "checkBoxAutoThresholdVIC";
            this.checkBoxAutoThresholdVIC.Size = new System.Drawing.Size(50, 19);
            this.checkBoxAutoThresholdVIC.TabIndex = 33;
            this.checkBoxAutoThresholdVIC.Text = "auto";
            this.toolTip1.SetToolTip(this.checkBoxAutoThresholdVIC, "Set the Channel 2 threshold automatically");
            this.checkBoxAutoThresholdVIC.UseVisualStyleBackColor = true;
            // 
            // textButtonSetVICThreshold
            // 
            this.textButtonSetVICThreshold.Appearance = System.Windows.Forms.Appearance.Button;
            this.textButtonSetVICThreshold.AutoSize = true;
            this.textButtonSetVICThreshold.FlatAppearance.BorderSize = 0;
            this.textButtonSetVICThreshold.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.textButtonSetVICThreshold.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.textButtonSetVICThreshold.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.textButtonSetVICThreshold.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textButtonSetVICThreshold.ForeColor = System.Drawing.SystemColors.Highlight;
            this.textButtonSetVICThreshold.Location = new System.Drawing.Point(52, 0);
            this.textButtonSetVICThreshold.Margin = new System.Windows.Forms.Padding(0);
            this.textButtonSetVICThreshold.Name = "textButtonSetVICThreshold";
            this.textButtonSetVICThreshold.Size = new System.Drawing.Size(70, 25);
            this.textButtonSetVICThreshold.TabIndex = 34;
            this.textButtonSetVICThreshold.TabStop = false;
            this.textButtonSetVICThreshold.Text = "threshold";
            this.textButtonSetVICThreshold.UseVisualStyleBackColor = true;
            // 
            // textBoxVICThreshold
            // 
            this.textBoxVICThreshold.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxVICThreshold.Location = new System.Drawing.Point(124, 2);
            this.textBoxVICThreshold.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxVICThreshold.MaxLength = 7;
            this.textBoxVICThreshold.Name = "textBoxVICThreshold";
            this.textBoxVICThreshold.Size = new System.Drawing.Size(71, 20);
            this.textBoxVICThreshold.TabIndex = 35;
            this.textBoxVICThreshold.WordWrap = false;
            // 
            // labelVICThreshold2
            // 
            this.labelVICThreshold2.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelVICThreshold2.Location = new System.Drawing.Point(124, 4);
            this.labelVICThreshold2.Margin = new System.Windows.Forms.Padding(0);
            this.labelVICThreshold2.Name = "labelVICThreshold2";
            this.labelVICThreshold2.Size = new System.Drawing.Size(71, 16);
            this.labelVICThreshold2.TabIndex = 36;
            this.labelVICThreshold2.Text = "0";
            this.labelVICThreshold2.Visible = false;
            // 
            // buttonZoomOutVIC
            // 
            this.buttonZoomOutVIC.BackColor = System.Drawing.Color.Transparent;
            this.buttonZoomOutVIC.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonZoomOutVIC.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonZoomOutVIC.FlatAppearance.BorderSize = 0;
            this.buttonZoomOutVIC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonZoomOutVIC.ForeColor = System.Drawing.Color.Transparent;
            this.buttonZoomOutVIC.Image = global::ZenraBex.Properties.Resources.ZoomOutIcon16x16;
            this.buttonZoomOutVIC.Location = new System.Drawing.Point(0, 30);
            this.buttonZoomOutVIC.Margin = new System.Windows.Forms.Padding(0);
            this.buttonZoomOutVIC.Name = "buttonZoomOutVIC";
            this.buttonZoomOutVIC.Size = new System.Drawing.Size(27, 25);
            this.buttonZoomOutVIC.TabIndex = 37;
            this.buttonZoomOutVIC.UseVisualStyleBackColor = false;
            this.buttonZoomOutVIC.Visible = false;
            this.buttonZoomOutVIC.Click += new System.EventHandler(this.buttonZoomOutVIC_Click);
            // 
            // chartVIC
            // 
            this.chartVIC.BackSecondaryColor = System.Drawing.Color.White;
            this.chartVIC.BorderlineColor = System.Drawing.Color.FromArgb(26, 59, 105);
            chartArea3.AxisX.LabelAutoFitMaxFontSize = 12;
            chartArea3.AxisX.LabelAutoFitMinFontSize = 8;
            chartArea3.AxisX.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            chartArea3.AxisX.LabelStyle.Format = "G7";
            chartArea3.AxisX.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea3.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea3.AxisX.ScaleView.MinSize = 1D;
            chartArea3.AxisX.Title = "Event Number";
            chartArea3.AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea3.AxisY.LabelAutoFitMaxFontSize = 12;
            chartArea3.AxisY.LabelAutoFitMinFontSize = 8;
            chartArea3.AxisY.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            chartArea3.AxisY.LabelStyle.Format = "G7";
            chartArea3.AxisY.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea3.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea3.AxisY.ScaleView.MinSize = 1D;
            chartArea3.AxisY.Title = "Channel 2 Amplitude";
            chartArea3.AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea3.BackColor = System.Drawing.Color.WhiteSmoke;
            chartArea3.CursorX.IsUserEnabled = true;
            chartArea3.CursorX.IsUserSelectionEnabled = true;
            chartArea3.CursorX.LineColor = System.Drawing.Color.Transparent;
            chartArea3.CursorY.IsUserEnabled = true;
            chartArea3.CursorY.IsUserSelectionEnabled = true;
            chartArea3.Name = "Default";
            this.chartVIC.ChartAreas.Add(chartArea3);
            this.chartVIC.Dock = System.Windows.Forms.DockStyle.Fill;
            legend3.Enabled = false;
            legend3.Name = "Default";
            this.chartVIC.Legends.Add(legend3);
            this.chartVIC.Location = new System.Drawing.Point(0, 0);
            this.chartVIC.Margin = new System.Windows.Forms.Padding(0);
            this.chartVIC.Name = "chartVIC";
            series9.ChartArea = "Default";
            series9.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastPoint;
            series9.Color = System.Drawing.Color.Green;
            series9.Legend = "Default";
            series9.MarkerSize = 3;
            series9.Name = "seriesAmplitude";
            series10.ChartArea = "Default";
            series10.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastPoint;
            series10.Color = System.Drawing.Color.Green;
            series10.Legend = "Default";
            series10.MarkerSize = 3;
            series10.Name = "seriesPosAmplitude";
            series11.ChartArea = "Default";
            series11.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastPoint;
            series11.Color = System.Drawing.Color.DarkGreen;
            series11.Legend = "Default";
            series11.MarkerSize = 3;
            series11.Name = "seriesNegAmplitude";
            series12.ChartArea = "Default";
            series12.BorderWidth = 2;
            series12.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series12.Color = System.Drawing.Color.Red;
            series12.Legend = "Default";
            series12.Name = "seriesThreshold";
            this.chartVIC.Series.Add(series9);
            this.chartVIC.Series.Add(series10);
            this.chartVIC.Series.Add(series11);
            this.chartVIC.Series.Add(series12);
            this.chartVIC.Size = new System.Drawing.Size(600, 325);
            this.chartVIC.TabIndex = 38;
            this.chartVIC.TabStop = false;
            title3.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold);
            title3.ForeColor = System.Drawing.Color.FromArgb(26, 59, 105);
            title3.Name = "TitleVIC";
            title3.Text = "Channel 2 Amplitude";
            this.chartVIC.Titles.Add(title3);
            this.chartVIC.SizeChanged += new System.EventHandler(this.chartVIC_SizeChanged);
            this.chartVIC.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chartVIC_MouseUp);
            // 
            // panel2_2
            // 
            this.panel2_2.Controls.Add(this.panelVICInterval);
            this.panel2_2.Controls.Add(this.checkBoxVICHistLogScale);
            this.panel2_2.Controls.Add(this.checkBoxShowVICHistPercents);
            this.panel2_2.Controls.Add(this.buttonZoomOutVICHistogram);
            this.panel2_2.Controls.Add(this.chartVICHistogram);
            this.panel2_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2_2.Location = new System.Drawing.Point(600, 0);
            this.panel2_2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2_2.Name = "panel2_2";
            this.panel2_2.Size = new System.Drawing.Size(600, 325);
            this.panel2_2.TabIndex = 39;
            // 
            // panelVICInterval
            // 
            this.panelVICInterval.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panelVICInterval.BackColor = System.Drawing.Color.Transparent;
            this.panelVICInterval.Controls.Add(this.VICHistogramLabel);
            this.panelVICInterval.Controls.Add(this.comboBoxVICIntervalNumber);
            this.panelVICInterval.Location = new System.Drawing.Point(450, 303);
            this.panelVICInterval.Margin = new System.Windows.Forms.Padding(0);
            this.panelVICInterval.Name = "panelVICInterval";
            this.panelVICInterval.Size = new System.Drawing.Size(150, 20);
            this.panelVICInterval.TabIndex = 40;
            // 
            // VICHistogramLabel
            // 
            this.VICHistogramLabel.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VICHistogramLabel.ForeColor = System.Drawing.SystemColors.Highlight;
            this.VICHistogramLabel.Location = new System.Drawing.Point(0, 0);
            this.VICHistogramLabel.Margin = new System.Windows.Forms.Padding(0);
            this.VICHistogramLabel.Name = "VICHistogramLabel";
            this.VICHistogramLabel.Size = new System.Drawing.Size(57, 18);
            this.VICHistogramLabel.TabIndex = 41;
            this.VICHistogramLabel.Text = "Intervals:";
            this.VICHistogramLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxVICIntervalNumber
            // 
            this.comboBoxVICIntervalNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVICIntervalNumber.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxVICIntervalNumber.Items.AddRange(new object[] {
            "32",
            "64",
            "128",
            "256",
            "512",
            "1024"});
            this.comboBoxVICIntervalNumber.Location = new System.Drawing.Point(58, 0);
            this.comboBoxVICIntervalNumber.Margin = new System.Windows.Forms.Padding(0);
            this.comboBoxVICIntervalNumber.Name = "comboBoxVICIntervalNumber";
            this.comboBoxVICIntervalNumber.Size = new System.Drawing.Size(86, 20);
            this.comboBoxVICIntervalNumber.TabIndex = 42;
            this.comboBoxVICIntervalNumber.SelectedIndexChanged += new System.EventHandler(this.comboBoxVICIntervalNumber_SelectedIndexChanged);
            // 
            // checkBoxVICHistLogScale
            // 
            this.checkBoxVICHistLogScale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxVICHistLogScale.AutoSize = true;
            this.checkBoxVICHistLogScale.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxVICHistLogScale.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxVICHistLogScale.Location = new System.Drawing.Point(5, 306);
            this.checkBoxVICHistLogScale.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxVICHistLogScale.Name = "checkBoxVICHistLogScale";
            this.checkBoxVICHistLogScale.Size = new System.Drawing.Size(36, 19);
            this.checkBoxVICHistLogScale.TabIndex = 43;
            this.checkBoxVICHistLogScale.Text = "log";
            this.checkBoxVICHistLogScale.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowVICHistPercents
            // 
            this.checkBoxShowVICHistPercents.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxShowVICHistPercents.AutoSize = true;
            this.checkBoxShowVICHistPercents.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxShowVICHistPercents.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxShowVICHistPercents.Location = new System.Drawing.Point(480, 1);
            this.checkBoxShowVICHistPercents.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxShowVICHistPercents.Name = "checkBoxShowVICHistPercents";
            this.checkBoxShowVICHistPercents.Size = new System.Drawing.Size(107, 19);
            this.checkBoxShowVICHistPercents.TabIndex = 44;
            this.checkBoxShowVICHistPercents.Text = "Show % Axis:";
            this.checkBoxShowVICHistPercents.UseVisualStyleBackColor = true;
            this.checkBoxShowVICHistPercents.CheckedChanged += new System.EventHandler(this.checkBoxShowVICHistPercents_CheckedChanged);
            // 
            // buttonZoomOutVICHistogram
            // 
            this.buttonZoomOutVICHistogram.BackColor = System.Drawing.Color.Transparent;
            this.buttonZoomOutVICHistogram.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonZoomOutVICHistogram.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonZoomOutVICHistogram.FlatAppearance.BorderSize = 0;
            this.buttonZoomOutVICHistogram.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonZoomOutVICHistogram.ForeColor = System.Drawing.Color.Transparent;
            this.buttonZoomOutVICHistogram.Image = global::ZenraBex.Properties.Resources.ZoomOutIcon16x16;
            this.buttonZoomOutVICHistogram.Location = new System.Drawing.Point(0, 30);
            this.buttonZoomOutVICHistogram.Margin = new System.Windows.Forms.Padding(0);
            this.buttonZoomOutVICHistogram.Name = "buttonZoomOutVICHistogram";
            this.buttonZoomOutVICHistogram.Size = new System.Drawing.Size(27, 25);
            this.buttonZoomOutVICHistogram.TabIndex = 45;
            this.buttonZoomOutVICHistogram.UseVisualStyleBackColor = false;
            this.buttonZoomOutVICHistogram.Visible = false;
            this.buttonZoomOutVICHistogram.Click += new System.EventHandler(this.buttonZoomOutVICHistogram_Click);
            // 
            // chartVICHistogram
            // 
            this.chartVICHistogram.BackSecondaryColor = System.Drawing.Color.White;
            this.chartVICHistogram.BorderlineColor = System.Drawing.Color.FromArgb(26, 59, 105);
            chartArea4.AxisX.LabelAutoFitMaxFontSize = 12;
            chartArea4.AxisX.LabelAutoFitMinFontSize = 8;
            chartArea4.AxisX.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            chartArea4.AxisX.LabelStyle.Format = "G7";
            chartArea4.AxisX.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea4.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea4.AxisX.ScaleView.MinSize = 1D;
            chartArea4.AxisX.Title = "Amplitude";
            chartArea4.AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea4.AxisY.LabelAutoFitMaxFontSize = 12;
            chartArea4.AxisY.LabelAutoFitMinFontSize = 8;
            chartArea4.AxisY.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            chartArea4.AxisY.LabelStyle.Format = "G7";
            chartArea4.AxisY.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea4.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea4.AxisY.ScaleView.MinSize = 1D;
            chartArea4.AxisY.Title = "Frequency";
            chartArea4.AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea4.AxisY2.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            chartArea4.AxisY2.LabelStyle.Format = "G7";
            chartArea4.BackColor = System.Drawing.Color.WhiteSmoke;
            chartArea4.CursorX.IsUserEnabled = true;
            chartArea4.CursorX.IsUserSelectionEnabled = true;
            chartArea4.CursorX.LineColor = System.Drawing.Color.Transparent;
            chartArea4.CursorY.IsUserEnabled = true;
            chartArea4.CursorY.IsUserSelectionEnabled = true;
            chartArea4.Name = "Default";
            this.chartVICHistogram.ChartAreas.Add(chartArea4);
            this.chartVICHistogram.Dock = System.Windows.Forms.DockStyle.Fill;
            legend4.Enabled = false;
            legend4.Name = "Default";
            this.chartVICHistogram.Legends.Add(legend4);
            this.chartVICHistogram.Location = new System.Drawing.Point(0, 0);
            this.chartVICHistogram.Margin = new System.Windows.Forms.Padding(0);
            this.chartVICHistogram.Name = "chartVICHistogram";
            series13.ChartArea = "Default";
            series13.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series13.Color = System.Drawing.Color.Green;
            series13.Enabled = false;
            series13.Legend = "Default";
            series13.Name = "RawData";
            series13.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series13.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series14.ChartArea = "Default";
            series14.Color = System.Drawing.Color.Green;
            series14.Legend = "Default";
            series14.Name = "Default";
            series14.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series14.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series15.ChartArea = "Default";
            series15.BorderWidth = 2;
            series15.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series15.Color = System.Drawing.Color.Red;
            series15.Legend = "Default";
            series15.Name = "seriesThreshold";
            this.chartVICHistogram.Series.Add(series13);
            this.chartVICHistogram.Series.Add(series14);
            this.chartVICHistogram.Series.Add(series15);
            this.chartVICHistogram.Size = new System.Drawing.Size(600, 325);
            this.chartVICHistogram.TabIndex = 46;
            this.chartVICHistogram.TabStop = false;
            title4.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold);
            title4.ForeColor = System.Drawing.Color.FromArgb(26, 59, 105);
            title4.Name = "TitleVICHistogram";
            title4.Text = "Channel 2 Histogram";
            this.chartVICHistogram.Titles.Add(title4);
            this.chartVICHistogram.StyleChanged += new System.EventHandler(this.chartVICHistogram_StyleChanged);
            // 
            // QSRunCharts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 700);
            this.Controls.Add(this.QSChartsMainPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "QSRunCharts";
            this.ShowInTaskbar = false;
            this.Text = "QSRunCharts";
            this.Load += new System.EventHandler(this.QSChartData_Load);
            this.QSChartsMainPanel.ResumeLayout(false);
            this.tableLayoutPanelRunCharts.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelChartSelection.ResumeLayout(false);
            this.panelChartSelection.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1_1.ResumeLayout(false);
            this.panelFAMThreshold.ResumeLayout(false);
            this.panelFAMThreshold.PerformLayout();
            this.panel1_2.ResumeLayout(false);
            this.panel1_2.PerformLayout();
            this.panelFAMInterval.ResumeLayout(false);
            this.panel2_1.ResumeLayout(false);
            this.panelVICThreshold.ResumeLayout(false);
            this.panelVICThreshold.PerformLayout();
            this.panel2_2.ResumeLayout(false);
            this.panel2_2.PerformLayout();
            this.panelVICInterval.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartFAM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartFAMHistogram)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartVIC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartVICHistogram)).EndInit();
            // The form's own ResumeLayout and PerformLayout run at the end of the constructor.
        }

        #endregion
    }
}

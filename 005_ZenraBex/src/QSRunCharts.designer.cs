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
    }
}

using System.Windows.Forms;

namespace ZenraBex
{
    public partial class QSAnalyzeCharts
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QSAnalyzeCharts));
            this.QSChartsMainPanel = new System.Windows.Forms.Panel();
            this.tableLayoutPanelCharts = new global::TableLayoutPanel();
            this.panelTableChart = new System.Windows.Forms.Panel();
            this.panelZedFAMvsVIC = new System.Windows.Forms.Panel();
            this.qsFAMvsVICZedChartCtrl1 = new QSFAMvsVICZedChartCtrl();
            this.panelZedFAM_VIC = new System.Windows.Forms.Panel();
            this.qsFAM_VICZedChartsCtrl1 = new QSFAM_VICZedChartsCtrl();
            this.panelRatio2 = new System.Windows.Forms.Panel();
            this.qsRatio2ChartCtrl1 = new QSRatio2ChartCtrl();
            this.panelEvents = new System.Windows.Forms.Panel();
            this.qsEventsChartCtrl1 = new QSEventsChartCtrl();
            this.panelRatio = new System.Windows.Forms.Panel();
            this.qsRatioChartCtrl1 = new QSRatioChartCtrl();
            this.panelFAM_VIC = new System.Windows.Forms.Panel();
            this.qsFAM_VICChartsCtrl1 = new QSFAM_VICChartsCtrl();
            this.panelObjectListView = new System.Windows.Forms.Panel();
            this.qsTableCtrl1 = new QSTableCtrl();
            this.panelCNV = new System.Windows.Forms.Panel();
            this.qsCNVChartCtrl1 = new QSCNVChartCtrl();
            this.panelConcentration = new System.Windows.Forms.Panel();
            this.qsConcentrationChartCtrl1 = new QSConcentrationChartCtrl();
            this.panelFAMvsVIC = new System.Windows.Forms.Panel();
            this.qsFAMvsVICChartCtrl1 = new QSFAMvsVICChartCtrl();
            this.panelChartButtons = new FlowLayoutPanel();
            this.borderlessButtonFAMVICZed = new GlassButton();
            this.borderlessButtonFAMvsVICZed = new GlassButton();
            this.borderlessButtonFAMVICConcentration = new GlassButton();
            this.borderlessButtonCNV = new GlassButton();
            this.borderlessButtonRatio = new GlassButton();
            this.borderlessButtonEvents = new GlassButton();
            this.panelHeatMap = new System.Windows.Forms.Panel();
            this.checkBoxHiContrast = new System.Windows.Forms.CheckBox();
            this.checkBoxHeatMap = new System.Windows.Forms.CheckBox();
            this.panelRatioSelection = new System.Windows.Forms.Panel();
            this.checkBoxInvertRatioCharts = new System.Windows.Forms.CheckBox();
            this.radioButtonRatio2 = new System.Windows.Forms.RadioButton();
            this.radioButtonRatio = new System.Windows.Forms.RadioButton();
            this.panelChartSelection = new System.Windows.Forms.Panel();
            this.radioButtonVIC = new System.Windows.Forms.RadioButton();
            this.radioButtonFAM = new System.Windows.Forms.RadioButton();
            this.radioButtonFAM_VIC = new System.Windows.Forms.RadioButton();
            this.borderlessButtonRatio2 = new BorderlessButton();
            this.comboBoxChartDisplay = new System.Windows.Forms.ComboBox();
            this.borderlessButtonFAM = new BorderlessButton();
            this.borderlessButtonVIC = new BorderlessButton();
            this.borderlessButtonFAMVIC = new BorderlessButton();
            this.borderlessButtonFAMvsVIC = new GlassButton();
            this.borderlessButtonFAMConcentration = new BorderlessButton();
            this.borderlessButtonVICConcentration = new BorderlessButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.QSChartsMainPanel.SuspendLayout();
            this.tableLayoutPanelCharts.SuspendLayout();
            this.panelTableChart.SuspendLayout();
            this.panelZedFAMvsVIC.SuspendLayout();
            this.panelZedFAM_VIC.SuspendLayout();
            this.panelRatio2.SuspendLayout();
            this.panelEvents.SuspendLayout();
            this.panelRatio.SuspendLayout();
            this.panelFAM_VIC.SuspendLayout();
            this.panelObjectListView.SuspendLayout();
            this.panelCNV.SuspendLayout();
            this.panelConcentration.SuspendLayout();
            this.panelFAMvsVIC.SuspendLayout();
            this.panelChartButtons.SuspendLayout();
            this.panelHeatMap.SuspendLayout();
            this.panelRatioSelection.SuspendLayout();
            this.panelChartSelection.SuspendLayout();
            this.SuspendLayout();
            // 
            // QSChartsMainPanel
            // 
            this.QSChartsMainPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.QSChartsMainPanel.Controls.Add(this.tableLayoutPanelCharts);
            this.QSChartsMainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.QSChartsMainPanel.Location = new System.Drawing.Point(0, 0);
            this.QSChartsMainPanel.Margin = new System.Windows.Forms.Padding(0);
            this.QSChartsMainPanel.Name = "QSChartsMainPanel";
            this.QSChartsMainPanel.Size = new System.Drawing.Size(1600, 1477);
            this.QSChartsMainPanel.TabIndex = 17;
            // 
            // tableLayoutPanelCharts
            // 
            this.tableLayoutPanelCharts.ColumnCount = 1;
            this.tableLayoutPanelCharts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelCharts.Controls.Add(this.panelTableChart, 0, 1);
            this.tableLayoutPanelCharts.Controls.Add(this.panelChartButtons, 0, 0);
            this.tableLayoutPanelCharts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelCharts.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelCharts.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelCharts.Name = "tableLayoutPanelCharts";
            this.tableLayoutPanelCharts.RowCount = 2;
            this.tableLayoutPanelCharts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            this.tableLayoutPanelCharts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelCharts.Size = new System.Drawing.Size(1600, 1477);
            this.tableLayoutPanelCharts.TabIndex = 41;
            // 
            // panelTableChart
            // 
            this.panelTableChart.Controls.Add(this.panelZedFAMvsVIC);
            this.panelTableChart.Controls.Add(this.panelZedFAM_VIC);
            this.panelTableChart.Controls.Add(this.panelRatio2);
            this.panelTableChart.Controls.Add(this.panelEvents);
            this.panelTableChart.Controls.Add(this.panelRatio);
            this.panelTableChart.Controls.Add(this.panelFAM_VIC);
            this.panelTableChart.Controls.Add(this.panelObjectListView);
            this.panelTableChart.Controls.Add(this.panelCNV);
            this.panelTableChart.Controls.Add(this.panelConcentration);
            this.panelTableChart.Controls.Add(this.panelFAMvsVIC);
            this.panelTableChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTableChart.Location = new System.Drawing.Point(0, 49);
            this.panelTableChart.Margin = new System.Windows.Forms.Padding(0);
            this.panelTableChart.Name = "panelTableChart";
            this.panelTableChart.Size = new System.Drawing.Size(1600, 1428);
            this.panelTableChart.TabIndex = 40;
            // 
            // panelZedFAMvsVIC
            // 
            this.panelZedFAMvsVIC.Controls.Add(this.qsFAMvsVICZedChartCtrl1);
            this.panelZedFAMvsVIC.Location = new System.Drawing.Point(44, 268);
            this.panelZedFAMvsVIC.Margin = new System.Windows.Forms.Padding(4);
            this.panelZedFAMvsVIC.Name = "panelZedFAMvsVIC";
            this.panelZedFAMvsVIC.Size = new System.Drawing.Size(657, 401);
            this.panelZedFAMvsVIC.TabIndex = 34;
            this.panelZedFAMvsVIC.Visible = false;
            // 
            // qsFAMvsVICZedChartCtrl1
            // 
            this.qsFAMvsVICZedChartCtrl1.Location = new System.Drawing.Point(25, 14);
            this.qsFAMvsVICZedChartCtrl1.Margin = new System.Windows.Forms.Padding(5);
            this.qsFAMvsVICZedChartCtrl1.Name = "qsFAMvsVICZedChartCtrl1";
            this.qsFAMvsVICZedChartCtrl1.Size = new System.Drawing.Size(628, 361);
            this.qsFAMvsVICZedChartCtrl1.TabIndex = 0;
            // 
            // panelZedFAM_VIC
            // 
            this.panelZedFAM_VIC.Controls.Add(this.qsFAM_VICZedChartsCtrl1);
            this.panelZedFAM_VIC.Location = new System.Drawing.Point(19, 1173);
            this.panelZedFAM_VIC.Margin = new System.Windows.Forms.Padding(4);
            this.panelZedFAM_VIC.Name = "panelZedFAM_VIC";
            this.panelZedFAM_VIC.Size = new System.Drawing.Size(691, 233);
            this.panelZedFAM_VIC.TabIndex = 41;
            this.panelZedFAM_VIC.Visible = false;
            // 
            // qsFAM_VICZedChartsCtrl1
            // 
            this.qsFAM_VICZedChartsCtrl1.BackColor = System.Drawing.Color.White;
            this.qsFAM_VICZedChartsCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qsFAM_VICZedChartsCtrl1.Location = new System.Drawing.Point(0, 0);
            this.qsFAM_VICZedChartsCtrl1.Margin = new System.Windows.Forms.Padding(0);
            this.qsFAM_VICZedChartsCtrl1.Name = "qsFAM_VICZedChartsCtrl1";
            this.qsFAM_VICZedChartsCtrl1.Size = new System.Drawing.Size(691, 233);
            this.qsFAM_VICZedChartsCtrl1.TabIndex = 0;
            // 
            // panelRatio2
            // 
            this.panelRatio2.Controls.Add(this.qsRatio2ChartCtrl1);
            this.panelRatio2.Location = new System.Drawing.Point(1080, 836);
            this.panelRatio2.Margin = new System.Windows.Forms.Padding(4);
            this.panelRatio2.Name = "panelRatio2";
            this.panelRatio2.Size = new System.Drawing.Size(500, 283);
            this.panelRatio2.TabIndex = 42;
            // 
            // qsRatio2ChartCtrl1
            // 
            this.qsRatio2ChartCtrl1.Location = new System.Drawing.Point(29, 34);
            this.qsRatio2ChartCtrl1.Margin = new System.Windows.Forms.Padding(0);
            this.qsRatio2ChartCtrl1.Name = "qsRatio2ChartCtrl1";
            this.qsRatio2ChartCtrl1.Size = new System.Drawing.Size(455, 206);
            this.qsRatio2ChartCtrl1.TabIndex = 0;
            // 
            // panelEvents
            // 
            this.panelEvents.Controls.Add(this.qsEventsChartCtrl1);
            this.panelEvents.Location = new System.Drawing.Point(781, 7);
            this.panelEvents.Margin = new System.Windows.Forms.Padding(4);
            this.panelEvents.Name = "panelEvents";
            this.panelEvents.Size = new System.Drawing.Size(749, 268);
            this.panelEvents.TabIndex = 41;
            // 
            // qsEventsChartCtrl1
            // 
            this.qsEventsChartCtrl1.Location = new System.Drawing.Point(12, 16);
            this.qsEventsChartCtrl1.Margin = new System.Windows.Forms.Padding(0);
            this.qsEventsChartCtrl1.Name = "qsEventsChartCtrl1";
            this.qsEventsChartCtrl1.Size = new System.Drawing.Size(717, 235);
            this.qsEventsChartCtrl1.TabIndex = 0;
            // 
            // panelRatio
            // 
            this.panelRatio.Controls.Add(this.qsRatioChartCtrl1);
            this.panelRatio.Location = new System.Drawing.Point(720, 290);
            this.panelRatio.Margin = new System.Windows.Forms.Padding(4);
            this.panelRatio.Name = "panelRatio";
            this.panelRatio.Size = new System.Drawing.Size(419, 352);
            this.panelRatio.TabIndex = 1;
            // 
            // qsRatioChartCtrl1
            // 
            this.qsRatioChartCtrl1.Location = new System.Drawing.Point(63, 26);
            this.qsRatioChartCtrl1.Margin = new System.Windows.Forms.Padding(0);
            this.qsRatioChartCtrl1.Name = "qsRatioChartCtrl1";
            this.qsRatioChartCtrl1.Size = new System.Drawing.Size(333, 299);
            this.qsRatioChartCtrl1.TabIndex = 0;
            // 
            // panelFAM_VIC
            // 
            this.panelFAM_VIC.Controls.Add(this.qsFAM_VICChartsCtrl1);
            this.panelFAM_VIC.Location = new System.Drawing.Point(29, 7);
            this.panelFAM_VIC.Margin = new System.Windows.Forms.Padding(4);
            this.panelFAM_VIC.Name = "panelFAM_VIC";
            this.panelFAM_VIC.Size = new System.Drawing.Size(691, 233);
            this.panelFAM_VIC.TabIndex = 40;
            this.panelFAM_VIC.Visible = false;
            // 
            // qsFAM_VICChartsCtrl1
            // 
            this.qsFAM_VICChartsCtrl1.BackColor = System.Drawing.Color.White;
            this.qsFAM_VICChartsCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qsFAM_VICChartsCtrl1.Location = new System.Drawing.Point(0, 0);
            this.qsFAM_VICChartsCtrl1.Margin = new System.Windows.Forms.Padding(0);
            this.qsFAM_VICChartsCtrl1.Name = "qsFAM_VICChartsCtrl1";
            this.qsFAM_VICChartsCtrl1.Size = new System.Drawing.Size(691, 233);
            this.qsFAM_VICChartsCtrl1.TabIndex = 0;
            // 
            // panelObjectListView
            // 
            this.panelObjectListView.Controls.Add(this.qsTableCtrl1);
            this.panelObjectListView.Location = new System.Drawing.Point(737, 666);
            this.panelObjectListView.Margin = new System.Windows.Forms.Padding(4);
            this.panelObjectListView.Name = "panelObjectListView";
            this.panelObjectListView.Size = new System.Drawing.Size(133, 113);
            this.panelObjectListView.TabIndex = 39;
            // 
            // qsTableCtrl1
            // 
            this.qsTableCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qsTableCtrl1.Location = new System.Drawing.Point(0, 0);
            this.qsTableCtrl1.Margin = new System.Windows.Forms.Padding(0);
            this.qsTableCtrl1.Name = "qsTableCtrl1";
            this.qsTableCtrl1.Size = new System.Drawing.Size(133, 113);
            this.qsTableCtrl1.TabIndex = 0;
            // 
            // panelCNV
            // 
            this.panelCNV.Controls.Add(this.qsCNVChartCtrl1);
            this.panelCNV.Location = new System.Drawing.Point(1016, 646);
            this.panelCNV.Margin = new System.Windows.Forms.Padding(0);
            this.panelCNV.Name = "panelCNV";
            this.panelCNV.Size = new System.Drawing.Size(548, 167);
            this.panelCNV.TabIndex = 38;
            this.panelCNV.Visible = false;
            // 
            // qsCNVChartCtrl1
            // 
            this.qsCNVChartCtrl1.BackColor = System.Drawing.Color.White;
            this.qsCNVChartCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qsCNVChartCtrl1.Location = new System.Drawing.Point(0, 0);
            this.qsCNVChartCtrl1.Margin = new System.Windows.Forms.Padding(0);
            this.qsCNVChartCtrl1.Name = "qsCNVChartCtrl1";
            this.qsCNVChartCtrl1.Size = new System.Drawing.Size(548, 167);
            this.qsCNVChartCtrl1.TabIndex = 0;
            // 
            // panelConcentration
            // 
            this.panelConcentration.Controls.Add(this.qsConcentrationChartCtrl1);
            this.panelConcentration.Location = new System.Drawing.Point(505, 870);
            this.panelConcentration.Margin = new System.Windows.Forms.Padding(0);
            this.panelConcentration.Name = "panelConcentration";
            this.panelConcentration.Size = new System.Drawing.Size(555, 539);
            this.panelConcentration.TabIndex = 35;
            this.panelConcentration.Visible = false;
            // 
            // qsConcentrationChartCtrl1
            // 
            this.qsConcentrationChartCtrl1.Location = new System.Drawing.Point(20, 26);
            this.qsConcentrationChartCtrl1.Margin = new System.Windows.Forms.Padding(5);
            this.qsConcentrationChartCtrl1.Name = "qsConcentrationChartCtrl1";
            this.qsConcentrationChartCtrl1.Size = new System.Drawing.Size(516, 454);
            this.qsConcentrationChartCtrl1.TabIndex = 0;
            // 
            // panelFAMvsVIC
            // 
            this.panelFAMvsVIC.Controls.Add(this.qsFAMvsVICChartCtrl1);
            this.panelFAMvsVIC.Location = new System.Drawing.Point(29, 700);
            this.panelFAMvsVIC.Margin = new System.Windows.Forms.Padding(4);
            this.panelFAMvsVIC.Name = "panelFAMvsVIC";
            this.panelFAMvsVIC.Size = new System.Drawing.Size(657, 401);
            this.panelFAMvsVIC.TabIndex = 33;
            this.panelFAMvsVIC.Visible = false;
            // 
            // qsFAMvsVICChartCtrl1
            // 
            this.qsFAMvsVICChartCtrl1.Location = new System.Drawing.Point(25, 14);
            this.qsFAMvsVICChartCtrl1.Margin = new System.Windows.Forms.Padding(5);
            this.qsFAMvsVICChartCtrl1.Name = "qsFAMvsVICChartCtrl1";
            this.qsFAMvsVICChartCtrl1.Size = new System.Drawing.Size(628, 361);
            this.qsFAMvsVICChartCtrl1.TabIndex = 0;
            // 
            // panelChartButtons
            // 
            this.panelChartButtons.Controls.Add(this.borderlessButtonFAMVICZed);
            this.panelChartButtons.Controls.Add(this.borderlessButtonFAMvsVICZed);
            this.panelChartButtons.Controls.Add(this.borderlessButtonFAMVICConcentration);
            this.panelChartButtons.Controls.Add(this.borderlessButtonCNV);
            this.panelChartButtons.Controls.Add(this.borderlessButtonRatio);
            this.panelChartButtons.Controls.Add(this.borderlessButtonEvents);
            this.panelChartButtons.Controls.Add(this.panelHeatMap);
            this.panelChartButtons.Controls.Add(this.panelRatioSelection);
            this.panelChartButtons.Controls.Add(this.panelChartSelection);
            this.panelChartButtons.Controls.Add(this.borderlessButtonRatio2);
            this.panelChartButtons.Controls.Add(this.comboBoxChartDisplay);
            this.panelChartButtons.Controls.Add(this.borderlessButtonFAM);
            this.panelChartButtons.Controls.Add(this.borderlessButtonVIC);
            this.panelChartButtons.Controls.Add(this.borderlessButtonFAMVIC);
            this.panelChartButtons.Controls.Add(this.borderlessButtonFAMvsVIC);
            this.panelChartButtons.Controls.Add(this.borderlessButtonFAMConcentration);
            this.panelChartButtons.Controls.Add(this.borderlessButtonVICConcentration);
            this.panelChartButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelChartButtons.Location = new System.Drawing.Point(0, 0);
            this.panelChartButtons.Margin = new System.Windows.Forms.Padding(0);
            this.panelChartButtons.Name = "panelChartButtons";
            this.panelChartButtons.Size = new System.Drawing.Size(1600, 49);
            this.panelChartButtons.TabIndex = 42;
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
            this.borderlessButtonFAMVICZed.TabIndex = 32;
            this.borderlessButtonFAMVICZed.TabStop = false;
            this.borderlessButtonFAMVICZed.Text = "1D Amplitude";
            this.toolTip1.SetToolTip(this.borderlessButtonFAMVICZed, "Display amplitudes and histograms by individual assay ");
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
            this.borderlessButtonFAMvsVICZed.TabIndex = 33;
            this.borderlessButtonFAMvsVICZed.TabStop = false;
            this.borderlessButtonFAMvsVICZed.Text = "2D Amplitude";
            this.toolTip1.SetToolTip(this.borderlessButtonFAMvsVICZed, "Display duplex amplitudes by cluster");
            this.borderlessButtonFAMvsVICZed.Click += new System.EventHandler(this.borderlessButtonFAMvsVICZed_Click);
            // 
            // borderlessButtonFAMVICConcentration
            // 
            this.borderlessButtonFAMVICConcentration.BackColor = System.Drawing.Color.Transparent;
            this.borderlessButtonFAMVICConcentration.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.borderlessButtonFAMVICConcentration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.borderlessButtonFAMVICConcentration.ForeColor = System.Drawing.SystemColors.Highlight;
            this.borderlessButtonFAMVICConcentration.Location = new System.Drawing.Point(256, 0);
            this.borderlessButtonFAMVICConcentration.Margin = new System.Windows.Forms.Padding(0);
            this.borderlessButtonFAMVICConcentration.Name = "borderlessButtonFAMVICConcentration";
            this.borderlessButtonFAMVICConcentration.Size = new System.Drawing.Size(128, 44);
            this.borderlessButtonFAMVICConcentration.TabIndex = 6;
            this.borderlessButtonFAMVICConcentration.TabStop = false;
            this.borderlessButtonFAMVICConcentration.Text = "Concentration";
            this.toolTip1.SetToolTip(this.borderlessButtonFAMVICConcentration, "Display concentrations");
            this.borderlessButtonFAMVICConcentration.Click += new System.EventHandler(this.borderlessButtonFAMVICConcentration_Click);
            // 
            // borderlessButtonCNV
            // 
            this.borderlessButtonCNV.BackColor = System.Drawing.Color.Transparent;
            this.borderlessButtonCNV.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.borderlessButtonCNV.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.borderlessButtonCNV.ForeColor = System.Drawing.SystemColors.Highlight;
            this.borderlessButtonCNV.Location = new System.Drawing.Point(384, 0);
            this.borderlessButtonCNV.Margin = new System.Windows.Forms.Padding(0);
            this.borderlessButtonCNV.Name = "borderlessButtonCNV";
            this.borderlessButtonCNV.Size = new System.Drawing.Size(128, 44);
            this.borderlessButtonCNV.TabIndex = 7;
            this.borderlessButtonCNV.TabStop = false;
            this.borderlessButtonCNV.Text = "Copy Number";
            this.toolTip1.SetToolTip(this.borderlessButtonCNV, "Display copy number variation");
            this.borderlessButtonCNV.Click += new System.EventHandler(this.borderlessButtonCNV_Click);
            // 
            // borderlessButtonRatio
            // 
            this.borderlessButtonRatio.BackColor = System.Drawing.Color.Transparent;
            this.borderlessButtonRatio.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.borderlessButtonRatio.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.borderlessButtonRatio.ForeColor = System.Drawing.SystemColors.Highlight;
            this.borderlessButtonRatio.Location = new System.Drawing.Point(512, 0);
            this.borderlessButtonRatio.Margin = new System.Windows.Forms.Padding(0);
            this.borderlessButtonRatio.Name = "borderlessButtonRatio";
            this.borderlessButtonRatio.Size = new System.Drawing.Size(128, 44);
            this.borderlessButtonRatio.TabIndex = 30;
            this.borderlessButtonRatio.TabStop = false;
            this.borderlessButtonRatio.Text = "Ratio";
            this.toolTip1.SetToolTip(this.borderlessButtonRatio, "Display ratios");
            this.borderlessButtonRatio.Click += new System.EventHandler(this.borderlessButtonRatio_Click);
            // 
            // borderlessButtonEvents
            // 
            this.borderlessButtonEvents.BackColor = System.Drawing.Color.Transparent;
            this.borderlessButtonEvents.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.borderlessButtonEvents.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.borderlessButtonEvents.ForeColor = System.Drawing.SystemColors.Highlight;
            this.borderlessButtonEvents.Location = new System.Drawing.Point(640, 0);
            this.borderlessButtonEvents.Margin = new System.Windows.Forms.Padding(0);
            this.borderlessButtonEvents.Name = "borderlessButtonEvents";
            this.borderlessButtonEvents.Size = new System.Drawing.Size(128, 44);
            this.borderlessButtonEvents.TabIndex = 8;
            this.borderlessButtonEvents.TabStop = false;
            this.borderlessButtonEvents.Text = "Events";
            this.toolTip1.SetToolTip(this.borderlessButtonEvents, "Display number of events");
            this.borderlessButtonEvents.Click += new System.EventHandler(this.borderlessButtonEvents_Click);
            // 
            // panelHeatMap
            // 
            this.panelHeatMap.Controls.Add(this.checkBoxHiContrast);
            this.panelHeatMap.Controls.Add(this.checkBoxHeatMap);
            this.panelHeatMap.Location = new System.Drawing.Point(768, 0);
            this.panelHeatMap.Margin = new System.Windows.Forms.Padding(0);
            this.panelHeatMap.Name = "panelHeatMap";
            this.panelHeatMap.Size = new System.Drawing.Size(116, 48);
            this.panelHeatMap.TabIndex = 36;
            this.panelHeatMap.Visible = false;
            // 
            // checkBoxHiContrast
            // 
            this.checkBoxHiContrast.AutoSize = true;
            this.checkBoxHiContrast.Checked = true;
            this.checkBoxHiContrast.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxHiContrast.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxHiContrast.Location = new System.Drawing.Point(5, 25);
            this.checkBoxHiContrast.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxHiContrast.Name = "checkBoxHiContrast";
            this.checkBoxHiContrast.Size = new System.Drawing.Size(91, 19);
            this.checkBoxHiContrast.TabIndex = 44;
            this.checkBoxHiContrast.Text = "Hi Contrast";
            this.toolTip1.SetToolTip(this.checkBoxHiContrast, "Inverts cluster color map to emphasize rare events and outliers.");
            this.checkBoxHiContrast.UseVisualStyleBackColor = true;
            this.checkBoxHiContrast.CheckedChanged += new System.EventHandler(this.checkBoxHiContrast_CheckedChanged);
            this.checkBoxHiContrast.Visible = false;
            // 
            // checkBoxHeatMap
            // 
            this.checkBoxHeatMap.AutoSize = true;
            this.checkBoxHeatMap.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxHeatMap.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxHeatMap.Location = new System.Drawing.Point(5, 4);
            this.checkBoxHeatMap.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxHeatMap.Name = "checkBoxHeatMap";
            this.checkBoxHeatMap.Size = new System.Drawing.Size(81, 19);
            this.checkBoxHeatMap.TabIndex = 43;
            this.checkBoxHeatMap.Text = "Heat Map";
            this.toolTip1.SetToolTip(this.checkBoxHeatMap, "Checked displays multi color heat map – Unchecked displays single color Intensity" +
        " map");
            this.checkBoxHeatMap.UseVisualStyleBackColor = true;
            this.checkBoxHeatMap.CheckedChanged += new System.EventHandler(this.checkBoxHeatMap_CheckedChanged);
            // 
            // panelRatioSelection
            // 
            this.panelRatioSelection.Controls.Add(this.checkBoxInvertRatioCharts);
            this.panelRatioSelection.Controls.Add(this.radioButtonRatio2);
            this.panelRatioSelection.Controls.Add(this.radioButtonRatio);
            this.panelRatioSelection.Location = new System.Drawing.Point(884, 0);
            this.panelRatioSelection.Margin = new System.Windows.Forms.Padding(0);
            this.panelRatioSelection.Name = "panelRatioSelection";
            this.panelRatioSelection.Size = new System.Drawing.Size(383, 44);
            this.panelRatioSelection.TabIndex = 35;
            this.panelRatioSelection.Visible = false;
            // 
            // checkBoxInvertRatioCharts
            // 
            this.checkBoxInvertRatioCharts.FlatAppearance.BorderSize = 0;
            this.checkBoxInvertRatioCharts.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxInvertRatioCharts.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkBoxInvertRatioCharts.Location = new System.Drawing.Point(305, 10);
            this.checkBoxInvertRatioCharts.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxInvertRatioCharts.Name = "checkBoxInvertRatioCharts";
            this.checkBoxInvertRatioCharts.Size = new System.Drawing.Size(83, 22);
            this.checkBoxInvertRatioCharts.TabIndex = 2;
            this.checkBoxInvertRatioCharts.Text = "Inverse";
            this.toolTip1.SetToolTip(this.checkBoxInvertRatioCharts, "Take the inverse of the Ratio Chart to (b/a) and Fractional Abundance to (b/a+b)" +
        "");
            this.checkBoxInvertRatioCharts.UseVisualStyleBackColor = true;
            this.checkBoxInvertRatioCharts.CheckedChanged += new System.EventHandler(this.checkBoxInvertRatioCharts_CheckedChanged);
            // 
            // radioButtonRatio2
            // 
            this.radioButtonRatio2.FlatAppearance.BorderSize = 0;
            this.radioButtonRatio2.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonRatio2.ForeColor = System.Drawing.SystemColors.Highlight;
            this.radioButtonRatio2.Location = new System.Drawing.Point(92, 9);
            this.radioButtonRatio2.Margin = new System.Windows.Forms.Padding(0);
            this.radioButtonRatio2.Name = "radioButtonRatio2";
            this.radioButtonRatio2.Size = new System.Drawing.Size(243, 22);
            this.radioButtonRatio2.TabIndex = 1;
            this.radioButtonRatio2.TabStop = true;
            this.radioButtonRatio2.Text = "Fractional Abundance(a/a+b)";
            this.toolTip1.SetToolTip(this.radioButtonRatio2, "");
            this.radioButtonRatio2.UseVisualStyleBackColor = true;
            this.radioButtonRatio2.CheckedChanged += new System.EventHandler(this.radioButtonRatio2_CheckedChanged);
            // 
            // radioButtonRatio
            // 
            this.radioButtonRatio.FlatAppearance.BorderSize = 0;
            this.radioButtonRatio.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonRatio.ForeColor = System.Drawing.SystemColors.Highlight;
            this.radioButtonRatio.Location = new System.Drawing.Point(0, 9);
            this.radioButtonRatio.Margin = new System.Windows.Forms.Padding(0);
            this.radioButtonRatio.Name = "radioButtonRatio";
            this.radioButtonRatio.Size = new System.Drawing.Size(115, 22);
            this.radioButtonRatio.TabIndex = 0;
            this.radioButtonRatio.TabStop = true;
            this.radioButtonRatio.Text = "Ratio(a/b)";
            this.toolTip1.SetToolTip(this.radioButtonRatio, "");
            this.radioButtonRatio.UseVisualStyleBackColor = true;
            this.radioButtonRatio.CheckedChanged += new System.EventHandler(this.radioButtonRatio_CheckedChanged);
            // 
            // panelChartSelection
            // 
            this.panelChartSelection.Controls.Add(this.radioButtonVIC);
            this.panelChartSelection.Controls.Add(this.radioButtonFAM);
            this.panelChartSelection.Controls.Add(this.radioButtonFAM_VIC);
            this.panelChartSelection.Location = new System.Drawing.Point(1271, 4);
            this.panelChartSelection.Margin = new System.Windows.Forms.Padding(4);
            this.panelChartSelection.Name = "panelChartSelection";
            this.panelChartSelection.Size = new System.Drawing.Size(244, 44);
            this.panelChartSelection.TabIndex = 34;
            // 
            // radioButtonVIC
            // 
            this.radioButtonVIC.AutoSize = true;
            this.radioButtonVIC.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonVIC.ForeColor = System.Drawing.SystemColors.Highlight;
            this.radioButtonVIC.Location = new System.Drawing.Point(187, 9);
            this.radioButtonVIC.Margin = new System.Windows.Forms.Padding(4);
            this.radioButtonVIC.Name = "radioButtonVIC";
            this.radioButtonVIC.Size = new System.Drawing.Size(51, 19);
            this.radioButtonVIC.TabIndex = 2;
            this.radioButtonVIC.TabStop = true;
            this.radioButtonVIC.Text = "Ch2";
            this.toolTip1.SetToolTip(this.radioButtonVIC, "Show histogram and amplitude for single assay (Channel2)");
            this.radioButtonVIC.UseVisualStyleBackColor = true;
            this.radioButtonVIC.CheckedChanged += new System.EventHandler(this.radioButtonVIC_CheckedChanged);
            // 
            // radioButtonFAM
            // 
            this.radioButtonFAM.AutoSize = true;
            this.radioButtonFAM.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonFAM.ForeColor = System.Drawing.SystemColors.Highlight;
            this.radioButtonFAM.Location = new System.Drawing.Point(123, 9);
            this.radioButtonFAM.Margin = new System.Windows.Forms.Padding(4);
            this.radioButtonFAM.Name = "radioButtonFAM";
            this.radioButtonFAM.Size = new System.Drawing.Size(51, 19);
            this.radioButtonFAM.TabIndex = 1;
            this.radioButtonFAM.TabStop = true;
            this.radioButtonFAM.Text = "Ch1";
            this.toolTip1.SetToolTip(this.radioButtonFAM, "Show histogram and amplitude for single assay (Channel1)");
            this.radioButtonFAM.UseVisualStyleBackColor = true;
            this.radioButtonFAM.CheckedChanged += new System.EventHandler(this.radioButtonFAM_CheckedChanged);
            // 
            // radioButtonFAM_VIC
            // 
            this.radioButtonFAM_VIC.AutoSize = true;
            this.radioButtonFAM_VIC.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonFAM_VIC.ForeColor = System.Drawing.SystemColors.Highlight;
            this.radioButtonFAM_VIC.Location = new System.Drawing.Point(16, 9);
            this.radioButtonFAM_VIC.Margin = new System.Windows.Forms.Padding(4);
            this.radioButtonFAM_VIC.Name = "radioButtonFAM_VIC";
            this.radioButtonFAM_VIC.Size = new System.Drawing.Size(77, 19);
            this.radioButtonFAM_VIC.TabIndex = 0;
            this.radioButtonFAM_VIC.TabStop = true;
            this.radioButtonFAM_VIC.Text = "Ch1,Ch2";
            this.toolTip1.SetToolTip(this.radioButtonFAM_VIC, "Show histogram and amplitude for both assays");
            this.radioButtonFAM_VIC.UseVisualStyleBackColor = true;
            this.radioButtonFAM_VIC.CheckedChanged += new System.EventHandler(this.radioButtonFAM_VIC_CheckedChanged);
            // 
            // borderlessButtonRatio2
            // 
            this.borderlessButtonRatio2.BackColor = System.Drawing.Color.Transparent;
            this.borderlessButtonRatio2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("borderlessButtonRatio2.BackgroundImage")));
            this.borderlessButtonRatio2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.borderlessButtonRatio2.FlatAppearance.CheckedBackColor = System.Drawing.Color.Teal;
            this.borderlessButtonRatio2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.borderlessButtonRatio2.ForeColor = System.Drawing.Color.Transparent;
            this.borderlessButtonRatio2.Location = new System.Drawing.Point(1519, 0);
            this.borderlessButtonRatio2.Margin = new System.Windows.Forms.Padding(0);
            this.borderlessButtonRatio2.Name = "borderlessButtonRatio2";
            this.borderlessButtonRatio2.Size = new System.Drawing.Size(45, 44);
            this.borderlessButtonRatio2.TabIndex = 31;
            this.borderlessButtonRatio2.TabStop = false;
            this.borderlessButtonRatio2.UseVisualStyleBackColor = false;
            this.borderlessButtonRatio2.Visible = false;
            this.borderlessButtonRatio2.Click += new System.EventHandler(this.borderlessButtonRatio2_Click);
            // 
            // comboBoxChartDisplay
            // 
            this.comboBoxChartDisplay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxChartDisplay.Items.AddRange(new object[] {
            "Ch1, Ch1 Hist, Ch2, Ch2 Hist",
            "Ch1, Ch1 Hist",
            "Ch2, Ch2 Hist",
            "Ch1 versus Ch2"});
            this.comboBoxChartDisplay.Location = new System.Drawing.Point(4, 56);
            this.comboBoxChartDisplay.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxChartDisplay.Name = "comboBoxChartDisplay";
            this.comboBoxChartDisplay.Size = new System.Drawing.Size(39, 24);
            this.comboBoxChartDisplay.TabIndex = 28;
            this.comboBoxChartDisplay.Visible = false;
            // 
            // borderlessButtonFAM
            // 
            this.borderlessButtonFAM.BackColor = System.Drawing.Color.Transparent;
            this.borderlessButtonFAM.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("borderlessButtonFAM.BackgroundImage")));
            this.borderlessButtonFAM.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.borderlessButtonFAM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.borderlessButtonFAM.ForeColor = System.Drawing.Color.Transparent;
            this.borderlessButtonFAM.Location = new System.Drawing.Point(47, 52);
            this.borderlessButtonFAM.Margin = new System.Windows.Forms.Padding(0);
            this.borderlessButtonFAM.Name = "borderlessButtonFAM";
            this.borderlessButtonFAM.Size = new System.Drawing.Size(44, 44);
            this.borderlessButtonFAM.TabIndex = 0;
            this.borderlessButtonFAM.TabStop = false;
            this.borderlessButtonFAM.UseVisualStyleBackColor = false;
            this.borderlessButtonFAM.Visible = false;
            this.borderlessButtonFAM.Click += new System.EventHandler(this.borderlessButtonFAM_Click);
            // 
            // borderlessButtonVIC
            // 
            this.borderlessButtonVIC.BackColor = System.Drawing.Color.Transparent;
            this.borderlessButtonVIC.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("borderlessButtonVIC.BackgroundImage")));
            this.borderlessButtonVIC.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.borderlessButtonVIC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.borderlessButtonVIC.ForeColor = System.Drawing.Color.Transparent;
            this.borderlessButtonVIC.Location = new System.Drawing.Point(91, 52);
            this.borderlessButtonVIC.Margin = new System.Windows.Forms.Padding(0);
            this.borderlessButtonVIC.Name = "borderlessButtonVIC";
            this.borderlessButtonVIC.Size = new System.Drawing.Size(63, 44);
            this.borderlessButtonVIC.TabIndex = 1;
            this.borderlessButtonVIC.TabStop = false;
            this.borderlessButtonVIC.UseVisualStyleBackColor = false;
            this.borderlessButtonVIC.Visible = false;
            this.borderlessButtonVIC.Click += new System.EventHandler(this.borderlessButtonVIC_Click);
            // 
            // borderlessButtonFAMVIC
            // 
            this.borderlessButtonFAMVIC.BackColor = System.Drawing.Color.Transparent;
            this.borderlessButtonFAMVIC.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("borderlessButtonFAMVIC.BackgroundImage")));
            this.borderlessButtonFAMVIC.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.borderlessButtonFAMVIC.FlatAppearance.CheckedBackColor = System.Drawing.Color.Teal;
            this.borderlessButtonFAMVIC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.borderlessButtonFAMVIC.ForeColor = System.Drawing.Color.Transparent;
            this.borderlessButtonFAMVIC.Location = new System.Drawing.Point(154, 52);
            this.borderlessButtonFAMVIC.Margin = new System.Windows.Forms.Padding(0);
            this.borderlessButtonFAMVIC.Name = "borderlessButtonFAMVIC";
            this.borderlessButtonFAMVIC.Size = new System.Drawing.Size(44, 44);
            this.borderlessButtonFAMVIC.TabIndex = 2;
            this.borderlessButtonFAMVIC.TabStop = false;
            this.borderlessButtonFAMVIC.UseVisualStyleBackColor = false;
            this.borderlessButtonFAMVIC.Visible = false;
            this.borderlessButtonFAMVIC.Click += new System.EventHandler(this.borderlessButtonFAMVIC_Click);
            // 
            // borderlessButtonFAMvsVIC
            // 
            this.borderlessButtonFAMvsVIC.BackColor = System.Drawing.Color.Transparent;
            this.borderlessButtonFAMvsVIC.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("borderlessButtonFAMvsVIC.BackgroundImage")));
            this.borderlessButtonFAMvsVIC.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.borderlessButtonFAMvsVIC.ForeColor = System.Drawing.Color.Transparent;
            this.borderlessButtonFAMvsVIC.Location = new System.Drawing.Point(198, 52);
            this.borderlessButtonFAMvsVIC.Margin = new System.Windows.Forms.Padding(0);
            this.borderlessButtonFAMvsVIC.Name = "borderlessButtonFAMvsVIC";
            this.borderlessButtonFAMvsVIC.Size = new System.Drawing.Size(49, 44);
            this.borderlessButtonFAMvsVIC.TabIndex = 3;
            this.borderlessButtonFAMvsVIC.TabStop = false;
            this.borderlessButtonFAMvsVIC.Visible = false;
            this.borderlessButtonFAMvsVIC.Click += new System.EventHandler(this.borderlessButtonFAMvsVIC_Click);
            // 
            // borderlessButtonFAMConcentration
            // 
            this.borderlessButtonFAMConcentration.BackColor = System.Drawing.Color.Transparent;
            this.borderlessButtonFAMConcentration.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("borderlessButtonFAMConcentration.BackgroundImage")));
            this.borderlessButtonFAMConcentration.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.borderlessButtonFAMConcentration.FlatAppearance.CheckedBackColor = System.Drawing.Color.Teal;
            this.borderlessButtonFAMConcentration.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.borderlessButtonFAMConcentration.ForeColor = System.Drawing.Color.Transparent;
            this.borderlessButtonFAMConcentration.Location = new System.Drawing.Point(247, 52);
            this.borderlessButtonFAMConcentration.Margin = new System.Windows.Forms.Padding(0);
            this.borderlessButtonFAMConcentration.Name = "borderlessButtonFAMConcentration";
            this.borderlessButtonFAMConcentration.Size = new System.Drawing.Size(57, 44);
            this.borderlessButtonFAMConcentration.TabIndex = 4;
            this.borderlessButtonFAMConcentration.TabStop = false;
            this.borderlessButtonFAMConcentration.UseVisualStyleBackColor = false;
            this.borderlessButtonFAMConcentration.Visible = false;
            this.borderlessButtonFAMConcentration.Click += new System.EventHandler(this.borderlessButtonFAMConcentration_Click);
            // 
            // borderlessButtonVICConcentration
            // 
            this.borderlessButtonVICConcentration.BackColor = System.Drawing.Color.Transparent;
            this.borderlessButtonVICConcentration.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("borderlessButtonVICConcentration.BackgroundImage")));
            this.borderlessButtonVICConcentration.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.borderlessButtonVICConcentration.FlatAppearance.CheckedBackColor = System.Drawing.Color.Teal;
            this.borderlessButtonVICConcentration.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.borderlessButtonVICConcentration.ForeColor = System.Drawing.Color.Transparent;
            this.borderlessButtonVICConcentration.Location = new System.Drawing.Point(304, 52);
            this.borderlessButtonVICConcentration.Margin = new System.Windows.Forms.Padding(0);
            this.borderlessButtonVICConcentration.Name = "borderlessButtonVICConcentration";
            this.borderlessButtonVICConcentration.Size = new System.Drawing.Size(59, 44);
            this.borderlessButtonVICConcentration.TabIndex = 5;
            this.borderlessButtonVICConcentration.TabStop = false;
            this.borderlessButtonVICConcentration.UseVisualStyleBackColor = false;
            this.borderlessButtonVICConcentration.Visible = false;
            this.borderlessButtonVICConcentration.Click += new System.EventHandler(this.borderlessButtonVICConcentration_Click);
            // 
            // QSAnalyzeCharts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.QSChartsMainPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "QSAnalyzeCharts";
            this.Size = new System.Drawing.Size(1600, 1477);
            this.QSChartsMainPanel.ResumeLayout(false);
            this.tableLayoutPanelCharts.ResumeLayout(false);
            this.panelTableChart.ResumeLayout(false);
            this.panelZedFAMvsVIC.ResumeLayout(false);
            this.panelZedFAM_VIC.ResumeLayout(false);
            this.panelRatio2.ResumeLayout(false);
            this.panelEvents.ResumeLayout(false);
            this.panelRatio.ResumeLayout(false);
            this.panelFAM_VIC.ResumeLayout(false);
            this.panelObjectListView.ResumeLayout(false);
            this.panelCNV.ResumeLayout(false);
            this.panelConcentration.ResumeLayout(false);
            this.panelFAMvsVIC.ResumeLayout(false);
            this.panelChartButtons.ResumeLayout(false);
            this.panelHeatMap.ResumeLayout(false);
            this.panelHeatMap.PerformLayout();
            this.panelRatioSelection.ResumeLayout(false);
            this.panelChartSelection.ResumeLayout(false);
            this.panelChartSelection.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

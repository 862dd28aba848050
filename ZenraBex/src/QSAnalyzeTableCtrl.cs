namespace ZenraBex
{
    using ZenraBex.Utilities;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;

    public partial class QSAnalyzeTableCtrl : UserControl
    {
        public bool TreeListViewWellsChecked;
        public bool SkipTargetWellCheck;
        public bool SkipExperimentTargetCheck;
        public bool SkipExperimentTargetWellCheck;
        public bool SkipTableSort;
        public bool ResetCharts;
        public bool SkipRedraw;
        private Point ChartTableLocation;
        private Size ChartTableSize;
        private Point ObjectListViewLocation;
        private Size ObjectListViewSize;
        public bool ShowAllWellsInTreeListView;
        public bool ShowAllWellsInObjectListView;
        public bool ShowRealWorldMessages;

        public MainForm.TableDisplayToggle tableDisplayToggle;
        private MainForm.ChartSelectMode chartSelectMode;
        public int CurrentListViewIndex;

        public Label labelPlateName;
        public ToolTip toolTip1;
        public Panel panel1;
        public BorderlessButton buttonSwitchToLargeCharts;
        public global::TableLayoutPanel tableLayoutPanel2;
        public Panel panel1_1;
        private Label labelFAMThreshold;
        private CheckBox checkBoxAutoThresholdFAM;
        public Panel panel1_4;
        private Label labelVICThreshold2;
        private CheckBox checkBoxVICHistLogScale;
        public Panel panel1_2;
        private Label labelFAMThreshold2;
        private CheckBox checkBoxFAMHistLogScale;
        public Panel panel1_3;
        private Label labelVICThreshold;
        private CheckBox checkBoxAutoThresholdVIC;
        private BorderlessButton borderlessButtonShowHideCharts;
        private BorderlessButton borderlessButtonShowHideTable;
        public BorderlessButton borderlessButtonExportData;
        public BorderlessButton borderlessButtonExportPDFData;
        public QSChart chartFAM;
        public QSChart chartFAMHistogram;
        public QSChart chartVIC;
        public QSChart chartVICHistogram;

        // Middle left pane
        public BorderlessButton borderlessButtonUpdateCharts;
        public BorderlessButton borderlessButtonTableSelect;
        public System.Windows.Forms.ComboBox comboBoxTableAltSeq;
        public System.Windows.Forms.ComboBox comboBoxTableChannel;

        public System.Windows.Forms.ComboBox comboBoxTableMergedSingleBoth;
        public BorderlessButton borderlessButtonResetThresholds;
        public BorderlessButton borderlessButtonDeEmphasizeRain;
        private SplitContainer splitContainerAnalyzeTop;
        private Panel panelAnalyzeTableControls;
        private Panel panelAnalyzeTableTopLeft;
        private FlowLayoutPanel flowLayoutPanel1;
        private global::TableLayoutPanel tableLayoutPanelAnalyzeTable;
        private Panel QSAnalyzeTableMainPanel;
        public QSTableCtrl qsTableCtrl1;
        public QSMiniPlateCtrl qsMiniPlateCtrl1;
        /// <summary>
        /// The two-element arrays below are indexed by channel, 0 for FAM and 1 for VIC, as
        /// UpdateChartSettings and the threshold methods use them.
        /// </summary>
        public double[] ThresholdCombined = new double[2];
        public double[] ThresholdCombinedConfidence = new double[2];
        public bool[] autoThresholding = new bool[2];
        public bool[] autoWidthGating = new bool[2];
        public bool[] autoQualityGating = new bool[2];

        public bool[] BoundarySet = new bool[2];
        public int[] WellBoundaries = new int[2];

        public int maxWellLabels = 20;

        public bool RedrawCharts = true;

        public double[] Threshold = new double[2];
        public double[] ThresholdConfidence = new double[2];
        public double[] ThresholdAuto = new double[2];
        public double[] ThresholdAutoConfidence = new double[2];
        public double[] MinWidthGate = new double[2];
        public double[] MaxWidthGate = new double[2];
        public double[] MinWidthGateAuto = new double[2];
        public double[] MaxWidthGateAuto = new double[2];
        public double[] MinQualityGate = new double[2];
        public double[] MinQualityGateAuto = new double[2];

        private int CurrentWellNumber = -1;
        public MainForm.TableDisplayMode tableDisplayMode = MainForm.TableDisplayMode.SINGLE;
        /// <summary>
        /// List of checked/selected wells in the TreeListView after modification of list by the script.  This includes the wells
        /// displayed in the minaplate control and in the objectlistview table (which is a reduced list based on FAM/VIC chart
        /// display options selected (FAM Only, VIC Only or FAM and VIC)
        /// </summary>
        public List<QSMiniWellInfoCtrl> FAMvsVICDisplayedSelectedAnalyzePlateWellList = new List<QSMiniWellInfoCtrl>();
        /// <summary>
        /// List of checked/selected wells in the TreeListView after modification of list by the script.  This includes the wells
        /// displayed in the minaplate control and in the objectlistview table (which is a reduced list based on FAM/VIC chart
        /// display options selected (FAM Only, VIC Only or FAM and VIC)
        /// </summary>
        public List<QSMiniWellInfoCtrl> FAMVICDisplayedSelectedAnalyzePlateWellList = new List<QSMiniWellInfoCtrl>();
        /// <summary>
        /// List of checked/selected wells in the TreeListView after modification of list by the script.  This includes the wells
        /// displayed in the minaplate control and in the objectlistview table (which is a reduced list based on FAM/VIC chart
        /// display options selected (FAM Only, VIC Only or FAM and VIC)
        /// </summary>
        public List<QSMiniWellInfoCtrl> selectedAnalyzePlateWellList = new List<QSMiniWellInfoCtrl>();
        /// <summary>
        /// List of wells selected in the object list view table
        /// </summary>
        public List<QSMiniWellInfoCtrl> tableSelectedAnalyzePlateWellList = new List<QSMiniWellInfoCtrl>();
        /// <summary>
        /// List of checked/selected wells in the TreeListView BEFORE modification of list by the script.  This includes the wells
        /// displayed in the minaplate control and in the objectlistview table (which is a reduced list based on FAM/VIC chart
        /// display options selected (FAM Only, VIC Only or FAM and VIC)
        /// </summary>
        public List<QSMiniWellInfoCtrl> previousselectedAnalyzePlateWellList = new List<QSMiniWellInfoCtrl>();
        /// <summary>
        /// List of well names 
        /// </summary>
        public List<string> selectedWellNameList = new List<string>();
        public List<string> previousSelectedWellNameList = new List<string>();
        public List<QSMiniWellInfoCtrl> MergedSelectedList = new List<QSMiniWellInfoCtrl>();
        public List<string> MergedNameList = new List<string>();

        /// <summary>
        /// Initialize reads MainForm.QSMainForm, so the main form must already be set when this
        /// constructor runs.
        /// </summary>
        public QSAnalyzeTableCtrl(Panel parent)
        {
            Parent = parent;

            InitializeComponent();
            Initialize();
            qsTableCtrl1.SetTableColumns(MainForm.QSMainForm.ShowAllTableColumns);
        }

        /// <summary>
        /// This constructor skips Initialize, so the plate label, button layout and threshold
        /// values keep their field defaults.
        /// </summary>
        public QSAnalyzeTableCtrl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Assumes previous copy of mini plate is disposed
        /// </summary>
        public void Initialize()
        {
            // Unchecking may raise the checkbox's change event. autoThresholding is set to false
            // afterwards, so it always ends false whatever that event does.
            if (checkBoxAutoThresholdFAM.Checked)
            {
                checkBoxAutoThresholdFAM.Checked = false;
            }
            autoThresholding[0] = false;

            if (checkBoxAutoThresholdVIC.Checked)
            {
                checkBoxAutoThresholdVIC.Checked = false;
            }
            autoThresholding[1] = false;

            Threshold[0] = 0;
            Threshold[1] = 0;
            ThresholdConfidence[0] = 0;
            ThresholdConfidence[1] = 0;
            // Width and quality gating start in auto mode, while thresholds start as manual values
            // of 0.
            autoWidthGating[0] = true;
            autoWidthGating[1] = true;
            autoQualityGating[0] = true;
            autoQualityGating[1] = true;

            MinWidthGate[0] = 0;
            MaxWidthGate[0] = 0;
            MinQualityGate[0] = 0;
            MinWidthGate[1] = 0;
            MaxWidthGate[1] = 0;
            MinQualityGate[1] = 0;

            #region Restore table to initial location

            // Restore table controls below chart
            ObjectListViewLocation = panel1.Location;
            ObjectListViewSize = panel1.Size;

            qsTableCtrl1.objectListViewSelectedWells.Dock = DockStyle.Fill;
            qsTableCtrl1.objectListViewSelectedWells.Visible = true;

            #endregion Restore table to initial location

            #region Restore table to middle of Analyze page

            // Restore table controls with chart
            ChartTableLocation = panel1.Location;
            ChartTableSize = panel1.Size;
            #endregion Restore table to middle of Analyze page

            //label sample name directly above wells listed
            string fileName;

            // The label shows only the file name; the tool tip shows the full path.
            fileName = Path.GetFileName(MainForm.QSMainForm.PlateProjectFilename);

            labelPlateName.Text = fileName;
            toolTip1.SetToolTip(labelPlateName, MainForm.QSMainForm.PlateProjectFilename);


            InitializeTable();
        }

        public void InitializeTable()
        {
            //clear current list
            selectedAnalyzePlateWellList.Clear();

            int wellrow = 0;
            int welllcolumn = 0;

            //enable header row in table
            for (wellrow = 0; wellrow <= 8; wellrow++)
            {
                for (welllcolumn = 0; welllcolumn <= 12; welllcolumn++)
                {
                    //enable header row
                    if (wellrow == 0 || welllcolumn == 0)
                    {
                        Control well;
                        well = qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition(welllcolumn, wellrow);
                        well.Enabled = true;
                    }
                    else//disable others
                    {
                        Control well;
                        well = qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition(welllcolumn, wellrow);
                        well.Enabled = false;
                    }
                }
            }

            // In 21 CFR 11 mode the three combo boxes sit 64 pixels further right (350 against
            // 286, 258 against 194, 185 against 121), and the PDF export button is shown.
            if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
            {
                borderlessButtonTableSelect.Location = new Point(0, 0);
                borderlessButtonUpdateCharts.Location = new Point(0, 0);
                comboBoxTableMergedSingleBoth.Location = new Point(350, 4);
                comboBoxTableAltSeq.Location = new Point(258, 4);
                comboBoxTableChannel.Location = new Point(185, 4);
                borderlessButtonExportPDFData.Visible = true;
            }
            else
            {
                borderlessButtonTableSelect.Location = new Point(0, 0);
                borderlessButtonUpdateCharts.Location = new Point(0, 0);
                comboBoxTableMergedSingleBoth.Location = new Point(286, 4);
                comboBoxTableAltSeq.Location = new Point(194, 4);
                comboBoxTableChannel.Location = new Point(121, 4);
                borderlessButtonExportPDFData.Visible = false;
            }
        }

        public void UpdateObjectList()
        {
            qsTableCtrl1.objectListViewSelectedWells.Update();
        }

        public void UpdateMiniPlate()
        {
            #region update mini plate ctrl
            int wellrow = 0;
            int welllcolumn = 0;

            bool defaultMode = true;

            QSMiniWellInfoCtrl well = null;
            for (wellrow = 0; wellrow <= 8; wellrow++)
            {
                for (welllcolumn = 0; welllcolumn <= 12; welllcolumn++)
                {
                    //enable header row
                    if (wellrow == 0 || welllcolumn == 0)
                    {
                        // Header cells must be BorderlessButtonDC, or this cast throws.
                        BorderlessButtonDC well2;
                        well2 = (BorderlessButtonDC)qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition(welllcolumn, wellrow);
                        well2.deselect();
                    }
                    else//disable unselected rows
                    {
                        // The wells are read from the mini plate of
                        // MainForm.QSMainForm.QSAnalyzeTableCtrl1, not from this.qsMiniPlateCtrl1.
                        // The cast throws if a well cell holds another control type; an empty cell
                        // gives null and is skipped.
                        well = ((QSMiniWellInfoCtrl)ZenraBex.MainForm.QSMainForm.QSAnalyzeTableCtrl1.qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition(welllcolumn, wellrow));
                        if (well != null)
                        {
                            if (defaultMode == true)
                            {
                                // AssayType is indexed by the ChartType value. A channel icon is
                                // shown only when that channel's assay is not Type_NotUsed.
                                if (well.w.AssayType[(int)MainForm.ChartType.FAM_ONLY] == Well.Type_NotUsed)
                                {
                                    if (well.FAMPictureBox.Visible)
                                    {
                                        well.FAMPictureBox.Visible = false;
                                    }
                                }
                                else
                                {
                                    if (!well.FAMPictureBox.Visible)
                                    {
                                        well.FAMPictureBox.Visible = true;
                                    }
                                }

                                if (well.w.AssayType[(int)MainForm.ChartType.VIC_ONLY] == Well.Type_NotUsed)
                                {
                                    if (well.VICPictureBox.Visible)
                                    {
                                        well.VICPictureBox.Visible = false;
                                    }
                                }
                                else
                                {
                                    if (!well.VICPictureBox.Visible)
                                    {
                                        well.VICPictureBox.Visible = true;
                                    }
                                }

                                if (well.ExperimentPictureBox.Visible)
                                {
                                    well.ExperimentPictureBox.Visible = false;
                                }

                                if (well.w.Selected == true)
                                {
                                    // A selected well is highlighted only if at least one channel
                                    // is in use; a selected well with no assay in either channel
                                    // is deselected.
                                    if (well.w.AssayType[(int)MainForm.ChartType.VIC_ONLY] != Well.Type_NotUsed || well.w.AssayType[(int)MainForm.ChartType.FAM_ONLY] != Well.Type_NotUsed)
                                    {
                                        well.select();
                                    }
                                    else
                                    {
                                        well.deselect();
                                    }
                                }
                                else
                                {
                                    well.deselect();
                                }
                            }
                            else
                            {
                                if (well.FAMPictureBox.Visible)
                                {
                                    well.FAMPictureBox.Visible = false;
                                }

                                if (well.VICPictureBox.Visible)
                                {
                                    well.VICPictureBox.Visible = false;
                                }

                                if (well.ExperimentPictureBox.Visible)
                                {
                                    well.ExperimentPictureBox.Visible = false;
                                }

                                if (well.w.Selected == true)
                                {
                                    well.select();
                                }
                                else
                                {
                                    well.deselect();
                                }
                            }
                        }
                    }
                }
            }

            // This second pass runs after the first and overrides it. Any selected well that
            // appears among the checked FAM or VIC views gets all three icons and is selected. The
            // cost grows as selected wells times checked views.
            for (int i = 0; i < selectedAnalyzePlateWellList.Count; i++)
            {
                Well w2 = selectedAnalyzePlateWellList[i].w;
                foreach (WellView wellview in WellView.AllFAMWellsForObjectListViewChecked)
                {
                    if (wellview.Ctrl == selectedAnalyzePlateWellList[i])
                    {
                        wellview.Ctrl.FAMPictureBox.Visible = true;
                        wellview.Ctrl.VICPictureBox.Visible = true;
                        wellview.Ctrl.ExperimentPictureBox.Visible = true;
                        wellview.Ctrl.select();
                    }
                }
                foreach (WellView wellview in WellView.AllVICWellsForObjectListViewChecked)
                {
                    if (wellview.Ctrl == selectedAnalyzePlateWellList[i])
                    {
                        wellview.Ctrl.FAMPictureBox.Visible = true;
                        wellview.Ctrl.VICPictureBox.Visible = true;
                        wellview.Ctrl.ExperimentPictureBox.Visible = true;
                        wellview.Ctrl.select();
                    }
                }
            }

            qsMiniPlateCtrl1.tableLayoutPanel1.Update();
            #endregion update mini plate ctrl
        }


        /// <param name="channel">0 is FAM, 1 is VIC</param>
        private void UpdateChartSettings(QSChart chart, QSChart chartHistogram, int channel)
        {
            //generate histogram chart
            var helper = new HistogramChartHelper
            {
                SegmentIntervalNumber = MainForm.QSMainForm.IntervalNumber
            };
            // The histogram is built from whatever seriesAmplitude holds at this moment, so the
            // scatter chart must be filled before this is called.
            helper.CreateHistogram(chartHistogram, chart.Series["seriesAmplitude"], "Default", Threshold[channel],
                                                HistogramChartHelper.HistogramType.Histogram, MainForm.QSMainForm);

        }

        private void UpdateFAMChartSettings()
        {
            this.UpdateChartSettings(this.chartFAM, this.chartFAMHistogram, 0);
        }

        private void UpdateVICChartSettings()
        {
            this.UpdateChartSettings(this.chartVIC, this.chartVICHistogram, 1);
        }


        private void UpdateChartsStripWidths(QSChart chart)
        {
            // The band width is read from the first point of seriesThreshold, so the threshold
            // line must be filled first. A negative threshold gives a zero-width band; a threshold
            // point at Y 2500 gives a band from 0 to 2500.
            if (chart.Series["seriesThreshold"].Points.Count > 0)
            {

                StripLine stripline = new StripLine();
                // An alpha of 60 out of 255 keeps the band translucent over the points.
                stripline.BackColor = Color.FromArgb(60, 241, 185, 168);
                chart.ChartAreas["Default"].AxisY.StripLines.Clear();
                chart.ChartAreas["Default"].AxisX.StripLines.Clear();
                // On a logarithmic Y axis, both axes are cleared but no band is added.
                if (chart.ChartAreas["Default"].AxisY.IsLogarithmic == false)
                {
                    chart.ChartAreas["Default"].AxisY.StripLines.Add(stripline);
                }
                stripline.IntervalOffset = 0;
                stripline.StripWidth = Math.Max(0, chart.Series["seriesThreshold"].Points[0].YValues[0]);
            }
        }

        private void UpdateFAMChartsStripWidths()
        {
            this.UpdateChartsStripWidths(this.chartFAM);
        }

        private void UpdateVICChartsStripWidths()
        {
            this.UpdateChartsStripWidths(this.chartVIC);
        }


        private void UpdateFAMHistogramStripWidths()
        {
            // On the histogram the threshold is an X position, so the band is drawn on the X axis
            // from 0 to the first threshold point's XValue, never below zero. No logarithmic check
            // is made here.
            if (chartFAMHistogram.Series["seriesThreshold"].Points.Count > 0)
            {
                StripLine stripline = new StripLine();
                stripline.BackColor = Color.FromArgb(60, 241, 185, 168);
                chartFAMHistogram.ChartAreas["Default"].AxisX.StripLines.Clear();
                chartFAMHistogram.ChartAreas["Default"].AxisX.StripLines.Clear();
                chartFAMHistogram.ChartAreas["Default"].AxisX.StripLines.Add(stripline);
                stripline.IntervalOffset = 0;
                stripline.StripWidth = Math.Max(0, chartFAMHistogram.Series["seriesThreshold"].Points[0].XValue); ;
            }
        }

        private void UpdateVICHistogramStripWidths()
        {
            if (chartVICHistogram.Series["seriesThreshold"].Points.Count > 0)
            {
                StripLine stripline = new StripLine();
                stripline.BackColor = Color.FromArgb(60, 241, 185, 168);
                chartVICHistogram.ChartAreas["Default"].AxisX.StripLines.Clear();
                chartVICHistogram.ChartAreas["Default"].AxisX.StripLines.Clear();
                chartVICHistogram.ChartAreas["Default"].AxisX.StripLines.Add(stripline);
                stripline.IntervalOffset = 0;
                stripline.StripWidth = Math.Max(0, chartVICHistogram.Series["seriesThreshold"].Points[0].XValue); ;
            }
        }



        /// <summary>
        /// Update the positive/negative coloration of the FAM scatter chart with thresholding.  
        /// The use of this method should be restricted to instances where the threshold settings are changed or
        /// else the original scatter plot data may be replaced wit a subset of data points.   
        /// Use case: 
        /// 1. Manual threshold is set for one single well in the standard workflow.  The associated chart for the well is redrawn wit the
        /// proper real world threshold setting, the positive and negative chart series are calculated and the gated data in the thrdeshold
        /// chart area are saved for use with plate view regeneration of the gated plot.  
        /// 2. Selecting a single well (but having the same chart threshold as an another well (say 100 from 1).  Then selecting with the 
        /// control key thes second well, but choosing the manual view in the FAM_vs_VIC.
        /// </summary>
        private void UpdateFAMFilterChartSettings(bool updateIntensityMap = true)
        {
            // Per-well thresholding with more than one selected well gives each well its own
            // threshold. The shared band is cleared and the chart control colours positives and
            // negatives itself. No filtering against Threshold[0] happens in this branch.
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[0] == true && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)//well specific, do not recolorize
            {
                chartFAM.ChartAreas["Default"].AxisY.StripLines.Clear();
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.CreateSeriesPositivesAndNegatives(updateIntensityMap);
            }
            else
            {
                // The series are split and the band is redrawn only while the intensity box is
                // unchecked. When it is checked, seriesPosAmplitude and seriesNegAmplitude keep
                // their earlier contents.
                if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.checkBoxIntensity.Checked == false)
                {
                    StripLine stripline = new StripLine();
                    stripline.BackColor = Color.FromArgb(60, 241, 185, 168);
                    stripline.IntervalOffset = Threshold[0];
                    stripline.StripWidth = Math.Max(0, Math.Max(chartFAM.ChartAreas["Default"].AxisX.Minimum, chartFAM.ChartAreas["Default"].AxisX.Maximum));
                    chartFAM.ChartAreas["Default"].AxisY.StripLines.Clear();
                    chartFAM.ChartAreas["Default"].AxisX.StripLines.Clear();
                    if (chartFAM.ChartAreas["Default"].AxisY.IsLogarithmic == false)
                    {
                        chartFAM.ChartAreas["Default"].AxisY.StripLines.Add(stripline);
                    }
                    // The offset and width are set again here on the same StripLine object that
                    // was added above, so the band runs from 0 up to max(AxisY.Minimum,
                    // threshold). For example, a minimum of 0 and a threshold of 4500 give a band
                    // of 0 to 4500. A threshold of 100 under a minimum of 200 gives a band 200
                    // wide.
                    stripline.IntervalOffset = 0;
                    stripline.StripWidth = Math.Max(0, Math.Max(chartFAM.ChartAreas["Default"].AxisY.Minimum, Threshold[0]));

                    // With FilterMatchedPoints false, Filter keeps the points that meet the
                    // condition and drops the rest. Each output series therefore gets only its
                    // side of the threshold, and seriesAmplitude is left as it is. A point exactly
                    // at the threshold counts as negative: with a threshold of 3000, an amplitude
                    // of 3000 goes to seriesNegAmplitude and 3000.1 goes to seriesPosAmplitude.
                    chartFAM.DataManipulator.FilterMatchedPoints = false;

                    //the neg amplitude filter wasn't working until I started to clear the points manually
                    if (chartFAM.Series["seriesNegAmplitude"] != null)
                    {
                        QSAnalyzeCharts.ClearPointsQuick(chartFAM.Series["seriesNegAmplitude"].Points);//requires using for proper filtering function output
                    }
                    chartFAM.DataManipulator.Filter(CompareMethod.LessThanOrEqualTo, Threshold[0], "seriesAmplitude", "seriesNegAmplitude"
                        );

                    if (chartFAM.Series["seriesPosAmplitude"] != null)
                    {
                        QSAnalyzeCharts.ClearPointsQuick(chartFAM.Series["seriesPosAmplitude"].Points);//requires using for proper filtering function output
                    }
                    chartFAM.DataManipulator.Filter(CompareMethod.MoreThan, Threshold[0], "seriesAmplitude", "seriesPosAmplitude"
                        );
                }

                //even when the intensity map is unchecked, the stripline needs to be updated 
                if (updateIntensityMap)
                {
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.
                        CreateIntensity(MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.checkBoxIntensity.Checked,
                                        chartFAM.Series["seriesAmplitude"], chartFAM.Series["seriesPosAmplitude"], chartFAM.Series["seriesNegAmplitude"]);
                }
            }
        }

        /// <summary>
        /// Update the positive/negative coloration of the VIC scatter chart with thresholding.  
        /// The use of this method should be restricted to instances where the threshold settings are changed or
        /// else the original scatter plot data may be replaced wit a subset of data points.   
        /// Use case: 
        /// 1. Manual threshold is set for one single well in the standard workflow.  The associated chart for the well is redrawn wit the
        /// proper real world threshold setting, the positive and negative chart series are calculated and the gated data in the thrdeshold
        /// chart area are saved for use with plate view regeneration of the gated plot.  
        /// 2. Selecting a single well (but having the same chart threshold as an another well (say 100 from 1).  Then selecting with the 
        /// control key thes second well, but choosing the manual view in the FAM_vs_VIC.
        /// </summary>
        private void UpdateVICFilterChartSettings(bool updateIntensityMap = true)
        {
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[1] == true && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)//well specific, do not recolorize
            {
                chartVIC.ChartAreas["Default"].AxisY.StripLines.Clear();
                // This passes true whatever value updateIntensityMap has, unlike the FAM method,
                // which passes its parameter on.
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.CreateSeriesPositivesAndNegatives(true);
            }
            else
            {
                if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.checkBoxIntensity.Checked == false)
                {
                    StripLine stripline = new StripLine();
                    stripline.BackColor = Color.FromArgb(60, 241, 185, 168);
                    stripline.IntervalOffset = Threshold[1];
                    stripline.StripWidth = Math.Max(0, Math.Max(chartVIC.ChartAreas["Default"].AxisX.Maximum, chartVIC.ChartAreas["Default"].AxisX.Maximum));
                    chartVIC.ChartAreas["Default"].AxisY.StripLines.Clear();
                    chartVIC.ChartAreas["Default"].AxisX.StripLines.Clear();
                    if (chartVIC.ChartAreas["Default"].AxisY.IsLogarithmic == false)
                    {
                        chartVIC.ChartAreas["Default"].AxisY.StripLines.Add(stripline);
                    }
                    stripline.IntervalOffset = 0;
                    stripline.StripWidth = Math.Max(0, Math.Max(chartVIC.ChartAreas["Default"].AxisY.Minimum, Threshold[1]));

                    chartVIC.DataManipulator.FilterMatchedPoints = false;

                    //the neg amplitude filter wasn't working until I started to clear the points manually
                    if (chartVIC.Series["seriesNegAmplitude"] != null)
                    {
                        QSAnalyzeCharts.ClearPointsQuick(chartVIC.Series["seriesNegAmplitude"].Points);//requires using for proper filtering function output
                    }
                    chartVIC.DataManipulator.Filter(CompareMethod.LessThanOrEqualTo, Threshold[1], "seriesAmplitude", "seriesNegAmplitude"
                        );

                    if (chartVIC.Series["seriesPosAmplitude"] != null)
                    {
                        QSAnalyzeCharts.ClearPointsQuick(chartVIC.Series["seriesPosAmplitude"].Points);//requires using for proper filtering function output
                    }
                    chartVIC.DataManipulator.Filter(CompareMethod.MoreThan, Threshold[1], "seriesAmplitude", "seriesPosAmplitude"
                        );
                }

                //even when the intensity map is unchecked, the stripline needs to be updated 
                if (updateIntensityMap)
                {
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.
                        CreateIntensity(MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.checkBoxIntensity.Checked,
                                        chartVIC.Series["seriesAmplitude"], chartVIC.Series["seriesPosAmplitude"], chartVIC.Series["seriesNegAmplitude"]);
                }
            }
        }

        /// <summary>
        /// Update the threshold lines
        /// </summary>
        private void UpdateFAMThresholdLine()
        {
            //create threshold line for charts with filtering, and proper ordering of the threshold line and chart points
            bool famSingleSelectThresholdingMode = MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholding[0];
            // wellNumber indexes WellThresholdControlList[0] and must be a valid index into it.
            int wellNumber = MainForm.QSMainForm.QSAnalyzeChartsForm1.singleSelectThresholdingWell[0];

            bool autoThresholdApplied = false;//use to match auto thresholds in multiple wells with different threshold values.

            // When the chart type is FAM_VERSUS_VIC, this method changes nothing.
            if (MainForm.QSMainForm.QSAnalyzeChartType != MainForm.ChartType.FAM_VERSUS_VIC)
            {

                // Per-well lines are drawn only in per-well mode and only with more than one
                // selected well. Any other case draws the single shared seriesThreshold line at
                // Threshold[0].
                if (famSingleSelectThresholdingMode == true && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)//well specific
                {


                    double rangeMinFAM;
                    double rangeMaxFAM;

                    //get range based on FL_1 or FL_2 depending on channel
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.GetRange(wellNumber, out rangeMinFAM, out rangeMaxFAM);

                    double thresholdFAM;
                    //single well threshold
                    if (autoThresholding[0] == false)
                    {
                        // A null ManualThreshold means the well has no manual value. The well's
                        // own Threshold is then drawn and counted as auto, which selects the auto
                        // colour further down.
                        if ((((QSMiniWellInfoCtrl)MainForm.QSMainForm.QSAnalyzeChartsForm1.WellThresholdControlList[0][wellNumber])).w.ManualThreshold[0] == null)
                        {
                            thresholdFAM = ((QSMiniWellInfoCtrl)MainForm.QSMainForm.QSAnalyzeChartsForm1.WellThresholdControlList[0][wellNumber]).w.Threshold[0];
                            autoThresholdApplied = true;
                        }
                        else
                        {
                            thresholdFAM = (double)((QSMiniWellInfoCtrl)MainForm.QSMainForm.QSAnalyzeChartsForm1.WellThresholdControlList[0][wellNumber]).w.ManualThreshold[0];
                        }
                    }
                    else//multi-well threshold
                    {
                        // When autoThresholding[0] is on, the well's Threshold is used even if a
                        // manual value is stored.
                        thresholdFAM = ((QSMiniWellInfoCtrl)MainForm.QSMainForm.QSAnalyzeChartsForm1.WellThresholdControlList[0][wellNumber]).w.Threshold[0];
                        autoThresholdApplied = true;
                    }

                    //threshold highlight strip line

                    string seriesNameHighlight = "seriesThresholdStrip" + wellNumber.ToString();
                    // A threshold of 0 hides the highlight. Otherwise the four points outline a
                    // rectangle from 0 up to the threshold across the range: (min,t), (max,t),
                    // (max,0), (min,0).
                    if (thresholdFAM != 0)
                    {
                        chartFAM.Series[seriesNameHighlight].Enabled = true;
                        QSAnalyzeCharts.ClearPointsQuick(chartFAM.Series[seriesNameHighlight].Points);
                        chartFAM.Series[seriesNameHighlight].Points.AddXY(rangeMinFAM, thresholdFAM);
                        // The right end sits 0.0001 below the range maximum: a maximum of 12000
                        // puts the end point at 11999.9999.
                        chartFAM.Series[seriesNameHighlight].Points.AddXY(rangeMaxFAM - 0.0001, thresholdFAM);
                        chartFAM.Series[seriesNameHighlight].Points.AddXY(rangeMaxFAM - 0.0001, 0);
                        chartFAM.Series[seriesNameHighlight].Points.AddXY(rangeMinFAM, 0);
                    }
                    else
                    {
                        chartFAM.Series[seriesNameHighlight].Enabled = false;
                    }

                    //threshold line
                    string seriesName = "seriesThreshold" + wellNumber.ToString();
                    chartFAM.Series[seriesName].Enabled = true;

                    //Made manual threshold lines wider and different shade of red.
                    if (autoThresholding[0] == false)
                    {
                        chartFAM.Series[seriesName].BorderWidth = 4;
                    }
                    else
                    {
                        chartFAM.Series[seriesName].BorderWidth = 2;
                    }

                    QSAnalyzeCharts.ClearPointsQuick(chartFAM.Series[seriesName].Points);
                    chartFAM.Series[seriesName].Points.AddXY(rangeMinFAM, thresholdFAM);
                    chartFAM.Series[seriesName].Points.AddXY(rangeMaxFAM - 0.0001, thresholdFAM);

                    //round to integer
                    chartFAM.Series[seriesName].Points[1].Label = ((int)Math.Round(MathHelper.RoundToSignificantFigures(thresholdFAM, 5), MidpointRounding.AwayFromZero)).ToString("g7");
                    // A new font is built on every call, scaled by scaleRatioY.
                    chartFAM.Series[seriesName].Points[1].Font = new Font("Microsoft Sans Serif", 9.75f * MainForm.scaleRatioY, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));

                    //moved color logic here, since we already know if autothreshold is on.
                    //Also added logic to calculate selected wells manual threshold, otherwise it would be black.
                    if (autoThresholdApplied == false)
                    {
                        chartFAM.Series[seriesName].Color = MainForm.QSMainForm.QSUserPrefs_ManualThresholdColor;
                    }
                    else
                    {
                        chartFAM.Series[seriesName].Color = MainForm.QSMainForm.QSUserPrefs_AutoThresholdColor;
                    }

                    //fake the legend marker at bottom left
                    chartFAM.Series["seriesThreshold"].Enabled = false;
                }
                else
                {
                    QSAnalyzeCharts.ClearPointsQuick(chartFAM.Series["seriesThreshold"].Points);
                    // The line spans the current X axis, so the axis minimum and maximum must be
                    // set before this runs.
                    chartFAM.Series["seriesThreshold"].Points.AddXY(chartFAM.ChartAreas["Default"].AxisX.Minimum, Threshold[0]);
                    chartFAM.Series["seriesThreshold"].Points.AddXY(chartFAM.ChartAreas["Default"].AxisX.Maximum - 0.0001, Threshold[0]);
                    //round to integer
                    chartFAM.Series["seriesThreshold"].Points[1].Label = ((int)Math.Round(MathHelper.RoundToSignificantFigures(Threshold[0], 5), MidpointRounding.AwayFromZero)).ToString("g7");
                    chartFAM.Series["seriesThreshold"].Points[1].Font = new Font("Microsoft Sans Serif", 9.75f * MainForm.scaleRatioY, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));

                    // With more than one well selected, the shared line always takes the manual
                    // colour.
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 1)
                    {
                        chartFAM.Series["seriesThreshold"].Color = MainForm.QSMainForm.QSUserPrefs_ManualThresholdColor;
                    }
                    else
                    {
                        //highight auto vs manual
                        if ((int)Math.Round(MathHelper.RoundToSignificantFigures(Threshold[0], 5), MidpointRounding.AwayFromZero) !=
                            (int)Math.Round(MathHelper.RoundToSignificantFigures(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[0].w.Threshold[0], 5), MidpointRounding.AwayFromZero))
                        {
                            chartFAM.Series["seriesThreshold"].Color = MainForm.QSMainForm.QSUserPrefs_ManualThresholdColor;
                        }
                        else
                        {
                            chartFAM.Series["seriesThreshold"].Color = MainForm.QSMainForm.QSUserPrefs_AutoThresholdColor;
                        }
                    }
                    chartFAM.Series["seriesThreshold"].Enabled = true;
                }
            }
        }
    }
}

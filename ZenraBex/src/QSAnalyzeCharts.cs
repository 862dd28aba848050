/*
 * Hosts the analysis chart area and keeps the axis-scale limits, well-selection lists and two-slot
 * channel state that the chart views share. The constructor builds the controls, shrinks the
 * control to fit the primary screen and records panel positions after layout. The remaining
 * methods manage named Series on a QSChart: the Create methods look a series up by name, build and
 * style it only when it is absent, and then replace its points. The Remove methods find numbered
 * series named prefix plus index and clear their points without taking them out of the chart.
 * Because of this, a clear-then-create cycle reuses the same Series objects, and their styling
 * stays in place between redraws. CreateFAMvsVICIntensity switches the FAM vs VIC scatter between
 * the plain cluster series and intensity-map series, building each map series only once.
 */
#region

using System;
using System.Windows.Forms.DataVisualization.Charting;
using ZedGraph;
using System.Drawing.Drawing2D;
using QLShared;
using System.Security.Cryptography;
using System.Linq;
using Microsoft.Win32;
using System.Collections;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Point = System.Drawing.Point;
using System.Drawing;
#pragma warning disable 1591
#endregion

namespace ZenraBex {
    public partial class QSAnalyzeCharts : UserControl {
        /// <summary>
        /// Axis limits for the chart scales. The Log variants are positive floors, such as 1E-10 or
        /// 1, because a logarithmic axis cannot include zero or negative values. The linear
        /// variants start at 0 or at the negative amplitude bound.
        /// </summary>
        public const double MinLogValue = .0000000001;
        public const double MinChartScaleLog = .0000000001;
        public const double MinChartScaleLogDefault = .01;
        public const double MinChartScaleAmplitude = -1000000000;
        public const double MaxChartScaleAmplitude = 1000000000;

        public const double MinChartScaleCNV = 0;
        public const double MinChartScaleLogCNV = 1E-10;

        public const double MaxChartScaleRatio = 1E+09;
        public const double MinChartScaleRatio = 0;
        public const double MinChartScaleLogRatio = 1E-10;

        public const double MaxChartScaleCNV = 1E+09;

        public const double MinChartScaleLogConcentration = 1E-10;
        public const double MinChartScaleConcentration = 0;
        public const double MaxChartScaleConcentration = 1E+09;

        public const double MinChartScaleEvents = 0;
        public const double MaxChartScaleEvents = 1E+09;
        public const double MinChartScaleLogEvents = 1;
        public const double MinChartScaleLogAmplitude = 1;
        /// <summary>
        /// Holds the same small positive value as MinLogValue, so a zero that is replaced by it
        /// stays plottable on a log axis.
        /// </summary>
        public const double ZeroAdjustedValue = .0000000001;

        public bool DeEmphasizeRain;

        public bool ShowRainButton;

        /// <summary>
        /// Static defaults for the events chart axes, so every instance of this control sees the
        /// same values. The Y axis defaults to 0 to 100 in steps of 10, and the X axis to 0 to 10
        /// in steps of 1.
        /// </summary>
        public static double EventsYMinDefault;

        public static double EventsYMaxDefault = 100;
        public static double EventsYIntervalDefault = 10;

        public static double EventsXMinDefault;
        public static double EventsXMaxDefault = 10;
        public static double EventsXIntervalDefault = 1;
        public bool CNVAutoScale;
        public bool CNVFixedScale;
        public bool RatioAutoScale;
        public bool RatioFixedScale;
        public bool EventAutoScale;
        public bool EventFixedScale;

        public bool IsZedGraphShown = true;

        public bool SharedInitializeForceReset;
        public List<QSMiniWellInfoCtrl> FAMSelectedAnalyzePlateWellList;
        public List<QSMiniWellInfoCtrl> VICSelectedAnalyzePlateWellList;
        public List<QSMiniWellInfoCtrl> FAMVICSelectedAnalyzePlateWellList;
        public List<QSMiniWellInfoCtrl> FAMVersusVICSelectedAnalyzePlateWellList;
        public List<QSMiniWellInfoCtrl> FAMConcentrationSelectedAnalyzePlateWellList;
        public List<QSMiniWellInfoCtrl> VICConcentrationSelectedAnalyzePlateWellList;
        public List<QSMiniWellInfoCtrl> FAMVICConcentrationSelectedAnalyzePlateWellList;

        /// <summary>
        /// The empty...WellList fields start as empty lists at construction, so code that reads
        /// them never meets null unless it reassigns them.
        /// </summary>
        public List<QSMiniWellInfoCtrl> emptyFAMConcSelectedAnalyzePlateWellList = new List<QSMiniWellInfoCtrl>();

        public List<QSMiniWellInfoCtrl> emptyFAMConcMergedSelectedAnalyzePlateWellList = new List<QSMiniWellInfoCtrl>();

        public List<QSMiniWellInfoCtrl> emptyVICConcSelectedAnalyzePlateWellList = new List<QSMiniWellInfoCtrl>();

        public List<QSMiniWellInfoCtrl> emptyVICConcMergedSelectedAnalyzePlateWellList = new List<QSMiniWellInfoCtrl>();

        public List<QSMiniWellInfoCtrl> emptyCNVSelectedAnalyzePlateWellList = new List<QSMiniWellInfoCtrl>();

        public List<QSMiniWellInfoCtrl> emptyCNVMergedSelectedAnalyzePlateWellList = new List<QSMiniWellInfoCtrl>();

        public List<QSMiniWellInfoCtrl> emptyRatioSelectedAnalyzePlateWellList = new List<QSMiniWellInfoCtrl>();

        public List<QSMiniWellInfoCtrl> emptyRatioMergedSelectedAnalyzePlateWellList = new List<QSMiniWellInfoCtrl>();
        public int nWellsWithGoodDroplets = 0;
        public bool ResetCharts;
        public bool SkipUpdate;
        private Point ChartTableLocation;
        private Size ChartTableSize;
        private Point ObjectListViewLocation;
        private Size ObjectListViewSize;
        public bool ShowAllWellsInTreeListView;
        public List<SelectedRegion> SelectedRegionList;
        public List<Well> MergedWellList;
        public bool AllowUnchartedWellsToBeShown;
        public bool ShowUnchartedWellsMessageBox;
        public bool EmptyWellChanges;
        /// <summary>
        /// Each of these arrays has two slots, the same count as the entries in ChannelName, and is
        /// indexed 0 or 1.
        /// </summary>
        public bool[] IsThresholdMode = new bool[2];
        public int[] singleSelectThresholdingWell = new int[2];
        public int[] IntensityMapSeries = new int[2];
        public int[] IntensityMapSeriesPos = new int[2];
        public int[] IntensityMapSeriesNeg = new int[2];
        public int[] IntensityMapSeriesUnassigned = new int[2];
        public bool[] autoWidthGating = new bool[2];
        public bool[] autoQualityGating = new bool[2];

        public ArrayList[] WellBoundaryList = new ArrayList[2];

        public ArrayList[] WellBoundaryNameList = new ArrayList[2];

        /// <summary>
        /// Cleared for both slots by RemovePreviousWellBoundaries, together with the matching flags
        /// on QSAnalyzeTableCtrl1.
        /// </summary>
        public bool[] BoundarySet = new bool[2];

        public int[] WellBoundaries = new int[2];

        public ArrayList[] WellThresholdControlList = new ArrayList[2];

        public Well SelectedCombinedWell;
        public ChartEventMode chartEventMode = ChartEventMode.FAM_VIC_POSITIVES_AND_NEGATIVES_AND_TOTAL;

        public bool ShowNegativeScale = true;

        /// <summary>
        /// Combined per-event arrays for the selected combined well. Each is a reference that
        /// starts as null until something assigns it.
        /// </summary>
        public ManagedQLEvent[] CombinedAnalyzedPeakData;
        public uint[][] CombinedAnalyzedEventGatingFlags;
        public byte[] CombinedAnalyzedEventClusterCalls;
        public byte[] CombinedAnalyzedEventThresholdClusterCalls;
        public byte[][] CombinedAnalyzedEventThresholdClusterCallsPerChannel;

        /// <summary>max number of wells to bother labeling</summary>
        public int maxWellLabels = 20;

        /// <summary>
        /// Two labels, one for each two-slot index used by the per-channel arrays in this class.
        /// </summary>
        public string[] ChannelName = new string[]
        {"Ch1", "Ch2"};

        public bool ScrollbarSelected;
        public bool RedrawCharts = true;
        public bool SkipChartUpdate;
        public bool TreeListViewWellsChecked;
        public bool SkipTargetWellCheck;
        public bool SkipExperimentTargetCheck;
        public bool SkipExperimentTargetWellCheck;

        public double[] ThresholdConfidence = new double[2];
        public double[] ThresholdAuto = new double[2];
        public double[] ThresholdAutoConfidence = new double[2];
        public double[] MinWidthGate = new double[2];
        public double[] MaxWidthGate = new double[2];
        public double[] MinWidthGateAuto = new double[2];
        public double[] MaxWidthGateAuto = new double[2];
        public double[] MinQualityGate = new double[2];
        public double[] MinQualityGateAuto = new double[2];

        /// <summary>
        /// Private flag that starts false. Nothing in this class sets it.
        /// </summary>
        private bool _is2DChartInitialized;

        private IContainer components;
        public Panel QSChartsMainPanel;
        private global::TableLayoutPanel tableLayoutPanelCharts;
        public Panel panelTableChart;
        public Panel panelFAM_VIC;
        private Panel panelObjectListView;
        public QSTableCtrl qsTableCtrl1;
        public Panel panelCNV;
        public Panel panelConcentration;
        public Panel panelFAMvsVIC;
        public FlowLayoutPanel panelChartButtons;
        private BorderlessButton borderlessButtonFAM;
        private BorderlessButton borderlessButtonVIC;
        private BorderlessButton borderlessButtonFAMVIC;
        private GlassButton borderlessButtonFAMvsVIC;
        private BorderlessButton borderlessButtonFAMConcentration;
        private BorderlessButton borderlessButtonVICConcentration;
        private GlassButton borderlessButtonFAMVICConcentration;
        private GlassButton borderlessButtonCNV;
        private GlassButton borderlessButtonEvents;
        private GlassButton borderlessButtonRatio;
        public QSCNVChartCtrl qsCNVChartCtrl1;
        public QSConcentrationChartCtrl qsConcentrationChartCtrl1;
        private ComboBox comboBoxChartDisplay;
        private ToolTip toolTip1;
        public Panel panelRatio;
        public Panel panelEvents;
        public QSRatioChartCtrl qsRatioChartCtrl1;
        public QSEventsChartCtrl qsEventsChartCtrl1;
        public Panel panelRatio2;
        public QSRatio2ChartCtrl qsRatio2ChartCtrl1;
        private BorderlessButton borderlessButtonRatio2;
        public Panel panelZedFAMvsVIC;
        public QSFAMvsVICZedChartCtrl qsFAMvsVICZedChartCtrl1;
        public Panel panelZedFAM_VIC;
        public QSFAM_VICZedChartsCtrl qsFAM_VICZedChartsCtrl1;
        private GlassButton borderlessButtonFAMVICZed;
        private GlassButton borderlessButtonFAMvsVICZed;
        private Panel panelChartSelection;
        public RadioButton radioButtonVIC;
        public RadioButton radioButtonFAM;
        public RadioButton radioButtonFAM_VIC;
        private Panel panelRatioSelection;
        private RadioButton radioButtonRatio2;
        private RadioButton radioButtonRatio;
        private Panel panelHeatMap;
        private CheckBox checkBoxHeatMap;
        public CheckBox checkBoxInvertRatioCharts;
        private CheckBox checkBoxHiContrast;

        /// <summary>
        /// Registers this instance on MainForm.QSMainForm before InitializeComponent runs. The
        /// hi-contrast checkbox becomes visible only when a fixed marker file exists on disk. After
        /// that the well-selection lists are allocated, the size limits are fitted to the screen
        /// and the chart-table and list-view positions are recorded.
        /// </summary>
        public QSAnalyzeCharts(Panel parent, bool IsZedGraph = true) {
            Parent = parent;
            MainForm.QSMainForm.QSAnalyzeChartsForm1 = this;
            InitializeComponent();
            // File.Exists returns false rather than throwing when the path is missing or can't be
            // read, so the checkbox just stays in its designer state.
            if (File.Exists("C:\\DrariRel\\showhicontrastcheck.txt")) {
                checkBoxHiContrast.Visible = true;
            }
            Initialize();
            qsTableCtrl1.SetTableColumns(MainForm.QSMainForm.ShowAllTableColumns);
            // These lists are created after Initialize() has run, so code reached from Initialize
            // must not rely on them being non-null.
            FAMSelectedAnalyzePlateWellList = new List<QSMiniWellInfoCtrl>();
            VICSelectedAnalyzePlateWellList = new List<QSMiniWellInfoCtrl>();
            FAMVICSelectedAnalyzePlateWellList = new List<QSMiniWellInfoCtrl>();
            FAMVersusVICSelectedAnalyzePlateWellList = new List<QSMiniWellInfoCtrl>();
            FAMConcentrationSelectedAnalyzePlateWellList = new List<QSMiniWellInfoCtrl>();
            VICConcentrationSelectedAnalyzePlateWellList = new List<QSMiniWellInfoCtrl>();
            FAMVICConcentrationSelectedAnalyzePlateWellList = new List<QSMiniWellInfoCtrl>();
            SelectedRegionList = new List<SelectedRegion>();
            comboBoxChartDisplay.SelectedItem = 0;
            Screen display = Screen.PrimaryScreen;
            AutoScroll = true;
            // Each dimension is cut down to the primary screen's working area and never grown. For
            // example, a designer width of 1600 on a working area 1366 wide becomes 1366, while a
            // height of 700 on a 728-high area stays 700.
            AutoScrollMinSize = new Size(Math.Min(AutoScrollMinSize.Width, display.WorkingArea.Width),
                Math.Min(AutoScrollMinSize.Height, display.WorkingArea.Height));
            MaximumSize = new Size(Math.Min(MaximumSize.Width, display.WorkingArea.Width),
                Math.Min(MaximumSize.Height, display.WorkingArea.Height));
            MinimumSize = new Size(Math.Min(MinimumSize.Width, display.WorkingArea.Width),
                Math.Min(MinimumSize.Height, display.WorkingArea.Height));
            Size = new Size(Math.Min(Size.Width, display.WorkingArea.Width), Math.Min(Size.Height, display.WorkingArea.Height));
            Dock = DockStyle.Fill;

            // Applies the pending layout once, so the locations and sizes captured below reflect
            // the control after it has been fitted and docked.
            ResumeLayout(false);
            PerformLayout();

            // The table position is read from whichever FAM/VIC chart control matches the
            // IsZedGraph argument, which defaults to the ZedGraph version. Only that control's
            // tableLayoutPanel1 is read.
            if (IsZedGraph) {
                ChartTableLocation = qsFAM_VICZedChartsCtrl1.tableLayoutPanel1.Location;
                ChartTableSize = qsFAM_VICZedChartsCtrl1.tableLayoutPanel1.Size;
            } else {
                ChartTableLocation = qsFAM_VICChartsCtrl1.tableLayoutPanel1.Location;
                ChartTableSize = qsFAM_VICChartsCtrl1.tableLayoutPanel1.Size;
            }
            ObjectListViewLocation = panelObjectListView.Location;
            ObjectListViewSize = panelObjectListView.Size;
        }

        /// <summary>
        ///     (FAM vs VIC only) Create a copy of the Well Points but for the intensity scatter plot
        /// </summary>
        private void CreateFAMvsVICIntensity(bool showIntensity, Series series, Series seriesPosPos, Series seriesPosNeg, Series seriesNegPos, Series seriesNegNeg, Series seriesUnassigned, bool ShowAllIntensityClusters = false) {
            // Every cluster series (PosPos, PosNeg, NegPos, NegNeg, Unassigned) is enabled only
            // when both flags are false. The all-points series is always disabled, because the
            // intensity-map series take its place.
            Cursor.Current = Cursors.WaitCursor;
            series.Enabled = false;
            bool bFlag1 = !showIntensity && !ShowAllIntensityClusters;
            seriesPosPos.Enabled = bFlag1;
            seriesPosNeg.Enabled = bFlag1;
            seriesNegPos.Enabled = bFlag1;
            seriesNegNeg.Enabled = bFlag1;
            seriesUnassigned.Enabled = bFlag1;

            // bFlag decides whether the all-points map is shown, and ShowAllIntensityClusters
            // overrides showIntensity. Example: showIntensity=true with ShowAll=false gives
            // bFlag=true, so the all-points map shows and the cluster series stay disabled.
            // showIntensity=true with ShowAll=true gives bFlag=false, so only the per-cluster maps
            // show.
            bool bFlag = showIntensity;
            if (ShowAllIntensityClusters) {
                bFlag = false;
            }

            // In reaction-map mode, ClusterMapCalculationCheck runs first, before any map series
            // below is built or shown.
            if (DrawObjectCanvas.IsReactionMap) {
                ClusterMapCalculationCheck(qsFAMvsVICChartCtrl1.chartFAMvsVIC);
            }

            // Builds the all-points map only once. After creation succeeds, the Exist flag is set
            // and later calls only show or hide it. Creation is attempted only when bFlag is true
            // and reaction-map mode is off. The flag stays false if CreateAllPointsIntensityMap
            // returns false, so the next call tries again.
            if (qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesExist == true) {
                ShowHideIntensityMap(qsFAMvsVICChartCtrl1.chartFAMvsVIC, series, MainForm.AnalyzeSeriesType.FAMvsVIC, bFlag);
            } else {
                if (bFlag) {
                    if (!DrawObjectCanvas.IsReactionMap) {
                        if (CreateAllPointsIntensityMap(qsFAMvsVICChartCtrl1.chartFAMvsVIC, series, MainForm.AnalyzeSeriesType.FAMvsVIC) == true) {
                            qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesExist = true;
                        }
                    }
                    ShowHideIntensityMap(qsFAMvsVICChartCtrl1.chartFAMvsVIC, series, MainForm.AnalyzeSeriesType.FAMvsVIC, bFlag);
                }
            }

            // The five per-cluster maps below all follow the same pattern. An existing map is
            // shown only when ShowAllIntensityClusters is true. A missing map is built only when
            // bFlag is false and reaction-map mode is on, and its Exist flag is set only if
            // creation returns true. Example: both flags false in reaction-map mode builds all
            // five maps, then hides them, because ShowAllIntensityClusters is false.
            if (qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesFAMPosVICPosExist == true) {
                ShowHideIntensityMap(qsFAMvsVICChartCtrl1.chartFAMvsVIC, seriesPosPos, MainForm.AnalyzeSeriesType.FAM_POS_VIC_POS, ShowAllIntensityClusters);
            } else {
                if (bFlag == false) {
                    if (DrawObjectCanvas.IsReactionMap) {
                        if (CreateAllPointsIntensityMapClusters(qsFAMvsVICChartCtrl1.chartFAMvsVIC, seriesPosPos, MainForm.AnalyzeSeriesType.FAM_POS_VIC_POS) == true) {
                            qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesFAMPosVICPosExist = true;
                        }
                    }
                    ShowHideIntensityMap(qsFAMvsVICChartCtrl1.chartFAMvsVIC, seriesPosPos, MainForm.AnalyzeSeriesType.FAM_POS_VIC_POS, ShowAllIntensityClusters);
                }
            }
            if (qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesFAMPosVICNegExist == true) {
                ShowHideIntensityMap(qsFAMvsVICChartCtrl1.chartFAMvsVIC, seriesPosNeg, MainForm.AnalyzeSeriesType.FAM_POS_VIC_NEG, ShowAllIntensityClusters);
            } else {
                if (bFlag == false) {
                    if (DrawObjectCanvas.IsReactionMap) {
                        if (CreateAllPointsIntensityMapClusters(qsFAMvsVICChartCtrl1.chartFAMvsVIC, seriesPosNeg, MainForm.AnalyzeSeriesType.FAM_POS_VIC_NEG) == true) {
                            qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesFAMPosVICNegExist = true;
                        }
                    }
                    ShowHideIntensityMap(qsFAMvsVICChartCtrl1.chartFAMvsVIC, seriesPosNeg, MainForm.AnalyzeSeriesType.FAM_POS_VIC_NEG, ShowAllIntensityClusters);
                }
            }
            if (qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesFAMNegVICPosExist == true) {
                ShowHideIntensityMap(qsFAMvsVICChartCtrl1.chartFAMvsVIC, seriesNegPos, MainForm.AnalyzeSeriesType.FAM_NEG_VIC_POS, ShowAllIntensityClusters);
            } else {
                if (bFlag == false) {
                    if (DrawObjectCanvas.IsReactionMap) {
                        if (CreateAllPointsIntensityMapClusters(qsFAMvsVICChartCtrl1.chartFAMvsVIC, seriesNegPos, MainForm.AnalyzeSeriesType.FAM_NEG_VIC_POS) == true) {
                            qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesFAMNegVICPosExist = true;
                        }
                    }
                    ShowHideIntensityMap(qsFAMvsVICChartCtrl1.chartFAMvsVIC, seriesNegPos, MainForm.AnalyzeSeriesType.FAM_NEG_VIC_POS, ShowAllIntensityClusters);
                }
            }
            if (qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesFAMNegVICNegExist == true) {
                ShowHideIntensityMap(qsFAMvsVICChartCtrl1.chartFAMvsVIC, seriesNegNeg, MainForm.AnalyzeSeriesType.FAM_NEG_VIC_NEG, ShowAllIntensityClusters);
            } else {
                if (bFlag == false) {
                    if (DrawObjectCanvas.IsReactionMap) {
                        if (CreateAllPointsIntensityMapClusters(qsFAMvsVICChartCtrl1.chartFAMvsVIC, seriesNegNeg, MainForm.AnalyzeSeriesType.FAM_NEG_VIC_NEG) == true) {
                            qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesFAMNegVICNegExist = true;
                        }
                    }
                    ShowHideIntensityMap(qsFAMvsVICChartCtrl1.chartFAMvsVIC, seriesNegNeg, MainForm.AnalyzeSeriesType.FAM_NEG_VIC_NEG, ShowAllIntensityClusters);
                }
            }
            if (qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesUnassignedExist == true) {
                ShowHideIntensityMap(qsFAMvsVICChartCtrl1.chartFAMvsVIC, seriesUnassigned, MainForm.AnalyzeSeriesType.FAMvsVIC_UNASSIGNED, ShowAllIntensityClusters);
            } else {
                if (bFlag == false) {
                    if (DrawObjectCanvas.IsReactionMap) {
                        if (CreateAllPointsIntensityMapClusters(qsFAMvsVICChartCtrl1.chartFAMvsVIC, seriesUnassigned, MainForm.AnalyzeSeriesType.FAMvsVIC_UNASSIGNED) == true) {
                            qsFAMvsVICChartCtrl1.FAMvsVICIntensityMapSeriesUnassignedExist = true;
                        }
                    }
                    ShowHideIntensityMap(qsFAMvsVICChartCtrl1.chartFAMvsVIC, seriesUnassigned, MainForm.AnalyzeSeriesType.FAMvsVIC_UNASSIGNED, ShowAllIntensityClusters);
                }
            }
            
            // Set only in reaction-map mode, after the map series have been built or toggled.
            if (DrawObjectCanvas.IsReactionMap) {
                SkipReclustering = true;
            }
        }

        /// <summary>
        ///     Removes the previously created threshold strip Series from chartControl.
        /// </summary>
        public void RemovePreviousWellThresholdStrips(QSChart chartControl, int ThresholdNumber) {
            // Clears the points of series named "seriesThresholdStrip0", "seriesThresholdStrip1"
            // and so on. Names that are not found are skipped. The Series objects stay in the
            // chart, so CreateWellHistogramThresholdStrip later finds and reuses them by name.
            Series seriesThresholdStrip = null;

            // The count is raised to at least 96, so passing 8 still scans indices 0 to 95, while
            // passing 384 scans 0 to 383.
            ThresholdNumber = Math.Max(ThresholdNumber, 96);
            for (int i = 0; i < ThresholdNumber; i++) {
                string dataSeriesName = "seriesThresholdStrip" + i;
                seriesThresholdStrip = null;
                int dataSeriesExists;
                if ((dataSeriesExists = chartControl.Series.IndexOf(dataSeriesName)) >= 0) {
                    seriesThresholdStrip = chartControl.Series[dataSeriesExists];
                    ClearPointsQuick(seriesThresholdStrip.Points);
                }
            }
        }

        /// <summary>
        ///     Removes the previously created threshold Series from chartControl.
        /// </summary>
        public void RemovePreviousWellThresholds(QSChart chartControl, int ThresholdNumber) {
            // Clears the points of series named "seriesThreshold" plus an index, and resets each
            // one's BorderWidth to 2. It uses the same 96-index floor as
            // RemovePreviousWellThresholdStrips, and the series themselves stay in the chart for
            // reuse.
            Series seriesThreshold = null;

            ThresholdNumber = Math.Max(ThresholdNumber, 96);
            for (int i = 0; i < ThresholdNumber; i++) {
                string dataSeriesName = "seriesThreshold" + i;
                seriesThreshold = null;
                int dataSeriesExists;
                if ((dataSeriesExists = chartControl.Series.IndexOf(dataSeriesName)) >= 0) {
                    seriesThreshold = chartControl.Series[dataSeriesExists];
                    ClearPointsQuick(seriesThreshold.Points);
                    seriesThreshold.BorderWidth = 2;
                }
            }

            // The single "Threshold" series is cleared only when it sits at index 1 or later and
            // already holds points.
            if (chartControl.Series.IndexOf("Threshold") >= 1) {
                if (chartControl.Series["Threshold"].Points.Count > 0) {
                    ClearPointsQuick(chartControl.Series["Threshold"].Points);
                }
            }
        }

        /// <summary>
        ///     Removes the previously created dataSeries from chartControl.
        /// </summary>
        public void RemovePreviousIntensityMapSeries(QSChart chartControl, string dataSeriesName, int IntensityMapCount) {
            // Unlike the other Remove methods, this loop has no 96 floor and includes the upper
            // bound. For IntensityMapCount=3 with the name "map", it clears "map0" through "map3",
            // which is four series. A count of -1 scans nothing.
            Series seriesIntensityMap = null;
            for (int i = 0; i <= IntensityMapCount; i++) {
                string dataSeriesName2 = dataSeriesName + i;
                seriesIntensityMap = null;
                int dataSeriesExists;
                if ((dataSeriesExists = chartControl.Series.IndexOf(dataSeriesName2)) >= 0) {
                    seriesIntensityMap = chartControl.Series[dataSeriesExists];
                    ClearPointsQuick(seriesIntensityMap.Points);
                }
            }
        }

        /// <summary>
        ///     Removes the previously generated well boundaries in Histograms
        /// </summary>
        public void RemovePreviousWellBoundaries(QSChart chartControl, int BoundaryCount) {
            // Clears the numbered "seriesBoundary" series with the same 96-index floor, plus the
            // single "Boundary" series when it is at index 1 or later and has points.
            Series seriesBoundary = null;
            BoundaryCount = Math.Max(BoundaryCount, 96);
            for (int i = 0; i < BoundaryCount; i++) {
                string dataSeriesName = "seriesBoundary" + i;
                seriesBoundary = null;
                int dataSeriesExists;
                if ((dataSeriesExists = chartControl.Series.IndexOf(dataSeriesName)) >= 0) {
                    seriesBoundary = chartControl.Series[dataSeriesExists];
                    ClearPointsQuick(seriesBoundary.Points);
                }
            }
            if (chartControl.Series.IndexOf("Boundary") >= 1) {
                if (chartControl.Series["Boundary"].Points.Count > 0) {
                    ClearPointsQuick(chartControl.Series["Boundary"].Points);
                }
            }
            // Both slots are marked as having no boundary, both here and on QSAnalyzeTableCtrl1.
            // This keeps the two sets of flags in step after the boundary points are gone.
            BoundarySet[0] = false;
            BoundarySet[1] = false;
            MainForm.QSMainForm.QSAnalyzeTableCtrl1.BoundarySet[0] = false;
            MainForm.QSMainForm.QSAnalyzeTableCtrl1.BoundarySet[1] = false;
        }

        /// <summary>
        ///     Creates a new intensity map Series with the specified dataSeriesName and adds it to chartControl
        ///     , or if that series already exists just clears its data.
        /// </summary>
        /// <param name="chartControl">chartControl into which to create the new data Series</param>
        /// <param name="dataSeriesName">The name of the new data Series to create in chartControl</param>
        /// <param name="baseColor">The base color of the new data series</param>
        /// <param name="dataSeries">outputs the data series, whether newly created or already existing.</param>
        public void CreateIntensitySeries(QSChart chartControl, string dataSeriesName, Color baseColor, out Series dataSeries) {
            // A null chart throws immediately, before the out parameter is assigned.
            if (chartControl == null) {
                throw new ArgumentNullException("chartControl");
            }

            dataSeries = null;
            // A new series gets Series.Add(name), which returns the instance it adds, so the
            // object from new Series() just above is discarded. Circle markers are size 3 on the
            // FAM vs VIC chart and size 2 on any other chart, with no border, shadow or smart
            // labels.
            if (chartControl.Series.IndexOf(dataSeriesName) < 0) {
                dataSeries = new Series();
                dataSeries = chartControl.Series.Add(dataSeriesName);
                dataSeries.BorderColor = Color.Transparent;
                dataSeries.BorderWidth = 0;
                if (chartControl == qsFAMvsVICChartCtrl1.chartFAMvsVIC) {
                    dataSeries.MarkerSize = 3;
                } else {
                    dataSeries.MarkerSize = 2;
                }
                dataSeries.MarkerStyle = MarkerStyle.Circle;
                dataSeries.ChartArea = "Default";
                dataSeries.ChartType = SeriesChartType.Point;
                dataSeries.Color = baseColor;
                dataSeries.ShadowColor = Color.Transparent;
                dataSeries.SmartLabelStyle.Enabled = false;
            } else {
                // An existing series keeps all of its earlier styling, and only its color is
                // updated to baseColor.
                dataSeries = chartControl.Series[dataSeriesName];
                dataSeries.Color = baseColor;
            }
            // Points are cleared in both branches, so the caller always gets back an empty series
            // to fill.
            ClearPointsQuick(chartControl.Series[dataSeriesName].Points);
        }

        /// <summary>
        ///     Creates a new Series with the specified dataSeriesName and adds it to chartControl
        ///     , or if that series already exists just clears its data.
        /// </summary>
        /// <param name="chartControl">chartControl into which to create the new data Series</param>
        /// <param name="dataSeriesName">The name of the new data Series to create in chartControl</param>
        /// <param name="locationTop">y top value of the threshold area to color</param>
        /// <param name="locationBottom">y bottom value of the threshold area to color</param>
        /// <param name="threshold">x threshold value to draw in from zero</param>
        public void CreateWellHistogramThresholdStrip(QSChart chartControl, string dataSeriesName, double locationTop, double locationBottom, double threshold) {
            if (chartControl == null) {
                throw new ArgumentNullException("chartControl");
            }

            Series dataSeries = null;
            // The strip is styled only when first created: an Area series in a light tint with
            // alpha 60, so data drawn underneath stays visible. An existing series of that name
            // keeps whatever style it already has.
            if (chartControl.Series.IndexOf(dataSeriesName) < 0) {
                dataSeries = new Series();
                dataSeries = chartControl.Series.Add(dataSeriesName);
                dataSeries.BorderColor = Color.Transparent;
                dataSeries.BorderWidth = 0;
                dataSeries.ChartArea = "Default";
                dataSeries.ChartType = SeriesChartType.Area;
                dataSeries.Color = Color.FromArgb(60, 241, 185, 168);
                dataSeries.ShadowColor = Color.Transparent;
                dataSeries.SmartLabelStyle.Enabled = false;
            } else {
                dataSeries = chartControl.Series[dataSeriesName];
            }
            // The old points are replaced by four corners traced as (threshold, top), (threshold,
            // bottom), (0, bottom), (0, top). These shade the band between the two y values from
            // x=0 out to the threshold. Example: threshold=5000, top=3.4 and bottom=2.6 shade the
            // box from x 0 to 5000 and y 2.6 to 3.4.
            ClearPointsQuick(chartControl.Series[dataSeriesName].Points);
            chartControl.Series[dataSeriesName].Points.AddXY(threshold, locationTop);
            chartControl.Series[dataSeriesName].Points.AddXY(threshold, locationBottom);
            chartControl.Series[dataSeriesName].Points.AddXY(0, locationBottom);
            chartControl.Series[dataSeriesName].Points.AddXY(0, locationTop);
        }

        /// <summary>
        /// Draws a threshold as a vertical line segment at x=threshold between the two y values.
        /// Like the strip, the series is styled only on first creation and reused by name
        /// afterwards, so RemovePreviousWellThresholds can clear it between redraws.
        /// </summary>
        public void CreateWellHistogramThreshold(QSChart chartControl, string dataSeriesName, double locationTop, double locationBottom, double threshold) {
            if (chartControl == null) {
                throw new ArgumentNullException("chartControl");
            }

            Series dataSeries = null;
            // New series get a solid Line style, a border width of 2 (the same width
            // RemovePreviousWellThresholds restores) and smart labels that may overlap markers.
            // Those labels can move left, right or below the point, but never outside the plot
            // area.
            if (chartControl.Series.IndexOf(dataSeriesName) < 0) {
                dataSeries = new Series();
                dataSeries = chartControl.Series.Add(dataSeriesName);
                dataSeries.BorderColor = Color.FromArgb(180, 26, 59, 105);
                dataSeries.BorderWidth = 2;
                dataSeries.ChartArea = "Default";
                dataSeries.ChartType = SeriesChartType.Line;
                dataSeries.Color = Color.Red;
                dataSeries.BorderDashStyle = ChartDashStyle.Solid;
                dataSeries.Legend = "Default";
                dataSeries.ShadowColor = Color.Transparent;
                dataSeries.SmartLabelStyle.Enabled = true;
                dataSeries.CustomProperties = "LabelStyle=BottomRight";
                dataSeries.SmartLabelStyle.IsMarkerOverlappingAllowed = true;
                dataSeries.SmartLabelStyle.IsOverlappedHidden = false;
                dataSeries.SmartLabelStyle.AllowOutsidePlotArea = LabelOutsidePlotAreaStyle.No;
                dataSeries.SmartLabelStyle.CalloutStyle = LabelCalloutStyle.None;
                dataSeries.SmartLabelStyle.CalloutLineAnchorCapStyle = LineAnchorCapStyle.None;
                dataSeries.SmartLabelStyle.CalloutLineColor = Color.Transparent;
                dataSeries.SmartLabelStyle.CalloutLineWidth = 0;
                dataSeries.SmartLabelStyle.MovingDirection = LabelAlignmentStyles.Right | LabelAlignmentStyles.Left | LabelAlignmentStyles.BottomLeft | LabelAlignmentStyles.BottomRight;
            } else {
                dataSeries = chartControl.Series[dataSeriesName];
            }
            // The points go in from bottom to top, giving exactly two points for each call,
            // whatever the series held before.
            ClearPointsQuick(chartControl.Series[dataSeriesName].Points);
            chartControl.Series[dataSeriesName].Points.AddXY(threshold, locationBottom);
            chartControl.Series[dataSeriesName].Points.AddXY(threshold, locationTop);
        }
    }
}
#pragma warning restore 1591

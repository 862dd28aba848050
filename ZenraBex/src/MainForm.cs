/*
 * Declares the main application window's constants, shared static settings, instance fields and
 * native menu imports, plus accessors that choose per-well processing values. The static
 * constructor sets every static default once, before any instance exists, including droplet plot
 * styling, the threshold-line preference and a table of 96 decision trees. GatingMask and
 * DropletVolume use lab settings when they are enabled, then the Well passed in, then a fixed
 * fallback. DisplayExcludedMask chooses only between lab settings and its fallback.
 * CompensationMatrix picks from the equipment matrix tables using the well's group index and dye
 * mask, and falls back to the form's compensationMatrix field.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq.Expressions;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.Remoting;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Windows.Forms.DataVisualization.Charting;
using System.Collections.Concurrent;
using DravaRel;
using CMDLine;
using FileAccess = System.IO.FileAccess;
using ZedGraph;

namespace ZenraBex
{
    public partial class MainForm:
        System.Windows.Forms.Form, ZenraBex.AmbientContext.IAmbientContext
    {
        private const string ArchiveTextFile = "Archive.txt";
        public const string CopyrightString = "© 2014 PriviNor Laboratories, Inc.  All rights reserved.";
        private const string DGCartridgeP = "186-4008";
        private const string DefaultDGCartridge = "186-4008";
        /// <summary>
        /// Default chart type for the analyze view. It is public so other forms can reset a chart
        /// to the same FAM/VIC concentration view.
        /// </summary>
        public const MainForm.ChartType QSAnalyzeDefaultChartType = MainForm.ChartType.FAM_VIC_CONCENTRATION;
        /// <summary>
        /// Win32 menu command and flag values in the form EnableMenuItem expects. MF_BYCOMMAND (0)
        /// tells it to treat the item argument as a command id such as SC_CLOSE rather than a
        /// position. MF_GRAYED and MF_DISABLED are bit flags that can be OR-ed onto it.
        /// </summary>
        private const uint SC_CLOSE = 0xF060;
        private const uint MF_ENABLED = 0x0;
        private const uint MF_GRAYED = 0x1;
        private const uint MF_DISABLED = 0x2;
        private const uint MF_BYCOMMAND = 0x0;
        /// <summary>
        /// Absolute paths under the fixed C:\DrariRel tree. A machine without a C: drive, or
        /// without write access there, cannot use these locations.
        /// </summary>
        private const string c_BatchAnalysisLogFile = @"C:\DrariRel\Logs\BatchAnalysisLog.txt";
        private const string c_BatchAnalysis2DAmplitudeFile = @"C:\DrariRel\Startup\BatchAnalysis_2DAmplitude.csv";
        private const string c_BatchAnalysisCopyNumberFile = @"C:\DrariRel\Startup\BatchAnalysis_CopyNumber.csv";
        private const string DrariRelDirectory = @"C:\DrariRel";
        public const string DrariRelDataDirectory = @"C:\DrariRel\Data";
        public const string DrariRelTemplateDirectory = @"C:\DrariRel\Templates";
        public const string DrariRelSetupDirectory = @"C:\DrariRel\Setup";
        public const string DrariRelLogsDirectory = @"C:\DrariRel\Logs";
        public const string ZenraBexLogFile = "ZenraBex.log";
        /// <summary>
        /// FileDialog filter strings in "description|pattern" form, where several patterns inside
        /// one entry are separated by semicolons. The _Non21CFR11 and _With21CFR11 pairs differ
        /// only in the extension, for example qlp versus qlps.
        /// </summary>
        private const string ZenraBexQLTFilter = "QS Template Files|*.qlt";
        private const string ZenraBexQLTCSVFilter_Non21CFR11 = "QS Template Files|*.qlt|QS Setup CSV Files|*.csv";
        private const string ZenraBexQLTCSVFilter_With21CFR11 = "QS Template Files|*.qlts";
        private const string ZenraBexQLPFilter_Non21CFR11 = "ZenraBex Files|*.qlp";
        private const string ZenraBexQLPFilter_With21CFR11 = "ZenraBex Files|*.qlps";
        private const string ZenraBexQLPQLBFilter = "ZenraBex Files|*.qlp;*.qlb";
        private const string ZenraBexQLTQLBFilter = "ZenraBex Files|*.qlt;*.qlb";
        private const string ZenraBexQLTQLPFilter = "ZenraBex Files|*.qlt;*.qlp";
        private const string ZenraBexQLPQLTQLBFilter = "ZenraBex|*.qlp;*.qlt;*.qlb";
        private const string ZenraBexQTLFilter = "ZenraBex|*.qtl";
        /// <summary>
        /// Extensions include the leading dot, so they can be appended directly to a base name or
        /// compared with Path.GetExtension results.
        /// </summary>
        private const string QLBDefaultExtension = ".qlb";
        private const string QLPDefaultExtension_Non21CFR11 = ".qlp";
        private const string QLPDefaultExtension_With21CFR11 = ".qlps";
        private const string QLTDefaultExtension_Non21CFR11 = ".qlt";
        private const string QLTDefaultExtension_With21CFR11 = ".qlts";
        private const string QLPBackUpDefaultExtension_Non21CFR11 = ".bkp";
        private const string QLPBackUpDefaultExtension_With21CFR11 = ".bkps";
        private const string QLTRoutineExtension = ".qtl";
        private const string LogExtension = ".log";
        /// <summary>
        /// Produces zero-padded, hyphen-separated year, month, day, hour and minute fields on a
        /// 24-hour clock. Folder names built with it therefore sort chronologically as plain text,
        /// with one-minute resolution.
        /// </summary>
        private const string FolderDateTimeFormat = "yyyy-MM-dd-HH-mm";
        private const string CDrive = "C:";
        /// <summary>
        /// Equals 5 × 1024 × 1024 × 1024 bytes. Comparisons against free space on CDrive must
        /// therefore use byte counts.
        /// </summary>
        private const long MinimumDiskSpaceForRun = 5368709120L;
        /// <summary>
        /// Win32 maximum path length in characters, including the terminating null.
        /// </summary>
        private const uint MAX_PATH = 260;

        /// <summary>
        /// A plain Thread rather than a BackgroundWorker component. Cancellation is requested
        /// cooperatively through the AbortBackgroundWorkerThread flag rather than by the framework.
        /// </summary>
        private System.Threading.Thread backgroundWorker1;
        private bool AbortBackgroundWorkerThread;
        public static System.Threading.Mutex MainFormMutex;
        /// <summary>
        /// The "Global\" prefix places the named mutex in the machine-wide kernel namespace, so it
        /// is visible across all user sessions and not just the current one.
        /// </summary>
        public static string MutexName;
        public static string InitialInstanceMutexName;
        /// <summary>
        /// Reaction volume per well, set to 20 by the static constructor. It is static, so it is
        /// shared by every MainForm instance.
        /// </summary>
        public static float WellReactionVolume;
        public bool ShowNewFeatures;
        public bool ShowRatioExperimentType;
        public string RawDataFolder;
        public string InputFilename;
        public string OutputExportTableFilename;
        public string OutputExportAmplitudesDirectory;
        public string OutputDirectory;
        private bool minAmplitudeOverride;
        private bool dropletVolumeOverride;
        public bool ReprocessQLPFromRawData;
        public bool ContinuePreviousRun;
        private PersistWindowState m_windowState;
        /// <summary>
        /// Static and shared by all instances. The ScaleRatioX and ScaleRatioY properties below
        /// read and write these fields, so setting them through any one form changes the value for
        /// all forms.
        /// </summary>
        internal static float scaleRatioX;
        internal static float scaleRatioY;
        public InstrumentStatus betaBox2InstrumentStatus;
        public DravaRel.ManagedModule_Gener8BetaBox2Control gener8BetaBox2Control;
        public IColorCompensationMatrixManager colorCompensationMatrixManager;
        public string AppVersion;
        public bool ExperimentFileOpenError;
        public bool ShowAllTableColumns;
        public static bool ShowEULADialog;
        public static bool CheckForUpdatesAtStartup;
        /// <summary>
        /// Three-state preference in which null means not set. ShowManualThresholdLines treats null
        /// the same as true.
        /// </summary>
        public static bool? ShowThresholdLines;
        public static bool ShowEnhancedDroplets;
        public static int EnhancedDropletSymbolSize;
        public static ZedGraph.FillType EnhancedDropletFillType;
        public static int DropletSymbolSize;
        public static ZedGraph.FillType DropletFillType;
        public static int HeatMapDropletSymbolSize;
        public static ZedGraph.FillType HeatMapDropletFillType;
        public static bool? QSPrefs_ShowThresholdLines;
        public bool AlternatingFAMVICWells;
        public int WidthRejects;
        public int QualityRejects;
        public int MinAmplitudeRejects;
        public int VerticalStreakRejects;
        public int FAMPositives;
        public int FAMNegatives;
        public int FAMMean;
        public int FAMStdDev;
        public int VICPositives;
        public int VICNegatives;
        public int VICMean;
        public int VICStdDev;
        public int FAMMeanAmplitude;
        public int VICMeanAmplitude;
        public int PosPos;
        public int PosNeg;
        public int NegPos;
        public int NegNeg;
        public double BScore;
        public int AcceptedEvents;
        public bool IsColorCalibration;
        public ColorCompensationMatrix compensationMatrix;
        private QLBFileAccess qlb;
        public bool PlateRunNeeded;
        public bool ResetRunCharts;
        public bool NewPlate;
        public System.Drawing.Point QSMainFormLocation;
        public QSMessageBox QSMessageBox1;
        public QSPreferencesForm QSPreferencesForm1;
        public System.Drawing.Bitmap memoryImage;
        private ushort equipmentColorCompensationMatrixMask;
        private long instrumentServiceDateTime;
        private uint instrumentWellTotal;
        private uint instrumentWellLastServiceTotal;
        private uint instrumentPlateTotal;
        private uint instrumentPlateLastServiceTotal;
        private uint instrumentPrimeTotal;
        private uint instrumentPrimeLastServiceTotal;
        private uint instrumentClogTotal;
        private uint instrumentClogLastServiceTotal;
        private ushort instrumentColorCompensationMatrixMask;
        public static bool QSResizeBegin;
        public static bool QSResizeEnd;
        public static bool WellEditorVisible;
        public static System.Drawing.Size QSMainFormSize;
        public static System.Drawing.Size QSPreviousMainFormSize;
        public QSAboutBox QSAboutBox1;
        public QSEULAMessageForm QSEULAMessageForm1;
        public QSWellEditorForm QSWellEditorForm1;
        public QSAddExperimentForm QSAddExperimentForm1;
        public QSManualClusteringForm QSManualClusteringForm1;
        public AutoModeForm AutoModeForm1;
        public QSRunCharts QSRunChartsForm1;
        public QSRunChartCtrl QSRunChartCtrl1;
        public QSLoggingForm QSLoggingForm1;
        public QSCalibrationStartLocForm QSCalibrationStartLocForm1;
        public bool AllowSettingCalibrationMatrixFromQLPFile;
        public QSUnchartedWellsMessageForm QSUnchartedWellsMessageForm1;
        public QSPasswordForm QSPasswordForm1;
        public System.Collections.Generic.List<QSWellInfoCtrl> WorkingPlateWellList;
        public System.Collections.Generic.List<QSWellInfoCtrl> BackupPlateWellList;
        public QSWellInfoCtrl lastSelectedControl;
        public System.Collections.Generic.List<QSWellInfoCtrl> CopyWellInfoControlList;
        public System.Collections.Generic.List<QSWellInfoCtrl> UndoWellInfoControlList;
        public System.Collections.Generic.List<QSWellInfoCtrl> RedoWellInfoControlList;
        public QSWellInfoCtrl CopyWellInfoCtrl;
        private System.Drawing.Point lastSelectedWellPos;
        public System.Collections.Generic.List<string> ExperimentNameList;
        public System.Collections.Generic.List<Experiment> ExperimentList;
        public ushort[] AnalyzedData;
        public QLShared.ManagedQLEvent[] AnalyzedPeakData;
        public uint[][] AnalyzedEventGatingFlags;
        public byte[] AnalyzedEventClusterCalls;
        public string AnalyzedRawDataFoldername;
        public bool ShowAnalyzeDisplayMethodCalled;
        public bool DefaultFAMThresholdsModeSet;
        public bool DefaultVICThresholdsModeSet;
        public bool DefaultFAMAutoThresholdsSet;
        public bool DefaultVICAutoThresholdsSet;
        public bool haveRawData;
        public bool haveAnalyzedPeakData;
        public bool haveAnalyzedRawData;
        public string AnalyzedPlateProjectFilename;
        public string PlateNameInPlateRunFolder;
        public MainForm.AppMode QSMode;
        public MainForm.AppMode PreviousMode;
        public MainForm.RunMode QSRunMode;
        public MainForm.PlateType QSPlateType;
        public MainForm.ChartType PreviousChartType;
        public QS21CFR11FunctionalityManager m_p21CFR11FunctionalityMgr;
        public QS21CFR11LogForm m_qs21CFR11LogForm;
        public bool IsInstrumentPresent;
        private SingleInstance Instance;
        private bool InBatchAnalysisMode;
        /// <summary>
        /// Global-namespace TableLayoutPanel, written with global:: so it is not confused with the
        /// System.Windows.Forms type of the same name.
        /// </summary>
        public global::TableLayoutPanel tableLayoutPanelMainForm;
        public BorderlessButton RunButton;
        private BorderlessButton ContactSupportButton;
        private BorderlessButton AboutButton;
        private BorderlessButton LoadMapFromTemplate;
        private System.Windows.Forms.RichTextBox SetupSummaryRichTextBox;
        private BorderlessButton DrariRelButton;
        private BorderlessButton NewPlateProjectButton;
        private BorderlessButton OpenPlateProjectButton;
        private BorderlessButton SavePlateProjectButton;
        private BorderlessButton PrintMapButton;
        private System.Windows.Forms.ToolTip QSToolTip;
        private BorderlessButton AddExperimentButton;
        private BorderlessButton PrintThisMap;
        private BorderlessButton SaveMapAsTemplate;
        private BorderlessButton NewPlateMapButton;
        private BorderlessButton borderlessButtonHelp;
        private BorderlessButton buttonExit;
        private System.Windows.Forms.Timer EngineStatusTimer;
        public System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Panel panelTopSetup;
        private System.Windows.Forms.Panel panelTopRunChart;
        private System.Windows.Forms.Panel panelTopRunTable;
        private System.Windows.Forms.Panel panelTopAnalyzeTable;
        private System.Windows.Forms.Panel panelTopAnalyzeTreeListView;
        private System.Windows.Forms.Panel panelTopAnalyzeChart;
        private System.Windows.Forms.Label labelSummaryListBox;
        public System.Windows.Forms.ListBox listBoxExperiments;
        public System.Windows.Forms.Panel panelBottomRight;
        private System.Windows.Forms.Panel panelLeft;
        private System.Windows.Forms.Panel panelBottomRightChart;
        public System.Windows.Forms.Panel panelBottomRightAnalyzeChart;
        private System.Windows.Forms.Panel panelBottomRightAnalyzeTreeListView;
        private BorderlessButton borderlessButtonLoadRawData;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private BorderlessButton borderlessButtonAddExperiment;
        private BorderlessButton borderlessButtonRemove;
        private BorderlessButton borderlessButtonNewExperiment;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
        private BorderlessButton SavePlateTemplateButton;
        private BorderlessButton borderlessButtonSaveAsPlateMapTemplate;
        public System.Windows.Forms.Panel panelInstrument;
        private BorderlessButton borderlessButtonPrime;
        private BorderlessButton borderlessButtonMoveToWaste;
        private BorderlessButton borderlessButtonFlush;
        private System.Windows.Forms.Label labelInstrumentLine2;
        private System.Windows.Forms.Label labelInstrumentLine1;
        private BorderlessButton borderlessButtonCustom;
        private System.Windows.Forms.GroupBox groupBoxExperiments;
        private BorderlessButton buttonLoadPlateMapTemplate;
        private BorderlessButton LoadPlateMapTemplate;
        private System.Windows.Forms.RichTextBox richTextBoxClogs;
        private System.Windows.Forms.TextBox txtSpecialRoutines;
        private BorderlessButton borderlessButtonCalibrate;
        private BorderlessButton borderlessButtonOptions;
        private System.Windows.Forms.Panel panelMainOptions;
        private System.Windows.Forms.Panel panelMainButtons;
        private System.Windows.Forms.PictureBox pictureBoxTranslucent;
        public System.Windows.Forms.ImageList VICTargetImageListFaded;
        public System.Windows.Forms.ImageList FAMTargetImageListFaded;
        public System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.CheckBox checkBoxRowOrderedPlateSelection;
        private System.Windows.Forms.GroupBox groupBoxSetup;
        private System.Windows.Forms.GroupBox groupBoxTemplate;
        private System.Windows.Forms.GroupBox groupBoxPlate;
        private BorderlessButton borderlessButtonExportAmplitudeData;
        private BorderlessButton borderlessButtonExportQLP;
        private BorderlessButton borderlessButtonChartOptions;
        private System.Windows.Forms.Panel panelOptions;
        public System.Windows.Forms.Panel ManualClusteringCtrlPanel;
        public ManualClusteringCtrl manualClusteringCtrl0;
        private System.Windows.Forms.TextBox txtLabSettings;
        private System.Windows.Forms.ComboBox comboBoxCartridgePartNumber;
        private System.Windows.Forms.Label labelCartridge;
        private BorderlessButton borderlessButtonGenExData;
        /// <summary>
        /// Processing module from the DravaRel library. The analyzed arrays and cluster-call fields
        /// above are filled from it.
        /// </summary>
        private DravaRel.ManagedLogicalModule_DefaultQuantitationProcessing TheLogicalModule;
        public byte[] QLEventThresholdClusterCalls;
        /// <summary>
        /// Jagged array holding one cluster-call byte array per channel, alongside the combined
        /// QLEventThresholdClusterCalls.
        /// </summary>
        public byte[][] QLEventThresholdClusterCallsPerChannel;
        private bool AcquisitionComplete;
        private string ZenraBexQLTCSVFilter;
        private string ZenraBexQLPFilter;
        private string QLPDefaultExtension;
        private string QLPBackUpDefaultExtension;
        public bool IsRunning;
        public bool AllowInstrumentInterfaceToShow;
        private System.Threading.Thread RunThread;
        private int CurrentWell;
        private string PlateDateTime;
        private string PlateRunFolder;
        private string CommLogFileInPlateRunFolder;
        public QSMessageBoxAbortRetry QSMessageBoxAbortRetry1;
        public QSMessageBoxAbortContinue QSMessageBoxAbortContinue1;
        private ushort runOptionsSelectedColorCompensationNVMPosition;
        private RoutinesManager _routinesManager;
        private FileLogDestination EventsFileLog;
        private FileLogDestination ErrorsFileLog;
        private DravaRel.ManagedEngineLogger TheEngineLogger;
        private ErrorLogParser EngineLogSource;
        /// <summary>
        /// Maps a key string to the NVM position value that is stored in
        /// runOptionsSelectedColorCompensationNVMPosition.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, ushort> _runOptionsSelectedColorCompensationNVMPositionDictionary;
        private WaitDialog _startRunWaitDialog;
        private bool _closeStartRunWaitDialog;
        public MainForm.TableDisplayToggle tableDisplayToggle;

        /// <summary>
        /// Win32 call returning the handle of the window that has keyboard focus on the calling
        /// thread's message queue, or IntPtr.Zero if there is none.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetFocus")]
        public static extern IntPtr GetFocus();

        /// <summary>
        /// With bRevert false, returns a handle to the window's system menu that can be modified,
        /// for example to gray SC_CLOSE with EnableMenuItem. DrawMenuBar then redraws the menu bar
        /// so the change appears.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetSystemMenu")]
        private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);

        [DllImport("user32.dll", EntryPoint = "EnableMenuItem")]
        private static extern bool EnableMenuItem(IntPtr hMenu, uint uIDEnableItem, uint uEnable);

        [DllImport("user32.dll", EntryPoint = "DrawMenuBar")]
        private static extern bool DrawMenuBar(IntPtr hWnd);

        /// <summary>
        /// Runs once, before the first instance is created or any static member is used, so every
        /// static default here is in place before form code reads it.
        /// </summary>
        static MainForm()
        {
            QSMainForm = null;
            MainFormMutex = null;
            MutexName = @"Global\DravaRelMutex";
            InitialInstanceMutexName = "";
            WellReactionVolume = 20f;
            scaleRatioX = 1f;
            scaleRatioY = 1f;
            ShowEULADialog = true;
            CheckForUpdatesAtStartup = true;
            // Null, meaning no preference has been chosen yet. ShowManualThresholdLines then
            // reports true, so threshold lines are shown by default.
            ShowThresholdLines = null;
            ShowEnhancedDroplets = false;
            EnhancedDropletSymbolSize = 4;
            EnhancedDropletFillType = ZedGraph.FillType.Solid;
            DropletSymbolSize = 3;
            DropletFillType = ZedGraph.FillType.Solid;
            HeatMapDropletSymbolSize = 3;
            HeatMapDropletFillType = ZedGraph.FillType.Solid;
            QSPrefs_ShowThresholdLines = null;
            UpdateWellCtrlCounter = 0;
            QSAbortRun = false;
            QSResizeBegin = false;
            // The resize flags start as "not resizing, last resize finished", so code that waits
            // for the end of a resize does not block before any resize has happened.
            QSResizeEnd = true;
            WellEditorVisible = false;
            // One decision tree per well of a 96-well plate, indexed 0 to 95. Each entry is built
            // with the same default mode and arguments, so every entry is non-null from the start.
            SPDTree = new SPDecisionTree[96];
            for (int i = 0; i < 96; i++)
            {
                SPDTree[i] = new SPDecisionTree(default(SPMode), null, null, 2u, null, null, null);
            }
        }

        /// <summary>
        /// Auto-property with no backing logic. It stores whatever state the caller assigns, which
        /// lets a later restore tell, for example, minimized from maximized.
        /// </summary>
        public System.Windows.Forms.FormWindowState previousWindowState { get; set; }

        /// <summary>
        /// Instance wrapper over the static scaleRatioX. Reads and writes go to the shared field,
        /// not to per-instance state.
        /// </summary>
        public float ScaleRatioX
        {
            get { return scaleRatioX;  }
            set { scaleRatioX = value; }
        }

        public float ScaleRatioY
        {
            get { return scaleRatioY;  }
            set { scaleRatioY = value; }
        }

        /// <summary>
        /// Selects the color compensation matrix for a well. Group index 1 uses the second
        /// equipment table; any other index, or a missing second table, uses the first table. The
        /// key is the Name of the dye set found by converting the well's selected mask to an index.
        /// </summary>
        public ColorCompensationMatrix CompensationMatrix(Well w)
        {
            try
            {
                // A null well skips the lookups and returns the form's compensationMatrix field.
                // That field is also returned when neither equipment table exists.
                if (w != null)
                {
                    // If the group index is 1 but the second table is null, control falls through
                    // to the first table rather than to the fallback.
                    if (w.ColorCompensationMatrixGroupIndex == 1 && equipmentSecondColorCompensationMatrices != null)
                    {
                        return equipmentSecondColorCompensationMatrices[DyeSet.DyeSets[DyeSet.Mask2Index(w.CompensationMatrixSelectedMask)].Name];
                    }
                    else if (equipmentFirstColorCompensationMatrices != null)
                    {
                        return equipmentFirstColorCompensationMatrices[DyeSet.DyeSets[DyeSet.Mask2Index(w.CompensationMatrixSelectedMask)].Name];
                    }
                }
                return compensationMatrix;
            }
            catch
            {
                return compensationMatrix;
            }
        }

        /// <summary>
        /// Only an explicit false hides the lines. Both null and true return true, so an unset
        /// preference behaves as "show".
        /// </summary>
        public static bool ShowManualThresholdLines()
        {
            if ((ShowThresholdLines == null) ||
                (ShowThresholdLines == true))
            {
                return true;
            }
            else
            {
                 return false;
            }
        }

        public LabSettings labSettings
        {
            get { return _labSettings; }
        }

        /// <summary>
        /// Chooses the gating mask. Enabled lab settings win even when w is null. Otherwise the
        /// well's production mask is used, and with no well a fixed mask is returned. _labSettings
        /// must be assigned before any call, because it is read before anything else.
        /// </summary>
        public uint GatingMask(Well w)
        {
            if (_labSettings.EnableLabSettings)
            {
                // The lab setting is cast to uint, so its bit pattern carries over unchanged and
                // is returned as the mask.
                return(uint)_labSettings.PeakDataProcessingParameters.GatingMask;
            }
            else if (w != null)
            {
                return w.ProductionGatingMask;
            }
            else
            {
                // Same constant as the DisplayExcludedMask fallback, so with no lab settings and
                // no well both methods return identical masks.
                return 0x8000000Fu;
            }
        }

        /// <summary>
        /// Unlike GatingMask, this never consults the well. The result depends only on whether lab
        /// settings are enabled.
        /// </summary>
        public uint DisplayExcludedMask(Well w)
        {
            if (_labSettings.EnableLabSettings)
            {
                // The stored value lists bits to exclude, and the complement turns it into bits to
                // keep. For example, a stored 0x00000001 gives 0xFFFFFFFE: every flag except bit 0
                // remains displayable.
                return ~(uint)_labSettings.DisplayExcludedMask;
            }
            else
            {
                return 0x8000000Fu;
            }
        }

        /// <summary>
        /// Returns the droplet volume used for a well. The lab-settings value is used only when lab
        /// settings are enabled and the override flag is set. If lab settings are enabled without
        /// the override, the well's own volume still applies.
        /// </summary>
        public float DropletVolume(Well w)
        {
            if ((_labSettings.EnableLabSettings) &&
                (_labSettings.PeakDataProcessingParameters.OverrideDropletVolume))
            {
                return _labSettings.PeakDataProcessingParameters.DropletVolume;
            }
            else if (w != null)
            {
                return w.DropletVolume;
            }
            else
            {
                // Fallback used when no override applies and no well is supplied, so a caller
                // always gets a positive volume even with a null well.
                return 0.85f;   // Initial droplet volume - uL
            }
        }
    }
}

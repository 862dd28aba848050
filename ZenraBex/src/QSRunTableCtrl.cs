/*
 * Shows the selected well's details in a read-only rich text box and updates the concentration
 * labels of the selected mini well control, reading all shared state from the static
 * MainForm.QSMainForm instance. Initialize puts the plate project file name in the header label
 * and disables the mini plate. UpdateChartStats loads the selected well's peak data, gating flags
 * and cluster calls into the main form's current-well buffers, re-initializes that well's SPDTree
 * entry from them, then builds the stats text and styles parts of it through RichTextBox
 * selections. Styling must come after the text is fully assigned, because the selection offsets
 * index into the finished string. The two click handlers return to the normal run view and toggle
 * the logging window.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

namespace ZenraBex
{
    public partial class QSRunTableCtrl : UserControl
    {
        /// <summary>
        /// Set only by the constructor that takes a MainForm; it stays null when the parameterless
        /// constructor is used.
        /// </summary>
        public MainForm QSMainForm;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="qsMainForm">MainForm</param>
        /// <param name="parent">parent panel</param>
        public QSRunTableCtrl(MainForm qsMainForm, Panel parent)
        {
            QSMainForm = qsMainForm;
            // Parent is assigned before InitializeComponent, so the control already belongs to the
            // given panel when its child controls are created.
            this.Parent = parent;

            InitializeComponent();
        }

        /// <summary>
        /// Leaves QSMainForm and Parent unset; only InitializeComponent runs.
        /// </summary>
        public QSRunTableCtrl()
            : base()
        {
            InitializeComponent();
        }

        public void Initialize()
        {
            // The label shows the bare file name and the tooltip keeps the full path, so a path
            // ending in plate7.qlp displays as plate7.
            string strTableName = Path.GetFileNameWithoutExtension(MainForm.QSMainForm.PlateProjectFilename);
            toolTip1.SetToolTip(labelTableName, MainForm.QSMainForm.PlateProjectFilename);
            labelTableName.Text = strTableName;

            // The mini plate is disabled as part of initialization.
            qsMiniPlateCtrl1.SetEnabled(false);
        }

        public void UpdateChartStats()
        {
            // The whole stats text is rebuilt only when a well control is selected; the mini well
            // section further down runs even when it is not.
            if (MainForm.QSMainForm.currentWellCtrl != null)
            {
                // Minimum peak width handed to the SPDTree Init call below.
                uint spdMinPkWth = 2;
                // The same index selects from PeakDataSet, EventGatingFlagsSet,
                // EventClusterCallsSet and SPDTree, so these per-well collections must share one
                // ordering.
                int wellIndex = Well.ConvertToInt(MainForm.QSMainForm.currentWellCtrl.w.FixedLabel);

                MainForm.QSMainForm.QLEvents = MainForm.QSMainForm.PeakDataSet[wellIndex];

                // Copy takes the destination by ref and may replace the array, so the result is
                // written back to the main form's field afterwards.
                uint[][] qlGatingFlags = MainForm.QSMainForm.QLEventGatingFlags;
                EventGatingFlags.Copy(MainForm.QSMainForm.EventGatingFlagsSet[wellIndex], ref qlGatingFlags, true, 0);
                MainForm.QSMainForm.QLEventGatingFlags = qlGatingFlags;


                byte[] qlClusters = MainForm.QSMainForm.QLEventClusterCalls;
                EventClusterCalls.Copy(MainForm.QSMainForm.EventClusterCallsSet[wellIndex], ref qlClusters, true, 0);
                MainForm.QSMainForm.QLEventClusterCalls = qlClusters;

                Well w = MainForm.QSMainForm.currentWellCtrl.w;

                // Init must come after both copies; otherwise it would be passed the previous
                // well's gating flags and cluster calls.
                MainForm.SPDTree[wellIndex].Init(SPMode.QLBasic, w, MainForm.QSMainForm.RunList,
                    spdMinPkWth, MainForm.QSMainForm.QLEvents, MainForm.QSMainForm.QLEventGatingFlags,
                     MainForm.QSMainForm.QLEventClusterCalls);

                string famstr, vicstr;

                // Threshold index 0 belongs to channel 1 and index 1 to channel 2, matching the
                // Concentration indices used below.
                MainForm.QSMainForm.SetFAMConcString(w, w.Threshold[0], out famstr, false);
                MainForm.QSMainForm.SetVICConcString(w, w.Threshold[1], out vicstr, false);

                // set up the text
                string famConcText = famstr;
                string vicConcText = vicstr;

                // Bound strings stay empty unless filled in below, and the later checks rely on
                // that.
                string famminconf = "";
                string fammaxconf = "";
                string vicminconf = "";
                string vicmaxconf = "";

                float famConc = 0;
                float famMinConf = 0;
                float famMaxConf = 0;
                float vicConc = 0;
                float vicMinConf = 0;
                float vicMaxConf = 0;

                // set up 95% confidence intervals
                if (MainForm.QSMainForm.currentWellCtrl.w.Concentration[0].HasValue && MainForm.QSMainForm.currentWellCtrl.w.Concentration[0] >= 0 && famstr != "No Call" && famstr != "")
                {
                    // The numeric value replaces the text only when the concentration exists, is
                    // not negative and the channel string is neither "No Call" nor empty.
                    // Otherwise the string from SetFAMConcString is shown unchanged. "g7" prints
                    // the rounded value with at most seven significant digits.
                    famConc = (float)MainForm.QSMainForm.currentWellCtrl.w.Concentration[0].Value;
                    famConcText = MathHelper.RoundToSignificantFigures(famConc, 3).ToString("g7");
                    // Bounds are read only inside the concentration branch, so a well without a
                    // usable concentration shows no interval.
                    if (MainForm.QSMainForm.currentWellCtrl.w.MinConfidenceInterval[0].HasValue)
                    {
                        famMinConf = (float)MainForm.QSMainForm.currentWellCtrl.w.MinConfidenceInterval[0].Value;
                        famminconf = MathHelper.RoundToSignificantFigures(famMinConf, 3).ToString("g7");
                    }

                    if (MainForm.QSMainForm.currentWellCtrl.w.MaxConfidenceInterval[0].HasValue)
                    {
                        famMaxConf = (float)MainForm.QSMainForm.currentWellCtrl.w.MaxConfidenceInterval[0].Value;
                        fammaxconf = MathHelper.RoundToSignificantFigures(famMaxConf, 3).ToString("g7");
                    }
                }

                if (MainForm.QSMainForm.currentWellCtrl.w.Concentration[1].HasValue && MainForm.QSMainForm.currentWellCtrl.w.Concentration[1] >= 0 && vicstr != "No Call" && vicstr != "")
                {
                    // Same rules as channel 1, applied to index 1.
                    vicConc = (float)MainForm.QSMainForm.currentWellCtrl.w.Concentration[1].Value;
                    vicConcText = MathHelper.RoundToSignificantFigures(vicConc, 3).ToString("g7");
                    if (MainForm.QSMainForm.currentWellCtrl.w.MinConfidenceInterval[1].HasValue)
                    {
                        vicMinConf = (float)MainForm.QSMainForm.currentWellCtrl.w.MinConfidenceInterval[1].Value;
                        vicminconf = MathHelper.RoundToSignificantFigures(vicMinConf, 3).ToString("g7");
                    }

                    if (MainForm.QSMainForm.currentWellCtrl.w.MaxConfidenceInterval[1].HasValue)
                    {
                        vicMaxConf = (float)MainForm.QSMainForm.currentWellCtrl.w.MaxConfidenceInterval[1].Value;
                        vicmaxconf = MathHelper.RoundToSignificantFigures(vicMaxConf, 3).ToString("g7");
                    }
                }

                string conf1 = "";
                // Gives "min, max". If only one bound exists, the missing side stays empty, as in
                // "1.2, ".
                if (fammaxconf != "" || famminconf != "")
                {
                    conf1 = famminconf + ", " + fammaxconf;
                }

                string conf2 = "";
                if (vicmaxconf != "" || vicminconf != "")
                {
                    conf2 = vicminconf + ", " + vicmaxconf;
                }

                // chanlength marks the offset where a channel's value starts in the text, and
                // concstart holds the length of that value. A chanlength of 0 means the channel is
                // not shown, so its styling is skipped. A shown channel's offset is always
                // positive because a fixed prefix comes first.
                int chanlength1 = 0;
                int concstart1 = famConcText.Length;
                int chanlength2 = 0;
                int concstart2 = vicConcText.Length;

                // Four layouts, chosen by which of AssayType[0] and AssayType[1] differ from
                // Type_NotUsed.
                if (MainForm.QSMainForm.currentWellCtrl.w.AssayType[0] != Well.Type_NotUsed && MainForm.QSMainForm.currentWellCtrl.w.AssayType[1] != Well.Type_NotUsed)
                {

                    richTextBoxWellStats.Text = "Well:       " + MainForm.QSMainForm.currentWellCtrl.w.FixedLabel +
                           "\nExperiment: " + MainForm.QSMainForm.currentWellCtrl.w.ExperimentName +
                           "\nName:       " + MainForm.QSMainForm.currentWellCtrl.w.SampleName +
                           "\nSupermix:   " + MainForm.QSMainForm.currentWellCtrl.w.SuperMix +
                           "\nCh1 Target: " + MainForm.QSMainForm.currentWellCtrl.w.AssayTarget[0] +
                           "\nCh1 Conc:   ";
                    // Captured after the prefix and before the value is appended. For example, if
                    // the prefix is 120 characters long and the value is "45.6", then chanlength1
                    // = 120 and concstart1 = 4, which selects exactly the value.
                    chanlength1 = richTextBoxWellStats.Text.Length;
                    richTextBoxWellStats.Text += famConcText +
                           "\nCh2 Target: " + MainForm.QSMainForm.currentWellCtrl.w.AssayTarget[1] +
                           "\nCh2 Conc:   ";
                    // Taken after the channel 1 value and the channel 2 prefix have been appended,
                    // so it points at the start of the channel 2 value.
                    chanlength2 = richTextBoxWellStats.Text.Length;
                    richTextBoxWellStats.Text += vicConcText;
                }
                else if (MainForm.QSMainForm.currentWellCtrl.w.AssayType[0] != Well.Type_NotUsed)
                {
                    richTextBoxWellStats.Text = "Well:       " + MainForm.QSMainForm.currentWellCtrl.w.FixedLabel +
                            "\nExperiment: " + MainForm.QSMainForm.currentWellCtrl.w.ExperimentName +
                            "\nName:       " + MainForm.QSMainForm.currentWellCtrl.w.SampleName +
                            "\nSupermix:   " + MainForm.QSMainForm.currentWellCtrl.w.SuperMix +
                            "\nCh1 Target: " + MainForm.QSMainForm.currentWellCtrl.w.AssayTarget[0] +
                            "\nCh1 Conc:   ";
                    chanlength1 = richTextBoxWellStats.Text.Length;
                    richTextBoxWellStats.Text += famConcText;
                }
                else if (MainForm.QSMainForm.currentWellCtrl.w.AssayType[1] != Well.Type_NotUsed)
                {
                    richTextBoxWellStats.Text = "Well:       " + MainForm.QSMainForm.currentWellCtrl.w.FixedLabel +
                           "\nExperiment: " + MainForm.QSMainForm.currentWellCtrl.w.ExperimentName +
                           "\nName:       " + MainForm.QSMainForm.currentWellCtrl.w.SampleName +
                           "\nSupermix:   " + MainForm.QSMainForm.currentWellCtrl.w.SuperMix +
                           "\nCh2 Target: " + MainForm.QSMainForm.currentWellCtrl.w.AssayTarget[1] +
                           "\nCh2 Conc:   ";
                    // Channel 1 is skipped here, so chanlength1 stays 0 and only channel 2 gets
                    // its value styled.
                    chanlength2 = richTextBoxWellStats.Text.Length;
                    richTextBoxWellStats.Text += vicConcText;
                }
                else
                {
                    // With neither channel in use, both offsets stay 0 and no concentration
                    // styling happens.
                    richTextBoxWellStats.Text = "Well:       " + MainForm.QSMainForm.currentWellCtrl.w.FixedLabel +
                           "\nExperiment: " + MainForm.QSMainForm.currentWellCtrl.w.ExperimentName +
                           "\nName:       " + MainForm.QSMainForm.currentWellCtrl.w.SampleName +
                           "\nSupermix:   " + MainForm.QSMainForm.currentWellCtrl.w.SuperMix;
                }

                // well label size
                richTextBoxWellStats.SelectionStart = 12;
                // Start 12 is just past the padded "Well:       " prefix; every label line is
                // padded to 12 characters. Only the first three characters of the fixed label get
                // the 24-point bold font, so a longer label is only partly enlarged.
                richTextBoxWellStats.SelectionLength = 3;
                richTextBoxWellStats.SelectionFont = new Font("Courier New", 24, FontStyle.Bold);

                // color based on assay
                if (MainForm.QSMainForm.currentWellCtrl.w.AssayType[0] != Well.Type_NotUsed && MainForm.QSMainForm.currentWellCtrl.w.AssayType[1] != Well.Type_NotUsed)
                {
                    // The colour applies to the same three-character selection: teal for both
                    // channels, blue for channel 1 only, green for channel 2 only, black for
                    // neither.
                    richTextBoxWellStats.SelectionColor = Color.Teal;
                }
                else if (MainForm.QSMainForm.currentWellCtrl.w.AssayType[0] != Well.Type_NotUsed)
                {
                    richTextBoxWellStats.SelectionColor = Color.Blue;
                }
                else if (MainForm.QSMainForm.currentWellCtrl.w.AssayType[1] != Well.Type_NotUsed)
                {
                    richTextBoxWellStats.SelectionColor = Color.Green;
                }
                else
                {
                    richTextBoxWellStats.SelectionColor = Color.Black;
                }

                // concentration numbers size
                if (chanlength1 > 0)
                {
                    // Selects exactly the concentration value text at its recorded offset.
                    richTextBoxWellStats.SelectionStart = chanlength1;
                    richTextBoxWellStats.SelectionLength = concstart1;
                    richTextBoxWellStats.SelectionFont = new Font("Courier New", 12, FontStyle.Bold | FontStyle.Italic);
                }

                if (chanlength2 > 0)
                {
                    richTextBoxWellStats.SelectionStart = chanlength2;
                    richTextBoxWellStats.SelectionLength = concstart2;
                    richTextBoxWellStats.SelectionFont = new Font("Courier New", 12, FontStyle.Bold | FontStyle.Italic);
                }
            }

            // The mini well control is checked on its own, including its well, independent of the
            // selected well control above.
            if (MainForm.QSMainForm.currentMiniWellCtrl != null && MainForm.QSMainForm.currentMiniWellCtrl.w != null)
            {
                if (MainForm.QSMainForm.currentMiniWellCtrl.w.AssayType[0] != Well.Type_NotUsed && MainForm.QSMainForm.currentMiniWellCtrl.w.AssayType[1] != Well.Type_NotUsed)
                {
                    if (MainForm.QSMainForm.currentMiniWellCtrl.w.Concentration[0].HasValue)
                    {
                        // "0.##" keeps at most two decimals and drops trailing zeros, so 12.3456
                        // becomes "12.35" and 3 becomes "3". A label keeps its old text when there
                        // is no value, but it is still made visible.
                        MainForm.QSMainForm.currentMiniWellCtrl.LabelFAMConcentration.Text = MainForm.QSMainForm.currentMiniWellCtrl.w.Concentration[0].Value.ToString("0.##");
                    }

                    if (MainForm.QSMainForm.currentMiniWellCtrl.w.Concentration[1].HasValue)
                    {
                        MainForm.QSMainForm.currentMiniWellCtrl.LabelVICConcentration.Text = MainForm.QSMainForm.currentMiniWellCtrl.w.Concentration[1].Value.ToString("0.##");
                    }

                    MainForm.QSMainForm.currentMiniWellCtrl.LabelFAMConcentration.Visible = true;
                    MainForm.QSMainForm.currentMiniWellCtrl.LabelVICConcentration.Visible = true;
                }
                else if (MainForm.QSMainForm.currentMiniWellCtrl.w.AssayType[0] != Well.Type_NotUsed)
                {
                    // Only the channel 1 label is shown. When neither channel is in use, no branch
                    // runs and both labels keep their current state.
                    if (MainForm.QSMainForm.currentMiniWellCtrl.w.Concentration[0].HasValue)
                    {
                        MainForm.QSMainForm.currentMiniWellCtrl.LabelFAMConcentration.Text = MainForm.QSMainForm.currentMiniWellCtrl.w.Concentration[0].Value.ToString("0.##");
                    }

                    MainForm.QSMainForm.currentMiniWellCtrl.LabelFAMConcentration.Visible = true;
                    MainForm.QSMainForm.currentMiniWellCtrl.LabelVICConcentration.Visible = false;
                }
                else if (MainForm.QSMainForm.currentMiniWellCtrl.w.AssayType[1] != Well.Type_NotUsed)
                {
                    if (MainForm.QSMainForm.currentMiniWellCtrl.w.Concentration[1].HasValue)
                    {
                        MainForm.QSMainForm.currentMiniWellCtrl.LabelVICConcentration.Text = MainForm.QSMainForm.currentMiniWellCtrl.w.Concentration[1].Value.ToString("0.##");
                    }

                    MainForm.QSMainForm.currentMiniWellCtrl.LabelFAMConcentration.Visible = false;
                    MainForm.QSMainForm.currentMiniWellCtrl.LabelVICConcentration.Visible = true;
                }
            }
        }

        private void buttonSwitch_Click(object sender, EventArgs e)
        {
            MainForm.QSMainForm.ChartReadyForNewData = false;    // reset the ChartReadyForNewData so that we can use it to check for new data in Refresh
            // Both flags are set before ShowRunNormal is called, so that call sees the updated
            // values.
            MainForm.QSMainForm.ShowRunningGraphsFullSize = false;
            MainForm.QSMainForm.ShowRunNormal();
        }

        private void borderlessButtonShowLogs_Click(object sender, EventArgs e)
        {
            // The toggle state lives in the button text itself. The text flips even when no
            // logging form exists.
            if (borderlessButtonShowLogs.Text == "Show Logs")
            {
                borderlessButtonShowLogs.Text = "Hide Logs";

                if (MainForm.QSMainForm.QSLoggingForm1 != null)
                {
                    MainForm.QSMainForm.QSLoggingForm1.Show();
                    // Show alone would leave a minimized window minimized; setting Normal restores
                    // it.
                    MainForm.QSMainForm.QSLoggingForm1.WindowState = FormWindowState.Normal;
                }
            }
            else
            {
                borderlessButtonShowLogs.Text = "Show Logs";

                if (MainForm.QSMainForm.QSLoggingForm1 != null)
                {
                    MainForm.QSMainForm.QSLoggingForm1.Hide();
                }
            }
        }
    }
}

using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Collections;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.Win32;
using WelnoRel;
using System.Globalization;
using ZedGraph;
using DravaRel;
using QLShared;
using ZenraBex.AmbientContext;

namespace ZenraBex
{
    /// <summary>
    /// The main ZenraBex form/user interface.
    /// </summary>
    public partial class MainForm : Form, IAmbientContext
    {
        public const string ZenraBexError = "ZenraBex Error";
        private const string ReturningToSetup = "Returning to Setup.";

        /// <summary>
        /// The parameters file is always read from this fixed absolute path.
        /// </summary>
        private const string ParametersINIFile = @"C:\DrariRel\Routines\Standard\Parameters.ini";

        public bool UpdateRunInitFlag;
        /// <summary>
        /// Static, so one abort request is seen by every MainForm and by every polling loop in
        /// RunPreMain.
        /// </summary>
        public static bool QSAbortRun;

        //byte [number_of_wells][number_of_droplets]
        public byte[][] AnalyzedEventClusterCallsSet;

        //These are temporary variables that are used to store the current run's data as it is being acquired from the engine.
        //There are other arrays that permanently store sets of these data after each run, however they will not be discussed here.
        //QL These array sizes originally were a fixed 1280 for wells and events, but were changed to be instance allocated when needed.
        public RunRoutine RunRoutine;
        DravaRel.ManagedSoftwareUserInterface TheQLabSoftwareUI;
        //ManagedQLEvent [number_of_droplets]
        public ManagedQLEvent[] QLEvents;
        //byte [number_of_droplets]
        public byte[] QLEventClusterCalls;

        ArrayList INIKeys;
        ArrayList INIValues;

        // there is a separate message box (user choice popup) after RunPreMain and RunPostMain
        private PostMainHint StartRunMessageBoxHint = PostMainHint.NormalPostMain;

        private Log LogEvents = null;
        private Log LogErrors = null;

        StringLogSource MyStringLog = null;
        StringErrorLogParser MyStringErrorLog = null;
        string StringForLoggerObjectString;

        private DravaRelEngineThreadsLogSource EngineThreadsLogSource = null;

        WaitDialog PostMainWaitDialog;

        /// <summary>
        /// Update the current run based on a well.
        /// </summary>
        /// <param name="w">The well results to update the current run based on.</param>
        /// <param name="NbChannels">The number of channels of color information per well.</param>
        /// <param name="C0">The concentration value of each channel.</param>
        /// <param name="LowerConfidenceC0Band95">The lower 95% confidence interval for it's correponding channel concentration.</param>
        /// <param name="UpperConfidenceC0Band95">The upper 95% confidence interval for it's correponding channel concentration.</param>
        /// <param name="LowerConfidenceC0Band68">The lower 68% confidence interval for it's correponding channel concentration.</param>
        /// <param name="UpperConfidenceC0Band68">The upper 68% confidence interval for it's correponding channel concentration.</param>
        /// <param name="Threshold">The threshold for each channel.</param>
        /// <param name="ThresholdConfidence">The confidece interval of the threshold for each channel.</param>
        /// <param name="MinWidthGate">The minimum width gate for each channel.</param>
        /// <param name="MaxWidthGate">The maximum width gate for each channel.</param>
        /// <param name="WidthGateConfidence">The confidence interval for the width gate for each channel.</param>
        /// <param name="MinQualityGate">The quality gate for each channel.</param>
        /// <param name="MinQualityGateConfidence">The confidence interval for the quality gate for each channel.</param>
        /// <param name="TriggerSigmaMultiplier">The trigger's sigma multiplier for each channel.</param>
        /// <param name="TriggerFixedOffset">The trigger's fixed offset for each channel.</param>
        /// <param name="TriggerMinAmplitude">The trigger's minimum amplitude for each channel.</param>
        /// <param name="FlowRate">The well's flow rate.</param>
        /// <param name="SampleRate">The well's sample rate.</param>
        /// <param name="WidthGateSigmaMultiplier">The width gate's sigma multiplier for each channel.</param>
        /// <param name="ColorCompensationMatrixApplied">A flag indicating whether the color compensation matrix was applied to this well or not.</param>
        /// <param name="NumberOfRejectedEvents">The number of rejected events.</param>
        /// <param name="NumberOfSaturatedEvents">The number of saturated events.</param>
        /// <param name="NumberOfVerticalStreakEvents">The number of Type3 (or vertical streak) rejects.</param>
        /// <param name="NumberOfVerticalStreaks">The number of Type3 (or vertical streak) events.</param>
        /// <param name="BaselineInfo">Baseline information for the well.</param>
        /// <param name="AdaptiveWidthGatingBins">The data for adaptive width gating for this well.</param>
        /// <param name="clusterEventsConfidence">The confidence interval for cluster events.</param>
        /// <param name="multiWellClusterEventsConfidence">The confidence interval for multi-well cluster events.</param>
        /// <param name="WasThresholded">A flag indicating if the well was thresholded or not.</param>
        /// <param name="systemVersion">System version number.</param>
        /// <param name="compensationMatrixSelectedMask">The binary representation of the selected channels.</param>
        /// QL This is a mask representing the channels available (or not) that the user may select.
        /// QL This mask is an unsigned 16 bit integer with each lower bit representing if the corresponding channel was actively measurable or not.
        /// QL 1 for measurable and 0 for not a signal to the software that running the optimizer on the channel 
        /// QL was not allowed/not possible.  Channels that are not included in the mask may be optimized by ZenraBex.
        /// <param name="colorCompensationMatrixGroupIndex">Group index of the color compensation matrix used for the run. 
        /// Currently, this can be 0 or 1. This group index is only used by the engine, which will load the compensation
        /// matrix.
        /// </param>
        /// <param name="wellDropletVolume">Volume of 1 droplet in the current well (1 nanoliters).</param>
        /// <param name="productionGatingMask">
        /// Bit-flags indicating the active channels that are used in the automated thresholding, automated 
        /// width gating, cluster analysis, data gating, and multiplex flow classification algorithms.
        /// </param>
        private void UpdateRun(Well w, int NbChannels, float[] C0,
            float[] LowerConfidenceC0Band95, float[] UpperConfidenceC0Band95,
            float[] LowerConfidenceC0Band68, float[] UpperConfidenceC0Band68,
            float[] Threshold, float[] ThresholdConfidence,
            float[] MinWidthGate, float[] MaxWidthGate, float[] WidthGateConfidence,
            float[] MinQualityGate, float[] MinQualityGateConfidence,
            float[] TriggerSigmaMultiplier, float[] TriggerFixedOffset, float[] TriggerMinAmplitude,
            float FlowRate, float SampleRate,
            float[] WidthGateSigmaMultiplier,
            bool ColorCompensationMatrixApplied,
            uint NumberOfRejectedEvents, uint NumberOfSaturatedEvents,
            uint NumberOfVerticalStreakEvents, uint NumberOfVerticalStreaks,
            QLBFileBaselineInfo[] BaselineInfo,
            QLBFileAdaptiveWidthGatingBin[][] AdaptiveWidthGatingBins,
            float clusterEventsConfidence, float multiWellClusterEventsConfidence, bool WasThresholded,
            ushort systemVersion, ushort compensationMatrixSelectedMask, uint colorCompensationMatrixGroupIndex,
            float wellDropletVolume, uint productionGatingMask)
        {
            // Fixed for live runs, so accepted droplets are always counted by the cluster
            // algorithm rather than total minus rejected.
            const bool useClusterAlgorithm = true;

            // The well is fully updated before it is passed to SPDTree[I].Init and before the well
            // controls copy it. Live results always use the cluster algorithm for accepted
            // droplets, because useClusterAlgorithm is fixed to true.
            UpdateWell(w, NbChannels, C0, LowerConfidenceC0Band95,
                UpperConfidenceC0Band95, LowerConfidenceC0Band68, UpperConfidenceC0Band68,
                Threshold, ThresholdConfidence,
                MinWidthGate, MaxWidthGate, WidthGateConfidence,
                MinQualityGate, MinQualityGateConfidence,
                TriggerSigmaMultiplier, TriggerFixedOffset, TriggerMinAmplitude,
                FlowRate, SampleRate,
                WidthGateSigmaMultiplier,
                ColorCompensationMatrixApplied,
                NumberOfRejectedEvents, NumberOfSaturatedEvents,
                NumberOfVerticalStreakEvents, NumberOfVerticalStreaks,
                BaselineInfo, AdaptiveWidthGatingBins,
                clusterEventsConfidence, multiWellClusterEventsConfidence, WasThresholded, useClusterAlgorithm, 
                systemVersion, compensationMatrixSelectedMask, colorCompensationMatrixGroupIndex, 
                wellDropletVolume, productionGatingMask);

            int I = Well.ConvertToInt(w.FixedLabel);

            // Each SPDTree gets the next batch of PeakData
            SPDTree[I].Init(SPMode.MODE_LIVE, w, RunList, (uint)NbChannels, QLEvents, QLEventGatingFlags, QLEventClusterCalls);


            // Cluster calls are stored for every well. Peak data and gating flags are only stored
            // when the chart is ready for new data.
            EventClusterCalls.Copy(QLEventClusterCalls, ref EventClusterCallsSet[I]);

            EventClusterCalls.Copy(QLEventClusterCalls, ref AnalyzedEventClusterCallsSet[I]);

            currentWellCtrl.w.Copy(w);
            currentMiniWellCtrl.w.Copy(w);

            object[] args = { w.FixedLabel };
            // Marshals the plate refresh onto the UI thread without blocking the caller.
            BeginInvoke(new UpdateRunPlateDelegate(UpdateRunPlate), args);

            //Capture peak data for event plot when new data is available.
            if (ChartReadyForNewData)
            {
                // The flag is cleared before capturing, so only this well's droplet data goes to
                // the event plot until the flag is raised again.
                ChartReadyForNewData = false;

                PeakDataSet[I] = QLEvents;
                AnalyzedPeakDataSet[I] = QLEvents;

                EventGatingFlags.Copy(QLEventGatingFlags, ref EventGatingFlagsSet[I]);

                EventGatingFlags.Copy(QLEventGatingFlags, ref AnalyzedEventGatingFlagsSet[I]);
                // havePeakData is set on the UI thread, and only then is the run view refreshed.
                // BeginInvoke queues this work and returns without waiting for it.
                BeginInvoke((Action)(() =>
                {
                    havePeakData = true;
                    ShowRunNormal();
                }));
            }
        }

        /// <summary>
        /// Updates a well when a run is completed.
        /// </summary>
        /// <param name="w">Well to update.</param>
        /// <param name="NbChannels">The number of channels.</param>
        /// <param name="C0">An array of the concentration,index I holds concentration for channel I.</param>
        /// <param name="LowerConfidenceC0Band95">An array of the lower 95% confidence bound for concentration, index I is the lower bound of channel I.</param>
        /// <param name="UpperConfidenceC0Band95">An array of the upper 95% confidence bound for concentration, index I is the upper bound of channel I.</param>
        /// <param name="LowerConfidenceC0Band68">An array of the lower standard deviation of concentration, index I is the lower standard deviation of concentration for channel I.</param>
        /// <param name="UpperConfidenceC0Band68">An array of the upper standard deviation of concentration, index I is the upper standard deviation of concentration for channel I.</param>
        /// <param name="Threshold">Manual/Auto threshold on run completion, set to 0 if manual selection otherwise value will be refreshed shortly after run completion from our calculations.</param>
        /// <param name="ThresholdConfidence">Confidence interval for our threshold, this may be removed in the future.</param>
        /// <param name="MinWidthGate">Array of minimum width gate values. </param>
        /// <param name="MaxWidthGate">Array of maximum width gate values. </param>
        /// <param name="WidthGateConfidence">Array of all width gates' confidence, if manual value will be zero.</param>
        /// <param name="MinQualityGate">Array of minimum quality gate values.</param>
        /// <param name="MinQualityGateConfidence">Array of all quality gates' confidence, if manual value will be zero.</param>
        /// <param name="TriggerSigmaMultiplier">Array of the trigger sigma multiplier per channel.</param>
        /// <param name="TriggerFixedOffset">Array of the trigger fixed offset per channel.</param>
        /// <param name="TriggerMinAmplitude">Array of the trigger minimum amplitude per channel.</param>
        /// <param name="FlowRate">The flow rate for the run.</param>
        /// <param name="SampleRate">The sample rate for the run.</param>
        /// <param name="ColorCompensationMatrixApplied">Whether color compensation matrix was applied to the well after the run or not.</param>
        /// <param name="NumberOfRejectedEvents">Number of events that were rejected.</param>
        /// <param name="NumberOfSaturatedEvents">Number of events that were saturated from the RITE detector.</param>
        /// <param name="NumberOfVerticalStreakEvents">Event type 3 per well.</param>
        /// <param name="NumberOfVerticalStreaks">Number of vertical streaks.</param>
        /// <param name="BaselineInfo">Baseline information.</param>
        /// <param name="AdaptiveWidthGatingBins">The Adaptive Width Gating confidence bins.</param>
        /// <param name="clusterEventsConfidence">The confidence interval for cluster events.</param>
        /// <param name="multiWellClusterEventsConfidence">The confidence interval for multi-well cluster events.</param>
        /// <param name="WasThresholded">A flag indicating if the well was thresholded or not.</param>
        /// <param name="useClusterAlgorithm">Determines what algorithm should be used to calculate total accepeted droplets. If true
        /// Cluster Algorithm will be used, else accepted dropelts will be sum of total number of dropelts minus the rejected.</param>
        /// <param name="systemVersion">
        /// Version number of the system this run was produced on.
        /// </param>
        /// <param name="compensationMatrixSelectedMask">The mask of selected channels during the run (i.e., applied matrix)</param>
        /// QL This is a mask representing the channels available (or not) that the user may select.
        /// QL This mask is an unsigned 16 bit integer with each lower bit representing if the corresponding channel was actively measurable or not.
        /// QL 1 for measurable and 0 for not a signal to the software that running the optimizer on the channel 
        /// QL was not allowed/not possible.  Channels that are not included in the mask may be optimized by ZenraBex.
        /// <param name="colorCompensationMatrixGroupIndex">Group index of the color compensation matrix used for the run. 
        /// Currently, this can be 0 or 1. This group index is only used by the engine, which will load the compensation
        /// matrix.
        /// </param>
        /// <param name="wellDropletVolume">Volume of 1 droplet in the current well (1 nanoliters).</param>
        /// <param name="productionGatingMask">
        /// Bit-flags indicating the active channels that are used in the automated thresholding, automated 
        /// width gating, cluster analysis, data gating, and multiplex flow classification algorithms.
        /// </param>
        private void UpdateWell(Well w, int NbChannels, float[] C0,
            float[] LowerConfidenceC0Band95, float[] UpperConfidenceC0Band95,
            float[] LowerConfidenceC0Band68, float[] UpperConfidenceC0Band68,
            float[] Threshold, float[] ThresholdConfidence,
            float[] MinWidthGate, float[] MaxWidthGate, float[] WidthGateConfidence,
            float[] MinQualityGate, float[] MinQualityGateConfidence,
            float[] TriggerSigmaMultiplier, float[] TriggerFixedOffset, float[] TriggerMinAmplitude,
            float FlowRate, float SampleRate,
            float[] WidthGateSigmaMultiplier,
            bool ColorCompensationMatrixApplied,
            uint NumberOfRejectedEvents, uint NumberOfSaturatedEvents,
            uint NumberOfVerticalStreakEvents, uint NumberOfVerticalStreaks,
            QLBFileBaselineInfo[] BaselineInfo,
            QLBFileAdaptiveWidthGatingBin[][] AdaptiveWidthGatingBins,
            float clusterEventsConfidence, float multiWellClusterEventsConfidence, bool WasThresholded, 
            bool useClusterAlgorithm,
            ushort systemVersion, ushort compensationMatrixSelectedMask, uint colorCompensationMatrixGroupIndex,
            float wellDropletVolume, uint productionGatingMask)
        {
            // Only channels 0 and 1 are copied, whatever NbChannels says. Every per-channel array
            // must therefore hold at least two entries, and BaselineInfo at least three, because
            // index 2 is the SUM channel.
            int Ch0 = 0;
            int Ch1 = 1;

            int SUMChIndex = 2;

            w.FlowRate = FlowRate;
            w.SampleRate = SampleRate;
            w.ColorCompensationMatrixApplied = ColorCompensationMatrixApplied;
            w.NumberOfRejectedEvents = NumberOfRejectedEvents;
            w.NumberOfSaturatedEvents = NumberOfSaturatedEvents;

            // A well loaded from file keeps NumberOfVerticalStreaks but not this reject count.
            w.VerticalStreakRejects = (int)NumberOfVerticalStreakEvents; // this is reset each run, when a well is loaded from file it is NOT kept in sync with w.NumberOfVerticalStreaks
            w.NumberOfVerticalStreaks = NumberOfVerticalStreaks;

            //These will be overwritten in the next run.
            if (!UpdateRunInitFlag)
            {
                // When UpdateRunInitFlag is set, the concentration and confidence values already
                // on the well are kept. Every other field below is still overwritten from the
                // engine's data.
                w.Concentration[Ch0] = C0[Ch0];
                w.MinConfidenceInterval[Ch0] = LowerConfidenceC0Band95[Ch0];
                w.MaxConfidenceInterval[Ch0] = UpperConfidenceC0Band95[Ch0];
                w.MinConfidenceInterval68[Ch0] = LowerConfidenceC0Band68[Ch0];
                w.MaxConfidenceInterval68[Ch0] = UpperConfidenceC0Band68[Ch0];
            }
            // Negative thresholds from the engine are clamped to zero, for example -3.5 becomes 0.
            w.Threshold[Ch0] = Math.Max(0.0f, Threshold[Ch0]);
            w.ThresholdConfidence[Ch0] = ThresholdConfidence[Ch0];

            // Fresh engine results discard any manual or multi-well threshold, and the well falls
            // back to single-well automatic settings.
            w.ManualThreshold[Ch0] = null;
            w.MultiWellThreshold[Ch0] = null;
            w.MultiWellThresholdConfidence[Ch0] = 0.0f;
            w.MultiWellManualThreshold[Ch0] = null;

            w.UseClusterAlgorithm[Ch0] = useClusterAlgorithm;

            w.UseManualSetting[Ch0] = false;
            w.UseSingleWell[Ch0] = true;

            w.WidthGateSigmaMultiplier[Ch0] = WidthGateSigmaMultiplier[Ch0];
            w.MinWidthGate[Ch0] = MinWidthGate[Ch0];
            w.MaxWidthGate[Ch0] = MaxWidthGate[Ch0];
            // The engine supplies one width gate confidence per channel, and it is used for both
            // the minimum and the maximum gate.
            w.MinWidthGateConfidence[Ch0] = WidthGateConfidence[Ch0];
            w.MaxWidthGateConfidence[Ch0] = WidthGateConfidence[Ch0];
            w.MinQualityGate[Ch0] = MinQualityGate[Ch0];
            w.MinQualityGateConfidence[Ch0] = MinQualityGateConfidence[Ch0];
            w.TriggerSigmaMultiplier[Ch0] = TriggerSigmaMultiplier[Ch0];
            w.TriggerFixedOffset[Ch0] = TriggerFixedOffset[Ch0];
            w.TriggerMinAmplitude[Ch0] = TriggerMinAmplitude[Ch0];
            w.BaselineInfo[Ch0].Mean = BaselineInfo[Ch0].Mean;
            w.BaselineInfo[Ch0].Stdev = BaselineInfo[Ch0].Stdev;
            w.BaselineInfo[Ch0].Min = BaselineInfo[Ch0].Min;
            w.BaselineInfo[Ch0].Max = BaselineInfo[Ch0].Max;
            w.BaselineInfo[Ch0].Initial = BaselineInfo[Ch0].Initial;
            w.BaselineInfo[Ch0].BuffersProcessed = BaselineInfo[Ch0].BuffersProcessed;
            w.BaselineInfo[Ch0].BuffersUsed = BaselineInfo[Ch0].BuffersUsed;

            //These are overwritten in the next run.
            if (!UpdateRunInitFlag)
            {
                w.Concentration[Ch1] = C0[Ch1];
                w.MinConfidenceInterval[Ch1] = LowerConfidenceC0Band95[Ch1];
                w.MaxConfidenceInterval[Ch1] = UpperConfidenceC0Band95[Ch1];
                w.MinConfidenceInterval68[Ch1] = LowerConfidenceC0Band68[Ch1];
                w.MaxConfidenceInterval68[Ch1] = UpperConfidenceC0Band68[Ch1];
            }
            w.Threshold[Ch1] = Math.Max(0.0f, Threshold[Ch1]);
            w.ThresholdConfidence[Ch1] = ThresholdConfidence[Ch1];

            w.ManualThreshold[Ch1] = null;
            w.MultiWellThreshold[Ch1] = null;
            w.MultiWellThresholdConfidence[Ch1] = 0.0f;
            w.MultiWellManualThreshold[Ch1] = null;

            w.UseClusterAlgorithm[Ch1] = useClusterAlgorithm;

            w.UseManualSetting[Ch1] = false;
            w.UseSingleWell[Ch1] = true;
            w.WidthGateSigmaMultiplier[Ch1] = WidthGateSigmaMultiplier[Ch1];
            w.MinWidthGate[Ch1] = MinWidthGate[Ch1];
            w.MaxWidthGate[Ch1] = MaxWidthGate[Ch1];
            w.MinWidthGateConfidence[Ch1] = WidthGateConfidence[Ch1];
            w.MaxWidthGateConfidence[Ch1] = WidthGateConfidence[Ch1];
            w.MinQualityGate[Ch1] = MinQualityGate[Ch1];
            w.MinQualityGateConfidence[Ch1] = MinQualityGateConfidence[Ch1];
            w.TriggerSigmaMultiplier[Ch1] = TriggerSigmaMultiplier[Ch1];
            w.TriggerFixedOffset[Ch1] = TriggerFixedOffset[Ch1];
            w.TriggerMinAmplitude[Ch1] = TriggerMinAmplitude[Ch1];
            w.BaselineInfo[Ch1].Mean = BaselineInfo[Ch1].Mean;
            w.BaselineInfo[Ch1].Stdev = BaselineInfo[Ch1].Stdev;
            w.BaselineInfo[Ch1].Min = BaselineInfo[Ch1].Min;
            w.BaselineInfo[Ch1].Max = BaselineInfo[Ch1].Max;
            w.BaselineInfo[Ch1].Initial = BaselineInfo[Ch1].Initial;
            w.BaselineInfo[Ch1].BuffersProcessed = BaselineInfo[Ch1].BuffersProcessed;
            w.BaselineInfo[Ch1].BuffersUsed = BaselineInfo[Ch1].BuffersUsed;

            // BaselineInfo index 2 holds the SUM channel and feeds the well's SUM baseline instead
            // of a per-channel slot.
            w.SUMBaselineInfo.Mean = BaselineInfo[SUMChIndex].Mean;
            w.SUMBaselineInfo.Stdev = BaselineInfo[SUMChIndex].Stdev;
            w.SUMBaselineInfo.Min = BaselineInfo[SUMChIndex].Min;
            w.SUMBaselineInfo.Max = BaselineInfo[SUMChIndex].Max;
            w.SUMBaselineInfo.Initial = BaselineInfo[SUMChIndex].Initial;
            w.SUMBaselineInfo.BuffersProcessed = BaselineInfo[SUMChIndex].BuffersProcessed;
            w.SUMBaselineInfo.BuffersUsed = BaselineInfo[SUMChIndex].BuffersUsed;

            // The bins are copied into the well's own storage.
            AdaptiveWidthGating.Copy(AdaptiveWidthGatingBins, ref w.AdaptiveWidthGatingBins, false);

            w.ClusterEventsConfidence = clusterEventsConfidence;
            w.MultiWellClusterEventsConfidence = multiWellClusterEventsConfidence;
            w.WasThresholded = WasThresholded;

            // These are used when saving a run to disk.
            w.CompensationMatrixSelectedMask = compensationMatrixSelectedMask;
            w.SystemVersion = systemVersion;
            w.ColorCompensationMatrixGroupIndex = colorCompensationMatrixGroupIndex;

            // Set droplet volume and production mask.
            w.DropletVolume = wellDropletVolume;
            w.ProductionGatingMask = productionGatingMask;
        }

        /// <summary>
        /// Flattens every section of the parameters file into INIKeys and INIValues as parallel
        /// lists, where index i of one matches index i of the other. Section names are dropped, so
        /// a key that appears in two sections is kept twice.
        /// </summary>
        private Boolean ReadParametersINI()
        {
            IniFile ParametersINI = new IniFile(ParametersINIFile);

            if (ParametersINI == null)
            {
                return false;
            }

            if (INIKeys == null)
            {
                INIKeys = new ArrayList();
            }
            if (INIKeys == null)
            {
                return false;
            }

            if (INIValues == null)
            {
                INIValues = new ArrayList();
            }
            if (INIValues == null)
            {
                INIKeys = null;
                return false;
            }

            // Both lists are emptied on every call, so rereading the file does not add the same
            // pairs again.
            INIKeys.Clear();
            INIValues.Clear();

            ArrayList SectionNames = ParametersINI.GetSectionNames();

            // A file with no sections counts as a failure.
            if (SectionNames == null || SectionNames.Count == 0)
            {
                return false;
            }

            foreach (string SectionName in SectionNames)
            {
                ArrayList KeyValuesList = null;
                ArrayList KeyList = ParametersINI.GetSection(SectionName, out KeyValuesList);

                if (KeyList != null &&
                    KeyValuesList != null &&
                    KeyList.Count == KeyValuesList.Count)
                {
                    // Keys and values are added as pairs, which keeps the two lists the same
                    // length.
                    int NumOfPairs = KeyList.Count;
                    for (int i = 0; i < NumOfPairs; i++)
                    {
                        INIKeys.Add(KeyList[i]);
                        INIValues.Add(KeyValuesList[i]);
                    }
                }
                else
                {
                    // A section whose key and value counts differ stops the read with false. Pairs
                    // from earlier sections stay in the lists.
                    return false;
                }
            }

            return true;
        }



        /// <summary>
        /// Runs the pre main routine.
        /// </summary>
        /// <param name="runRoutineStatus">The status.</param>
        /// <param name="cleanupOnError">Whether to cleanup or not.</param>
        /// <returns>The status result after running the routine.</returns>
        private RunEngineResponse RunPreMain(out int runRoutineStatus, bool cleanupOnError = true)
        {
            // MainPre.qtl runs with no user interface attached, because only MainPost.qtl gets
            // one.
            runRoutineStatus = LoadAndStartRoutine("MainPre.qtl");

            // On a load or start failure the run is marked aborted and the user is told. The
            // engine logger's text is copied to the error log. Cleanup runs only when
            // cleanupOnError is true.
            if (runRoutineStatus != (int)RunStatus.RUN_STATUS_NO_ERROR)
            {
                SetInstrumentRunState(InstrumentStatus.RunStates.RunAborted);

                if (runRoutineStatus == (int)RunStatus.RUN_STATUS_ROUTINE_FILE_NOT_FOUND ||
                    runRoutineStatus == (int)RunStatus.RUN_STATUS_FILE_NOT_FOUND)
                {
                    // For missing-file statuses, the routine file name is included so the user can
                    // see which file was sought.
                    ShowMessageBox(String.Format("{0}\nRoutine File Name: \"{1}\"\n{2}", RunRoutine.StatusString(runRoutineStatus), RunRoutine.RoutineFileName, ReturningToSetup), ZenraBexError);
                }
                else
                {
                    ShowMessageBox(RunRoutine.StatusString(runRoutineStatus) + "\nReturning to Setup.", ZenraBexError);
                }

                StringForLoggerObjectString = RunRoutine.Logger.GetStorageString();
                if (StringForLoggerObjectString.Length > 0)
                {
                    MyStringErrorLog.Log(StringForLoggerObjectString);
                }

                if (cleanupOnError)
                {
                    Cleanup();
                }

                return RunEngineResponse.FAIL;
            }

            // Polls every 500 ms with no time limit. The only ways out are a terminal engine
            // status or QSAbortRun being set. Thread.Sleep blocks the calling thread for the whole
            // wait.
            while (!QSAbortRun)
            {
                runRoutineStatus = RunRoutine.EngineStatus();

                if (runRoutineStatus == (int)RunStatus.RUN_STATUS_ROUTINE_COMPLETED ||
                    runRoutineStatus == (int)RunStatus.RUN_STATUS_ROUTINE_COMPLETED_WITH_ERROR ||
                    runRoutineStatus == (int)RunStatus.RUN_STATUS_DETECTED_INSTRUMENT_ERROR)
                {
                    break;
                }

                System.Threading.Thread.Sleep(500);
            }

            // SUCCEED only means the wait loop ended. A routine that completed with an error, an
            // instrument error, or a raised QSAbortRun all return SUCCEED too, so callers must
            // inspect runRoutineStatus to tell them apart.
            return RunEngineResponse.SUCCEED;
        }

        /// <summary>
        /// Runs the main well routine.
        /// </summary>
        /// <param name="PostMainHint">Any message encountered.</param>
        /// <param name="RunRoutineStatus">The result.</param>
        /// <returns>Whether it succeeded or not.</returns>
        private RunEngineResponse RunPostMain(PostMainHint PostMainHint, int RunRoutineStatus)
        {
            // Stored for the message box shown after post-main.
            StartRunMessageBoxHint = PostMainHint;

            // Statuses other than NO_ERROR and ROUTINE_COMPLETED are logged in place of the hint's
            // message. Post-main still runs afterwards in every case.
            if (RunRoutineStatus != (int)RunStatus.RUN_STATUS_NO_ERROR &&
                RunRoutineStatus != (int)RunStatus.RUN_STATUS_ROUTINE_COMPLETED)
            {
                if (RunRoutineStatus == (int)RunStatus.RUN_STATUS_ROUTINE_FILE_NOT_FOUND ||
                    RunRoutineStatus == (int)RunStatus.RUN_STATUS_FILE_NOT_FOUND)
                {
                    MyStringErrorLog.Log(String.Format("{0}\nRoutine File Name: \"{1}\"", RunRoutine.StatusString(RunRoutineStatus), RunRoutine.RoutineFileName));
                }
                else
                {
                    MyStringErrorLog.Log(RunRoutine.StatusString(RunRoutineStatus));
                }
            }
            else
            {
                switch (PostMainHint)
                {
                    case PostMainHint.UserAbortedPreMain:
                    case PostMainHint.UserAbortedMainWell:
                        {
                            break;
                        }

                    case PostMainHint.ErrorInPreMain:
                        {
                            break;
                        }

                    case PostMainHint.ErrorInMainWell:
                        {
                            break;
                        }

                    case PostMainHint.CarrierFluidLevelCritical:
                        {
                            MyStringErrorLog.Log("Carrier Container fluid level is critically low.");
                            break;
                        }

                    case PostMainHint.WasteFluidLevelCritical:
                        {
                            MyStringErrorLog.Log("Waste Container fluid level is critically high.");
                            break;
                        }

                    case PostMainHint.UserAbortedAfterPreMainDueToDetectedInstrumentError:
                        {
                            MyStringErrorLog.Log("User aborted run after Pre-Main routine due to detected instrument error.");
                            break;
                        }

                    case PostMainHint.UserAbortedAfterMainWellDueToDetectedInstrumentError:
                        {
                            MyStringErrorLog.Log("User aborted run after Main-Well routine due to detected instrument error.");
                            break;
                        }

                    case PostMainHint.ErrorGettingLogicalModuleForDetector:
                        {
                            MyStringErrorLog.Log("Error getting logical module for detector.");
                            break;
                        }

                    case PostMainHint.UserAbortedBeforeMainWellDueToOpenBottleAccessDoor:
                        {
                            MyStringErrorLog.Log("User aborted run before Main-Well routine due to an open bottle access door.");
                            break;
                        }

                    case PostMainHint.UserAbortedBeforeMainWellDueToUnstableFluidLevels:
                        {
                            MyStringErrorLog.Log("User aborted run before Main-Well routine due to unstable fluid levels.");
                            break;
                        }

                    case PostMainHint.UserAbortedAfterContinuationFromDetectedInstrumentError:
                        {
                            MyStringErrorLog.Log("User aborted after continuation of detected instrument error.");
                            break;
                        }

                    case PostMainHint.ContinuationFromDetectedInstrumentErrorResultedInAdditionalErrors:
                        {
                            MyStringErrorLog.Log("Continuation from detected instrument error resulted in additional errors.");
                            break;
                        }

                    case PostMainHint.ErrorLockingPlateAccessDoor:
                        {
                            MyStringErrorLog.Log("Error locking plate access door.");
                            break;
                        }

                    case PostMainHint.ErrorFindingChemistryConfiguration:
                        {
                            MyStringErrorLog.Log("Error finding chemistry configuration for well.");
                            break;
                        }

                    case PostMainHint.StandardRoutinesFolderDoesNotExist:
                        {
                            MyStringErrorLog.Log("Standard routines folder for chemistry configuration doesn't exist.");
                            break;
                        }

                    default:
                        {
                            break;
                        }
                }
            }


            //Run Post Main

            try
            {
                PostMainWaitDialog = new WaitDialog();
            }
            catch (Exception ex)
            {
                MyStringErrorLog.Log(String.Format("Error Creating Wait Dialog.  Exception: {0}", ex.Message));
            }

            // Each hint picks which post-main operation runs and the dialog's title. Invoke runs
            // ShowDialog modally on the UI thread, so this thread waits until the dialog closes.
            if (PostMainWaitDialog != null)
            {
                try
                {
                    switch (PostMainHint)
                    {
                        case PostMainHint.UserAbortedPreMain:
                        case PostMainHint.UserAbortedMainWell:
                        case PostMainHint.UserAbortedAfterPreMainDueToDetectedInstrumentError:
                        case PostMainHint.UserAbortedAfterMainWellDueToDetectedInstrumentError:
                        case PostMainHint.UserAbortedBeforeMainWellDueToOpenBottleAccessDoor:
                        case PostMainHint.UserAbortedBeforeMainWellDueToUnstableFluidLevels:
                        case PostMainHint.UserAbortedAfterContinuationFromDetectedInstrumentError:
                            {
                                PostMainWaitDialog.AddAsyncOp(UserAbortedRunPostMain);
                                PostMainWaitDialog.Title = "ZenraBex Is Aborting The Run.  Please Wait...";
                                Invoke((Action)(() =>
                                {
                                    PostMainWaitDialog.ShowDialog(this);
                                }));

                                break;
                            }

                        case PostMainHint.ErrorInPreMain:
                        case PostMainHint.ErrorInMainWell:
                        case PostMainHint.ErrorGettingLogicalModuleForDetector:
                        case PostMainHint.ContinuationFromDetectedInstrumentErrorResultedInAdditionalErrors:
                        case PostMainHint.ErrorLockingPlateAccessDoor:
                        case PostMainHint.ErrorFindingChemistryConfiguration:
                        case PostMainHint.StandardRoutinesFolderDoesNotExist:
                            {
                                PostMainWaitDialog.AddAsyncOp(ErrorAbortRunPostMain);
                                PostMainWaitDialog.Title = "Error In ZenraBex Run.  Aborting.  Please Wait...";
                                Invoke((Action)(() =>
                                {
                                    PostMainWaitDialog.ShowDialog(this);
                                }));

                                break;
                            }
                        case PostMainHint.CarrierFluidLevelCritical:
                            {
                                PostMainWaitDialog.AddAsyncOp(CriticalFluidLevelRunPostMain);
                                PostMainWaitDialog.Title = "Carrier Container fluid level is critically low.  Please Wait...";
                                Invoke((Action)(() =>
                                {
                                    PostMainWaitDialog.ShowDialog(this);
                                }));

                                break;
                            }
                        case PostMainHint.WasteFluidLevelCritical:
                            {
                                PostMainWaitDialog.AddAsyncOp(CriticalFluidLevelRunPostMain);
                                PostMainWaitDialog.Title = "Waste Container fluid level is critically high.  Please Wait...";
                                Invoke((Action)(() =>
                                {
                                    PostMainWaitDialog.ShowDialog(this);
                                }));

                                break;
                            }
                        default:
                            {
                                // NormalPostMain lands here with no title set.
                                // NormalAbortRunPostMain does not change the title either, unlike
                                // UserAbortedRunPostMain.
                                PostMainWaitDialog.AddAsyncOp(NormalAbortRunPostMain);
                                Invoke((Action)(() =>
                                {
                                    PostMainWaitDialog.ShowDialog(this);
                                }));

                                break;
                            }
                    }
                }
                catch (Exception ex)
                {
                    MyStringErrorLog.Log(String.Format("Error with Wait Dialog.  Exception: {0}", ex.Message));
                    MyStringErrorLog.Log("Trying to Run Post-Main - No Wait Dialog.");
                    // Fallback when the dialog path throws: post-main is run directly on this
                    // thread.
                    try
                    {
                        UserAbortedRunPostMain();
                    }
                    catch (Exception ex2)
                    {
                        MyStringErrorLog.Log(String.Format("Unable to Run Post-Main - No Wait Dialog.  Exception: {0}", ex2.Message));
                        MyStringErrorLog.Log("Trying to Turn Off Detector LED's and PMT's (or MPPC's) - No Wait Dialog.");
                        // Each shutdown step has its own try block, so the pump stop is still
                        // attempted when turning off the LEDs and PMTs fails.
                        try
                        {
                            WaitForEngineIdle();
                            LoadAndStartRoutine("TurnOffLEDsandPMTs.qtl");
                            WaitForEngineIdle();
                        }
                        catch (Exception ex3)
                        {
                            MyStringErrorLog.Log(String.Format("Unable to Turn Off Detector LED's and PMT's (or MPPC's) - No Wait Dialog.  Exception: {0}", ex3.Message));
                        }
                        MyStringErrorLog.Log("Trying to Stop Peristaltic Pump - No Wait Dialog.");
                        try
                        {
                            WaitForEngineIdle();
                            LoadAndStartRoutine("StopPeristalticPump.qtl");
                            WaitForEngineIdle();
                        }
                        catch (Exception ex3)
                        {
                            MyStringErrorLog.Log(String.Format("Unable to Stop Peristaltic Pump - No Wait Dialog.  Exception: {0}", ex3.Message));
                        }
                    }
                }
            }
            else
            {
                // With no wait dialog, post-main runs directly, with the same fallback shutdown
                // steps as above.
                try
                {
                    UserAbortedRunPostMain();
                }
                catch (Exception ex)
                {
                    MyStringErrorLog.Log(String.Format("Unable to Run Post-Main - Last Effort.  Exception: {0}", ex.Message));
                    MyStringErrorLog.Log("Trying to Turn Off Detector LED's and PMT's (or MPPC's) - Last Effort.");
                    try
                    {
                        WaitForEngineIdle();
                        LoadAndStartRoutine("TurnOffLEDsandPMTs.qtl");
                        WaitForEngineIdle();
                    }
                    catch (Exception ex3)
                    {
                        MyStringErrorLog.Log(String.Format("Unable to Turn Off Detector LED's and PMT's (or MPPC's) - Last Effort.  Exception: {0}", ex3.Message));
                    }
                    MyStringErrorLog.Log("Trying to Stop Peristaltic Pump - Last Effort.");
                    try
                    {
                        WaitForEngineIdle();
                        LoadAndStartRoutine("StopPeristalticPump.qtl");
                        WaitForEngineIdle();
                    }
                    catch (Exception ex3)
                    {
                        MyStringErrorLog.Log(String.Format("Unable to Stop Peristaltic Pump - Last Effort.  Exception: {0}", ex3.Message));
                    }
                }
            }

            // Cleanup runs after every post-main path, including the ones where every fallback
            // failed.
            Cleanup();

            // Only NormalPostMain marks the run complete, and every other hint marks it aborted.
            // FAIL is returned for the error hints. User aborts, critical fluid levels and unknown
            // hints return SUCCEED.
            switch (PostMainHint)
            {
                case PostMainHint.NormalPostMain:
                    {
                        SetInstrumentRunState(InstrumentStatus.RunStates.RunComplete);
                        return RunEngineResponse.SUCCEED;
                    }

                case PostMainHint.UserAbortedPreMain:
                    {
                        SetInstrumentRunState(InstrumentStatus.RunStates.RunAborted);
                        return RunEngineResponse.SUCCEED;
                    }

                case PostMainHint.ErrorInPreMain:
                    {
                        SetInstrumentRunState(InstrumentStatus.RunStates.RunAborted);
                        return RunEngineResponse.FAIL;
                    }

                case PostMainHint.ErrorInMainWell:
                    {
                        SetInstrumentRunState(InstrumentStatus.RunStates.RunAborted);
                        return RunEngineResponse.FAIL;
                    }

                case PostMainHint.UserAbortedMainWell:
                case PostMainHint.CarrierFluidLevelCritical:
                case PostMainHint.WasteFluidLevelCritical:
                    {
                        SetInstrumentRunState(InstrumentStatus.RunStates.RunAborted);
                        return RunEngineResponse.SUCCEED;
                    }

                case PostMainHint.UserAbortedAfterPreMainDueToDetectedInstrumentError:
                    {
                        SetInstrumentRunState(InstrumentStatus.RunStates.RunAborted);
                        return RunEngineResponse.SUCCEED;
                    }

                case PostMainHint.UserAbortedAfterMainWellDueToDetectedInstrumentError:
                    {
                        SetInstrumentRunState(InstrumentStatus.RunStates.RunAborted);
                        return RunEngineResponse.SUCCEED;
                    }

                case PostMainHint.ErrorGettingLogicalModuleForDetector:
                    {
                        SetInstrumentRunState(InstrumentStatus.RunStates.RunAborted);
                        return RunEngineResponse.FAIL;
                    }

                case PostMainHint.UserAbortedBeforeMainWellDueToOpenBottleAccessDoor:
                    {
                        SetInstrumentRunState(InstrumentStatus.RunStates.RunAborted);
                        return RunEngineResponse.SUCCEED;
                    }

                case PostMainHint.UserAbortedBeforeMainWellDueToUnstableFluidLevels:
                    {
                        SetInstrumentRunState(InstrumentStatus.RunStates.RunAborted);
                        return RunEngineResponse.SUCCEED;
                    }

                case PostMainHint.UserAbortedAfterContinuationFromDetectedInstrumentError:
                    {
                        SetInstrumentRunState(InstrumentStatus.RunStates.RunAborted);
                        return RunEngineResponse.SUCCEED;
                    }

                case PostMainHint.ContinuationFromDetectedInstrumentErrorResultedInAdditionalErrors:
                    {
                        SetInstrumentRunState(InstrumentStatus.RunStates.RunAborted);
                        return RunEngineResponse.FAIL;
                    }

                case PostMainHint.ErrorLockingPlateAccessDoor:
                    {
                        SetInstrumentRunState(InstrumentStatus.RunStates.RunAborted);
                        return RunEngineResponse.FAIL;
                    }

                case PostMainHint.ErrorFindingChemistryConfiguration:
                    {
                        SetInstrumentRunState(InstrumentStatus.RunStates.RunAborted);
                        return RunEngineResponse.FAIL;
                    }

                case PostMainHint.StandardRoutinesFolderDoesNotExist:
                    {
                        SetInstrumentRunState(InstrumentStatus.RunStates.RunAborted);
                        return RunEngineResponse.FAIL;
                    }

                default:
                    {
                        SetInstrumentRunState(InstrumentStatus.RunStates.RunAborted);
                        return RunEngineResponse.SUCCEED;
                    }
            }
        }


        private void WaitForEngineIdle(double MinimumWaitSeconds)
        {
            const int maxWaitMinutes = 15;

            int RunRoutineStatus;
            // Both deadlines are measured from the same moment: MinimumWaitSeconds for the
            // shortest wait, 15 minutes for the longest.
            DateTime endTime = DateTime.Now;
            DateTime maxEndTime = new DateTime(endTime.Ticks);
            endTime = endTime.AddSeconds(MinimumWaitSeconds);
            maxEndTime = maxEndTime.AddMinutes(maxWaitMinutes);

            // Polls at least once. A routine that has already finished breaks out on the first
            // status read.
            do
            {
                RunRoutineStatus = RunRoutine.EngineStatus();

                if (RunRoutineStatus == (int)RunStatus.RUN_STATUS_ROUTINE_COMPLETED ||
                    RunRoutineStatus == (int)RunStatus.RUN_STATUS_ROUTINE_COMPLETED_WITH_ERROR ||
                    RunRoutineStatus == (int)RunStatus.RUN_STATUS_DETECTED_INSTRUMENT_ERROR)
                {
                    break;
                }
                else
                {
                    GuiHelper.Wait(500);
                }
            }
            while (DateTime.Now < maxEndTime);

            // Pads the call to a minimum length whether or not the engine finished early. With the
            // default of 2 seconds and a routine that completes after 0.5 s, this loop waits about
            // another 1.5 s.
            while (DateTime.Now < endTime)
            {
                GuiHelper.Wait(500);
            }
        }

        /// <summary>
        /// The default minimum wait of 2 seconds is used by every post-main and fallback step.
        /// </summary>
        private void WaitForEngineIdle()
        {
            WaitForEngineIdle(2);
        }

        private void UserAbortedRunPostMain()
        {
            // Waits for whatever routine is still running before MainPost.qtl is loaded. It waits
            // again afterwards so the caller returns only once post-main has finished.
            WaitForEngineIdle();
            if (PostMainWaitDialog != null)
            {
                // The title is changed through BeginInvoke because this runs as the dialog's
                // asynchronous operation, off the UI thread.
                BeginInvoke((Action)(() =>
                {
                    PostMainWaitDialog.Title = "ZenraBex Run Completing.  Please Wait...";
                }));
            }
            LoadAndStartRoutine("MainPost.qtl");
            WaitForEngineIdle();
        }

        /// <summary>
        /// Error aborts run the same post-main sequence as a user abort, including the title
        /// change.
        /// </summary>
        private void ErrorAbortRunPostMain()
        {
            UserAbortedRunPostMain();
        }

        /// <summary>
        /// Critical fluid levels run the same post-main sequence as a user abort; only the dialog
        /// title set earlier differs.
        /// </summary>
        private void CriticalFluidLevelRunPostMain()
        {
            UserAbortedRunPostMain();
        }

        /// <summary>
        /// Same sequence as UserAbortedRunPostMain, but it leaves the dialog title unchanged.
        /// </summary>
        private void NormalAbortRunPostMain()
        {
            WaitForEngineIdle();
            LoadAndStartRoutine("MainPost.qtl");
            WaitForEngineIdle();
        }

        private int LoadAndStartRoutine(string RoutineName)
        {
            // Only MainPost.qtl runs with a user interface attached, and a new one is created on
            // each call. Every other routine runs with none.
            switch (RoutineName)
            {
                case "MainPost.qtl":
                    {
                        TheQLabSoftwareUI = new ManagedSoftwareUserInterface();
                        RunRoutine.Engine.SetCurrentUserInterface(TheQLabSoftwareUI);
                        break;
                    }

                default:
                    {
                        RunRoutine.Engine.SetCurrentUserInterface(null);
                        break;
                    }
            }

            //ZenraBex Error Logging
            if (LogEvents != null)
            {
                LogEvents.Flush();
            }

            if (LogErrors != null)
            {
                LogErrors.Flush();
            }

            //QL Engine threads Error Logging
            if (EngineThreadsLogSource != null)
            {
                if (LogEvents != null)
                {
                    LogEvents.RemoveLogSource(EngineThreadsLogSource);
                }
                EngineThreadsLogSource.Dispose();
                EngineThreadsLogSource = null;
            }

            RunRoutine.Logger.ResetStorageString();

            // The routine is loaded only after the old engine-thread log source has been flushed,
            // detached and disposed, and the logger's storage string cleared. This keeps a single
            // engine log source attached and makes the storage string read below hold only this
            // load's messages. If loading fails, the method returns here with
            // EngineThreadsLogSource left null.
            int r = RunRoutine.LoadRoutine(RoutinesManager.GetRoutineFullPath(RoutineName));

            if (r != (int)RunStatus.RUN_STATUS_NO_ERROR)
            {
                if (r == (int)RunStatus.RUN_STATUS_ROUTINE_FILE_NOT_FOUND ||
                    r == (int)RunStatus.RUN_STATUS_FILE_NOT_FOUND)
                {
                    MyStringErrorLog.Log(String.Format("{0}\nRoutine File Name: \"{1}\"", RunRoutine.StatusString(r), RunRoutine.RoutineFileName));
                }
                else
                {
                    MyStringErrorLog.Log(RunRoutine.StatusString(r));
                }
                return r;
            }

            // Load-time messages from the engine logger are copied to the error log before the
            // routine starts.
            StringForLoggerObjectString = RunRoutine.Logger.GetStorageString();
            if (StringForLoggerObjectString.Length > 0)
            {
                MyStringErrorLog.Log(StringForLoggerObjectString);
            }

            //QL NOTE:  Low-Level Error Logging - Just common ZenraBex error logic and will not change
            EngineThreadsLogSource = new DravaRelEngineThreadsLogSource(RunRoutine.Engine);
            // LogEvents must already be set here, because a successful load always attaches the
            // new source.
            LogEvents.AddLogSource(EngineThreadsLogSource);


            //////////////////////////////////////////////
            string RoutineType;
            // Labels the routine for the log. For example, "TurnOffLEDsandPMTs.qtl" becomes
            // "TURNOFFLEDSANDPMTS".
            switch (RoutineName)
            {
                // A null or empty name is labelled INVALID in the log.
                case null:
                case "":
                    {
                        RoutineType = "\"INVALID\"";
                        break;
                    }

                // The two main routines get fixed labels; any other routine is labelled from its
                // file name.
                case "MainPre.qtl":
                    {
                        RoutineType = "PRE-MAIN";
                        break;
                    }

                case "MainPost.qtl":
                    {
                        RoutineType = "POST-MAIN";
                        break;
                    }

                default:
                    {
                        RoutineType = System.IO.Path.GetFileNameWithoutExtension(RoutineName).ToUpper();
                        break;
                    }
            }

            string LogString;

            LogString = String.Format("** STARTING {0} ROUTINE **", RoutineType);
            MyStringLog.Log(LogString);

            // Only the last folder name is logged. For example, C:\DrariRel\Routines\Standard gives
            // "Standard".
            var info = new DirectoryInfo(RoutinesManager.CurrentRoutinesFolder);
            LogString = String.Format("** {0} ROUTINE FOLDER: \"{1}\" **", RoutineType, info.Name);
            MyStringLog.Log(LogString);
            //////////////////////////////////////////////



            LogString = String.Format("** STARTING {0} ROUTINE **", RoutineType);
            // The start line is written to both the event log and the error log, so the error log
            // shows which routine each error follows.
            MyStringErrorLog.Log(LogString);

            // A start failure is logged and its status returned. No watcher thread is started in
            // that case.
            r = RunRoutine.Start();
            if (r != (int)RunStatus.RUN_STATUS_NO_ERROR)
            {
                MyStringErrorLog.Log(RunRoutine.StatusString(r));
                return r;
            }
            else
            {
                //QL These next parts are still important because if we receive a stop thread
                //QL command from the QL engine then we have to shutdown the thread without
                //QL waiting until we know the run completed.
                Thread CheckUserInputThread = null;

                switch (RoutineName)
                {
                    case "MainPost.qtl":
                        {
                            // Started only for post-main, as an STA thread with invariant culture.
                            // It is not joined, so this method returns while CheckUserInput runs.
                            CheckUserInputThread = new Thread(new ThreadStart(CheckUserInput));
                            CheckUserInputThread.CurrentCulture = CultureInfo.InvariantCulture;
                            CheckUserInputThread.SetApartmentState(ApartmentState.STA);
                            CheckUserInputThread.Start();
                            break;
                        }

                    default:
                        {
                            break;
                        }
                }
            }

            // NO_ERROR here means the routine started, not that it finished. Callers wait with
            // EngineStatus or WaitForEngineIdle.
            return r;
        }
    }
}

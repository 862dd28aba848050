/*
 * Turns raw droplet signal files into per-well peak data and analysis estimates, and drives
 * reprocessing of a raw-data folder from the main form. LoadRawDataAndCreatePeakData reads one QLB
 * file and derives the well index from the tail of its file name. It feeds all samples to a
 * ManagedQLEventDetection instance, then gates, clusters and estimates thresholds and C0 per
 * channel, stores the results in the plate-wide per-well arrays and passes the estimates to
 * UpdateAnalyzeWell. The Load Raw Data button handler checks for unsaved plate changes and, when
 * 21 CFR 11 mode is on, reprocessing permission, then calls OpenRawDataSet. OpenRawDataSet picks
 * or receives a folder, clears the analyzed state shared by all wells, hands the folder to
 * LoadRawDataSetAndCreatePeakDataSet and switches the view; QLBCreationDateTimeStamp turns a QLB
 * header time string into a DateTime.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

using Ookii.Dialogs;
using DravaRel;
using QLShared;

using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Diagnostics.Eventing;
using System.Diagnostics.Eventing.Reader;
using ZenraBex.AmbientContext;
using System.Security.Cryptography;

namespace ZenraBex
{
    public partial class MainForm
    {
        /// <summary>
        /// Processes one well's raw file end to end. ccm must carry at least four matrix entries,
        /// because they are compared against the identity matrix below. QLPFileExists changes three
        /// things: whether the well's stored system version wins over the file's, whether assay
        /// types are reset to unknown, and whether the mini-well copy starts from the plate well.
        /// The method writes AnalyzedData, AnalyzedPeakData and the per-well sets at WellNum as
        /// side effects and returns nothing, so callers learn of failure only through those fields.
        /// </summary>
        private void LoadRawDataAndCreatePeakData(string RawDataFilename, ColorCompensationMatrix ccm, bool QLPFileExists = true)
        {
            // The file stays open until the Close at the bottom; the early returns below close it
            // themselves before leaving.
            QLBFileAccess qlbFile = new QLBFileAccess(RawDataFilename);

            if(qlbFile != null)
            {
                // ValueCount is the total sample count over all channels; it is split per channel
                // further down. A file with zero values skips all processing but is still closed
                // at the end.
                uint num_data_values = qlbFile.FileContent.RawData_Entry.ValueCount;

                if (num_data_values > 0)
                { 
                    // WellNum starts negative, so the file-name parsing below always runs; there
                    // is no other source for the well index in this method.
                    int WellNum = -1;

                    string filechar = "";

                    // The plate's acquisition order is taken from the file before the well index
                    // is derived and mapped to a row and column.
                    SetRunAcquisitionOrder(qlbFile.FileContent.ColumnBasedAcquisitionOrder);

                    if (WellNum < 0)
                    {
                        // Guards the Substring at 60, which would throw
                        // ArgumentOutOfRangeException on names shorter than 11 characters. This
                        // return and the one for an invalid well index close the file first; on
                        // the return at 92, the Close at 660 is not reached.
                        if (RawDataFilename.Length < 11)
                        {
                            qlbFile.Close();
                            return;
                        }

                        // Takes the four characters that start eleven from the end. For
                        // "A01_RAW.qlb" that is "A01_", and for a name ending "_A1_RAW.qlb" it is
                        // "_A1_". The lines below strip underscores and spaces, giving "A01" and
                        // "A1" respectively.
                        filechar = RawDataFilename.Substring(RawDataFilename.Length - 11, 4);//016_
                        string new_filechar = filechar.Replace("_", "");
                        filechar = new_filechar.Replace(" ", "");
                        // filechar is kept after conversion, because the mini-well lookup, new
                        // Well names and renames further down use this string rather than WellNum.
                        WellNum = Well.ConvertToInt(filechar);
                    }

                    // A well id the converter cannot map yields a negative index, and the file is
                    // then closed with nothing analyzed.
                    if (WellNum < 0)
                    {
                        qlbFile.Close();
                        return;
                    }

                    // Parameters needed from QLB file.
                    int num_channels = qlbFile.FileContent.DataAcquisitionParameters.NbChannels;
                    

                    // Create the peak-data object for the well.
                    DravaRel.ManagedQLEventDetection qlEventDetection = new DravaRel.ManagedQLEventDetection(num_channels);

                    Well w = null;
                    ushort SystemVersion;

                    // The Point holds the row in X and the column in Y. GetControlFromPosition
                    // takes (column, row), which is why Y is passed first here and at the later
                    // lookups.
                    Point rowCol = ConvertToRowColumn(WellNum);

                    // In GUI mode the Well object comes from the plate layout control for this
                    // position; otherwise it comes from SetupList indexed by the same well number.
                    if (ShowGUI)
                    {
                        this.currentWellCtrl = (QSWellInfoCtrl)qsPlateCtrl1.tableLayoutPanelPlateLayoutData.GetControlFromPosition(rowCol.Y, rowCol.X);
                        w = this.currentWellCtrl.w;

                    }
                    else
                    {
                        // Without a setup list there is no Well to attach results to in non-GUI
                        // mode, so the whole application is terminated instead of returning an
                        // error.
                        if (this.SetupList == null)
                        {
                            System.Diagnostics.Process.GetCurrentProcess().Kill();
                            return;
                        }

                        w = (Well)this.SetupList[WellNum];

                    }

                    // Only the first element of the file's SystemVersion array is used as the
                    // instrument version.
                    SystemVersion = qlbFile.FileContent.SystemVersion[0];

                    if (w != null)
                    {
                        // When a QLP exists and this well already has peak data, the Well's stored
                        // version is kept and the local SystemVersion takes it. Otherwise the
                        // file's version is written into the Well and its algorithm versions and
                        // gating mask are recomputed from it. Either way, the detector setup below
                        // uses the chosen version.
                        if (QLPFileExists && (PeakDataSet[WellNum] != null))  // if a QLP exists, make sure all Wells used to generate
                        {                                                     // the QLP file get their SystemVersion info updated from
                            UpdateWellVersions(w);                            // the QLB file on a QLB/QLP drag and drop operation.
                            SystemVersion = w.SystemVersion;
                        }
                        else
                        {
                            w.SystemVersion = SystemVersion;
                            w.SetAlgorithmVersionsAndProductionGatingMask();
                        }


                        // Droplet volume precedence: the lab-settings override first, then the
                        // reprocess override, then the value the instrument recorded in the file.
                        // Whichever wins is later passed into both C0 estimates.
                        if (_labSettings.EnableLabSettings && _labSettings.PeakDataProcessingParameters.OverrideDropletVolume)
                        {
                            w.DropletVolume = _labSettings.PeakDataProcessingParameters.DropletVolume;
                        }
                        else if (this.dropletVolumeOverride)
                        {
                            w.DropletVolume = this.ReprocessDropletVolume;
                        }
                        else
                        {
                            w.DropletVolume = qlbFile.FileContent.EquipmentDropletVolume;
                        }
                    }

                    // The instrument type is derived from SystemVersion after the override above,
                    // so a QLP-backed well can configure the detector differently from the file
                    // header.
                    qlEventDetection.SetInstrumentType(DravaRel.Constants.InstrumentTypeMap.InstrumentType(SystemVersion));

                    // Version-specific defaults, such as the minimum amplitude gate and the width
                    // gating sigma multiplier, come from this object.
                    SystemVersionSpecifics systemVersionSpecifics = new SystemVersionSpecifics(SystemVersion);

                    // Buffer size is in bytes: two per ushort sample, so 200000 values give
                    // 400000. The multiplication is unsigned and wraps for counts of 2^31 or more.
                    uint data_buffer_size = num_data_values * 2;
                    uint data_buffer_offset = 0;
                    // Integer division: 200001 values over 2 channels give 100000 samples per
                    // channel, and the leftover sample is not counted. A channel count of zero
                    // throws DivideByZeroException here.
                    uint num_data_samples_per_channel = (uint)(num_data_values / num_channels);

                    // Get all of the raw data for the Well (peak detection algorithm will pull out sections it needs)
                    this.AnalyzedData = new ushort[num_data_values];
                    // The whole file is read in one call into AnalyzedData, which then serves as
                    // the detector's input buffer.
                    qlbFile.ReadRawData(this.AnalyzedData, data_buffer_size, data_buffer_offset, num_data_samples_per_channel);


                    // Per-well outputs are reset before detection, so a failed detection leaves
                    // AnalyzedPeakData null and the flag and cluster buffers empty, not holding
                    // the previous well's values.
                    uint num_detected_raw_events = 0;
                    this.AnalyzedPeakData = null;

                    EventGatingFlags.Clear(ref this.AnalyzedEventGatingFlags);
                    EventClusterCalls.Clear(ref this.AnalyzedEventClusterCalls);

                    // Channel defaults are a sigma multiplier of 3 and the form's fixed offset;
                    // the trigger loop below replaces both with lab settings when those are
                    // enabled.
                    float trigger_sigma_multiplier_ch1 = 3.0f; // Hardcoded in existing GUI
                    float trigger_sigma_multiplier_ch2 = 3.0f; // Hardcoded in existing GUI
                    float trigger_fixed_offset_ch1 = this.ReprocessFixedOffset;
                    float trigger_fixed_offset_ch2 = this.ReprocessFixedOffset;

                    // ReprocessMinAmplitude is a form field, so the value chosen here persists to
                    // later wells. Without a user override it is reset from the version default on
                    // every call.
                    if (!this.minAmplitudeOverride)
                    {
                        this.ReprocessMinAmplitude = systemVersionSpecifics.MinimumAmplitudeGate;
                    }

                    // Lab settings take precedence over both the user override and the version
                    // default, and they also overwrite the field.
                    if (_labSettings.EnableLabSettings)
                    {
                        this.ReprocessMinAmplitude = _labSettings.PeakDataProcessingParameters.MinAmplitudeGate;
                    }

                    float min_amplitude_gate_ch1 = ReprocessMinAmplitude;
                    float min_amplitude_gate_ch2 = ReprocessMinAmplitude;
                    // Sizes every per-channel result array below at two. The channel loops index
                    // these arrays by channel, so they assume at most two channels.
                    int num_min_amplitude_gates = 2; // Hardcoded in existing GUI

                    // Compensation counts as on when any of the first four entries differs from
                    // the identity matrix. The comparison is exact, so even a tiny deviation turns
                    // it on, and it is later reported through UpdateAnalyzeWell.
                    qlEventDetection.SetColorCompensationMatrix(ccm.Matrix);
                    float[] identity = ColorCompensationMatrix.IdentityMatrix;
                    bool compensationMatrixOn = false;
                    for (int i = 0; i < 4; ++i)
                    {
                        if (ccm.Matrix[i] != identity[i])
                        {
                            compensationMatrixOn = true;
                            break;
                        }
                    }

                    // Set Trigger Parameters (doing this in a loop in case we decide to handle non-contiguous channels)
                    for (int ch = 0; ch < num_channels; ++ch)
                    {
                        // Channel 0 uses the ch1 values and every higher channel shares the ch2
                        // values. With lab settings on, both channels get the same multiplier and
                        // offset.
                        switch (ch)
                        {
                            case 0:
                                if (this._labSettings.EnableLabSettings)
                                {
                                    trigger_sigma_multiplier_ch1 = _labSettings.PeakDataProcessingParameters.TriggerSigmaMultiplier;
                                    trigger_fixed_offset_ch1 = _labSettings.PeakDataProcessingParameters.TriggerFixedOffset;
                                }
                                qlEventDetection.SetTriggerParameters(ch, trigger_sigma_multiplier_ch1, trigger_fixed_offset_ch1);
                                break;
                            default:
                                if (this._labSettings.EnableLabSettings)
                                {
                                    trigger_sigma_multiplier_ch2 = _labSettings.PeakDataProcessingParameters.TriggerSigmaMultiplier;
                                    trigger_fixed_offset_ch2 = _labSettings.PeakDataProcessingParameters.TriggerFixedOffset;
                                }
                                qlEventDetection.SetTriggerParameters(ch, trigger_sigma_multiplier_ch2, trigger_fixed_offset_ch2);
                                break;
                        }
                    }

                    // A custom filter file is applied only when it is enabled, the path is not
                    // blank and the file exists; a missing file is passed over silently and the
                    // built-in filter stays in use.
                    if (_labSettings.EnableLabSettings && _labSettings.EnableCustomDigitalFilterCsvFile && !String.IsNullOrWhiteSpace(_labSettings.CustomDigitalFilterCsvFile) &&
                            File.Exists(_labSettings.CustomDigitalFilterCsvFile))
                    {
                        qlEventDetection.SetCustomDigitalFilterCSV(_labSettings.CustomDigitalFilterCsvFile);
                    }

                    // The reject log sits next to the raw file. For "A01_RAW.qlb" the name becomes
                    // "A01", then "A01_REJECTS.csv". The suffix test ignores case, so "_raw" is
                    // stripped too, and names without the suffix keep their full stem.
                    if (_labSettings.EnableLabSettings && _labSettings.SaveRejectsToCSVFile)
                    {
                        String dir = Path.GetDirectoryName(RawDataFilename);
                        String name = Path.GetFileNameWithoutExtension(RawDataFilename);

                        int len = name.Length;

                        if (name.EndsWith("_RAW", StringComparison.CurrentCultureIgnoreCase))
                        {
                            len -= 4;
                            name = name.Remove(len);
                        }
                        name += "_REJECTS.csv";

                        string rejectedCSVPath = Path.Combine(dir, name);

                        qlEventDetection.SetRejectedPeakCSV(rejectedCSVPath);
                    }

                    

                    // The second DetectEvents call, with no buffer and zero samples, is made only
                    // when the first returns zero because of the short-circuit. Both must return
                    // zero before any events are read.
                    if (qlEventDetection.DetectEvents(this.AnalyzedData, num_data_samples_per_channel, ref num_detected_raw_events) == 0 && qlEventDetection.DetectEvents(null, 0, ref num_detected_raw_events) == 0)
                    {
                        // Here, we want to copy the peak data to an external array
                        this.AnalyzedPeakData = qlEventDetection.GetEvents();

                        // The count is re-read from the detector after GetEvents and replaces the
                        // value DetectEvents reported; it later becomes TotalEvents and the base
                        // for width rejections.
                        num_detected_raw_events = qlEventDetection.GetEventCount();

                        // The plate is marked RAW and peak data flagged as present as soon as
                        // detection succeeds, even if gating later fails.
                        this.QSPlateType = PlateType.RAW;
                        this.haveAnalyzedPeakData = true;

                        uint numAmplitudeRejected = 0;
                        uint numSaturationRejected = 0;
                        uint numWidthRejected = 0;
                        uint verticalStreakRejected = 0;

                        // Every estimate array starts at zero. A channel that never reaches an
                        // estimate, such as channel 1 of a single-channel file, reports zero for
                        // it.
                        float[] amplitude_threshold = new float[num_min_amplitude_gates];
                        float[] sigma_threshold = new float[num_min_amplitude_gates];

                        float[] estimated_max_width = new float[num_min_amplitude_gates];
                        float[] estimated_min_width = new float[num_min_amplitude_gates];
                        float[] amplitude_gatingWidthSlope = new float[num_min_amplitude_gates];

                        // Quality starts at a tiny positive value for both channels. It is handed
                        // to SetGatingParams in that state and is filled per channel later by
                        // GetQualityGatingParameters.
                        float[] estimated_max_quality = { 1.1754944e-38f, 1.1754944e-38f };
                        float[] estimated_quality_sigma = new float[num_min_amplitude_gates];

                        float[] estimated_c0 = new float[num_min_amplitude_gates];
                        float[] estimated_c0_sigma = new float[num_min_amplitude_gates];
                        float[] estimated_c0_threshold = new float[num_min_amplitude_gates];
                        float[] estimated_c0_sigma_mode1 = new float[num_min_amplitude_gates];
                        float[] estimated_c0_threshold_mode1 = new float[num_min_amplitude_gates];
                        float[] estimated_min_amplitude = new float[num_min_amplitude_gates];

                        float[] trigger_sigma = new float[num_min_amplitude_gates];
                        float[] trigger_offset = new float[num_min_amplitude_gates];
                        float[] amplitude_gate = new float[num_min_amplitude_gates];

                        // Holds one entry per channel plus one for the combined baseline, which is
                        // written at index num_channels: index 2 for two channels, index 1 for
                        // one.
                        QLBFileBaselineInfo[] baselineInfo = new QLBFileBaselineInfo[num_min_amplitude_gates + 1];   // + 1 for combined. // DravaRel will set the combined at element [num_channels].

                        int assayType = 0;
                        // The width sigma starts at the version default.
                        // GetExperimentTypeFromString may change it through its ref parameter, and
                        // lab settings with adaptive width gating replace it after that.
                        float amplitude_gatingWidthSigma = systemVersionSpecifics.ABSWidthGatingSigmaMultiplier;
                        QLBFileAdaptiveWidthGatingBin[][]    estimatedAdaptiveWidthGatingTable = null;

                        float verticalStreakSlope = 0;
                        float verticalStreakOffset = 0;
                        bool validGreenC0 = true;
                        bool validRedC0 = true;

                        // The compensation mask is read from the file and stored on the Well; it
                        // is reported to UpdateAnalyzeWell unchanged.
                        ushort selectedCompensationMask = qlbFile.FileContent.PlateColorCompensationSelectedMask;
                        uint matrixIndex = 0;

                        // Gating and all estimates run only when the detector returned an events
                        // array; otherwise the detector is disposed at the end of the method.
                        if (this.AnalyzedPeakData != null)
                        {
                            if (w != null)
                            {
                                // For a raw file without a QLP, both assay types are reset to
                                // unknown. With a QLP, the Well keeps its assay types and supplies
                                // its compensation matrix group index.
                                if (!QLPFileExists)
                                {
                                    w.AssayType[0] = Well.Type_Unknown;
                                    w.AssayType[1] = Well.Type_Unknown;
                                }
                                else
                                {
                                    matrixIndex = w.ColorCompensationMatrixGroupIndex;
                                }
                                w.TotalEvents = (int)num_detected_raw_events;
                                w.CompensationMatrixSelectedMask = selectedCompensationMask;
                                w.SetAlgorithmVersionsAndProductionGatingMask();
                                assayType = PeakDataProcessor.GetExperimentTypeFromString(w.ExperimentType, ref amplitude_gatingWidthSigma, systemVersionSpecifics);
                            }

                            // A cluster mode of -1 leaves each channel's setting alone. Mode 0
                            // turns the cluster algorithm off on both channels and any other value
                            // turns it on; validRedC0 records that choice and is reported later.
                            if (this.ReprocessClusterMode != -1)
                            {
                                validRedC0 = this.ReprocessClusterMode == 0 ? false : true;
                                for (int ch = 0; ch < num_min_amplitude_gates; ch++)
                                {
                                    w.UseClusterAlgorithm[ch] = validRedC0;
                                }
                            }

                            // Assay types are pushed into the detector after the possible reset
                            // above, so gating sees the unknown types for files without a QLP.
                            PeakDataProcessor.SetExperimentAndAssayTypes(qlEventDetection, assayType, w.AssayType);
                            float[] min_amplitude_gate = { min_amplitude_gate_ch1, min_amplitude_gate_ch2 };

                            // Without lab settings, the width gates stay at a tiny positive
                            // placeholder and the vertical-streak parameters at 2.
                            float min_width_gate = 1.1754944e-38f;
                            float max_width_gate = 1.1754944e-38f;
                            float vertical_streak_min_stdev_amplitude_density = 2.0f;
                            float vertical_streak_min_stdev_width_density = 2.0f;
                            float vertical_streak_sigma_multiplier = 2.0f;
                            // Lab settings override the amplitude gate on both channels. With
                            // adaptive width gating they set only the width sigma; without it they
                            // set fixed minimum and maximum width gates and leave the sigma as
                            // chosen above.
                            if (this._labSettings.EnableLabSettings)
                            {
                                for (int gate = 0; gate < num_min_amplitude_gates; ++gate)
                                {
                                    min_amplitude_gate[gate] = _labSettings.PeakDataProcessingParameters.MinAmplitudeGate;
                                }

                                if (_labSettings.EnableAdaptiveWidthGating)
                                {
                                    amplitude_gatingWidthSigma = _labSettings.PeakDataProcessingParameters.WidthSigmaMultiplier;
                                }
                                else
                                {
                                    min_width_gate = _labSettings.PeakDataProcessingParameters.MinWidthGate;
                                    max_width_gate = _labSettings.PeakDataProcessingParameters.MaxWidthGate;
                                }

                                vertical_streak_min_stdev_amplitude_density = _labSettings.PeakDataProcessingParameters.VerticalStreakMinStdevAmplitudeDensity;
                                vertical_streak_min_stdev_width_density = _labSettings.PeakDataProcessingParameters.VerticalStreakMinStdevWidthDensity;
                                vertical_streak_sigma_multiplier = _labSettings.PeakDataProcessingParameters.VerticalStreakSigmaMultiplier;
                            }

                            PeakDataProcessor.SetGatingParams(qlEventDetection, min_amplitude_gate, estimated_max_quality, amplitude_gatingWidthSigma, min_width_gate, max_width_gate,
                                vertical_streak_min_stdev_amplitude_density, vertical_streak_min_stdev_width_density, vertical_streak_sigma_multiplier);

                            // Gives the message loop a turn before gating and estimation, so the
                            // window keeps repainting during a long file.
                            if (ShowGUI)
                            {
                                Application.DoEvents();
                            }

                            int errCode = 0;

                            // Apply Gating
                            if ((errCode = qlEventDetection.ApplyGating(0, GatingMask(w))) == 0)
                            {
                                // Clustering fills the cluster calls buffer and returns the
                                // vertical-streak slope and the green C0 validity flag through its
                                // ref parameters.
                                PeakDataProcessor.ClusterEvents(qlEventDetection, ref AnalyzedEventClusterCalls, ref verticalStreakSlope, ref validGreenC0);

                                for (int channel = 0; channel < num_channels; channel++)
                                {
                                    // Gating flags are fetched per channel into the shared buffer,
                                    // which is copied into the per-well sets after the loop.
                                    this.AnalyzedEventGatingFlags[channel] = qlEventDetection.GetEventGatingFlags(channel);

                                    // Get width gating parameters
                                    errCode = PeakDataProcessor.GetWidthGatingParameters(qlEventDetection, channel,
                                        ref estimated_min_width, ref estimated_max_width, ref estimated_min_amplitude, amplitude_gatingWidthSigma, amplitude_gatingWidthSlope, ref estimatedAdaptiveWidthGatingTable, (GatingMask)GatingMask(w));


                                    // The error codes from this and the width call are not
                                    // checked. The guard below tests the estimates themselves
                                    // instead.
                                    errCode = PeakDataProcessor.GetQualityGatingParameters(qlEventDetection, channel, ref estimated_max_quality, estimated_quality_sigma);

                                    // Estimation needs a usable width window and quality. For
                                    // example, a minimum of 5, a maximum of 20 and a quality of
                                    // 0.3 proceed, while a maximum of 0 or a minimum at or above
                                    // the maximum zero every threshold and C0 for the channel.
                                    if (estimated_max_width[channel] > 0 && estimated_min_width[channel] < estimated_max_width[channel] && estimated_max_quality[channel] > 0)
                                    {
                                        // Estimate Signal Thresholds //
                                        errCode = qlEventDetection.EstimateThreshold(channel, out amplitude_threshold[channel], out sigma_threshold[channel]);

                                        // A failed threshold estimate is reported as zero, which
                                        // later rules out the threshold path because both values
                                        // are then zero.
                                        if (errCode != 0)
                                        {
                                            amplitude_threshold[channel] = 0.0f;
                                            sigma_threshold[channel] = 0.0f;
                                        }

                                        uint cntDrops1 = 0, cntDrops2 = 0;

                                        // Channels not using the cluster algorithm split droplets
                                        // at the estimated amplitude threshold, and only when
                                        // either threshold is positive. Cluster channels take the
                                        // counts from the clusters instead. Both paths fill the
                                        // two droplet counts.
                                        if (!w.UseClusterAlgorithm[channel])
                                        {
                                            if (amplitude_threshold[channel] > 0 || sigma_threshold[channel] > 0)
                                            {
                                                errCode = qlEventDetection.ApplyThreshold(channel, amplitude_threshold[channel], ref cntDrops1, ref cntDrops2);
                                            }
                                            else
                                            {
                                                // Forces the no-C0 branch below when there is no
                                                // usable threshold.
                                                errCode = -1;
                                            }
                                        }
                                        else
                                        {
                                            errCode = qlEventDetection.ApplyClusters(channel, ref cntDrops1, ref cntDrops2, false);
                                        }

                                        // C0 is estimated twice from the same counts. The first
                                        // call, with the extra argument 1, fills only the mode1
                                        // sigma and threshold. The second call overwrites
                                        // estimated_c0, so the reported concentration always comes
                                        // from the second call.
                                        if (errCode == 0)
                                        {
                                            // Only estimate C0 if two clusters could be computed
                                            errCode = qlEventDetection.EstimateC0(cntDrops1, cntDrops2, out estimated_c0[channel], out estimated_c0_sigma_mode1[channel], out estimated_c0_threshold_mode1[channel], w.DropletVolume, 1);

                                            // A mode1 failure zeroes only its own outputs;
                                            // estimated_c0 is recomputed by the next call in any
                                            // case.
                                            if (errCode != 0)
                                            {
                                                estimated_c0_sigma_mode1[channel] = 0.0f;
                                                estimated_c0_threshold_mode1[channel] = 0.0f;
                                            }

                                            // On failure of this call, the concentration, sigma
                                            // and threshold are zeroed while the mode1 values from
                                            // the previous call are kept.
                                            errCode = qlEventDetection.EstimateC0(cntDrops1, cntDrops2, out estimated_c0[channel], out estimated_c0_sigma[channel], out estimated_c0_threshold[channel], w.DropletVolume);

                                            if (errCode != 0)
                                            {
                                                estimated_c0[channel] = 0.0f;
                                                estimated_c0_sigma[channel] = 0.0f;
                                                estimated_c0_threshold[channel] = 0.0f;
                                            }

                                        }
                                        else
                                        {
                                            estimated_c0[channel] = 0.0f;
                                            estimated_c0_sigma[channel] = 0.0f;
                                            estimated_c0_threshold[channel] = 0.0f;
                                            estimated_c0_sigma_mode1[channel] = 0.0f;
                                            estimated_c0_threshold_mode1[channel] = 0.0f;
                                        }
                                    }
                                    else
                                    {
                                        amplitude_threshold[channel] = 0.0f;
                                        sigma_threshold[channel] = 0.0f;
                                        estimated_c0[channel] = 0.0f;
                                        estimated_c0_sigma[channel] = 0.0f;
                                        estimated_c0_threshold[channel] = 0.0f;
                                        estimated_c0_sigma_mode1[channel] = 0.0f;
                                        estimated_c0_threshold_mode1[channel] = 0.0f;
                                    }

                                    //Get trigger parameters
                                    errCode = qlEventDetection.GetTriggerParameters(channel, out trigger_sigma[channel], out trigger_offset[channel]);

                                    // If the detector cannot report its trigger settings, the
                                    // defaults used to configure it are reported instead: 3 and
                                    // the form's fixed offset.
                                    if (errCode != 0)
                                    {
                                        trigger_sigma[channel] = 3.0f;
                                        trigger_offset[channel] = ReprocessFixedOffset;
                                    }

                                    //Get Min Amplitude Gating Parameters
                                    errCode = qlEventDetection.GetMinAmplitudeGatingParameters(channel, out amplitude_gate[channel]);

                                    // The fallback is the form's minimum amplitude, which may have
                                    // been replaced by lab settings earlier in this call.
                                    if (errCode != 0)
                                    {
                                        amplitude_gate[channel] = ReprocessMinAmplitude;
                                    }
                                    //Get the Baseline Information just simply for analytic purpose.
                                    errCode = qlEventDetection.GetCumulativeBaselineInfo(channel, out baselineInfo[channel].Mean, out baselineInfo[channel].Stdev,
                                       out baselineInfo[channel].Min, out baselineInfo[channel].Max, out baselineInfo[channel].Initial, out baselineInfo[channel].BuffersProcessed,
                                        out baselineInfo[channel].BuffersUsed);

                                    // A failed baseline query leaves the channel's baseline all
                                    // zeros, so the analysis still receives a full entry.
                                    if (errCode != 0)
                                    {
                                        baselineInfo[channel].Mean = 0;
                                        baselineInfo[channel].Stdev = 0;
                                        baselineInfo[channel].Min = 0;
                                        baselineInfo[channel].Max = 0;
                                        baselineInfo[channel].Initial = 0;
                                        baselineInfo[channel].BuffersProcessed = 0;
                                        baselineInfo[channel].BuffersUsed = 0;
                                    }
                                }

                                //getnumber of rejected peaks
                                numAmplitudeRejected = qlEventDetection.GetNumRejectedPeaks();
                                //getnumber saturated
                                numSaturationRejected = qlEventDetection.GetNumSaturatedPeaks();
                                // Width rejections are derived, not counted: 10000 raw events with
                                // 9500 gated for these arguments give 500. The subtraction is
                                // unsigned, so a gated count above the raw count would wrap.
                                numWidthRejected = num_detected_raw_events - (uint)qlEventDetection.GetGatedEventCount(0, 8u);

                                verticalStreakRejected = qlEventDetection.GetNumVerticalStreaks();

                                // Channel -1 asks for the combined baseline, which is stored in
                                // the extra slot after the per-channel entries.
                                errCode = qlEventDetection.GetCumulativeBaselineInfo(-1, out baselineInfo[num_channels].Mean, out baselineInfo[num_channels].Stdev,
                                       out baselineInfo[num_channels].Min, out baselineInfo[num_channels].Max, out baselineInfo[num_channels].Initial, out baselineInfo[num_channels].BuffersProcessed,
                                        out baselineInfo[num_channels].BuffersUsed);

                                        // Same all-zero fallback as for the per-channel entries.
                                        if (errCode != 0)
                                        {
                                            baselineInfo[num_channels].Mean = 0;
                                            baselineInfo[num_channels].Stdev = 0;
                                            baselineInfo[num_channels].Min = 0;
                                            baselineInfo[num_channels].Max = 0;
                                            baselineInfo[num_channels].Initial = 0;
                                            baselineInfo[num_channels].BuffersProcessed = 0;
                                            baselineInfo[num_channels].BuffersUsed = 0;
                                        }

                            }

                            // The detector is disposed and nulled here, so the check at the end of
                            // the method does not dispose it a second time.
                            qlEventDetection.Dispose();
                            qlEventDetection = null;

                            // Set the new analyzed Data file
                            // The individual qlp pull-out for a well will have only one QLEvent Array
                            this.AnalyzedPeakDataSet[WellNum] = this.AnalyzedPeakData;
                            // Set an additional default arrangement until analyze data file comes
                            this.PeakDataSet[WellNum] = this.AnalyzedPeakData;

                            // The peak array stored just above is one instance shared by both the
                            // analyzed and the working set. Flags and cluster calls are instead
                            // passed through Copy into both sets for this well.
                            EventGatingFlags.Copy(this.AnalyzedEventGatingFlags, ref this.AnalyzedEventGatingFlagsSet[WellNum], true, 0);
                            EventGatingFlags.Copy(this.AnalyzedEventGatingFlags, ref this.EventGatingFlagsSet[WellNum], true, 0);
                            EventClusterCalls.Copy(this.AnalyzedEventClusterCalls, ref this.AnalyzedEventClusterCallsSet[WellNum], true, 0);
                            EventClusterCalls.Copy(this.AnalyzedEventClusterCalls, ref this.EventClusterCallsSet[WellNum], true, 0);

                            // Set only after the per-well sets have been populated.
                            this.havePeakData = true;
                            // Update Setup Screen, Analyze Screen, and Analyze Mini-Well Screens with new well information.

                            // Update Mini Well Control
                            if (ShowGUI && AnalyzedPeakData != null)
                            {
                                // The position is recomputed from the well-id string rather than
                                // WellNum, and both the mini-well control and the plate control
                                // are fetched for it.
                                rowCol = ConvertToRowColumn(filechar);
                                this.currentAnalyzeMiniWellCtrl = (QSMiniWellInfoCtrl)this.QSAnalyzeTableCtrl1.qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition(rowCol.Y, rowCol.X);
                                this.currentWellCtrl = (QSWellInfoCtrl)this.qsPlateCtrl1.tableLayoutPanelPlateLayoutData.GetControlFromPosition(rowCol.Y, rowCol.X);

                                // With no mini-well control at this position, the GUI path updates
                                // nothing, and the estimates of this call are not stored on any
                                // Well.
                                if (this.currentAnalyzeMiniWellCtrl != null)
                                {
                                    // A mini-well without a Well gets a new one named from the
                                    // file; an existing one is renamed to the file's well id.
                                    if (this.currentAnalyzeMiniWellCtrl.w == null)
                                    {
                                        currentAnalyzeMiniWellCtrl.w = new Well(filechar);
                                    }
                                    else
                                    {
                                        currentAnalyzeMiniWellCtrl.w.SetWellName(filechar);
                                    }

                                    // For raw-only loads, the file's channel map decides which
                                    // assay types are cleared: a one-channel file mapped to "Ch1"
                                    // clears only index 0, "Ch2" clears only index 1
                                    // (case-insensitive), and anything else clears both.
                                    if (!QLPFileExists)
                                    {
                                        string chan_map = qlbFile.FileContent.ChannelMap;
                                        if ((num_channels == 1) && (String.Compare(chan_map, "Ch1", true) == 0))
                                        {
                                            currentAnalyzeMiniWellCtrl.w.AssayType[0] = Well.Type_Unknown;
                                        }
                                        else if ((num_channels == 1) && (String.Compare(chan_map, "Ch2", true) == 0))
                                        {
                                            currentAnalyzeMiniWellCtrl.w.AssayType[1] = Well.Type_Unknown;
                                        }
                                        else
                                        {
                                            currentAnalyzeMiniWellCtrl.w.AssayType[0] = Well.Type_Unknown;
                                            currentAnalyzeMiniWellCtrl.w.AssayType[1] = Well.Type_Unknown;
                                        }
                                    }
                                    else
                                    {
                                        // With a QLP, the mini-well starts as a copy of the plate
                                        // control's Well, so the setup values carry into the
                                        // analysis.
                                        currentAnalyzeMiniWellCtrl.w.Copy(currentWellCtrl.w);
                                    }

                                    // Null text fields are replaced with empty strings before the
                                    // Well is passed on.
                                    if (currentAnalyzeMiniWellCtrl.w.SampleName == null)
                                    {
                                        currentAnalyzeMiniWellCtrl.w.SampleName = "";
                                    }

                                    if (currentAnalyzeMiniWellCtrl.w.AssayTarget[0] == null)
                                    {
                                        currentAnalyzeMiniWellCtrl.w.AssayTarget[0] = "";
                                    }
                                    if (currentAnalyzeMiniWellCtrl.w.AssayTarget[1] == null)
                                    {
                                        currentAnalyzeMiniWellCtrl.w.AssayTarget[1] = "";
                                    }
                                    if (currentAnalyzeMiniWellCtrl.w.ExperimentName == null)
                                    {
                                        currentAnalyzeMiniWellCtrl.w.ExperimentName = "";

                                    }

                                    // only read channel 1 and 2 for thresholds.
                                    currentAnalyzeMiniWellCtrl.w.ManualThreshold[0] = amplitude_threshold[0];
                                    // Both manual thresholds are taken from the amplitude
                                    // thresholds. For a one-channel file, index 1 is the array's
                                    // untouched zero.
                                    currentAnalyzeMiniWellCtrl.w.ManualThreshold[1] = amplitude_threshold[1];

                                    // Sends every estimate, count and baseline to the mini-well's
                                    // Well. Afterwards the result is copied back into the plate
                                    // control's Well, so both controls show the same values.
                                    UpdateAnalyzeWell(this.currentAnalyzeMiniWellCtrl.w,
                                                            WellNum,
                                                            num_channels,
                                                            estimated_c0,
                                                            estimated_c0_sigma,
                                                            estimated_c0_threshold,
                                                            estimated_c0_sigma_mode1,
                                                            estimated_c0_threshold_mode1,
                                                            amplitude_threshold,
                                                            sigma_threshold,
                                                            estimated_min_width,
                                                            estimated_max_width,
                                                            amplitude_gatingWidthSlope,
                                                            estimated_max_quality,
                                                            estimated_quality_sigma,
                                                            trigger_sigma,
                                                            trigger_offset,
                                                            amplitude_gate,
                                                            qlbFile.FileContent.FlowRate,
                                                            qlbFile.FileContent.DataAcquisitionParameters.SampleRate,
                                                            estimated_min_amplitude,
                                                            compensationMatrixOn,
                                                            numAmplitudeRejected,
                                                            numSaturationRejected,
                                                            numWidthRejected,
                                                            verticalStreakRejected,
                                                        baselineInfo, estimatedAdaptiveWidthGatingTable,
                                                        verticalStreakSlope,
                                                        verticalStreakOffset,
                                                        validGreenC0,
                                                        validRedC0,
                                                        SystemVersion,
                                                        selectedCompensationMask,
                                                        matrixIndex,
                                                        w.DropletVolume,
                                                        GatingMask(w));
                                    //Copy to original location
                                    currentWellCtrl.w.Copy(currentAnalyzeMiniWellCtrl.w);
                                }
                            }
                            else
                            {
                                
                                // In non-GUI mode the estimates go straight onto the setup-list
                                // Well, with the same manual threshold rule as the GUI path.
                                w.ManualThreshold[0] = amplitude_threshold[0];
                                w.ManualThreshold[1] = amplitude_threshold[1];

                                // Same argument list as the GUI call, but aimed at the setup-list
                                // Well with no copy-back step.
                                UpdateAnalyzeWell(w,
                                                        WellNum,
                                                        num_channels,
                                                        estimated_c0,
                                                        estimated_c0_sigma,
                                                        estimated_c0_threshold,
                                                        estimated_c0_sigma_mode1,
                                                        estimated_c0_threshold_mode1,
                                                        amplitude_threshold,
                                                        sigma_threshold,
                                                        estimated_min_width,
                                                        estimated_max_width,
                                                        amplitude_gatingWidthSlope,
                                                        estimated_max_quality,
                                                        estimated_quality_sigma,
                                                        trigger_sigma,
                                                        trigger_offset,
                                                        amplitude_gate,
                                                        qlbFile.FileContent.FlowRate,
                                                        qlbFile.FileContent.DataAcquisitionParameters.SampleRate,
                                                        estimated_min_amplitude,
                                                        compensationMatrixOn,
                                                        numAmplitudeRejected,
                                                        numSaturationRejected,
                                                        numWidthRejected,
                                                        verticalStreakRejected,
                                                    baselineInfo, estimatedAdaptiveWidthGatingTable,
                                                    verticalStreakSlope,
                                                    verticalStreakOffset,
                                                    validGreenC0,
                                                    validRedC0,
                                                    SystemVersion,
                                                    selectedCompensationMask,
                                                    matrixIndex,
                                                    w.DropletVolume,
                                                    GatingMask(w));
                            }
                        }
                    }

                    // Still non-null only when detection failed or returned no events array; the
                    // successful path disposed it already.
                    if (qlEventDetection != null)
                    {
                        qlEventDetection.Dispose();
                    }
                }

                // Reached by every path except the early returns and the process kill, including
                // files with zero values.
                qlbFile.Close();

            }
        }

        private void borderlessButtonTestTreeListView_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reprocess flow: check for unsaved changes, optionally check permission, open the raw
        /// data and then always return to the options view. A cancelled save prompt returns to
        /// options at once without loading anything.
        /// </summary>
        private void borderlessButtonLoadRawData_Click(object sender, EventArgs e)
        {
            bool plateModified = false;

            // Plate changes are recorded before the save prompt, because saving can alter the
            // state that PlateChanged inspects.
            if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
            {
                bool wellsChanged = false;
                if (qsPlateCtrl1.PlateChanged(out wellsChanged) || wellsChanged)
                {
                    plateModified = true;
                }
            }

            // The argument false is passed into the save check, and the result decides whether
            // loading continues.
            DialogResult saveResult = SaveCurrentPlateInfoCheck(false);
            if (saveResult == DialogResult.Cancel)
            {
                // Returns to the options view with its panel re-enabled.
                borderlessButtonOptions_Click(null, null);
                panelMainOptions.Enabled = true;
                return;
            }

            if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
            {
                // The permission check is skipped only when the plate was modified and the user
                // chose to save. An unmodified plate, or a decline to save, requires the user to
                // be allowed to reprocess.
                if (!plateModified || saveResult == DialogResult.No)
                {
                    if (!m_p21CFR11FunctionalityMgr.CanUserReprocessRawData())
                    {
                        return;
                    }
                }
            }

            bool opened = false;
            // With the lab setting on and a project open, the project's own folder is reprocessed
            // without prompting. Otherwise the plate name is cleared and the user picks a folder,
            // and only that path refreshes lab settings.
            if (_labSettings.ReprocessRawData && !String.IsNullOrWhiteSpace(PlateProjectFilename))
            {
                opened = OpenRawDataSet(Path.GetDirectoryName(PlateProjectFilename), true, PlateProjectFilename);
            }
            else
            {
                PlateName = "";
                opened = OpenRawDataSet("", true, "");
                if (opened)
                {
                    UpdateLabSettings();
                }
            }

            // A failed or cancelled open leaves no partial results: the processed data, table,
            // project name and save controls are all reset.
            if (!opened)
            {
                ClearPreviousProcessedInformation();
                ResetTableDisplay();
                richTextBoxPlateProjectName.Text = "";
                PlateProjectFilename = "";
                SetPlateSaveGUI();
            }

            borderlessButtonOptions_Click(null, null);
        }

        /// <summary>
        /// The chart form and table control are created on first use and reused afterwards. Each
        /// call empties the selection and the analyze list and returns the chart to its default
        /// type and advanced mode.
        /// </summary>
        public void ResetAnalyzeInfoAndDisplay()
        {
            // The chart form is created on first use, attached to its panel and has its text sizes
            // adjusted.
            if (QSAnalyzeChartsForm1 == null)
            {
                QSAnalyzeChartsForm1 = new QSAnalyzeCharts(panelBottomRightAnalyzeChart, true);
                panelBottomRightAnalyzeChart.Controls.Add(QSAnalyzeChartsForm1);
                AdjustTextSizeForAllControls(QSAnalyzeChartsForm1);
            }

            if (QSAnalyzeTableCtrl1 == null)
            {
                QSAnalyzeTableCtrl1 = new QSAnalyzeTableCtrl(panelTopAnalyzeTable);
                AdjustTextSizeForAllControls(QSAnalyzeTableCtrl1);
            }

            // Safe to dereference here, because the control is created above when it is missing.
            QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Clear();

            if (AnalyzeList != null)
            {
                AnalyzeList.Clear();
            }

            // PreviousChartType is set to NONE so that no earlier chart counts as already shown.
            QSAnalyzeChartsForm1.SharedInitialize(true, true);
            QSAnalyzeChartType = ChartType.FAM_VIC_CONCENTRATION;
            PreviousChartType = ChartType.NONE;
            QSAnalyzeMode = AnalyzeMode.ADVANCED;
        }

        /// <summary>
        /// An empty folder prompts the user and, on success, copies every setup well into the plate
        /// controls before opening analyze or setup. A given folder is loaded under PlateName and
        /// only switches to analyze when asked. It returns false on a cancelled dialog or a failed
        /// load.
        /// </summary>
        public bool OpenRawDataSet(string RawDataFolder = "", bool GoToAnalyzeMode = false, string PlateName = "")
        {
            if (RawDataFolder == "")
            {
                // The wait cursor is set before the dialog and is not restored in this method.
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                // Only OS versions reported as "7" or "Vista" use the Ookii folder browser; every
                // other value, including newer systems, uses FileFolderDialog.
                string osVersion = GetOSInfo();
                if (osVersion != "7" && osVersion != "Vista")
                {
                    FileFolderDialog folderDialog = new FileFolderDialog();
                    DialogResult result = folderDialog.ShowDialog(this);
                    if (result != DialogResult.OK)
                    {
                        return false;
                    }

                    if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
                    {
                        m_p21CFR11FunctionalityMgr.AddLogEntry(String.Format("Reprocessing RAW data from folder '{0}'.", folderDialog.SelectedPath));
                    }

                    // This branch clears the per-well sets through ClearAnalyzedFlagSets and,
                    // unlike the other branches, leaves PlateProjectFilename as it is.
                    AnalyzedData = null;
                    AnalyzedPeakData = null;
                    EventGatingFlags.Clear(ref AnalyzedEventGatingFlags);
                    EventClusterCalls.Clear(ref AnalyzedEventClusterCalls);
                    ClearAnalyzedFlagSets();

                    ClearPreviousProcessedInformation();
                    ResetTableDisplay();
                    ResetAnalyzeInfoAndDisplay();

                    PlateRunFolder = folderDialog.SelectedPath;
                    if (!LoadRawDataSetAndCreatePeakDataSet(folderDialog.SelectedPath, false, false, ""))
                    {
                        return false;
                    }
                }
                else
                {
                    VistaFolderBrowserDialog folderBrowser = new VistaFolderBrowserDialog();
                    // The browser opens at a fixed default data folder.
                    folderBrowser.SelectedPath = "C:\\DrariRel\\Data\\";
                    folderBrowser.Description = "Select Raw Data Folder";
                    folderBrowser.UseDescriptionForTitle = true;

                    DialogResult result = folderBrowser.ShowDialog(this);
                    if (result != DialogResult.OK)
                    {
                        return false;
                    }

                    if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
                    {
                        m_p21CFR11FunctionalityMgr.AddLogEntry(String.Format("Reprocessing RAW data from folder '{0}'.", folderBrowser.SelectedPath));
                    }

                    PlateProjectFilename = "";
                    AnalyzedData = null;
                    AnalyzedPeakData = null;
                    EventGatingFlags.Clear(ref AnalyzedEventGatingFlags);
                    EventClusterCalls.Clear(ref AnalyzedEventClusterCalls);

                    // The per-well arrays are assumed to hold at least 96 wells; each loop is
                    // skipped when its set is null.
                    if (AnalyzedPeakDataSet != null)
                    {
                        for (int well = 0; well < 96; well++)
                        {
                            AnalyzedPeakDataSet[well] = null;
                        }
                    }

                    if (AnalyzedEventGatingFlagsSet != null)
                    {
                        for (int well = 0; well < 96; well++)
                        {
                            EventGatingFlags.Clear(ref AnalyzedEventGatingFlagsSet[well]);
                        }
                    }

                    if (AnalyzedEventClusterCallsSet != null)
                    {
                        for (int well = 0; well < 96; well++)
                        {
                            EventClusterCalls.Clear(ref AnalyzedEventClusterCallsSet[well]);
                        }
                    }

                    ClearPreviousProcessedInformation();
                    ResetTableDisplay();
                    ResetAnalyzeInfoAndDisplay();

                    PlateRunFolder = folderBrowser.SelectedPath;
                    if (!LoadRawDataSetAndCreatePeakDataSet(PlateRunFolder, false, false, ""))
                    {
                        return false;
                    }
                }
            }

            // After a prompted load, SetupList must be non-null. Each well's min/max values are
            // computed before the well is copied into its plate control.
            if (RawDataFolder == "")
            {
                // The index maps to a plate position the same way WellNum does in
                // LoadRawDataAndCreatePeakData.
                for (int wellIndex = 0; wellIndex < SetupList.Count; wellIndex++)
                {
                    Well setupWell = (Well)SetupList[wellIndex];
                    CalculatePlateWellMinMaxValues(setupWell, true);

                    Point rowCol = ConvertToRowColumn(wellIndex);
                    QSWellInfoCtrl wellCtrl = (QSWellInfoCtrl)qsPlateCtrl1.tableLayoutPanelPlateLayoutData.GetControlFromPosition(rowCol.Y, rowCol.X);
                    wellCtrl.w.Copy(setupWell);
                }

                // Prompted loads always switch views: analyze when requested, otherwise setup.
                if (GoToAnalyzeMode)
                {
                    InitAnalyze(true, true);
                }
                else
                {
                    InitSetup();
                }
            }
            else
            {
                // A given folder gets the same clearing as the Vista dialog branch, and the
                // project file name is reset before loading.
                PlateProjectFilename = "";
                AnalyzedData = null;
                AnalyzedPeakData = null;
                EventGatingFlags.Clear(ref AnalyzedEventGatingFlags);
                EventClusterCalls.Clear(ref AnalyzedEventClusterCalls);

                if (AnalyzedPeakDataSet != null)
                {
                    for (int well = 0; well < 96; well++)
                    {
                        AnalyzedPeakDataSet[well] = null;
                    }
                }

                if (AnalyzedEventGatingFlagsSet != null)
                {
                    for (int well = 0; well < 96; well++)
                    {
                        EventGatingFlags.Clear(ref AnalyzedEventGatingFlagsSet[well]);
                    }
                }

                if (AnalyzedEventClusterCallsSet != null)
                {
                    for (int well = 0; well < 96; well++)
                    {
                        EventClusterCalls.Clear(ref AnalyzedEventClusterCallsSet[well]);
                    }
                }

                // The reprocess log entry is written before the load, so it is recorded even if
                // the load fails.
                if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
                {
                    m_p21CFR11FunctionalityMgr.AddLogEntry(String.Format("Reprocessing RAW data from folder '{0}'.", RawDataFolder));
                }

                PlateRunFolder = RawDataFolder;
                if (!LoadRawDataSetAndCreatePeakDataSet(PlateRunFolder, false, false, PlateName))
                {
                    return false;
                }

                // Without GoToAnalyzeMode the current view is left as it is, unlike the prompted
                // path, which falls back to setup.
                if (GoToAnalyzeMode)
                {
                    InitAnalyze(true, true);
                }
            }

            // True means a folder was chosen or given and the load reported success.
            return true;
        }

        /// <summary>
        /// Returns null only for a null file. Otherwise the result is the creation time of the file
        /// at PlateName, replaced by the QLB header time when the two strings differ and the header
        /// has one of the two accepted lengths.
        /// </summary>
        private DateTime? QLBCreationDateTimeStamp(QLBFileAccess qlbFile, string PlateName)
        {
            if (qlbFile == null)
            {
                return null;
            }

            // A null header string throws at the length check below, because it always differs
            // from the formatted file time.
            string qlbDateTime = qlbFile.FileContent.DateTime;
            DateTime timeStamp = File.GetCreationTime(PlateName);
            // In a custom format ':' is the culture's time separator. Under cultures that use
            // another separator, the string cannot equal a colon-delimited header, and the code
            // falls through to parsing.
            string fileDateTime = timeStamp.ToString("yyyy:MM:dd HH:mm:ss");

            // A header with milliseconds is 23 characters and can never equal this 19-character
            // string, so it is always parsed.
            if (qlbDateTime != fileDateTime)
            {
                int length = qlbDateTime.Length;
                // Fields are read by fixed position: year 0-3, month 5-6, day 8-9, hour 11-12,
                // minute 14-15, second 17-18 and milliseconds 20-22. Separators are not checked,
                // and other lengths keep the file time.
                if (length == 19 || length == 23)
                {
                    int year = Convert.ToInt32(qlbDateTime.Substring(0, 4));
                    int month = Convert.ToInt32(qlbDateTime.Substring(5, 2));
                    int day = Convert.ToInt32(qlbDateTime.Substring(8, 2));
                    int hour = Convert.ToInt32(qlbDateTime.Substring(11, 2));
                    int minute = Convert.ToInt32(qlbDateTime.Substring(14, 2));
                    int second = Convert.ToInt32(qlbDateTime.Substring(17, 2));
                    int millisecond = 0;
                    if (length == 23)
                    {
                        millisecond = Convert.ToInt32(qlbDateTime.Substring(20, 3));
                    }

                    // Non-digit fields throw FormatException from Convert.ToInt32, and
                    // out-of-range values throw ArgumentOutOfRangeException here; neither is
                    // caught in this method.
                    timeStamp = new DateTime(year, month, day, hour, minute, second, millisecond);
                }
            }

            // The parsed value has DateTimeKind.Unspecified, while the file-time fallback is local
            // time.
            return timeStamp;
        }
    }
}

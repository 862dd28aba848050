namespace ZenraBex
{
    /// <summary>
    /// Lab-mode overrides of the peak-data processing, edited in LabSettingsForm (Alt+L when the
    /// IsLabSettings app setting is "true"). Only used while EnableLabSettings is set.
    /// </summary>
    public class LabSettings
    {
        public PeakDataProcessingParameters PeakDataProcessingParameters { get; set; }
        public bool EnableLabSettings { get; set; }
        /// <summary>Set by CompareSettingsForReprocessRawData when a setting that acts on raw data changed.</summary>
        public bool ReprocessRawData { get; set; }
        /// <summary>Gates whose rejected events are still shown; MainForm displays the complement.</summary>
        public GatingMask DisplayExcludedMask { get; set; }
        public bool DisplayExtendedTableColumns { get; set; }
        public bool EnableAdaptiveWidthGating { get; set; }
        public bool EnableCustomDigitalFilterCsvFile { get; set; }
        public string CustomDigitalFilterCsvFile { get; set; }
        public bool SaveRejectsToCSVFile { get; set; }

        public LabSettings()
        {
            SetDefaults(0);
        }

        public LabSettings(LabSettings settings) : this()
        {
            DeepCopy(settings);
        }

        /// <summary>
        /// Production settings for the instrument (and experiment) type: default processing parameters, adaptive
        /// width gating on, no custom filter, and the same display mask as without lab settings
        /// (~DisplayExcludedMask == 0x8000000F). EnableLabSettings and ReprocessRawData are kept.
        /// </summary>
        public void SetDefaults(int instrumentType, DravaRel.ExperimentType experimentType = 0)
        {
            PeakDataProcessingParameters = new PeakDataProcessingParameters(instrumentType, experimentType);
            DisplayExcludedMask = ~0x8000000Fu;
            DisplayExtendedTableColumns = false;
            EnableAdaptiveWidthGating = true;
            EnableCustomDigitalFilterCsvFile = false;
            CustomDigitalFilterCsvFile = string.Empty;
            SaveRejectsToCSVFile = false;
        }

        public LabSettings DeepCopy(LabSettings settings)
        {
            if (settings == null || ReferenceEquals(this, settings)) return this;
            PeakDataProcessingParameters = new PeakDataProcessingParameters(settings.PeakDataProcessingParameters);
            EnableLabSettings = settings.EnableLabSettings;
            ReprocessRawData = settings.ReprocessRawData;
            DisplayExcludedMask = settings.DisplayExcludedMask;
            DisplayExtendedTableColumns = settings.DisplayExtendedTableColumns;
            EnableAdaptiveWidthGating = settings.EnableAdaptiveWidthGating;
            EnableCustomDigitalFilterCsvFile = settings.EnableCustomDigitalFilterCsvFile;
            CustomDigitalFilterCsvFile = settings.CustomDigitalFilterCsvFile;
            SaveRejectsToCSVFile = settings.SaveRejectsToCSVFile;
            return this;
        }

        /// <summary>
        /// Raw data must be processed again when the event detection (trigger, minimum amplitude,
        /// instrument type, droplet volume), the digital filter or the reject export differs from
        /// the settings before the dialog. Gating and display changes act on the existing peaks.
        /// </summary>
        public void CompareSettingsForReprocessRawData(LabSettings previous)
        {
            PeakDataProcessingParameters p = PeakDataProcessingParameters, q = previous.PeakDataProcessingParameters;
            ReprocessRawData =
                p.TriggerSigmaMultiplier != q.TriggerSigmaMultiplier ||
                p.TriggerFixedOffset != q.TriggerFixedOffset ||
                p.MinAmplitudeGate != q.MinAmplitudeGate ||
                p.InstrumentType != q.InstrumentType ||
                p.OverrideDropletVolume != q.OverrideDropletVolume ||
                p.DropletVolume != q.DropletVolume ||
                EnableCustomDigitalFilterCsvFile != previous.EnableCustomDigitalFilterCsvFile ||
                CustomDigitalFilterCsvFile != previous.CustomDigitalFilterCsvFile ||
                SaveRejectsToCSVFile != previous.SaveRejectsToCSVFile;
        }
    }
}

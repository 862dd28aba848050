/*
 * Holds the event-detection and droplet-volume settings, fills them with defaults at construction
 * and can copy them field by field from another instance. The main constructor records the
 * instrument and experiment types first, because ProductionGatingMask and the Default* properties
 * branch on them. It then asks a ManagedQLEventDetection instance for the vertical streak and
 * trigger values and takes the rest from the Default* properties. GatingMask packs the gate on/off
 * flags into one uint that converts implicitly to and from that type. The copy constructor builds
 * defaults for instrument type 0 and then overwrites every field through DeepCopy.
 */
using DravaRel;

namespace ZenraBex
{
    /// <summary>
    /// Structure containing the event detection flags used to toggle which elements go into computing event detection gates.
    /// </summary>
    public struct GatingMask
    {
        /// <summary>
        /// Raw flag word. Bits 0 to 3 back the four boolean properties below, and any other bits
        /// pass through the conversions and SetBits unchanged.
        /// </summary>
        uint _mask;
        public GatingMask(uint mask)
        {
            _mask = mask;
        }
        /// <summary>
        /// The two implicit conversions let a plain uint stand wherever a GatingMask is expected,
        /// and the reverse, with no bits changed.
        /// </summary>
        public static implicit operator uint(GatingMask gatingMask) { return gatingMask._mask; }
        public static implicit operator GatingMask(uint mask) { return new GatingMask(mask); }
        /// <summary>
        /// Sets or clears only the given bits. With mask 0x8000000F, SetBits(false, 2) gives
        /// 0x8000000D and SetBits(true, 2) restores it.
        /// </summary>
        void SetBits(bool set, uint bits)
        {
            if (set)
                _mask |= bits;
            else
                _mask &= ~bits;
        }
        /// <summary>
        /// GatingMask is a struct exposed through an auto-property, so a statement such as
        /// parameters.GatingMask.Width = false does not compile. Copy the mask to a local, change
        /// it and assign it back.
        /// </summary>
        public bool MinAmplitude { get { return (_mask & 1u) != 0u; } set { SetBits(value, 1); } }
        public bool Width { get { return (_mask & 2u) != 0u; } set { SetBits(value, 2); } }
        public bool Quality { get { return (_mask & 4u) != 0u; } set { SetBits(value, 4); } }
        public bool VerticalStreak { get { return (_mask & 8u) != 0u; } set { SetBits(value, 8); } }
    }

    /// <summary>
    /// Parameters used to determine the settings for event detection and Maven-specific data processing.
    /// </summary>
    public class PeakDataProcessingParameters
    {
        public int InstrumentType { get; set; }
        public ExperimentType ExperimentType { get; set; }

        //// Event Detection ////

        public GatingMask GatingMask { get; set; }

        public float MinAmplitudeGate { get; set; }

        /// <summary>
        /// The minimum density (counts per 1E6 /MaxEventDetRatePerMSample) in Amplitude histogram required to trigger MVG Rejection.
        /// </summary>
        public float VerticalStreakMinStdevAmplitudeDensity { get; set; }

        /// <summary>
        /// The minimum density (counts per 1E6 /MaxEventDetRatePerMSample) in Width histogram required to trigger MVG Rejection.
        /// </summary>
        public float VerticalStreakMinStdevWidthDensity { get; set; }

        /// <summary>
        /// The multiple of stdev in Amplitude (above which there should be no events) used to define gate to determine the dynamic background.
        /// </summary>
        public float VerticalStreakSigmaMultiplier { get; set; }

        public float MinQualityGate { get; set; }

        public float MinWidthGate { get; set; }

        public float MaxWidthGate { get; set; }

        public float WidthSigmaMultiplier { get; set; }

        //// Trigger Options ////
        public float TriggerSigmaMultiplier { get; set; }
        public float TriggerFixedOffset { get; set; }

        //// Maven-specific Data Processing ////

        /// <summary>
        /// Optional override of Droplet Volume.
        /// </summary>
        public bool OverrideDropletVolume { get; set; }

        /// <summary>
        /// Droplet Volume used in Maven-specific reports.
        /// 
        /// Can be optionally overridden by setting OverrideDropletVolume to true.
        /// </summary>
        public float DropletVolume { get; set; }

        //// Constructor ////
        public PeakDataProcessingParameters(int instrumentType=0, ExperimentType experimentType=0)
        {
            InstrumentType = instrumentType;
            ExperimentType = experimentType;

            // The detector is disposed at the end of the using block, so every value needed from
            // it is read inside the block.
            using (var eventDetection = new ManagedQLEventDetection(2))
            {
                // ProductionGatingMask reads InstrumentType, so it is called only after
                // InstrumentType is assigned above.
                GatingMask = ProductionGatingMask;

                //// Initialize Defaults ////
                eventDetection.SetInstrumentType(instrumentType);
                // The enum is passed as its integer value. Both type setters run before the two
                // parameter queries below.
                eventDetection.SetExperimentType((int)experimentType);

                float VSMSAD, VSMSWD, VSSM;
                // The three out values become, in order, the amplitude density, width density and
                // sigma multiplier for vertical streak gating.
                eventDetection.GetVerticalStreakGatingParameters(0, out VSMSAD, out VSMSWD, out VSSM);

                float TSM, TFO;
                // The two out values become the trigger sigma multiplier and the trigger fixed
                // offset.
                eventDetection.GetTriggerParameters(0, out TSM, out TFO);

                // Values the detector does not supply come from the Default* properties, which
                // choose by the InstrumentType and ExperimentType set above.
                MinAmplitudeGate = DefaultMinAmplitudeGate;
                VerticalStreakMinStdevAmplitudeDensity = VSMSAD;
                VerticalStreakMinStdevWidthDensity = VSMSWD;
                VerticalStreakSigmaMultiplier = VSSM;
                MinQualityGate = DefaultMinQualityGate;
                MinWidthGate = DefaultMinWidthGate;
                MaxWidthGate = DefaultMaxWidthGate;
                WidthSigmaMultiplier = DefaultWidthSigmaMultiplier;
                TriggerSigmaMultiplier = TSM;
                TriggerFixedOffset = TFO;
                // The override starts off, so DropletVolume holds the shared default until a
                // caller turns the override on.
                OverrideDropletVolume = false;
                DropletVolume = DefaultDropletVolume;
            }
        }

        /// <summary>
        /// this() runs the full default constructor with instrument type 0 and experiment type 0,
        /// including a detector instance, before any copying.
        /// </summary>
        public PeakDataProcessingParameters(PeakDataProcessingParameters parameters) : this()
        {
            // A null source leaves those type-0 defaults in place.
            if (parameters == null) return;

            DeepCopy(parameters);
        }

        /// <summary>
        /// Makes a deep copy of an input PeakDataProcessingParameters instance.
        /// If the input is this same instance, the function returns the object untouched.
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public PeakDataProcessingParameters DeepCopy(PeakDataProcessingParameters parameters)
        {
            // Equals is not overridden in this class, so this compares references, and passing
            // this same object skips the copy. A null argument is not equal, reaches the reads
            // below and throws NullReferenceException, which is why the copy constructor checks
            // for null first.
            if(!this.Equals(parameters))
            {
                // Every field is a value type, the GatingMask struct included, so each assignment
                // copies the value and the two objects share no state afterwards.
                ExperimentType = parameters.ExperimentType;
                InstrumentType = parameters.InstrumentType;
                GatingMask = parameters.GatingMask;
                MinAmplitudeGate = parameters.MinAmplitudeGate;
                VerticalStreakMinStdevAmplitudeDensity = parameters.VerticalStreakMinStdevAmplitudeDensity;
                VerticalStreakMinStdevWidthDensity = parameters.VerticalStreakMinStdevWidthDensity;
                VerticalStreakSigmaMultiplier = parameters.VerticalStreakSigmaMultiplier;
                MinQualityGate = parameters.MinQualityGate;
                MinWidthGate = parameters.MinWidthGate;
                MaxWidthGate = parameters.MaxWidthGate;
                WidthSigmaMultiplier = parameters.WidthSigmaMultiplier;
                TriggerSigmaMultiplier = parameters.TriggerSigmaMultiplier;
                TriggerFixedOffset = parameters.TriggerFixedOffset;
                OverrideDropletVolume = parameters.OverrideDropletVolume;
                DropletVolume = parameters.DropletVolume;
            }

            // Returns this so the call can be chained, as in new
            // PeakDataProcessingParameters().DeepCopy(other).
            return this;
        }

        /// <summary>
        /// Returns 0x8000000F for every instrument type. That value sets the four flag bits read by
        /// MinAmplitude, Width, Quality and VerticalStreak, plus bit 31.
        /// </summary>
        public GatingMask ProductionGatingMask
        {
            get
            {
                if(InstrumentType == 1)
                {
                    return new GatingMask(0x8000000F);
                }
                else
                {
                    return new GatingMask(0x8000000F);
                }
            }
        }

        /// <summary>
        /// InstrumentType 1 picks the _QX200 constant. Any other value, including the default 0,
        /// picks the _QX100 one. The two width gate defaults below follow the same rule.
        /// </summary>
        public float DefaultMinAmplitudeGate
        {
            get
            {
                if (InstrumentType == 1)
                {
                    return Constants.DefaultQuantitation_MinAmplitudeGatingMinGate_QX200;
                }
                else
                {
                    return Constants.DefaultQuantitation_MinAmplitudeGatingMinGate_QX100;
                }
            }
        }

        /// <summary>
        /// kHIGH_LOADING gives a quality gate of 1.0, and every other experiment type gives 0.5.
        /// </summary>
        public float DefaultMinQualityGate
        {
            get
            {
                if (ExperimentType == ExperimentType.kHIGH_LOADING)
                {
                    return 1.0f;
                }
                else
                {
                    return 0.5f;
                }
            }
        }

        public float DefaultMinWidthGate
        {
            get
            {
                if (InstrumentType == 1)
                {
                    return Constants.DefaultQuantitation_WidthGatingMinWidth_QX200;
                }
                else
                {
                    return Constants.DefaultQuantitation_WidthGatingMinWidth_QX100;
                }
            }
        }

        public float DefaultMaxWidthGate
        {
            get
            {
                if (InstrumentType == 1)
                {
                    return Constants.DefaultQuantitation_WidthGatingMaxWidth_QX200;
                }
                else
                {
                    return Constants.DefaultQuantitation_WidthGatingMaxWidth_QX100;
                }
            }
        }

        /// <summary>
        /// Depends only on ExperimentType: 2.5 for kHIGH_LOADING and 3.5 otherwise, in both
        /// instrument branches.
        /// </summary>
        public float DefaultWidthSigmaMultiplier
        {
            get
            {
                if (ExperimentType == ExperimentType.kHIGH_LOADING)
                {
                    if (InstrumentType == 1)
                    {
                        return 2.5f;
                    }
                    else
                    {
                        return 2.5f;
                    }
                }
                else
                {
                    if (InstrumentType == 1)
                    {
                        return 3.5f;
                    }
                    else
                    {
                        return 3.5f;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the same constant for any instrument or experiment type.
        /// </summary>
        public float DefaultDropletVolume
        {
            get
            {
                return Constants.DefaultQuantitation_DefaultDropletVolume;
            }
        }
    }
}

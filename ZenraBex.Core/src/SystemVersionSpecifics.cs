/*
 * Wraps one instrument system version and three hardware versions, and derives the constants the
 * rest of the program needs from them on every read. The versions come from the constructor, from
 * strings passed to the two setters, or from UpdateSystemVersion. That method asks the connected
 * instrument for its versions and feeds the answers through those same setters. Most
 * instrument-dependent values branch only on whether the mapped instrument type is QX200, while
 * the routines folder and oil use branch on system-version tiers and the fluidics limits are
 * fixed. Nothing is cached, so changing SystemVersion changes every derived value at once.
 */
using System;
using DravaRel;

namespace ZenraBex
{
    /// <summary>
    /// Constants that depend on the instrument's system version (0..7): the kernel instrument
    /// type, algorithm versions, gating defaults, routines folder and the fluidics limits. Fluid
    /// levels and thresholds are in percent of the bottle, capacities and consumptions in mL.
    /// </summary>
    public class SystemVersionSpecifics
    {
        /// <summary>
        /// Starts at the constructor's value and changes only through SetSystemVersion or
        /// UpdateSystemVersion.
        /// </summary>
        public ushort SystemVersion { get; private set; }
        /// <summary>
        /// The three hardware versions are set only by SetHardwareVersions; each is 0 until then,
        /// or when its string does not parse.
        /// </summary>
        public int DetectorHardwareVersion { get; private set; }
        public int FluidicsHardwareVersion { get; private set; }
        public int MotionHardwareVersion { get; private set; }

        public SystemVersionSpecifics() : this(Constants.SystemVersion_0000) { }

        public SystemVersionSpecifics(ushort systemVersion)
        {
            SystemVersion = systemVersion;
        }

        /// <summary>
        /// A string that does not parse as an unsigned 16-bit number (null, empty, negative, above
        /// 65535) leaves SystemVersion as it was, unlike SetHardwareVersions, which falls back to
        /// 0.
        /// </summary>
        public void SetSystemVersion(string systemVersion)
        {
            ushort v;
            if (ushort.TryParse(systemVersion, out v)) SystemVersion = v;
        }

        /// <summary>
        /// Each string is parsed on its own, so a bad one zeroes only its own version, e.g. ("3",
        /// "x", "2") gives 3, 0 and 2.
        /// </summary>
        public void SetHardwareVersions(string detectorHardwareVersion, string fluidicsHardwareVersion, string motionHardwareVersion)
        {
            int v;
            DetectorHardwareVersion = int.TryParse(detectorHardwareVersion, out v) ? v : 0;
            FluidicsHardwareVersion = int.TryParse(fluidicsHardwareVersion, out v) ? v : 0;
            MotionHardwareVersion = int.TryParse(motionHardwareVersion, out v) ? v : 0;
        }

        /// <summary>Reads the system and hardware versions from the connected instrument.</summary>
        public void UpdateSystemVersion(ManagedModule_Gener8BetaBox2Control control, ManagedLoggerObject logger)
        {
            string detectorFirmware, usbCommDll, fpga, fluidicsFirmware, motionFirmware, systemVersion, detectorHardware, fluidicsHardware, motionHardware;
            // Only the system and hardware version strings are kept; the firmware, DLL and FPGA
            // strings are read and dropped.
            control.GetVersionStrings(out detectorFirmware, out usbCommDll, out fpga, out fluidicsFirmware, out motionFirmware,
                out systemVersion, out detectorHardware, out fluidicsHardware, out motionHardware, logger);
            SetSystemVersion(systemVersion);
            SetHardwareVersions(detectorHardware, fluidicsHardware, motionHardware);
        }

        /// <summary>Kernel instrument type (DravaRel.InstrumentType) of this system version.</summary>
        public int InstrumentType { get { return Constants.InstrumentTypeMap.InstrumentType(SystemVersion); } }

        /// <summary>
        /// Any instrument type other than QX200 gets the QX100 values in the properties below.
        /// </summary>
        bool IsQX200 { get { return InstrumentType == (int)DravaRel.InstrumentType.QX200; } }

        public ColorCalibration.InstrumentIndex ColorCalibrationInstrumentIndex
        {
            get { return IsQX200 ? ColorCalibration.InstrumentIndex.QX200 : ColorCalibration.InstrumentIndex.QX100; }
        }

        public int MajorPeakDetectionVersion { get { return IsQX200 ? Constants.DefaultQuantitation_PeakDetectionVersionMajor_QX200 : Constants.DefaultQuantitation_PeakDetectionVersionMajor_QX100; } }
        public int MinorPeakDetectionVersion { get { return IsQX200 ? Constants.DefaultQuantitation_PeakDetectionVersionMinor_QX200 : Constants.DefaultQuantitation_PeakDetectionVersionMinor_QX100; } }
        public int MajorPostAnalysisVersion { get { return Constants.DefaultQuantitation_PostAnalysisVersionMajor; } }
        public int MinorPostAnalysisVersion { get { return Constants.DefaultQuantitation_PostAnalysisVersionMinor; } }

        // Same defaults as PeakDataProcessingParameters for the instrument type.
        public float MinimumAmplitudeGate { get { return IsQX200 ? Constants.DefaultQuantitation_MinAmplitudeGatingMinGate_QX200 : Constants.DefaultQuantitation_MinAmplitudeGatingMinGate_QX100; } }
        /// <summary>
        /// Both width multipliers are fixed for every system version, unlike MinimumAmplitudeGate.
        /// </summary>
        public float ABSWidthGatingSigmaMultiplier { get { return 3.5f; } }
        public float REDWidthGatingSigmaMultiplier { get { return 2.5f; } }

        /// <summary>Full path of the standard routines folder ("0000", "0002" or "0004" under the standard directory).</summary>
        public string RoutineDirectory
        {
            get
            {
                // Three tiers split at the SystemVersion_0001 and SystemVersion_0003 bounds, the
                // same tiers PerWellOilConsumption uses; any version above the second bound gets
                // "0004".
                string folder = SystemVersion <= Constants.SystemVersion_0001 ? "0000" : SystemVersion <= Constants.SystemVersion_0003 ? "0002" : "0004";
                return System.IO.Path.Combine(RunRoutine.DrariRelRoutinesStandardDirectory, folder);
            }
        }

        // Oil used per well, as in the chemistry configurations of the system revision.
        public float PerWellOilConsumption { get { return SystemVersion <= Constants.SystemVersion_0001 ? 2.219f : SystemVersion <= Constants.SystemVersion_0003 ? 1.577f : 1.071f; } }
        /// <summary>
        /// The pre/post amount and both capacities are the same for every system version.
        /// </summary>
        public float PrePostOilConsumption { get { return 20.0f; } }
        /// <summary>
        /// Bottle sizes in mL against which the percent thresholds below are read, e.g. 25 % of a
        /// 250 mL bottle is 62.5 mL.
        /// </summary>
        public float MaxCarrierFluidCapacity { get { return 250.0f; } }
        public float MaxWasteFluidCapacity { get { return 250.0f; } }

        /// <summary>
        /// Carrier thresholds fall as the bottle empties (low at 25, critical at 10), while waste
        /// thresholds rise as it fills (high at 75, critical at 90).
        /// </summary>
        public float CarrierLevelLowThreshold { get { return 25.0f; } }
        public float CarrierLevelCriticalThreshold { get { return 10.0f; } }
        public float WasteLevelHighThreshold { get { return 75.0f; } }
        public float WasteLevelCriticalThreshold { get { return 90.0f; } }
        /// <summary>
        /// The post-run limits sit beyond the critical ones: 5 % carrier left, 95 % waste full.
        /// </summary>
        public float SafePostRunCarrierLevelThreshold { get { return 5.0f; } }
        public float SafePostRunWasteLevelThreshold { get { return 95.0f; } }

        // A level sensor reading outside 0..100 % is a sensor error (fluidics hardware before version 3).
        public float CarrielLevelErrorMinThresholdValue { get { return 0.0f; } }
        public float CarrielLevelErrorMaxThresholdValue { get { return 100.0f; } }
        public float WasteLevelErrorMinThresholdValue { get { return 0.0f; } }
        public float WasteLevelErrorMaxThresholdValue { get { return 100.0f; } }
    }

    public class InstrumentSystemVersionSpecifics
    {
        /// <summary>Values of SystemVersionSpecifics.InstrumentType.</summary>
        public static class InstrumentTypeFlags
        {
            /// <summary>
            /// Equals the QX200 value, so comparing InstrumentType with this constant is the same
            /// test that IsQX200 makes.
            /// </summary>
            public const int ZenraBex = (int)DravaRel.InstrumentType.QX200;
        }
    }
}

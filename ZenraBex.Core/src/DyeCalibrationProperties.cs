/*
 * Holds per-dye calibration constants for several instrument variants and groups them into one
 * dictionary per variant, selected by integer or by ColorCalibration.InstrumentIndex. Each entry
 * stores a ratio, a high expected amplitude and a high scaled amplitude, and derives the low
 * expected amplitude from the first two. The static constructor builds the lookup array after all
 * public static fields are initialized. SetDyeCalibrationProperties can rebuild it later from
 * their current values.
 */
using System.Collections.Generic;

namespace ZenraBex
{
    public class DyeCalibrationProperties
    {
        private double _empericalRatio;
        private double _hiExpectedAmplitude;
        private double _hiScaledAmplitude;

        /// <summary>
        /// Returns the value passed in as empericalRatio.
        /// </summary>
        public double LoConcentrationFraction { get { return _empericalRatio; } }
        public double HiExpectedAmplitude { get { return _hiExpectedAmplitude; } }
        /// <summary>
        /// Computed on each read as high amplitude times ratio. For QX200Fam, 13070 × 0.1124 ≈
        /// 1469.07; for QX100Fam, 20000 × (0.4 / 3.5) ≈ 2285.7.
        /// </summary>
        public double LoExpectedAmplitude { get { return _hiExpectedAmplitude * _empericalRatio; } }
        public double HiScaledAmplitude { get { return _hiScaledAmplitude; } }

        internal DyeCalibrationProperties(double empericalRatio, double hiIdealAmplitude, double hiScaledAmplitude)
        {
            _empericalRatio = empericalRatio;
            _hiExpectedAmplitude = hiIdealAmplitude;
            _hiScaledAmplitude = hiScaledAmplitude;
        }

        /// <summary>
        /// Index must be 0 to 5, and anything else throws IndexOutOfRangeException. The stored
        /// dictionary itself is returned, so changes to it affect later lookups.
        /// </summary>
        public static IDictionary<Dye, DyeCalibrationProperties> GetDyeCalibrationProperties(int index)
        {
            return _dyeCalibrationProperties[index];
        }
        /// <summary>
        /// The enum's numeric value picks the slot, so the enum order must match the row order
        /// built in SetDyeCalibrationProperties.
        /// </summary>
        public static IDictionary<Dye, DyeCalibrationProperties> GetDyeCalibrationProperties(ColorCalibration.InstrumentIndex index)
        {
            return GetDyeCalibrationProperties((int)index);
        }

        /// <summary>
        /// These fields are public and not readonly, so they can be reassigned. The lookup
        /// dictionaries only pick up a new value after SetDyeCalibrationProperties runs again.
        /// </summary>
        public static DyeCalibrationProperties QX100Fam = new DyeCalibrationProperties(0.4 / 3.5, 20000.0, 20000.0);
        public static DyeCalibrationProperties QX100Vic = new DyeCalibrationProperties(0.7 / 3.5, 10000.0, 10000.0);
        public static DyeCalibrationProperties QX100Hex = new DyeCalibrationProperties(0.7 / 3.5, 8200, 10000.0);

        public static DyeCalibrationProperties QX200Fam = new DyeCalibrationProperties(0.1124, 13070, 20000);
        public static DyeCalibrationProperties QX200Vic = new DyeCalibrationProperties(0.1842, 7469, 10000);
        public static DyeCalibrationProperties QX200Hex = new DyeCalibrationProperties(0.1903, 6082, 10000);

        public static DyeCalibrationProperties QX150Fam = new DyeCalibrationProperties(0.1048, 18876, 20000);
        public static DyeCalibrationProperties QX150Vic = new DyeCalibrationProperties(0.1905, 9687, 10000);
        public static DyeCalibrationProperties QX150Hex = new DyeCalibrationProperties(0.1920, 7950, 10000);

        /// <summary>
        /// Static initializers run in text order, so the QX150 fields must stay above these lines.
        /// If moved below, they would still be null here and type initialization would fail. These
        /// are separate objects with copied values, so reassigning QX150Fam later leaves them
        /// unchanged.
        /// </summary>
        public static DyeCalibrationProperties QX201Fam = new DyeCalibrationProperties(QX150Fam.LoConcentrationFraction, QX150Fam.HiExpectedAmplitude, QX150Fam.HiScaledAmplitude);
        public static DyeCalibrationProperties QX201Vic = new DyeCalibrationProperties(QX150Vic.LoConcentrationFraction, QX150Vic.HiExpectedAmplitude, QX150Vic.HiScaledAmplitude);
        public static DyeCalibrationProperties QX201Hex = new DyeCalibrationProperties(QX150Hex.LoConcentrationFraction, QX150Hex.HiExpectedAmplitude, QX150Hex.HiScaledAmplitude);

        /// <summary>
        /// Keeps the QX150 ratios but sets its own expected amplitudes.
        /// </summary>
        public static DyeCalibrationProperties QX150LFam = new DyeCalibrationProperties(QX150Fam.LoConcentrationFraction, 20000, 20000);
        public static DyeCalibrationProperties QX150LVic = new DyeCalibrationProperties(QX150Vic.LoConcentrationFraction, 8410, 10000);
        public static DyeCalibrationProperties QX150LHex = new DyeCalibrationProperties(QX150Hex.LoConcentrationFraction, 6914, 10000);

        public static DyeCalibrationProperties QX201LFam = new DyeCalibrationProperties(QX150Fam.LoConcentrationFraction, 20000, 20000);
        public static DyeCalibrationProperties QX201LVic = new DyeCalibrationProperties(QX150Vic.LoConcentrationFraction, 8410, 10000);
        public static DyeCalibrationProperties QX201LHex = new DyeCalibrationProperties(QX150Hex.LoConcentrationFraction, 6914, 10000);

        static DyeCalibrationProperties()
        {
            SetDyeCalibrationProperties();
        }

        public static void SetDyeCalibrationProperties()
        {
            // Row order is the instrument index: 0 uses the QX100 fields, 1 QX200, 2 QX150, 3
            // QX201, 4 QX150L and 5 QX201L. In every row, EG1 reuses the Fam entry and EG2 the Hex
            // entry.
            _dyeCalibrationProperties = new Dictionary<Dye, DyeCalibrationProperties>[]
            {
                new Dictionary<Dye, DyeCalibrationProperties> {{ Dye.Fam, QX100Fam}, { Dye.Vic, QX100Vic}, { Dye.Hex, QX100Hex }, { Dye.EG1, QX100Fam}, { Dye.EG2, QX100Hex }},
                new Dictionary<Dye, DyeCalibrationProperties> {{ Dye.Fam, QX200Fam}, { Dye.Vic, QX200Vic}, { Dye.Hex, QX200Hex }, { Dye.EG1, QX200Fam}, { Dye.EG2, QX200Hex }},
                new Dictionary<Dye, DyeCalibrationProperties> {{ Dye.Fam, QX150Fam}, { Dye.Vic, QX150Vic}, { Dye.Hex, QX150Hex }, { Dye.EG1, QX150Fam}, { Dye.EG2, QX150Hex }},
                new Dictionary<Dye, DyeCalibrationProperties> {{ Dye.Fam, QX201Fam}, { Dye.Vic, QX201Vic}, { Dye.Hex, QX201Hex }, { Dye.EG1, QX201Fam}, { Dye.EG2, QX201Hex }},
                new Dictionary<Dye, DyeCalibrationProperties> {{ Dye.Fam, QX150LFam}, { Dye.Vic, QX150LVic}, { Dye.Hex, QX150LHex }, { Dye.EG1, QX150LFam}, { Dye.EG2, QX150LHex }},
                new Dictionary<Dye, DyeCalibrationProperties> {{ Dye.Fam, QX201LFam}, { Dye.Vic, QX201LVic}, { Dye.Hex, QX201LHex }, { Dye.EG1, QX201LFam}, { Dye.EG2, QX201LHex }}
            };
        }

        /// <summary>
        /// Assigned only by SetDyeCalibrationProperties, which replaces the whole array each time
        /// it runs.
        /// </summary>
        private static Dictionary<Dye, DyeCalibrationProperties>[] _dyeCalibrationProperties;
    }
}

/*
 * Holds the numeric limits used to accept or reject a color calibration, one set for each
 * instrument and dye pair. The static constructor first builds a named instance for every
 * instrument and dye, then fills a lookup dictionary keyed by (instrument, dye) from those
 * instances. GetColorCalibrationAcceptanceCriteria reads only that dictionary, so changing a named
 * field has no effect on lookups until SetColorCalibrationAcceptanceCriteria is run again. The EG1
 * and EG2 dyes have no instances of their own. They reuse the Fam and Hex limits of the same
 * instrument.
 */
using System;
using System.Collections.Generic;

namespace ZenraBex
{
    public class ColorCalibrationAcceptanceCriteria
    {
        /// <summary>
        /// Named limits for each instrument and dye. The dictionary holds these same object
        /// references, and each field gets its value once, in the static constructor.
        /// </summary>
        public static ColorCalibrationAcceptanceCriteria QX100Fam;
        public static ColorCalibrationAcceptanceCriteria QX100Vic;
        public static ColorCalibrationAcceptanceCriteria QX100Hex;
        public static ColorCalibrationAcceptanceCriteria QX150Fam;
        public static ColorCalibrationAcceptanceCriteria QX150Vic;
        public static ColorCalibrationAcceptanceCriteria QX150Hex;
        public static ColorCalibrationAcceptanceCriteria QX200Fam;
        public static ColorCalibrationAcceptanceCriteria QX200Vic;
        public static ColorCalibrationAcceptanceCriteria QX200Hex;
        public static ColorCalibrationAcceptanceCriteria QX201Fam;
        public static ColorCalibrationAcceptanceCriteria QX201Vic;
        public static ColorCalibrationAcceptanceCriteria QX201Hex;
        public static ColorCalibrationAcceptanceCriteria QX150LFam;
        public static ColorCalibrationAcceptanceCriteria QX150LVic;
        public static ColorCalibrationAcceptanceCriteria QX150LHex;
        public static ColorCalibrationAcceptanceCriteria QX201LFam;
        public static ColorCalibrationAcceptanceCriteria QX201LVic;
        public static ColorCalibrationAcceptanceCriteria QX201LHex;

        /// <summary>
        /// Lookup table built by SetColorCalibrationAcceptanceCriteria. Tuple keys compare by their
        /// components, so a freshly built key finds an existing entry.
        /// </summary>
        static Dictionary<Tuple<ColorCalibration.InstrumentIndex, Dye>, ColorCalibrationAcceptanceCriteria> _colorCalibrationAcceptanceCriteria;


        #region Instance varables

        /// <summary>
        /// Every limit is nullable. The static constructor passes null for the maximum droplet
        /// count in every instance it creates.
        /// </summary>
        public int? MinAcceptedDropletsPerCluster { get; private set; }
        public int? MaxAcceptedDropletsPerCluster { get; private set; }
        public float? MaxMeanHiAmplitudeDeviation { get; private set; }
        public float? MaxHiLoRatioDeviation { get; private set; }
        public float? MaxMeanHiAmplitudeCV { get; private set; }
        public float? MaxMeanLoAmplitudeCV { get; private set; }
        #endregion

        #region Constructor

        /// <summary>
        /// Stores the six limits as given, with no range or order checks between the minimum and
        /// maximum droplet counts.
        /// </summary>
        public ColorCalibrationAcceptanceCriteria(int? minAcceptedDropletsPerCluster, int? maxAcceptedDropletsPerCluster, float? maxMeanHiAmplitudeDeviation,
                                                  float? maxHiLoRatioDeviation, float? maxMeanHiAmplitudeCV, float? maxMeanLoAmplitudeCV)
        {
            MinAcceptedDropletsPerCluster = minAcceptedDropletsPerCluster;
            MaxAcceptedDropletsPerCluster = maxAcceptedDropletsPerCluster;
            MaxMeanHiAmplitudeDeviation = maxMeanHiAmplitudeDeviation;
            MaxHiLoRatioDeviation = maxHiLoRatioDeviation;
            MaxMeanHiAmplitudeCV = maxMeanHiAmplitudeCV;
            MaxMeanLoAmplitudeCV = maxMeanLoAmplitudeCV;
        }

        #endregion

        /// <summary>
        /// The named fields must be assigned before the dictionary is built. Otherwise the
        /// dictionary would capture null values for every key.
        /// </summary>
        static ColorCalibrationAcceptanceCriteria()
        {
            // The QX200 limits differ by dye only in the two CV limits. The droplet minimum (2500)
            // and the two deviation limits (0.5, 0.3) are shared.
            QX200Fam = new ColorCalibrationAcceptanceCriteria(2500, null, 0.5f, 0.3f, 0.0894f, 0.0969f);
            QX200Vic = new ColorCalibrationAcceptanceCriteria(2500, null, 0.5f, 0.3f, 0.087f, 0.1099f);
            QX200Hex = new ColorCalibrationAcceptanceCriteria(2500, null, 0.5f, 0.3f, 0.0937f, 0.1396f);
            // The three QX100 instances hold identical values, but they are separate objects.
            QX100Fam = new ColorCalibrationAcceptanceCriteria(2500, null, 0.35f, 0.35f, 0.15f, 0.15f);
            QX100Vic = new ColorCalibrationAcceptanceCriteria(2500, null, 0.35f, 0.35f, 0.15f, 0.15f);
            QX100Hex = new ColorCalibrationAcceptanceCriteria(2500, null, 0.35f, 0.35f, 0.15f, 0.15f);

            // QX150, QX201, QX150L and QX201L each get separate instances. Their values per dye
            // match the QX150 set, for example Vic uses 0.6 for the mean hi amplitude deviation.
            QX150Fam = new ColorCalibrationAcceptanceCriteria(2500, null, 0.48f, 0.3f, 0.0928f, 0.1386f);
            QX150Vic = new ColorCalibrationAcceptanceCriteria(2500, null, 0.6f, 0.3f, 0.1007f, 0.127f);
            QX150Hex = new ColorCalibrationAcceptanceCriteria(2500, null, 0.64f, 0.3f, 0.102f, 0.1393f);

            QX201Fam = new ColorCalibrationAcceptanceCriteria(2500, null, 0.48f, 0.3f, 0.0928f, 0.1386f);
            QX201Vic = new ColorCalibrationAcceptanceCriteria(2500, null, 0.6f, 0.3f, 0.1007f, 0.127f);
            QX201Hex = new ColorCalibrationAcceptanceCriteria(2500, null, 0.64f, 0.3f, 0.102f, 0.1393f);

            QX150LFam = new ColorCalibrationAcceptanceCriteria(2500, null, 0.48f, 0.3f, 0.0928f, 0.1386f);
            QX150LVic = new ColorCalibrationAcceptanceCriteria(2500, null, 0.6f, 0.3f, 0.1007f, 0.127f);
            QX150LHex = new ColorCalibrationAcceptanceCriteria(2500, null, 0.64f, 0.3f, 0.102f, 0.1393f);

            QX201LFam = new ColorCalibrationAcceptanceCriteria(2500, null, 0.48f, 0.3f, 0.0928f, 0.1386f);
            QX201LVic = new ColorCalibrationAcceptanceCriteria(2500, null, 0.6f, 0.3f, 0.1007f, 0.127f);
            QX201LHex = new ColorCalibrationAcceptanceCriteria(2500, null, 0.64f, 0.3f, 0.102f, 0.1393f);
            // Runs last, so the lookup table points at the fully constructed instances.
            SetColorCalibrationAcceptanceCriteria();

        }


        /// <summary>
        /// Replaces the whole table on each call. It maps 28 keys: 3 for QX100 and 5 for each of
        /// the other five instruments. EG1 points to the Fam instance and EG2 to the Hex instance,
        /// so those pairs share one object. QX100 has no EG1 or EG2 entries.
        /// </summary>
        public static void SetColorCalibrationAcceptanceCriteria()
        {
            _colorCalibrationAcceptanceCriteria = new Dictionary<Tuple<ColorCalibration.InstrumentIndex, Dye>, ColorCalibrationAcceptanceCriteria>
            {
                {new Tuple<ColorCalibration.InstrumentIndex, Dye>(ColorCalibration.InstrumentIndex.QX100, Dye.Fam), QX100Fam},
                {new Tuple<ColorCalibration.InstrumentIndex, Dye>(ColorCalibration.InstrumentIndex.QX100, Dye.Vic), QX100Vic},
                {new Tuple<ColorCalibration.InstrumentIndex, Dye>(ColorCalibration.InstrumentIndex.QX100, Dye.Hex), QX100Hex},
                {new Tuple<ColorCalibration.InstrumentIndex, Dye>(ColorCalibration.InstrumentIndex.QX200, Dye.Fam), QX200Fam},
                {new Tuple<ColorCalibration.InstrumentIndex, Dye>(ColorCalibration.InstrumentIndex.QX200, Dye.Vic), QX200Vic},
                {new Tuple<ColorCalibration.InstrumentIndex, Dye>(ColorCalibration.InstrumentIndex.QX200, Dye.Hex), QX200Hex},
                {new Tuple<ColorCalibration.InstrumentIndex, Dye>(ColorCalibration.InstrumentIndex.QX200, Dye.EG1), QX200Fam},
                {new Tuple<ColorCalibration.InstrumentIndex, Dye>(ColorCalibration.InstrumentIndex.QX200, Dye.EG2), QX200Hex},
                {new Tuple<ColorCalibration.InstrumentIndex, Dye>(ColorCalibration.InstrumentIndex.QX150, Dye.Fam), QX150Fam},
                {new Tuple<ColorCalibration.InstrumentIndex, Dye>(ColorCalibration.InstrumentIndex.QX150, Dye.Vic), QX150Vic},
                {new Tuple<ColorCalibration.InstrumentIndex, Dye>(ColorCalibration.InstrumentIndex.QX150, Dye.Hex), QX150Hex},
                {new Tuple<ColorCalibration.InstrumentIndex, Dye>(ColorCalibration.InstrumentIndex.QX150, Dye.EG1), QX150Fam},
                {new Tuple<ColorCalibration.InstrumentIndex, Dye>(ColorCalibration.InstrumentIndex.QX150, Dye.EG2), QX150Hex},
                {new Tuple<ColorCalibration.InstrumentIndex, Dye>(ColorCalibration.InstrumentIndex.QX201, Dye.Fam), QX201Fam},
                {new Tuple<ColorCalibration.InstrumentIndex, Dye>(ColorCalibration.InstrumentIndex.QX201, Dye.Vic), QX201Vic},
                {new Tuple<ColorCalibration.InstrumentIndex, Dye>(ColorCalibration.InstrumentIndex.QX201, Dye.Hex), QX201Hex},
                {new Tuple<ColorCalibration.InstrumentIndex, Dye>(ColorCalibration.InstrumentIndex.QX201, Dye.EG1), QX201Fam},
                {new Tuple<ColorCalibration.InstrumentIndex, Dye>(ColorCalibration.InstrumentIndex.QX201, Dye.EG2), QX201Hex},
                {new Tuple<ColorCalibration.InstrumentIndex, Dye>(ColorCalibration.InstrumentIndex.QX150L, Dye.Fam), QX150LFam},
                {new Tuple<ColorCalibration.InstrumentIndex, Dye>(ColorCalibration.InstrumentIndex.QX150L, Dye.Vic), QX150LVic},
                {new Tuple<ColorCalibration.InstrumentIndex, Dye>(ColorCalibration.InstrumentIndex.QX150L, Dye.Hex), QX150LHex},
                {new Tuple<ColorCalibration.InstrumentIndex, Dye>(ColorCalibration.InstrumentIndex.QX150L, Dye.EG1), QX150LFam},
                {new Tuple<ColorCalibration.InstrumentIndex, Dye>(ColorCalibration.InstrumentIndex.QX150L, Dye.EG2), QX150LHex},
                {new Tuple<ColorCalibration.InstrumentIndex, Dye>(ColorCalibration.InstrumentIndex.QX201L, Dye.Fam), QX201LFam},
                {new Tuple<ColorCalibration.InstrumentIndex, Dye>(ColorCalibration.InstrumentIndex.QX201L, Dye.Vic), QX201LVic},
                {new Tuple<ColorCalibration.InstrumentIndex, Dye>(ColorCalibration.InstrumentIndex.QX201L, Dye.Hex), QX201LHex},
                {new Tuple<ColorCalibration.InstrumentIndex, Dye>(ColorCalibration.InstrumentIndex.QX201L, Dye.EG1), QX201LFam},
                {new Tuple<ColorCalibration.InstrumentIndex, Dye>(ColorCalibration.InstrumentIndex.QX201L, Dye.EG2), QX201LHex}
            };

        }

        /// <summary>
        /// Returns the stored instance for the pair, or null if the pair is missing. For example,
        /// (QX100, EG1) is not in the table and yields null.
        /// </summary>
        public static ColorCalibrationAcceptanceCriteria GetColorCalibrationAcceptanceCriteria(ColorCalibration.InstrumentIndex index, Dye dye)
        {
            ColorCalibrationAcceptanceCriteria instance = null;
            // TryGetValue sets the out value to null when the key is missing, so a miss never
            // throws.
            _colorCalibrationAcceptanceCriteria.TryGetValue(new Tuple<ColorCalibration.InstrumentIndex, Dye>(index, dye), out instance);
            return instance;
        }

    }
}

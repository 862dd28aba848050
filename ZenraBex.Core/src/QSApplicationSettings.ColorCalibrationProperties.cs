/*
 * Stores numeric calibration settings and acceptance limits as static properties of the nested
 * ColorCalibration class, keyed in each property name by a model prefix (QX100, QX150, QX200,
 * QX201, QX150L, QX201L) and a channel (FAM, VIC, HEX). For each model and channel there are three
 * double values (LoConcentrationFraction, HiExpectedAmplitude, HiScaledAmplitude), and for most
 * pairs a set of six nullable limits on droplet counts, amplitude deviation, hi/lo ratio deviation
 * and amplitude CV, plus one boolean switch for acceptance checking. Every property is a plain
 * get/set over a static m_-prefixed field with no validation, no change notification and no
 * locking. Any value written by one caller is what every later reader in the process sees. No call
 * order is required, but code that chooses a setting by model and channel must name the exact
 * property for that combination, because nothing here maps one combination to another.
 */
namespace ZenraBex
{
    public partial class QSApplicationSettings {

        public partial class ColorCalibration
	    {
		    // Disable the acceptance checking criterias.
		    public static bool DisableAllAcceptanceCriteriaChecking { get { return m_DisableAllAcceptanceCriteriaChecking; } set { m_DisableAllAcceptanceCriteriaChecking = value; } }

            /// <summary>
            /// First of the QX100 calibration values. The setter stores any double exactly as
            /// given, including negative numbers, NaN or infinity, so range checks have to happen
            /// wherever the value is loaded or used.
            /// </summary>
            public static double QX100FAMLoConcentrationFraction { get { return m_QX100FAMLoConcentrationFraction; } set { m_QX100FAMLoConcentrationFraction = value; } }
            /// <summary>
            /// Kept independently of QX100FAMHiScaledAmplitude below. Writing one never adjusts the
            /// other, so a caller that needs the two to stay consistent must assign both.
            /// </summary>
            public static double QX100FAMHiExpectedAmplitude { get { return m_QX100FAMHiExpectedAmplitude; } set { m_QX100FAMHiExpectedAmplitude = value; } }
            /// <summary>
            /// Reads and writes go straight to the static field on every access, so a new value is
            /// seen at once by all code in the process that reads this property.
            /// </summary>
            public static double QX100FAMHiScaledAmplitude { get { return m_QX100FAMHiScaledAmplitude; } set { m_QX100FAMHiScaledAmplitude = value; } }
            /// <summary>
            /// VIC repeats the FAM triple for the same model with its own fields. Nothing copies
            /// values between channels, so setting the FAM values leaves these three untouched.
            /// </summary>
            public static double QX100VICLoConcentrationFraction { get { return m_QX100VICLoConcentrationFraction; } set { m_QX100VICLoConcentrationFraction = value; } }
            /// <summary>
            /// Distinct from the FAM value for the same model. A reader for the VIC channel that
            /// mistakenly uses the FAM property gets FAM's number with no error.
            /// </summary>
            public static double QX100VICHiExpectedAmplitude { get { return m_QX100VICHiExpectedAmplitude; } set { m_QX100VICHiExpectedAmplitude = value; } }
            public static double QX100VICHiScaledAmplitude { get { return m_QX100VICHiScaledAmplitude; } set { m_QX100VICHiScaledAmplitude = value; } }
            /// <summary>
            /// HEX triple for QX100, the last channel of this model. The same three quantities
            /// appear in the same order, FAM, VIC, HEX, for every model that follows.
            /// </summary>
            public static double QX100HEXLoConcentrationFraction { get { return m_QX100HEXLoConcentrationFraction; } set { m_QX100HEXLoConcentrationFraction = value; } }
            public static double QX100HEXHiExpectedAmplitude { get { return m_QX100HEXHiExpectedAmplitude; } set { m_QX100HEXHiExpectedAmplitude = value; } }
            /// <summary>
            /// Closes the QX100 group of nine values: three channels times three quantities.
            /// </summary>
            public static double QX100HEXHiScaledAmplitude { get { return m_QX100HEXHiScaledAmplitude; } set { m_QX100HEXHiScaledAmplitude = value; } }

            /// <summary>
            /// QX150 group, with the same nine-property layout as QX100 and entirely separate
            /// storage. Changing a QX100 value has no effect here.
            /// </summary>
            public static double QX150FAMLoConcentrationFraction { get { return m_QX150FAMLoConcentrationFraction; } set { m_QX150FAMLoConcentrationFraction = value; } }
            public static double QX150FAMHiExpectedAmplitude { get { return m_QX150FAMHiExpectedAmplitude; } set { m_QX150FAMHiExpectedAmplitude = value; } }
            public static double QX150FAMHiScaledAmplitude { get { return m_QX150FAMHiScaledAmplitude; } set { m_QX150FAMHiScaledAmplitude = value; } }
            /// <summary>
            /// VIC values for QX150. As with every other property, null cannot occur because the
            /// type is double, not double?.
            /// </summary>
            public static double QX150VICLoConcentrationFraction { get { return m_QX150VICLoConcentrationFraction; } set { m_QX150VICLoConcentrationFraction = value; } }
            public static double QX150VICHiExpectedAmplitude { get { return m_QX150VICHiExpectedAmplitude; } set { m_QX150VICHiExpectedAmplitude = value; } }
            public static double QX150VICHiScaledAmplitude { get { return m_QX150VICHiScaledAmplitude; } set { m_QX150VICHiScaledAmplitude = value; } }
            /// <summary>
            /// HEX values for QX150, stored in their own fields like the FAM and VIC triples above.
            /// </summary>
            public static double QX150HEXLoConcentrationFraction { get { return m_QX150HEXLoConcentrationFraction; } set { m_QX150HEXLoConcentrationFraction = value; } }
            public static double QX150HEXHiExpectedAmplitude { get { return m_QX150HEXHiExpectedAmplitude; } set { m_QX150HEXHiExpectedAmplitude = value; } }
            public static double QX150HEXHiScaledAmplitude { get { return m_QX150HEXHiScaledAmplitude; } set { m_QX150HEXHiScaledAmplitude = value; } }

            /// <summary>
            /// QX200 group, again nine independent doubles in the FAM, VIC, HEX order.
            /// </summary>
            public static double QX200FAMLoConcentrationFraction { get { return m_QX200FAMLoConcentrationFraction; } set { m_QX200FAMLoConcentrationFraction = value; } }
            public static double QX200FAMHiExpectedAmplitude { get { return m_QX200FAMHiExpectedAmplitude; } set { m_QX200FAMHiExpectedAmplitude = value; } }
            public static double QX200FAMHiScaledAmplitude { get { return m_QX200FAMHiScaledAmplitude; } set { m_QX200FAMHiScaledAmplitude = value; } }
            /// <summary>
            /// VIC for QX200. Setting it does not touch the QX200 FAM or HEX values.
            /// </summary>
            public static double QX200VICLoConcentrationFraction { get { return m_QX200VICLoConcentrationFraction; } set { m_QX200VICLoConcentrationFraction = value; } }
            public static double QX200VICHiExpectedAmplitude { get { return m_QX200VICHiExpectedAmplitude; } set { m_QX200VICHiExpectedAmplitude = value; } }
            public static double QX200VICHiScaledAmplitude { get { return m_QX200VICHiScaledAmplitude; } set { m_QX200VICHiScaledAmplitude = value; } }
            /// <summary>
            /// HEX for QX200. The same quantity names recur, so a search for HEXHiScaledAmplitude
            /// alone matches every model's entry.
            /// </summary>
            public static double QX200HEXLoConcentrationFraction { get { return m_QX200HEXLoConcentrationFraction; } set { m_QX200HEXLoConcentrationFraction = value; } }
            public static double QX200HEXHiExpectedAmplitude { get { return m_QX200HEXHiExpectedAmplitude; } set { m_QX200HEXHiExpectedAmplitude = value; } }
            public static double QX200HEXHiScaledAmplitude { get { return m_QX200HEXHiScaledAmplitude; } set { m_QX200HEXHiScaledAmplitude = value; } }

            /// <summary>
            /// QX201 group, laid out like the groups above and with no link to QX200 values.
            /// </summary>
            public static double QX201FAMLoConcentrationFraction { get { return m_QX201FAMLoConcentrationFraction; } set { m_QX201FAMLoConcentrationFraction = value; } }
            public static double QX201FAMHiExpectedAmplitude { get { return m_QX201FAMHiExpectedAmplitude; } set { m_QX201FAMHiExpectedAmplitude = value; } }
            public static double QX201FAMHiScaledAmplitude { get { return m_QX201FAMHiScaledAmplitude; } set { m_QX201FAMHiScaledAmplitude = value; } }
            /// <summary>
            /// VIC for QX201. It is set and read independently of its FAM counterpart.
            /// </summary>
            public static double QX201VICLoConcentrationFraction { get { return m_QX201VICLoConcentrationFraction; } set { m_QX201VICLoConcentrationFraction = value; } }
            public static double QX201VICHiExpectedAmplitude { get { return m_QX201VICHiExpectedAmplitude; } set { m_QX201VICHiExpectedAmplitude = value; } }
            public static double QX201VICHiScaledAmplitude { get { return m_QX201VICHiScaledAmplitude; } set { m_QX201VICHiScaledAmplitude = value; } }
            /// <summary>
            /// HEX for QX201, the last triple before the L-suffixed models.
            /// </summary>
            public static double QX201HEXLoConcentrationFraction { get { return m_QX201HEXLoConcentrationFraction; } set { m_QX201HEXLoConcentrationFraction = value; } }
            public static double QX201HEXHiExpectedAmplitude { get { return m_QX201HEXHiExpectedAmplitude; } set { m_QX201HEXHiExpectedAmplitude = value; } }
            public static double QX201HEXHiScaledAmplitude { get { return m_QX201HEXHiScaledAmplitude; } set { m_QX201HEXHiScaledAmplitude = value; } }

            /// <summary>
            /// QX150L keeps its own nine values, separate from QX150. For example, assigning
            /// QX150FAMLoConcentrationFraction = 0.5 leaves QX150LFAMLoConcentrationFraction at
            /// whatever it held before.
            /// </summary>
            public static double QX150LFAMLoConcentrationFraction { get { return m_QX150LFAMLoConcentrationFraction; } set { m_QX150LFAMLoConcentrationFraction = value; } }
            public static double QX150LFAMHiExpectedAmplitude { get { return m_QX150LFAMHiExpectedAmplitude; } set { m_QX150LFAMHiExpectedAmplitude = value; } }
            public static double QX150LFAMHiScaledAmplitude { get { return m_QX150LFAMHiScaledAmplitude; } set { m_QX150LFAMHiScaledAmplitude = value; } }
            /// <summary>
            /// VIC for QX150L. It follows the same shape as the FAM triple just above.
            /// </summary>
            public static double QX150LVICLoConcentrationFraction { get { return m_QX150LVICLoConcentrationFraction; } set { m_QX150LVICLoConcentrationFraction = value; } }
            public static double QX150LVICHiExpectedAmplitude { get { return m_QX150LVICHiExpectedAmplitude; } set { m_QX150LVICHiExpectedAmplitude = value; } }
            public static double QX150LVICHiScaledAmplitude { get { return m_QX150LVICHiScaledAmplitude; } set { m_QX150LVICHiScaledAmplitude = value; } }
            /// <summary>
            /// HEX for QX150L, independent of the QX150 HEX entries.
            /// </summary>
            public static double QX150LHEXLoConcentrationFraction { get { return m_QX150LHEXLoConcentrationFraction; } set { m_QX150LHEXLoConcentrationFraction = value; } }
            public static double QX150LHEXHiExpectedAmplitude { get { return m_QX150LHEXHiExpectedAmplitude; } set { m_QX150LHEXHiExpectedAmplitude = value; } }
            public static double QX150LHEXHiScaledAmplitude { get { return m_QX150LHEXHiScaledAmplitude; } set { m_QX150LHEXHiScaledAmplitude = value; } }

            /// <summary>
            /// QX201L is likewise separate from QX201, and each of its nine values must be set on
            /// its own.
            /// </summary>
            public static double QX201LFAMLoConcentrationFraction { get { return m_QX201LFAMLoConcentrationFraction; } set { m_QX201LFAMLoConcentrationFraction = value; } }
            public static double QX201LFAMHiExpectedAmplitude { get { return m_QX201LFAMHiExpectedAmplitude; } set { m_QX201LFAMHiExpectedAmplitude = value; } }
            public static double QX201LFAMHiScaledAmplitude { get { return m_QX201LFAMHiScaledAmplitude; } set { m_QX201LFAMHiScaledAmplitude = value; } }
            /// <summary>
            /// VIC for QX201L. Nothing here falls back to the QX201 value when this one is unset.
            /// </summary>
            public static double QX201LVICLoConcentrationFraction { get { return m_QX201LVICLoConcentrationFraction; } set { m_QX201LVICLoConcentrationFraction = value; } }
            public static double QX201LVICHiExpectedAmplitude { get { return m_QX201LVICHiExpectedAmplitude; } set { m_QX201LVICHiExpectedAmplitude = value; } }
            public static double QX201LVICHiScaledAmplitude { get { return m_QX201LVICHiScaledAmplitude; } set { m_QX201LVICHiScaledAmplitude = value; } }
            /// <summary>
            /// HEX for QX201L, the last calibration triple; the acceptance limits start below.
            /// </summary>
            public static double QX201LHEXLoConcentrationFraction { get { return m_QX201LHEXLoConcentrationFraction; } set { m_QX201LHEXLoConcentrationFraction = value; } }
            public static double QX201LHEXHiExpectedAmplitude { get { return m_QX201LHEXHiExpectedAmplitude; } set { m_QX201LHEXHiExpectedAmplitude = value; } }
            /// <summary>
            /// Last of the double-typed calibration values. Everything after this line is nullable,
            /// so unset limits are possible from here on.
            /// </summary>
            public static double QX201LHEXHiScaledAmplitude { get { return m_QX201LHEXHiScaledAmplitude; } set { m_QX201LHEXHiScaledAmplitude = value; } }

            // Acceptance criteria for QX100 FAM
            public static int? QX100FAMMinAcceptedDropletCount { get { return m_QX100FAMMinAcceptedDropletCount; } set { m_QX100FAMMinAcceptedDropletCount = value; } }
            /// <summary>
            /// Max counterpart of the min count just above. The two are stored separately with no
            /// check that min &lt;= max, so setting a min of 20000 and a max of 10000 keeps both
            /// unchanged, and either can be null while the other has a value.
            /// </summary>
            public static int? QX100FAMMaxAcceptedDropletCount { get { return m_QX100FAMMaxAcceptedDropletCount; } set { m_QX100FAMMaxAcceptedDropletCount = value; } }
            /// <summary>
            /// float? rather than double. Assigning a double needs an explicit (float) cast, which
            /// keeps about seven significant digits; for example, 0.123456789 is stored as about
            /// 0.12345679.
            /// </summary>
            public static float? QX100FAMMaxMeanHiAmplitudeDeviation { get { return m_QX100FAMMaxMeanHiAmplitudeDeviation; } set { m_QX100FAMMaxMeanHiAmplitudeDeviation = value; } }
            /// <summary>
            /// Null is a valid stored value. In C#, a lifted comparison such as x &gt;
            /// QX100FAMMaxHiLoRatioDeviation evaluates to false when this is null, so a null limit
            /// never makes such a test true.
            /// </summary>
            public static float? QX100FAMMaxHiLoRatioDeviation { get { return m_QX100FAMMaxHiLoRatioDeviation; } set { m_QX100FAMMaxHiLoRatioDeviation = value; } }
            /// <summary>
            /// Reading .Value while this is null throws InvalidOperationException, so use HasValue
            /// or GetValueOrDefault when the limit may be unset.
            /// </summary>
            public static float? QX100FAMMaxMeanHiAmplitudeCV { get { return m_QX100FAMMaxMeanHiAmplitudeCV; } set { m_QX100FAMMaxMeanHiAmplitudeCV = value; } }
            /// <summary>
            /// Separate from the hi-amplitude CV limit above. Both are optional, and setting one
            /// leaves the other as it was.
            /// </summary>
            public static float? QX100FAMMaxMeanLoAmplitudeCV { get { return m_QX100FAMMaxMeanLoAmplitudeCV; } set { m_QX100FAMMaxMeanLoAmplitudeCV = value; } }

            // Acceptance criteria for QX100 VIC
            public static int? QX100VICMinAcceptedDropletCount { get { return m_QX100VICMinAcceptedDropletCount; } set { m_QX100VICMinAcceptedDropletCount = value; } }
            /// <summary>
            /// VIC max count for QX100. Like the FAM pair, nothing here ties it to the VIC min
            /// count.
            /// </summary>
            public static int? QX100VICMaxAcceptedDropletCount { get { return m_QX100VICMaxAcceptedDropletCount; } set { m_QX100VICMaxAcceptedDropletCount = value; } }
            /// <summary>
            /// Deviation limit for VIC, stored as float? with the same precision and null rules as
            /// the FAM limit.
            /// </summary>
            public static float? QX100VICMaxMeanHiAmplitudeDeviation { get { return m_QX100VICMaxMeanHiAmplitudeDeviation; } set { m_QX100VICMaxMeanHiAmplitudeDeviation = value; } }
            /// <summary>
            /// Ratio deviation limit for QX100 VIC. When it is null, lifted comparisons against it
            /// yield false.
            /// </summary>
            public static float? QX100VICMaxHiLoRatioDeviation { get { return m_QX100VICMaxHiLoRatioDeviation; } set { m_QX100VICMaxHiLoRatioDeviation = value; } }
            public static float? QX100VICMaxMeanHiAmplitudeCV { get { return m_QX100VICMaxMeanHiAmplitudeCV; } set { m_QX100VICMaxMeanHiAmplitudeCV = value; } }
            /// <summary>
            /// Lo CV limit for QX100 VIC, the last of the six VIC limits.
            /// </summary>
            public static float? QX100VICMaxMeanLoAmplitudeCV { get { return m_QX100VICMaxMeanLoAmplitudeCV; } set { m_QX100VICMaxMeanLoAmplitudeCV = value; } }

            // Acceptance criteria for QX100 HEX
            public static int? QX100HEXMinAcceptedDropletCount { get { return m_QX100HEXMinAcceptedDropletCount; } set { m_QX100HEXMinAcceptedDropletCount = value; } }
            /// <summary>
            /// HEX max count for QX100, an int? independent of the HEX min count above it.
            /// </summary>
            public static int? QX100HEXMaxAcceptedDropletCount { get { return m_QX100HEXMaxAcceptedDropletCount; } set { m_QX100HEXMaxAcceptedDropletCount = value; } }
            /// <summary>
            /// Assigning a double literal here needs an f suffix or a cast, since the property type
            /// is float?.
            /// </summary>
            public static float? QX100HEXMaxMeanHiAmplitudeDeviation { get { return m_QX100HEXMaxMeanHiAmplitudeDeviation; } set { m_QX100HEXMaxMeanHiAmplitudeDeviation = value; } }
            /// <summary>
            /// HEX ratio deviation limit for QX100. Each channel has its own limit with no shared
            /// default.
            /// </summary>
            public static float? QX100HEXMaxHiLoRatioDeviation { get { return m_QX100HEXMaxHiLoRatioDeviation; } set { m_QX100HEXMaxHiLoRatioDeviation = value; } }
            public static float? QX100HEXMaxMeanHiAmplitudeCV { get { return m_QX100HEXMaxMeanHiAmplitudeCV; } set { m_QX100HEXMaxMeanHiAmplitudeCV = value; } }
            /// <summary>
            /// Completes the QX100 limits: six per channel, in the same order for FAM, VIC and HEX.
            /// </summary>
            public static float? QX100HEXMaxMeanLoAmplitudeCV { get { return m_QX100HEXMaxMeanLoAmplitudeCV; } set { m_QX100HEXMaxMeanLoAmplitudeCV = value; } }

            // Acceptance criteria for QX150 FAM
            public static int? QX150FAMMinAcceptedDropletCount { get { return m_QX150FAMMinAcceptedDropletCount; } set { m_QX150FAMMinAcceptedDropletCount = value; } }
            /// <summary>
            /// QX150 FAM max count. The QX150 limits repeat the QX100 shape with their own fields.
            /// </summary>
            public static int? QX150FAMMaxAcceptedDropletCount { get { return m_QX150FAMMaxAcceptedDropletCount; } set { m_QX150FAMMaxAcceptedDropletCount = value; } }
            /// <summary>
            /// QX150 FAM deviation limit, kept separately from the QX100 value of the same name.
            /// </summary>
            public static float? QX150FAMMaxMeanHiAmplitudeDeviation { get { return m_QX150FAMMaxMeanHiAmplitudeDeviation; } set { m_QX150FAMMaxMeanHiAmplitudeDeviation = value; } }
            public static float? QX150FAMMaxHiLoRatioDeviation { get { return m_QX150FAMMaxHiLoRatioDeviation; } set { m_QX150FAMMaxHiLoRatioDeviation = value; } }
            public static float? QX150FAMMaxMeanHiAmplitudeCV { get { return m_QX150FAMMaxMeanHiAmplitudeCV; } set { m_QX150FAMMaxMeanHiAmplitudeCV = value; } }
            /// <summary>
            /// QX150 FAM lo CV limit. Null is allowed and is returned as stored.
            /// </summary>
            public static float? QX150FAMMaxMeanLoAmplitudeCV { get { return m_QX150FAMMaxMeanLoAmplitudeCV; } set { m_QX150FAMMaxMeanLoAmplitudeCV = value; } }

            // Acceptance criteria for QX150 VIC
            public static int? QX150VICMinAcceptedDropletCount { get { return m_QX150VICMinAcceptedDropletCount; } set { m_QX150VICMinAcceptedDropletCount = value; } }
            /// <summary>
            /// QX150 VIC max count. Min and max may be set in either order, since neither setter
            /// reads the other.
            /// </summary>
            public static int? QX150VICMaxAcceptedDropletCount { get { return m_QX150VICMaxAcceptedDropletCount; } set { m_QX150VICMaxAcceptedDropletCount = value; } }
            public static float? QX150VICMaxMeanHiAmplitudeDeviation { get { return m_QX150VICMaxMeanHiAmplitudeDeviation; } set { m_QX150VICMaxMeanHiAmplitudeDeviation = value; } }
            /// <summary>
            /// QX150 VIC ratio deviation limit, with the same float? rules as every other deviation
            /// limit.
            /// </summary>
            public static float? QX150VICMaxHiLoRatioDeviation { get { return m_QX150VICMaxHiLoRatioDeviation; } set { m_QX150VICMaxHiLoRatioDeviation = value; } }
            public static float? QX150VICMaxMeanHiAmplitudeCV { get { return m_QX150VICMaxMeanHiAmplitudeCV; } set { m_QX150VICMaxMeanHiAmplitudeCV = value; } }
            public static float? QX150VICMaxMeanLoAmplitudeCV { get { return m_QX150VICMaxMeanLoAmplitudeCV; } set { m_QX150VICMaxMeanLoAmplitudeCV = value; } }

            // Acceptance criteria for QX150 HEX
            public static int? QX150HEXMinAcceptedDropletCount { get { return m_QX150HEXMinAcceptedDropletCount; } set { m_QX150HEXMinAcceptedDropletCount = value; } }
            /// <summary>
            /// QX150 HEX max count, independent of the QX150L entries further down.
            /// </summary>
            public static int? QX150HEXMaxAcceptedDropletCount { get { return m_QX150HEXMaxAcceptedDropletCount; } set { m_QX150HEXMaxAcceptedDropletCount = value; } }
            public static float? QX150HEXMaxMeanHiAmplitudeDeviation { get { return m_QX150HEXMaxMeanHiAmplitudeDeviation; } set { m_QX150HEXMaxMeanHiAmplitudeDeviation = value; } }
            public static float? QX150HEXMaxHiLoRatioDeviation { get { return m_QX150HEXMaxHiLoRatioDeviation; } set { m_QX150HEXMaxHiLoRatioDeviation = value; } }
            /// <summary>
            /// QX150 HEX hi CV limit. Reading .Value while it is null throws.
            /// </summary>
            public static float? QX150HEXMaxMeanHiAmplitudeCV { get { return m_QX150HEXMaxMeanHiAmplitudeCV; } set { m_QX150HEXMaxMeanHiAmplitudeCV = value; } }
            public static float? QX150HEXMaxMeanLoAmplitudeCV { get { return m_QX150HEXMaxMeanLoAmplitudeCV; } set { m_QX150HEXMaxMeanLoAmplitudeCV = value; } }

            // Acceptance criteria for QX200 FAM
            public static int? QX200FAMMinAcceptedDropletCount { get { return m_QX200FAMMinAcceptedDropletCount; } set { m_QX200FAMMinAcceptedDropletCount = value; } }
            /// <summary>
            /// QX200 FAM max count. Storing a negative number is accepted, since the setter does no
            /// range check.
            /// </summary>
            public static int? QX200FAMMaxAcceptedDropletCount { get { return m_QX200FAMMaxAcceptedDropletCount; } set { m_QX200FAMMaxAcceptedDropletCount = value; } }
            public static float? QX200FAMMaxMeanHiAmplitudeDeviation { get { return m_QX200FAMMaxMeanHiAmplitudeDeviation; } set { m_QX200FAMMaxMeanHiAmplitudeDeviation = value; } }
            /// <summary>
            /// QX200 FAM ratio deviation limit.
            /// </summary>
            public static float? QX200FAMMaxHiLoRatioDeviation { get { return m_QX200FAMMaxHiLoRatioDeviation; } set { m_QX200FAMMaxHiLoRatioDeviation = value; } }
            public static float? QX200FAMMaxMeanHiAmplitudeCV { get { return m_QX200FAMMaxMeanHiAmplitudeCV; } set { m_QX200FAMMaxMeanHiAmplitudeCV = value; } }
            public static float? QX200FAMMaxMeanLoAmplitudeCV { get { return m_QX200FAMMaxMeanLoAmplitudeCV; } set { m_QX200FAMMaxMeanLoAmplitudeCV = value; } }

            // Acceptance criteria for QX200 VIC
            public static int? QX200VICMinAcceptedDropletCount { get { return m_QX200VICMinAcceptedDropletCount; } set { m_QX200VICMinAcceptedDropletCount = value; } }
            /// <summary>
            /// QX200 VIC max count, stored without reference to its min or to other channels.
            /// </summary>
            public static int? QX200VICMaxAcceptedDropletCount { get { return m_QX200VICMaxAcceptedDropletCount; } set { m_QX200VICMaxAcceptedDropletCount = value; } }
            public static float? QX200VICMaxMeanHiAmplitudeDeviation { get { return m_QX200VICMaxMeanHiAmplitudeDeviation; } set { m_QX200VICMaxMeanHiAmplitudeDeviation = value; } }
            public static float? QX200VICMaxHiLoRatioDeviation { get { return m_QX200VICMaxHiLoRatioDeviation; } set { m_QX200VICMaxHiLoRatioDeviation = value; } }
            /// <summary>
            /// QX200 VIC hi CV limit. Use GetValueOrDefault when a number is needed even if the
            /// limit is unset.
            /// </summary>
            public static float? QX200VICMaxMeanHiAmplitudeCV { get { return m_QX200VICMaxMeanHiAmplitudeCV; } set { m_QX200VICMaxMeanHiAmplitudeCV = value; } }
            public static float? QX200VICMaxMeanLoAmplitudeCV { get { return m_QX200VICMaxMeanLoAmplitudeCV; } set { m_QX200VICMaxMeanLoAmplitudeCV = value; } }

            // Acceptance criteria for QX200 HEX
            public static int? QX200HEXMinAcceptedDropletCount { get { return m_QX200HEXMinAcceptedDropletCount; } set { m_QX200HEXMinAcceptedDropletCount = value; } }
            /// <summary>
            /// QX200 HEX max count, completing the min/max pair for that channel.
            /// </summary>
            public static int? QX200HEXMaxAcceptedDropletCount { get { return m_QX200HEXMaxAcceptedDropletCount; } set { m_QX200HEXMaxAcceptedDropletCount = value; } }
            public static float? QX200HEXMaxMeanHiAmplitudeDeviation { get { return m_QX200HEXMaxMeanHiAmplitudeDeviation; } set { m_QX200HEXMaxMeanHiAmplitudeDeviation = value; } }
            public static float? QX200HEXMaxHiLoRatioDeviation { get { return m_QX200HEXMaxHiLoRatioDeviation; } set { m_QX200HEXMaxHiLoRatioDeviation = value; } }
            public static float? QX200HEXMaxMeanHiAmplitudeCV { get { return m_QX200HEXMaxMeanHiAmplitudeCV; } set { m_QX200HEXMaxMeanHiAmplitudeCV = value; } }
            /// <summary>
            /// Last QX200 limit. The QX201 limits follow with the same six-property order.
            /// </summary>
            public static float? QX200HEXMaxMeanLoAmplitudeCV { get { return m_QX200HEXMaxMeanLoAmplitudeCV; } set { m_QX200HEXMaxMeanLoAmplitudeCV = value; } }

            // Acceptance criteria for QX201 FAM
            public static int? QX201FAMMinAcceptedDropletCount { get { return m_QX201FAMMinAcceptedDropletCount; } set { m_QX201FAMMinAcceptedDropletCount = value; } }
            /// <summary>
            /// QX201 FAM max count, separate from QX200 and from QX201L.
            /// </summary>
            public static int? QX201FAMMaxAcceptedDropletCount { get { return m_QX201FAMMaxAcceptedDropletCount; } set { m_QX201FAMMaxAcceptedDropletCount = value; } }
            public static float? QX201FAMMaxMeanHiAmplitudeDeviation { get { return m_QX201FAMMaxMeanHiAmplitudeDeviation; } set { m_QX201FAMMaxMeanHiAmplitudeDeviation = value; } }
            /// <summary>
            /// QX201 FAM ratio deviation limit.
            /// </summary>
            public static float? QX201FAMMaxHiLoRatioDeviation { get { return m_QX201FAMMaxHiLoRatioDeviation; } set { m_QX201FAMMaxHiLoRatioDeviation = value; } }
            public static float? QX201FAMMaxMeanHiAmplitudeCV { get { return m_QX201FAMMaxMeanHiAmplitudeCV; } set { m_QX201FAMMaxMeanHiAmplitudeCV = value; } }
            public static float? QX201FAMMaxMeanLoAmplitudeCV { get { return m_QX201FAMMaxMeanLoAmplitudeCV; } set { m_QX201FAMMaxMeanLoAmplitudeCV = value; } }

            // Acceptance criteria for QX201 VIC
            public static int? QX201VICMinAcceptedDropletCount { get { return m_QX201VICMinAcceptedDropletCount; } set { m_QX201VICMinAcceptedDropletCount = value; } }
            /// <summary>
            /// QX201 VIC max count. Neither count property clamps or validates the value it stores.
            /// </summary>
            public static int? QX201VICMaxAcceptedDropletCount { get { return m_QX201VICMaxAcceptedDropletCount; } set { m_QX201VICMaxAcceptedDropletCount = value; } }
            public static float? QX201VICMaxMeanHiAmplitudeDeviation { get { return m_QX201VICMaxMeanHiAmplitudeDeviation; } set { m_QX201VICMaxMeanHiAmplitudeDeviation = value; } }
            public static float? QX201VICMaxHiLoRatioDeviation { get { return m_QX201VICMaxHiLoRatioDeviation; } set { m_QX201VICMaxHiLoRatioDeviation = value; } }
            /// <summary>
            /// QX201 VIC hi CV limit, a float? with the same null behaviour as the others.
            /// </summary>
            public static float? QX201VICMaxMeanHiAmplitudeCV { get { return m_QX201VICMaxMeanHiAmplitudeCV; } set { m_QX201VICMaxMeanHiAmplitudeCV = value; } }
            public static float? QX201VICMaxMeanLoAmplitudeCV { get { return m_QX201VICMaxMeanLoAmplitudeCV; } set { m_QX201VICMaxMeanLoAmplitudeCV = value; } }

            // Acceptance criteria for QX201 HEX
            public static int? QX201HEXMinAcceptedDropletCount { get { return m_QX201HEXMinAcceptedDropletCount; } set { m_QX201HEXMinAcceptedDropletCount = value; } }
            /// <summary>
            /// QX201 HEX max count.
            /// </summary>
            public static int? QX201HEXMaxAcceptedDropletCount { get { return m_QX201HEXMaxAcceptedDropletCount; } set { m_QX201HEXMaxAcceptedDropletCount = value; } }
            public static float? QX201HEXMaxMeanHiAmplitudeDeviation { get { return m_QX201HEXMaxMeanHiAmplitudeDeviation; } set { m_QX201HEXMaxMeanHiAmplitudeDeviation = value; } }
            public static float? QX201HEXMaxHiLoRatioDeviation { get { return m_QX201HEXMaxHiLoRatioDeviation; } set { m_QX201HEXMaxHiLoRatioDeviation = value; } }
            public static float? QX201HEXMaxMeanHiAmplitudeCV { get { return m_QX201HEXMaxMeanHiAmplitudeCV; } set { m_QX201HEXMaxMeanHiAmplitudeCV = value; } }
            /// <summary>
            /// Last of the QX201 limits, ending the four fully populated model groups.
            /// </summary>
            public static float? QX201HEXMaxMeanLoAmplitudeCV { get { return m_QX201HEXMaxMeanLoAmplitudeCV; } set { m_QX201HEXMaxMeanLoAmplitudeCV = value; } }

            /// <summary>
            /// QX150L FAM min count, starting a six-property set with the same types and order as
            /// the groups above. Unlike those groups, its min count can take a comment here.
            /// </summary>
            public static int? QX150LFAMMinAcceptedDropletCount { get { return m_QX150LFAMMinAcceptedDropletCount; } set { m_QX150LFAMMinAcceptedDropletCount = value; } }
            /// <summary>
            /// Max count for QX150L FAM. It stays independent of QX150FAMMaxAcceptedDropletCount,
            /// so limits set for QX150 do not carry over.
            /// </summary>
            public static int? QX150LFAMMaxAcceptedDropletCount { get { return m_QX150LFAMMaxAcceptedDropletCount; } set { m_QX150LFAMMaxAcceptedDropletCount = value; } }
            public static float? QX150LFAMMaxMeanHiAmplitudeDeviation { get { return m_QX150LFAMMaxMeanHiAmplitudeDeviation; } set { m_QX150LFAMMaxMeanHiAmplitudeDeviation = value; } }
            /// <summary>
            /// Ratio deviation limit for QX150L FAM. A null value makes lifted comparisons false,
            /// as with every other limit.
            /// </summary>
            public static float? QX150LFAMMaxHiLoRatioDeviation { get { return m_QX150LFAMMaxHiLoRatioDeviation; } set { m_QX150LFAMMaxHiLoRatioDeviation = value; } }
            public static float? QX150LFAMMaxMeanHiAmplitudeCV { get { return m_QX150LFAMMaxMeanHiAmplitudeCV; } set { m_QX150LFAMMaxMeanHiAmplitudeCV = value; } }
            /// <summary>
            /// Lo CV limit for QX150L FAM, the last property in the class body.
            /// </summary>
            public static float? QX150LFAMMaxMeanLoAmplitudeCV { get { return m_QX150LFAMMaxMeanLoAmplitudeCV; } set { m_QX150LFAMMaxMeanLoAmplitudeCV = value; } }
	    }   
    }
}

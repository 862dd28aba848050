
/*
 * Keeps process-wide color-calibration settings as static properties, grouped by an
 * instrument-and-dye prefix, each a plain get/set over a static backing field with no validation.
 * The static constructor runs SetDefaults once, before the first use of any static member of
 * ColorCalibration, so every reader sees the default values until some code assigns through a
 * setter. SetDefaults fills two kinds of value for each group: amplitude calibration (a lo
 * concentration fraction plus hi expected and hi scaled amplitudes) and acceptance limits (a
 * droplet count range plus deviation and CV maxima). Because all of this state is static, a value
 * assigned anywhere lasts for the rest of the application domain and is seen by every caller.
 */
namespace ZenraBex
{
    public partial class QSApplicationSettings
    {
        public partial class ColorCalibration
        {
            /// <summary>
            /// First of six accessors for the QX150LVIC group: two int? droplet count limits and
            /// four float? deviation and CV limits. Null stands for an unset value. The setter
            /// stores whatever it is given, including null, a negative number, or a minimum above
            /// the maximum, so any range check has to happen in the code that reads these settings.
            /// </summary>
            public static int? QX150LVICMinAcceptedDropletCount
            {
                get { return m_QX150LVICMinAcceptedDropletCount; }
                set { m_QX150LVICMinAcceptedDropletCount = value; }
            }
            /// <summary>
            /// SetDefaults assigns null here and to every other MaxAcceptedDropletCount, so the
            /// upper count limit starts unset in every group, while the minimum starts at 2500.
            /// </summary>
            public static int? QX150LVICMaxAcceptedDropletCount
            {
                get { return m_QX150LVICMaxAcceptedDropletCount; }
                set { m_QX150LVICMaxAcceptedDropletCount = value; }
            }
            /// <summary>
            /// The float-typed limits are why SetDefaults writes these defaults with an f suffix,
            /// such as 0.6f; an unsuffixed double literal would not convert to float? implicitly
            /// and would not compile.
            /// </summary>
            public static float? QX150LVICMaxMeanHiAmplitudeDeviation
            {
                get { return m_QX150LVICMaxMeanHiAmplitudeDeviation; }
                set { m_QX150LVICMaxMeanHiAmplitudeDeviation = value; }
            }
            public static float? QX150LVICMaxHiLoRatioDeviation
            {
                get { return m_QX150LVICMaxHiLoRatioDeviation; }
                set { m_QX150LVICMaxHiLoRatioDeviation = value; }
            }
            public static float? QX150LVICMaxMeanHiAmplitudeCV
            {
                get { return m_QX150LVICMaxMeanHiAmplitudeCV; }
                set { m_QX150LVICMaxMeanHiAmplitudeCV = value; }
            }
            public static float? QX150LVICMaxMeanLoAmplitudeCV
            {
                get { return m_QX150LVICMaxMeanLoAmplitudeCV; }
                set { m_QX150LVICMaxMeanLoAmplitudeCV = value; }
            }

            /// <summary>
            /// The QX150LHEX group has the same six-property shape. Its defaults match QX201LHEX
            /// exactly (2500, null, 0.64f, 0.3f, 0.102f, 0.1393f), but each group keeps its own
            /// field, so changing one leaves the other as it was.
            /// </summary>
            public static int? QX150LHEXMinAcceptedDropletCount
            {
                get { return m_QX150LHEXMinAcceptedDropletCount; }
                set { m_QX150LHEXMinAcceptedDropletCount = value; }
            }
            public static int? QX150LHEXMaxAcceptedDropletCount
            {
                get { return m_QX150LHEXMaxAcceptedDropletCount; }
                set { m_QX150LHEXMaxAcceptedDropletCount = value; }
            }
            public static float? QX150LHEXMaxMeanHiAmplitudeDeviation
            {
                get { return m_QX150LHEXMaxMeanHiAmplitudeDeviation; }
                set { m_QX150LHEXMaxMeanHiAmplitudeDeviation = value; }
            }
            public static float? QX150LHEXMaxHiLoRatioDeviation
            {
                get { return m_QX150LHEXMaxHiLoRatioDeviation; }
                set { m_QX150LHEXMaxHiLoRatioDeviation = value; }
            }
            public static float? QX150LHEXMaxMeanHiAmplitudeCV
            {
                get { return m_QX150LHEXMaxMeanHiAmplitudeCV; }
                set { m_QX150LHEXMaxMeanHiAmplitudeCV = value; }
            }
            public static float? QX150LHEXMaxMeanLoAmplitudeCV
            {
                get { return m_QX150LHEXMaxMeanLoAmplitudeCV; }
                set { m_QX150LHEXMaxMeanLoAmplitudeCV = value; }
            }

            /// <summary>
            /// The QX201LFAM group. Its defaults (0.48f, 0.3f, 0.0928f, 0.1386f) are the same as
            /// those of the QX150FAM, QX201FAM and QX150LFAM groups.
            /// </summary>
            public static int? QX201LFAMMinAcceptedDropletCount
            {
                get { return m_QX201LFAMMinAcceptedDropletCount; }
                set { m_QX201LFAMMinAcceptedDropletCount = value; }
            }
            public static int? QX201LFAMMaxAcceptedDropletCount
            {
                get { return m_QX201LFAMMaxAcceptedDropletCount; }
                set { m_QX201LFAMMaxAcceptedDropletCount = value; }
            }
            public static float? QX201LFAMMaxMeanHiAmplitudeDeviation
            {
                get { return m_QX201LFAMMaxMeanHiAmplitudeDeviation; }
                set { m_QX201LFAMMaxMeanHiAmplitudeDeviation = value; }
            }
            public static float? QX201LFAMMaxHiLoRatioDeviation
            {
                get { return m_QX201LFAMMaxHiLoRatioDeviation; }
                set { m_QX201LFAMMaxHiLoRatioDeviation = value; }
            }
            public static float? QX201LFAMMaxMeanHiAmplitudeCV
            {
                get { return m_QX201LFAMMaxMeanHiAmplitudeCV; }
                set { m_QX201LFAMMaxMeanHiAmplitudeCV = value; }
            }
            public static float? QX201LFAMMaxMeanLoAmplitudeCV
            {
                get { return m_QX201LFAMMaxMeanLoAmplitudeCV; }
                set { m_QX201LFAMMaxMeanLoAmplitudeCV = value; }
            }

            /// <summary>
            /// The QX201LVIC group, defaulted to the same numbers as QX150LVIC: 0.6f hi amplitude
            /// deviation, 0.3f ratio deviation, and CVs of 0.1007f and 0.127f.
            /// </summary>
            public static int? QX201LVICMinAcceptedDropletCount
            {
                get { return m_QX201LVICMinAcceptedDropletCount; }
                set { m_QX201LVICMinAcceptedDropletCount = value; }
            }
            public static int? QX201LVICMaxAcceptedDropletCount
            {
                get { return m_QX201LVICMaxAcceptedDropletCount; }
                set { m_QX201LVICMaxAcceptedDropletCount = value; }
            }
            public static float? QX201LVICMaxMeanHiAmplitudeDeviation
            {
                get { return m_QX201LVICMaxMeanHiAmplitudeDeviation; }
                set { m_QX201LVICMaxMeanHiAmplitudeDeviation = value; }
            }
            public static float? QX201LVICMaxHiLoRatioDeviation
            {
                get { return m_QX201LVICMaxHiLoRatioDeviation; }
                set { m_QX201LVICMaxHiLoRatioDeviation = value; }
            }
            public static float? QX201LVICMaxMeanHiAmplitudeCV
            {
                get { return m_QX201LVICMaxMeanHiAmplitudeCV; }
                set { m_QX201LVICMaxMeanHiAmplitudeCV = value; }
            }
            public static float? QX201LVICMaxMeanLoAmplitudeCV
            {
                get { return m_QX201LVICMaxMeanLoAmplitudeCV; }
                set { m_QX201LVICMaxMeanLoAmplitudeCV = value; }
            }

            /// <summary>
            /// The QX201LHEX group, the last set of accessors before the type initializer.
            /// </summary>
            public static int? QX201LHEXMinAcceptedDropletCount
            {
                get { return m_QX201LHEXMinAcceptedDropletCount; }
                set { m_QX201LHEXMinAcceptedDropletCount = value; }
            }
            public static int? QX201LHEXMaxAcceptedDropletCount
            {
                get { return m_QX201LHEXMaxAcceptedDropletCount; }
                set { m_QX201LHEXMaxAcceptedDropletCount = value; }
            }
            public static float? QX201LHEXMaxMeanHiAmplitudeDeviation
            {
                get { return m_QX201LHEXMaxMeanHiAmplitudeDeviation; }
                set { m_QX201LHEXMaxMeanHiAmplitudeDeviation = value; }
            }
            public static float? QX201LHEXMaxHiLoRatioDeviation
            {
                get { return m_QX201LHEXMaxHiLoRatioDeviation; }
                set { m_QX201LHEXMaxHiLoRatioDeviation = value; }
            }
            public static float? QX201LHEXMaxMeanHiAmplitudeCV
            {
                get { return m_QX201LHEXMaxMeanHiAmplitudeCV; }
                set { m_QX201LHEXMaxMeanHiAmplitudeCV = value; }
            }
            public static float? QX201LHEXMaxMeanLoAmplitudeCV
            {
                get { return m_QX201LHEXMaxMeanLoAmplitudeCV; }
                set { m_QX201LHEXMaxMeanLoAmplitudeCV = value; }
            }
                        
            /// <summary>
            /// The static constructor is the sole caller of SetDefaults here. The runtime invokes
            /// it once per application domain, before the first access to any static member of this
            /// class.
            /// </summary>
            static ColorCalibration()
            {
                // Any static field initializers on the backing fields run before this body, so the
                // values SetDefaults assigns replace them. An exception escaping SetDefaults would
                // surface as a TypeInitializationException and leave the type unusable for the
                // rest of the domain.
                SetDefaults();                
            }

            /// <summary>
            /// Every statement assigns a literal through a setter, and none reads another setting,
            /// so the order of the statements does not change the result. Each group receives nine
            /// values: three amplitude calibration values and six acceptance limits.
            /// </summary>
            private static void SetDefaults()
            {
                // The concentration fractions are unsuffixed double literals, so these properties
                // must accept double. Amplitudes are whole numbers. In the QX100 group, the FAM
                // expected and scaled amplitudes are equal at 20000, while the HEX expected
                // amplitude of 8200 differs from its scaled value of 10000.
                QX100FAMLoConcentrationFraction = 0.1143;
                QX100FAMHiExpectedAmplitude = 20000;
                QX100FAMHiScaledAmplitude = 20000;
                QX100VICLoConcentrationFraction = 0.2;
                QX100VICHiExpectedAmplitude = 10000;
                QX100VICHiScaledAmplitude = 10000;
                QX100HEXLoConcentrationFraction = 0.2;
                QX100HEXHiExpectedAmplitude = 8200;
                QX100HEXHiScaledAmplitude = 10000;

                // The QX150 calibration numbers (0.1048/18876/20000, 0.1905/9687/10000,
                // 0.192/7950/10000) are repeated exactly for QX201 further down, yet the two are
                // separate assignments: editing one block does not carry over to the other.
                QX150FAMLoConcentrationFraction = 0.1048;
                QX150FAMHiExpectedAmplitude = 18876;
                QX150FAMHiScaledAmplitude = 20000;
                QX150VICLoConcentrationFraction = 0.1905;
                QX150VICHiExpectedAmplitude = 9687;
                QX150VICHiScaledAmplitude = 10000;
                QX150HEXLoConcentrationFraction = 0.192;
                QX150HEXHiExpectedAmplitude = 7950;
                QX150HEXHiScaledAmplitude = 10000;

                // The QX200 group has values of its own, for example a FAM expected amplitude of
                // 13070 against 18876 for QX150. The scaled amplitudes are the same as the other
                // groups: 20000 for FAM and 10000 for VIC and HEX.
                QX200FAMLoConcentrationFraction = 0.1124;
                QX200FAMHiExpectedAmplitude = 13070;
                QX200FAMHiScaledAmplitude = 20000;
                QX200VICLoConcentrationFraction = 0.1842;
                QX200VICHiExpectedAmplitude = 7469;
                QX200VICHiScaledAmplitude = 10000;
                QX200HEXLoConcentrationFraction = 0.1903;
                QX200HEXHiExpectedAmplitude = 6082;
                QX200HEXHiScaledAmplitude = 10000;

                QX201FAMLoConcentrationFraction = 0.1048;
                QX201FAMHiExpectedAmplitude = 18876;
                QX201FAMHiScaledAmplitude = 20000;
                QX201VICLoConcentrationFraction = 0.1905;
                QX201VICHiExpectedAmplitude = 9687;
                QX201VICHiScaledAmplitude = 10000;
                QX201HEXLoConcentrationFraction = 0.192;
                QX201HEXHiExpectedAmplitude = 7950;
                QX201HEXHiScaledAmplitude = 10000;

                // QX150L keeps QX150's concentration fractions, but its FAM expected amplitude
                // equals the scaled value at 20000, and its VIC and HEX expected amplitudes are
                // 8410 and 6914 against scaled values of 10000.
                QX150LFAMLoConcentrationFraction = 0.1048;
                QX150LFAMHiExpectedAmplitude = 20000;
                QX150LFAMHiScaledAmplitude = 20000;
                QX150LVICLoConcentrationFraction = 0.1905;
                QX150LVICHiExpectedAmplitude = 8410;
                QX150LVICHiScaledAmplitude = 10000;
                QX150LHEXLoConcentrationFraction = 0.192;
                QX150LHEXHiExpectedAmplitude = 6914;
                QX150LHEXHiScaledAmplitude = 10000;

                // The QX201L group copies every QX150L calibration number, as independent
                // assignments.
                QX201LFAMLoConcentrationFraction = 0.1048;
                QX201LFAMHiExpectedAmplitude = 20000;
                QX201LFAMHiScaledAmplitude = 20000;
                QX201LVICLoConcentrationFraction = 0.1905;
                QX201LVICHiExpectedAmplitude = 8410;
                QX201LVICHiScaledAmplitude = 10000;
                QX201LHEXLoConcentrationFraction = 0.192;
                QX201LHEXHiExpectedAmplitude = 6914;
                QX201LHEXHiScaledAmplitude = 10000;

                // The global acceptance switch starts false. It is a single bool covering all
                // groups, unlike the nullable per-group limits that follow.
                DisableAllAcceptanceCriteriaChecking = false;
                // From here, each of the eighteen groups gets the same six acceptance assignments:
                // a minimum count of 2500, a null maximum, then four float limits.
                QX100FAMMinAcceptedDropletCount = 2500;
                QX100FAMMaxAcceptedDropletCount = null;
                // QX100 uses one value for all three dyes: 0.35f for both deviation limits and
                // 0.15f for both CVs. The groups after it vary these numbers by dye.
                QX100FAMMaxMeanHiAmplitudeDeviation = 0.35f;
                QX100FAMMaxHiLoRatioDeviation = 0.35f;
                QX100FAMMaxMeanHiAmplitudeCV = 0.15f;
                QX100FAMMaxMeanLoAmplitudeCV = 0.15f;

                QX100VICMinAcceptedDropletCount = 2500;
                QX100VICMaxAcceptedDropletCount = null;
                QX100VICMaxMeanHiAmplitudeDeviation = 0.35f;
                QX100VICMaxHiLoRatioDeviation = 0.35f;
                QX100VICMaxMeanHiAmplitudeCV = 0.15f;
                QX100VICMaxMeanLoAmplitudeCV = 0.15f;

                QX100HEXMinAcceptedDropletCount = 2500;
                QX100HEXMaxAcceptedDropletCount = null;
                QX100HEXMaxMeanHiAmplitudeDeviation = 0.35f;
                QX100HEXMaxHiLoRatioDeviation = 0.35f;
                QX100HEXMaxMeanHiAmplitudeCV = 0.15f;
                QX100HEXMaxMeanLoAmplitudeCV = 0.15f;

                // For QX150, the hi amplitude deviation limit rises by dye, 0.48f for FAM, 0.6f
                // for VIC and 0.64f for HEX, while the hi/lo ratio deviation stays 0.3f for all
                // three.
                QX150FAMMinAcceptedDropletCount = 2500;
                QX150FAMMaxAcceptedDropletCount = null;
                QX150FAMMaxMeanHiAmplitudeDeviation = 0.48f;
                QX150FAMMaxHiLoRatioDeviation = 0.3f;
                QX150FAMMaxMeanHiAmplitudeCV = 0.0928f;
                QX150FAMMaxMeanLoAmplitudeCV = 0.1386f;

                QX150VICMinAcceptedDropletCount = 2500;
                QX150VICMaxAcceptedDropletCount = null;
                QX150VICMaxMeanHiAmplitudeDeviation = 0.6f;
                QX150VICMaxHiLoRatioDeviation = 0.3f;
                QX150VICMaxMeanHiAmplitudeCV = 0.1007f;
                QX150VICMaxMeanLoAmplitudeCV = 0.127f;

                QX150HEXMinAcceptedDropletCount = 2500;
                QX150HEXMaxAcceptedDropletCount = null;
                QX150HEXMaxMeanHiAmplitudeDeviation = 0.64f;
                QX150HEXMaxHiLoRatioDeviation = 0.3f;
                QX150HEXMaxMeanHiAmplitudeCV = 0.102f;
                QX150HEXMaxMeanLoAmplitudeCV = 0.1393f;

                // QX200 uses 0.5f hi amplitude deviation and 0.3f ratio deviation for all three
                // dyes. Only its CV limits differ by dye, for example a lo amplitude CV of 0.0969f
                // for FAM against 0.1396f for HEX.
                QX200FAMMinAcceptedDropletCount = 2500;
                QX200FAMMaxAcceptedDropletCount = null;
                QX200FAMMaxMeanHiAmplitudeDeviation = 0.5f;
                QX200FAMMaxHiLoRatioDeviation = 0.3f;
                QX200FAMMaxMeanHiAmplitudeCV = 0.0894f;
                QX200FAMMaxMeanLoAmplitudeCV = 0.0969f;

                QX200VICMinAcceptedDropletCount = 2500;
                QX200VICMaxAcceptedDropletCount = null;
                QX200VICMaxMeanHiAmplitudeDeviation = 0.5f;
                QX200VICMaxHiLoRatioDeviation = 0.3f;
                QX200VICMaxMeanHiAmplitudeCV = 0.087f;
                QX200VICMaxMeanLoAmplitudeCV = 0.1099f;

                QX200HEXMinAcceptedDropletCount = 2500;
                QX200HEXMaxAcceptedDropletCount = null;
                QX200HEXMaxMeanHiAmplitudeDeviation = 0.5f;
                QX200HEXMaxHiLoRatioDeviation = 0.3f;
                QX200HEXMaxMeanHiAmplitudeCV = 0.0937f;
                QX200HEXMaxMeanLoAmplitudeCV = 0.1396f;

                // QX201 repeats the QX150 limits dye for dye. To keep such groups in step, a new
                // limit has to be written into each group's block separately.
                QX201FAMMinAcceptedDropletCount = 2500;
                QX201FAMMaxAcceptedDropletCount = null;
                QX201FAMMaxMeanHiAmplitudeDeviation = 0.48f;
                QX201FAMMaxHiLoRatioDeviation = 0.3f;
                QX201FAMMaxMeanHiAmplitudeCV = 0.0928f;
                QX201FAMMaxMeanLoAmplitudeCV = 0.1386f;

                QX201VICMinAcceptedDropletCount = 2500;
                QX201VICMaxAcceptedDropletCount = null;
                QX201VICMaxMeanHiAmplitudeDeviation = 0.6f;
                QX201VICMaxHiLoRatioDeviation = 0.3f;
                QX201VICMaxMeanHiAmplitudeCV = 0.1007f;
                QX201VICMaxMeanLoAmplitudeCV = 0.127f;

                QX201HEXMinAcceptedDropletCount = 2500;
                QX201HEXMaxAcceptedDropletCount = null;
                QX201HEXMaxMeanHiAmplitudeDeviation = 0.64f;
                QX201HEXMaxHiLoRatioDeviation = 0.3f;
                QX201HEXMaxMeanHiAmplitudeCV = 0.102f;
                QX201HEXMaxMeanLoAmplitudeCV = 0.1393f;

                // QX150L also takes the QX150 limits unchanged, even though its amplitude
                // calibration above differs from QX150's.
                QX150LFAMMinAcceptedDropletCount = 2500;
                QX150LFAMMaxAcceptedDropletCount = null;
                QX150LFAMMaxMeanHiAmplitudeDeviation = 0.48f;
                QX150LFAMMaxHiLoRatioDeviation = 0.3f;
                QX150LFAMMaxMeanHiAmplitudeCV = 0.0928f;
                QX150LFAMMaxMeanLoAmplitudeCV = 0.1386f;

                QX150LVICMinAcceptedDropletCount = 2500;
                QX150LVICMaxAcceptedDropletCount = null;
                QX150LVICMaxMeanHiAmplitudeDeviation = 0.6f;
                QX150LVICMaxHiLoRatioDeviation = 0.3f;
                QX150LVICMaxMeanHiAmplitudeCV = 0.1007f;
                QX150LVICMaxMeanLoAmplitudeCV = 0.127f;

                QX150LHEXMinAcceptedDropletCount = 2500;
                QX150LHEXMaxAcceptedDropletCount = null;
                QX150LHEXMaxMeanHiAmplitudeDeviation = 0.64f;
                QX150LHEXMaxHiLoRatioDeviation = 0.3f;
                QX150LHEXMaxMeanHiAmplitudeCV = 0.102f;
                QX150LHEXMaxMeanLoAmplitudeCV = 0.1393f;

                // QX201L mirrors QX150L for its acceptance limits, just as it does for its
                // amplitude calibration.
                QX201LFAMMinAcceptedDropletCount = 2500;
                QX201LFAMMaxAcceptedDropletCount = null;
                QX201LFAMMaxMeanHiAmplitudeDeviation = 0.48f;
                QX201LFAMMaxHiLoRatioDeviation = 0.3f;
                QX201LFAMMaxMeanHiAmplitudeCV = 0.0928f;
                QX201LFAMMaxMeanLoAmplitudeCV = 0.1386f;

                QX201LVICMinAcceptedDropletCount = 2500;
                QX201LVICMaxAcceptedDropletCount = null;
                QX201LVICMaxMeanHiAmplitudeDeviation = 0.6f;
                QX201LVICMaxHiLoRatioDeviation = 0.3f;
                QX201LVICMaxMeanHiAmplitudeCV = 0.1007f;
                QX201LVICMaxMeanLoAmplitudeCV = 0.127f;

                // The final group. Nothing after these assignments derives or checks values, so
                // the defaults stand exactly as written until a setter replaces them.
                QX201LHEXMinAcceptedDropletCount = 2500;
                QX201LHEXMaxAcceptedDropletCount = null;
                QX201LHEXMaxMeanHiAmplitudeDeviation = 0.64f;
                QX201LHEXMaxHiLoRatioDeviation = 0.3f;
                QX201LHEXMaxMeanHiAmplitudeCV = 0.102f;
                QX201LHEXMaxMeanLoAmplitudeCV = 0.1393f;
            }
        }
    }
}

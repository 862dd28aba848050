/*
 * Loads color-calibration values from the appSettings section of a given Configuration into static
 * ColorCalibration properties, then calls SetColorCalibrationAcceptanceCriteria. AssignSettings
 * first resets everything through SetDefaults, so a key missing from the file leaves its property
 * at the default rather than at a value from an earlier load. It then reads 54 doubles (a Lo
 * fraction, Hi expected and Hi scaled amplitude for each of six QX prefixes crossed with FAM, VIC
 * and HEX), one boolean switch, and 108 acceptance limits, where text matching c_NullString clears
 * a limit to null. All parsing uses the current culture, and a malformed value throws out
 * part-way.
 */
using System;
using System.Configuration;

namespace ZenraBex
{
    public partial class QSApplicationSettings
    {
        public partial class ColorCalibration
        {
            //
            // AssignSettings Method
            //

            internal static void AssignSettings(Configuration config)
            {
                // Resets every ColorCalibration value before any key is read. Each block below
                // assigns only when its key exists, so this call is what makes a key removed from
                // the file fall back to its default. Without it, a second AssignSettings call with
                // a file lacking, say, the QX100 FAM Lo fraction key would keep the value from the
                // first call. It runs before config is first touched, so it takes effect even when
                // config is null and the next line throws NullReferenceException.
                SetDefaults();

                // The KeyValueConfigurationCollection indexer returns null for a key that is not
                // present, so this test is the only guard against a missing entry. Dropping it
                // would turn an absent key into a NullReferenceException on the .Value read. Every
                // block in the method has this test-then-assign shape, and no block reads a value
                // that another block assigned.
                if (config.AppSettings.Settings[c_QX100FAMLoConcentrationFractionString] != null)
                {
                    QX100FAMLoConcentrationFraction = Convert.ToDouble(config.AppSettings.Settings[c_QX100FAMLoConcentrationFractionString].Value);
                }
                if (config.AppSettings.Settings[c_QX100FAMHiExpectedAmplitudeString] != null)
                {
                    // No range check is applied to the parsed amplitude: 12000 is stored as
                    // 12000.0, and zero or a negative number is accepted just as readily.
                    QX100FAMHiExpectedAmplitude = Convert.ToDouble(config.AppSettings.Settings[c_QX100FAMHiExpectedAmplitudeString].Value);
                }
                // Scaled amplitude is read from its own key rather than derived from the expected
                // amplitude. A file that supplies only one of the two leaves the other at the
                // value SetDefaults chose.
                if (config.AppSettings.Settings[c_QX100FAMHiScaledAmplitudeString] != null)
                {
                    // A trailing or leading decimal point is allowed by the parse, so 5. loads as
                    // 5.0 and .5 loads as 0.5.
                    QX100FAMHiScaledAmplitude = Convert.ToDouble(config.AppSettings.Settings[c_QX100FAMHiScaledAmplitudeString].Value);
                }

                // The VIC trio for QX100 repeats the FAM pattern with its own keys. Each dye keeps
                // separate Lo fraction, Hi expected and Hi scaled values, so editing the FAM
                // entries in the file has no effect on these.
                if (config.AppSettings.Settings[c_QX100VICLoConcentrationFractionString] != null)
                {
                    // Group separators are allowed as well. Under a culture that groups with
                    // commas and uses a period for decimals, 1,250.5 reads as 1250.5. Under a
                    // culture with the reverse convention the same text is read differently or
                    // rejected, so a file's numbers are interpreted according to the regional
                    // settings of the machine that loads it.
                    QX100VICLoConcentrationFraction = Convert.ToDouble(config.AppSettings.Settings[c_QX100VICLoConcentrationFractionString].Value);
                }
                if (config.AppSettings.Settings[c_QX100VICHiExpectedAmplitudeString] != null)
                {
                    // Text carrying a unit or symbol, such as 12000 RFU, 5% or a currency sign,
                    // fails the parse. Only the number itself may appear in the value.
                    QX100VICHiExpectedAmplitude = Convert.ToDouble(config.AppSettings.Settings[c_QX100VICHiExpectedAmplitudeString].Value);
                }
                if (config.AppSettings.Settings[c_QX100VICHiScaledAmplitudeString] != null)
                {
                    // Negative numbers in parentheses, such as (5), are not part of the accepted
                    // style and raise FormatException. A leading minus sign is the form that
                    // parses.
                    QX100VICHiScaledAmplitude = Convert.ToDouble(config.AppSettings.Settings[c_QX100VICHiScaledAmplitudeString].Value);
                }

                // HEX values for QX100 close out that prefix's three dye groups. The same Lo
                // fraction, Hi expected and Hi scaled triple then repeats for QX150, QX200, QX201,
                // QX150L and QX201L, always in FAM, VIC, HEX order.
                if (config.AppSettings.Settings[c_QX100HEXLoConcentrationFractionString] != null)
                {
                    // Leading and trailing white space around the number is accepted by the parse,
                    // so a value written with spaces around 0.4 still loads as 0.4.
                    QX100HEXLoConcentrationFraction = Convert.ToDouble(config.AppSettings.Settings[c_QX100HEXLoConcentrationFractionString].Value);
                }
                if (config.AppSettings.Settings[c_QX100HEXHiExpectedAmplitudeString] != null)
                {
                    // A suffix such as f or d after the digits is not accepted, so 0.1f in the
                    // file raises FormatException rather than loading 0.1.
                    QX100HEXHiExpectedAmplitude = Convert.ToDouble(config.AppSettings.Settings[c_QX100HEXHiExpectedAmplitudeString].Value);
                }
                if (config.AppSettings.Settings[c_QX100HEXHiScaledAmplitudeString] != null)
                {
                    // After this line all nine QX100 doubles have been taken from the file
                    // wherever their keys exist.
                    QX100HEXHiScaledAmplitude = Convert.ToDouble(config.AppSettings.Settings[c_QX100HEXHiScaledAmplitudeString].Value);
                }

                // QX150 entries begin here. The keys come from the c_QX150 constants, so a file
                // keyed for QX100 does not feed these properties even when the numbers are meant
                // to match. Copying values from one prefix to another has to be done in the file,
                // key by key.
                if (config.AppSettings.Settings[c_QX150FAMLoConcentrationFractionString] != null)
                {
                    // If this parse throws, the QX100 values present in the file have already been
                    // applied, while the QX150 values and everything after them still hold what
                    // SetDefaults assigned. A caller that catches the exception sees that mixed
                    // state.
                    QX150FAMLoConcentrationFraction = Convert.ToDouble(config.AppSettings.Settings[c_QX150FAMLoConcentrationFractionString].Value);
                }
                if (config.AppSettings.Settings[c_QX150FAMHiExpectedAmplitudeString] != null)
                {
                    // Exponent notation is part of the accepted number style, so 1.1e4 stores
                    // 11000 here.
                    QX150FAMHiExpectedAmplitude = Convert.ToDouble(config.AppSettings.Settings[c_QX150FAMHiExpectedAmplitudeString].Value);
                }
                if (config.AppSettings.Settings[c_QX150FAMHiScaledAmplitudeString] != null)
                {
                    QX150FAMHiScaledAmplitude = Convert.ToDouble(config.AppSettings.Settings[c_QX150FAMHiScaledAmplitudeString].Value);
                }

                if (config.AppSettings.Settings[c_QX150VICLoConcentrationFractionString] != null)
                {
                    QX150VICLoConcentrationFraction = Convert.ToDouble(config.AppSettings.Settings[c_QX150VICLoConcentrationFractionString].Value);
                }
                if (config.AppSettings.Settings[c_QX150VICHiExpectedAmplitudeString] != null)
                {
                    // The comparison in the test above checks only that the key exists. It does
                    // not look at the value, so the branch is taken even when the value text is
                    // empty.
                    QX150VICHiExpectedAmplitude = Convert.ToDouble(config.AppSettings.Settings[c_QX150VICHiExpectedAmplitudeString].Value);
                }
                if (config.AppSettings.Settings[c_QX150VICHiScaledAmplitudeString] != null)
                {
                    QX150VICHiScaledAmplitude = Convert.ToDouble(config.AppSettings.Settings[c_QX150VICHiScaledAmplitudeString].Value);
                }

                // This method does not bound the Lo concentration fraction: a file value of 1.5 or
                // -0.2 is kept exactly as parsed.
                if (config.AppSettings.Settings[c_QX150HEXLoConcentrationFractionString] != null)
                {
                    // Lo fraction example: with a period-decimal culture, 0.125 is stored as
                    // 0.125. With a comma-decimal culture the same file would need 0,125 to mean
                    // that value.
                    QX150HEXLoConcentrationFraction = Convert.ToDouble(config.AppSettings.Settings[c_QX150HEXLoConcentrationFractionString].Value);
                }
                if (config.AppSettings.Settings[c_QX150HEXHiExpectedAmplitudeString] != null)
                {
                    // Doubles keep roughly 15 to 17 significant digits, so an amplitude written
                    // with many decimals is stored far more precisely than the float limits read
                    // later.
                    QX150HEXHiExpectedAmplitude = Convert.ToDouble(config.AppSettings.Settings[c_QX150HEXHiExpectedAmplitudeString].Value);
                }
                if (config.AppSettings.Settings[c_QX150HEXHiScaledAmplitudeString] != null)
                {
                    QX150HEXHiScaledAmplitude = Convert.ToDouble(config.AppSettings.Settings[c_QX150HEXHiScaledAmplitudeString].Value);
                }

                // QX200 begins the third prefix. Its nine keys are independent of the QX150 keys,
                // and a file that carries only QX200 entries changes only these nine doubles,
                // leaving every other double at its default.
                if (config.AppSettings.Settings[c_QX200FAMLoConcentrationFractionString] != null)
                {
                    // A fraction written as 0.333333333333 keeps about 15 to 17 significant digits
                    // as a double, rather than being rounded to float precision as the deviation
                    // and CV limits below are.
                    QX200FAMLoConcentrationFraction = Convert.ToDouble(config.AppSettings.Settings[c_QX200FAMLoConcentrationFractionString].Value);
                }
                if (config.AppSettings.Settings[c_QX200FAMHiExpectedAmplitudeString] != null)
                {
                    // Leading zeros are harmless in this parse: 00250.5 loads as 250.5.
                    QX200FAMHiExpectedAmplitude = Convert.ToDouble(config.AppSettings.Settings[c_QX200FAMHiExpectedAmplitudeString].Value);
                }
                if (config.AppSettings.Settings[c_QX200FAMHiScaledAmplitudeString] != null)
                {
                    QX200FAMHiScaledAmplitude = Convert.ToDouble(config.AppSettings.Settings[c_QX200FAMHiScaledAmplitudeString].Value);
                }

                // Each test looks the key up once and the assignment looks it up again. Nothing
                // between the two lookups changes the collection, so the value parsed belongs to
                // the element that passed the null test.
                if (config.AppSettings.Settings[c_QX200VICLoConcentrationFractionString] != null)
                {
                    QX200VICLoConcentrationFraction = Convert.ToDouble(config.AppSettings.Settings[c_QX200VICLoConcentrationFractionString].Value);
                }
                if (config.AppSettings.Settings[c_QX200VICHiExpectedAmplitudeString] != null)
                {
                    // A lone sign, or a sign with no digits after it, fails the parse with
                    // FormatException, just as a word would.
                    QX200VICHiExpectedAmplitude = Convert.ToDouble(config.AppSettings.Settings[c_QX200VICHiExpectedAmplitudeString].Value);
                }
                if (config.AppSettings.Settings[c_QX200VICHiScaledAmplitudeString] != null)
                {
                    QX200VICHiScaledAmplitude = Convert.ToDouble(config.AppSettings.Settings[c_QX200VICHiScaledAmplitudeString].Value);
                }

                // A key with an empty value still takes this branch. The empty text then fails the
                // double parse with FormatException instead of falling back to the default.
                if (config.AppSettings.Settings[c_QX200HEXLoConcentrationFractionString] != null)
                {
                    QX200HEXLoConcentrationFraction = Convert.ToDouble(config.AppSettings.Settings[c_QX200HEXLoConcentrationFractionString].Value);
                }
                if (config.AppSettings.Settings[c_QX200HEXHiExpectedAmplitudeString] != null)
                {
                    // Any number the parse accepts is stored here unchanged, including zero: 0 in
                    // the file stores 0.0.
                    QX200HEXHiExpectedAmplitude = Convert.ToDouble(config.AppSettings.Settings[c_QX200HEXHiExpectedAmplitudeString].Value);
                }
                if (config.AppSettings.Settings[c_QX200HEXHiScaledAmplitudeString] != null)
                {
                    QX200HEXHiScaledAmplitude = Convert.ToDouble(config.AppSettings.Settings[c_QX200HEXHiScaledAmplitudeString].Value);
                }

                // QX201 follows QX200 with the same nine-key layout. QX201 and QX201L, read
                // further down, use separate key constants, so they never share an entry even
                // though one prefix begins with the other.
                if (config.AppSettings.Settings[c_QX201FAMLoConcentrationFractionString] != null)
                {
                    QX201FAMLoConcentrationFraction = Convert.ToDouble(config.AppSettings.Settings[c_QX201FAMLoConcentrationFractionString].Value);
                }
                if (config.AppSettings.Settings[c_QX201FAMHiExpectedAmplitudeString] != null)
                {
                    // A key that differs from the constant, for example through a typo in the
                    // file, is never looked up. The property stays at its default and no error is
                    // raised.
                    QX201FAMHiExpectedAmplitude = Convert.ToDouble(config.AppSettings.Settings[c_QX201FAMHiExpectedAmplitudeString].Value);
                }
                if (config.AppSettings.Settings[c_QX201FAMHiScaledAmplitudeString] != null)
                {
                    QX201FAMHiScaledAmplitude = Convert.ToDouble(config.AppSettings.Settings[c_QX201FAMHiScaledAmplitudeString].Value);
                }

                // Numbers with a leading plus or minus sign load as written, so -0.05 becomes
                // -0.05. The sign is handled by the parse, not by this code.
                if (config.AppSettings.Settings[c_QX201VICLoConcentrationFractionString] != null)
                {
                    QX201VICLoConcentrationFraction = Convert.ToDouble(config.AppSettings.Settings[c_QX201VICLoConcentrationFractionString].Value);
                }
                if (config.AppSettings.Settings[c_QX201VICHiExpectedAmplitudeString] != null)
                {
                    // Scientific notation with a negative exponent also works: 2.5E-3 stores
                    // 0.0025.
                    QX201VICHiExpectedAmplitude = Convert.ToDouble(config.AppSettings.Settings[c_QX201VICHiExpectedAmplitudeString].Value);
                }
                if (config.AppSettings.Settings[c_QX201VICHiScaledAmplitudeString] != null)
                {
                    QX201VICHiScaledAmplitude = Convert.ToDouble(config.AppSettings.Settings[c_QX201VICHiScaledAmplitudeString].Value);
                }

                // Text equal to the current culture's NaN symbol parses as a double NaN without
                // raising an exception. Nothing in this method screens such values before they
                // reach SetColorCalibrationAcceptanceCriteria.
                if (config.AppSettings.Settings[c_QX201HEXLoConcentrationFractionString] != null)
                {
                    QX201HEXLoConcentrationFraction = Convert.ToDouble(config.AppSettings.Settings[c_QX201HEXLoConcentrationFractionString].Value);
                }
                if (config.AppSettings.Settings[c_QX201HEXHiExpectedAmplitudeString] != null)
                {
                    // Group separators are accepted only as the culture defines them; a space used
                    // as a thousands separator parses only under cultures whose group separator is
                    // a space-like character.
                    QX201HEXHiExpectedAmplitude = Convert.ToDouble(config.AppSettings.Settings[c_QX201HEXHiExpectedAmplitudeString].Value);
                }
                if (config.AppSettings.Settings[c_QX201HEXHiScaledAmplitudeString] != null)
                {
                    QX201HEXHiScaledAmplitude = Convert.ToDouble(config.AppSettings.Settings[c_QX201HEXHiScaledAmplitudeString].Value);
                }

                // The QX150L keys are separate from the QX150 keys, so the two prefixes hold
                // independent calibration values. A QX150 entry in the file never fills a QX150L
                // property, and the reverse holds as well.
                if (config.AppSettings.Settings[c_QX150LFAMLoConcentrationFractionString] != null)
                {
                    QX150LFAMLoConcentrationFraction = Convert.ToDouble(config.AppSettings.Settings[c_QX150LFAMLoConcentrationFractionString].Value);
                }
                if (config.AppSettings.Settings[c_QX150LFAMHiExpectedAmplitudeString] != null)
                {
                    // Expected-amplitude example for this block: 9800 loads as 9800.0, and 9.8e3
                    // loads as the same value.
                    QX150LFAMHiExpectedAmplitude = Convert.ToDouble(config.AppSettings.Settings[c_QX150LFAMHiExpectedAmplitudeString].Value);
                }
                if (config.AppSettings.Settings[c_QX150LFAMHiScaledAmplitudeString] != null)
                {
                    QX150LFAMHiScaledAmplitude = Convert.ToDouble(config.AppSettings.Settings[c_QX150LFAMHiScaledAmplitudeString].Value);
                }

                // Values are parsed here at load time, not when they are used, so a malformed
                // number surfaces as a FormatException from this method. The exception carries no
                // key name from this code, so finding the bad entry means checking the keys in the
                // order they are read here.
                if (config.AppSettings.Settings[c_QX150LVICLoConcentrationFractionString] != null)
                {
                    QX150LVICLoConcentrationFraction = Convert.ToDouble(config.AppSettings.Settings[c_QX150LVICLoConcentrationFractionString].Value);
                }
                if (config.AppSettings.Settings[c_QX150LVICHiExpectedAmplitudeString] != null)
                {
                    // Each assignment writes a static property, so the value is visible to all
                    // readers of ColorCalibration as soon as this line runs, before the rest of
                    // the file has been applied.
                    QX150LVICHiExpectedAmplitude = Convert.ToDouble(config.AppSettings.Settings[c_QX150LVICHiExpectedAmplitudeString].Value);
                }
                if (config.AppSettings.Settings[c_QX150LVICHiScaledAmplitudeString] != null)
                {
                    QX150LVICHiScaledAmplitude = Convert.ToDouble(config.AppSettings.Settings[c_QX150LVICHiScaledAmplitudeString].Value);
                }

                // The double blocks never substitute zero or NaN as a fallback. A failed parse
                // throws, and only a missing key leaves the default in place.
                if (config.AppSettings.Settings[c_QX150LHEXLoConcentrationFractionString] != null)
                {
                    QX150LHEXLoConcentrationFraction = Convert.ToDouble(config.AppSettings.Settings[c_QX150LHEXLoConcentrationFractionString].Value);
                }
                if (config.AppSettings.Settings[c_QX150LHEXHiExpectedAmplitudeString] != null)
                {
                    // A value that is too large to be written as a plain integer can still be
                    // given in exponent form, such as 1E5 for 100000.
                    QX150LHEXHiExpectedAmplitude = Convert.ToDouble(config.AppSettings.Settings[c_QX150LHEXHiExpectedAmplitudeString].Value);
                }
                if (config.AppSettings.Settings[c_QX150LHEXHiScaledAmplitudeString] != null)
                {
                    QX150LHEXHiScaledAmplitude = Convert.ToDouble(config.AppSettings.Settings[c_QX150LHEXHiScaledAmplitudeString].Value);
                }

                // QX201L is the last of the six prefixes in both halves of the method. Adding a
                // prefix means adding key constants and blocks in the double section here and in
                // the limit section below, along with whatever defaults SetDefaults supplies.
                if (config.AppSettings.Settings[c_QX201LFAMLoConcentrationFractionString] != null)
                {
                    QX201LFAMLoConcentrationFraction = Convert.ToDouble(config.AppSettings.Settings[c_QX201LFAMLoConcentrationFractionString].Value);
                }
                if (config.AppSettings.Settings[c_QX201LFAMHiExpectedAmplitudeString] != null)
                {
                    // The QX201L amplitudes load the same way as the others: 15000.25 is stored as
                    // 15000.25 under a period-decimal culture.
                    QX201LFAMHiExpectedAmplitude = Convert.ToDouble(config.AppSettings.Settings[c_QX201LFAMHiExpectedAmplitudeString].Value);
                }
                if (config.AppSettings.Settings[c_QX201LFAMHiScaledAmplitudeString] != null)
                {
                    QX201LFAMHiScaledAmplitude = Convert.ToDouble(config.AppSettings.Settings[c_QX201LFAMHiScaledAmplitudeString].Value);
                }

                // The VIC lookups use only the QX201L VIC key constants. A misnamed key in the
                // file matches none of them and is silently ignored.
                if (config.AppSettings.Settings[c_QX201LVICLoConcentrationFractionString] != null)
                {
                    QX201LVICLoConcentrationFraction = Convert.ToDouble(config.AppSettings.Settings[c_QX201LVICLoConcentrationFractionString].Value);
                }
                if (config.AppSettings.Settings[c_QX201LVICHiExpectedAmplitudeString] != null)
                {
                    // Comments and extra words inside a value are not stripped, so any text
                    // besides the number and surrounding white space raises FormatException.
                    QX201LVICHiExpectedAmplitude = Convert.ToDouble(config.AppSettings.Settings[c_QX201LVICHiExpectedAmplitudeString].Value);
                }
                if (config.AppSettings.Settings[c_QX201LVICHiScaledAmplitudeString] != null)
                {
                    QX201LVICHiScaledAmplitude = Convert.ToDouble(config.AppSettings.Settings[c_QX201LVICHiScaledAmplitudeString].Value);
                }

                // The last of the 54 double blocks begins here. From this point the method reads
                // either the boolean switch or limits that can be cleared to null.
                if (config.AppSettings.Settings[c_QX201LHEXLoConcentrationFractionString] != null)
                {
                    QX201LHEXLoConcentrationFraction = Convert.ToDouble(config.AppSettings.Settings[c_QX201LHEXLoConcentrationFractionString].Value);
                }
                if (config.AppSettings.Settings[c_QX201LHEXHiExpectedAmplitudeString] != null)
                {
                    // A Hi expected amplitude given as -1 is accepted and stored as -1.0. This
                    // method applies no sign rule to these values.
                    QX201LHEXHiExpectedAmplitude = Convert.ToDouble(config.AppSettings.Settings[c_QX201LHEXHiExpectedAmplitudeString].Value);
                }
                if (config.AppSettings.Settings[c_QX201LHEXHiScaledAmplitudeString] != null)
                {
                    // This is the last double taken from config. A parse failure anywhere up to
                    // here leaves the switch and every acceptance limit at their defaults.
                    QX201LHEXHiScaledAmplitude = Convert.ToDouble(config.AppSettings.Settings[c_QX201LHEXHiScaledAmplitudeString].Value);
                }

                // The boolean switch is read between the calibration values and the acceptance
                // limits, yet nothing in this method depends on it. All 108 limits below are still
                // read and assigned whatever its value.
                if (config.AppSettings.Settings[c_DisableAllAcceptanceCriteriaCheckingString] != null)
                {
                    // Convert.ToBoolean accepts the words True and False in any letter case, with
                    // surrounding white space trimmed. Values such as 1, 0, yes or no raise
                    // FormatException, so a file that writes 1 here stops the load before any
                    // limit is read.
                    DisableAllAcceptanceCriteriaChecking = Convert.ToBoolean(config.AppSettings.Settings[c_DisableAllAcceptanceCriteriaCheckingString].Value);
                }

                // Acceptance limits have three outcomes instead of two. A missing key keeps the
                // SetDefaults value, text matching c_NullString sets the property to null, and any
                // other text is parsed. Absent and null therefore differ: absent may leave a
                // non-null default in force, while the sentinel explicitly clears it.
                if (config.AppSettings.Settings[c_QX100FAMMinAcceptedDropletCountString] != null)
                {
                    // String.Compare with CurrentCultureIgnoreCase returns 0 when the two texts
                    // match ignoring letter case under the current culture's casing rules, so the
                    // sentinel is recognized whatever its capitalization in the file. The check
                    // must come before the parse; otherwise the sentinel text would go straight to
                    // Convert.ToInt32.
                    if (String.Compare(config.AppSettings.Settings[c_QX100FAMMinAcceptedDropletCountString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        // Null means the property holds no limit at all, which differs from a
                        // limit of zero. After this method, a MinAcceptedDropletCount of 0 and one
                        // of null are distinct states.
                        QX100FAMMinAcceptedDropletCount = null;
                    }
                    else
                    {
                        // Droplet counts go through Convert.ToInt32, which takes only an optional
                        // leading sign and digits, with surrounding white space allowed. 15000
                        // loads as 15000, while 15000.0, 1.5e4 or 15,000 raise FormatException. A
                        // number past int range, such as 3000000000, raises OverflowException.
                        QX100FAMMinAcceptedDropletCount = Convert.ToInt32(config.AppSettings.Settings[c_QX100FAMMinAcceptedDropletCountString].Value);
                    }
                }
                // Min and Max droplet counts are read independently and not compared with each
                // other here. A file may, for example, give a minimum of 8000 and clear the
                // maximum with the sentinel, and both are stored as given.
                if (config.AppSettings.Settings[c_QX100FAMMaxAcceptedDropletCountString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX100FAMMaxAcceptedDropletCountString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX100FAMMaxAcceptedDropletCount = null;
                    }
                    else
                    {
                        // A negative count such as -1 parses and is stored. This method sets no
                        // lower bound on either droplet limit.
                        QX100FAMMaxAcceptedDropletCount = Convert.ToInt32(config.AppSettings.Settings[c_QX100FAMMaxAcceptedDropletCountString].Value);
                    }
                }
                // Deviation and CV limits use Convert.ToSingle, so unlike the droplet counts they
                // accept a decimal point, an exponent and group separators.
                if (config.AppSettings.Settings[c_QX100FAMMaxMeanHiAmplitudeDeviationString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX100FAMMaxMeanHiAmplitudeDeviationString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX100FAMMaxMeanHiAmplitudeDeviation = null;
                    }
                    else
                    {
                        // Stored as float, a limit keeps only about seven significant digits:
                        // 0.123456789 loads as roughly 0.1234568, and 0.15 becomes the nearest
                        // float rather than exactly 0.15.
                        QX100FAMMaxMeanHiAmplitudeDeviation = Convert.ToSingle(config.AppSettings.Settings[c_QX100FAMMaxMeanHiAmplitudeDeviationString].Value);
                    }
                }
                // In each dye group the six limits are always read in this order: min count, max
                // count, mean hi amplitude deviation, hi/lo ratio deviation, hi CV, lo CV. Each
                // one follows the same sentinel-then-parse order.
                if (config.AppSettings.Settings[c_QX100FAMMaxHiLoRatioDeviationString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX100FAMMaxHiLoRatioDeviationString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX100FAMMaxHiLoRatioDeviation = null;
                    }
                    else
                    {
                        QX100FAMMaxHiLoRatioDeviation = Convert.ToSingle(config.AppSettings.Settings[c_QX100FAMMaxHiLoRatioDeviationString].Value);
                    }
                }
                // CV limits are not rescaled here: 5 is stored as 5.0f and 0.05 as 0.05f, exactly
                // as parsed.
                if (config.AppSettings.Settings[c_QX100FAMMaxMeanHiAmplitudeCVString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX100FAMMaxMeanHiAmplitudeCVString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX100FAMMaxMeanHiAmplitudeCV = null;
                    }
                    else
                    {
                        // Float parsing follows the same culture rules as the doubles above, so
                        // 0,08 and 0.08 mean different things depending on the machine's decimal
                        // separator.
                        QX100FAMMaxMeanHiAmplitudeCV = Convert.ToSingle(config.AppSettings.Settings[c_QX100FAMMaxMeanHiAmplitudeCVString].Value);
                    }
                }
                // The Lo CV limit closes the QX100 FAM group. The same six blocks then repeat for
                // QX100 VIC and HEX and for each later prefix, eighteen groups in all.
                if (config.AppSettings.Settings[c_QX100FAMMaxMeanLoAmplitudeCVString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX100FAMMaxMeanLoAmplitudeCVString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX100FAMMaxMeanLoAmplitudeCV = null;
                    }
                    else
                    {
                        QX100FAMMaxMeanLoAmplitudeCV = Convert.ToSingle(config.AppSettings.Settings[c_QX100FAMMaxMeanLoAmplitudeCVString].Value);
                    }
                }

                // VIC limits for QX100 use keys separate from the FAM ones, so clearing the FAM
                // minimum with the sentinel does not clear this one. Each of the 108 limits has to
                // be cleared by its own entry.
                if (config.AppSettings.Settings[c_QX100VICMinAcceptedDropletCountString] != null)
                {
                    // Because the comparison uses the current culture, the sentinel match follows
                    // that culture's case mapping. Under a culture with unusual casing rules for
                    // some letters, a differently capitalized sentinel may not match, and it then
                    // reaches Convert.ToInt32, which raises FormatException.
                    if (String.Compare(config.AppSettings.Settings[c_QX100VICMinAcceptedDropletCountString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX100VICMinAcceptedDropletCount = null;
                    }
                    else
                    {
                        // An explicit plus sign is accepted for counts: +9000 stores 9000.
                        QX100VICMinAcceptedDropletCount = Convert.ToInt32(config.AppSettings.Settings[c_QX100VICMinAcceptedDropletCountString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX100VICMaxAcceptedDropletCountString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX100VICMaxAcceptedDropletCountString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX100VICMaxAcceptedDropletCount = null;
                    }
                    else
                    {
                        // A trailing sign is not accepted for counts, so 500- raises
                        // FormatException rather than loading -500.
                        QX100VICMaxAcceptedDropletCount = Convert.ToInt32(config.AppSettings.Settings[c_QX100VICMaxAcceptedDropletCountString].Value);
                    }
                }
                // Each limit's state depends only on its own key. A file that sets this limit to
                // the sentinel but leaves out the VIC hi/lo ratio key ends up with a null
                // amplitude limit next to a defaulted ratio limit.
                if (config.AppSettings.Settings[c_QX100VICMaxMeanHiAmplitudeDeviationString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX100VICMaxMeanHiAmplitudeDeviationString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX100VICMaxMeanHiAmplitudeDeviation = null;
                    }
                    else
                    {
                        // A deviation written with an exponent, such as 1.5E-1, loads as 0.15f.
                        QX100VICMaxMeanHiAmplitudeDeviation = Convert.ToSingle(config.AppSettings.Settings[c_QX100VICMaxMeanHiAmplitudeDeviationString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX100VICMaxHiLoRatioDeviationString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX100VICMaxHiLoRatioDeviationString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX100VICMaxHiLoRatioDeviation = null;
                    }
                    else
                    {
                        // A ratio deviation of 0 is a real limit, not a cleared one: the text 0
                        // parses to 0.0f, and only the sentinel produces null.
                        QX100VICMaxHiLoRatioDeviation = Convert.ToSingle(config.AppSettings.Settings[c_QX100VICMaxHiLoRatioDeviationString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX100VICMaxMeanHiAmplitudeCVString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX100VICMaxMeanHiAmplitudeCVString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX100VICMaxMeanHiAmplitudeCV = null;
                    }
                    else
                    {
                        // Group separators are accepted in float limits, so 1,000.5 loads as
                        // 1000.5 under a comma-grouping, period-decimal culture, while the droplet
                        // counts above would reject the same grouping.
                        QX100VICMaxMeanHiAmplitudeCV = Convert.ToSingle(config.AppSettings.Settings[c_QX100VICMaxMeanHiAmplitudeCVString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX100VICMaxMeanLoAmplitudeCVString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX100VICMaxMeanLoAmplitudeCVString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX100VICMaxMeanLoAmplitudeCV = null;
                    }
                    else
                    {
                        // The Lo CV limit for QX100 VIC is the twelfth of the 108 limits read.
                        QX100VICMaxMeanLoAmplitudeCV = Convert.ToSingle(config.AppSettings.Settings[c_QX100VICMaxMeanLoAmplitudeCVString].Value);
                    }
                }

                // HEX limits complete the QX100 criteria. When this group ends, 18 of the 108
                // limits have been read, six per dye.
                if (config.AppSettings.Settings[c_QX100HEXMinAcceptedDropletCountString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX100HEXMinAcceptedDropletCountString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX100HEXMinAcceptedDropletCount = null;
                    }
                    else
                    {
                        // If this parse throws, every calibration double, the boolean switch and
                        // the QX100 FAM and VIC limits have already been loaded from the file.
                        // This limit and all later ones stay at their defaults, and
                        // SetColorCalibrationAcceptanceCriteria is never reached.
                        QX100HEXMinAcceptedDropletCount = Convert.ToInt32(config.AppSettings.Settings[c_QX100HEXMinAcceptedDropletCountString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX100HEXMaxAcceptedDropletCountString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX100HEXMaxAcceptedDropletCountString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX100HEXMaxAcceptedDropletCount = null;
                    }
                    else
                    {
                        // The max count uses the same integer parse as the min count: 22000 stores
                        // 22000, while 22000 droplets fails instead of being trimmed to the
                        // number.
                        QX100HEXMaxAcceptedDropletCount = Convert.ToInt32(config.AppSettings.Settings[c_QX100HEXMaxAcceptedDropletCountString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX100HEXMaxMeanHiAmplitudeDeviationString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX100HEXMaxMeanHiAmplitudeDeviationString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX100HEXMaxMeanHiAmplitudeDeviation = null;
                    }
                    else
                    {
                        // Parentheses are not accepted as a negative form for float limits either,
                        // so (0.1) raises FormatException.
                        QX100HEXMaxMeanHiAmplitudeDeviation = Convert.ToSingle(config.AppSettings.Settings[c_QX100HEXMaxMeanHiAmplitudeDeviationString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX100HEXMaxHiLoRatioDeviationString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX100HEXMaxHiLoRatioDeviationString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX100HEXMaxHiLoRatioDeviation = null;
                    }
                    else
                    {
                        // A ratio limit such as 0.2 is stored as the float nearest 0.2, slightly
                        // above it, and anything reading the property sees that float value rather
                        // than the decimal written in the file.
                        QX100HEXMaxHiLoRatioDeviation = Convert.ToSingle(config.AppSettings.Settings[c_QX100HEXMaxHiLoRatioDeviationString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX100HEXMaxMeanHiAmplitudeCVString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX100HEXMaxMeanHiAmplitudeCVString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX100HEXMaxMeanHiAmplitudeCV = null;
                    }
                    else
                    {
                        // Text equal to the culture's NaN symbol parses as float NaN and is stored
                        // as a real, non-null value. It is not treated like the sentinel.
                        QX100HEXMaxMeanHiAmplitudeCV = Convert.ToSingle(config.AppSettings.Settings[c_QX100HEXMaxMeanHiAmplitudeCVString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX100HEXMaxMeanLoAmplitudeCVString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX100HEXMaxMeanLoAmplitudeCVString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX100HEXMaxMeanLoAmplitudeCV = null;
                    }
                    else
                    {
                        // After this assignment the QX100 limits are done, and the QX150 groups
                        // follow in the same layout.
                        QX100HEXMaxMeanLoAmplitudeCV = Convert.ToSingle(config.AppSettings.Settings[c_QX100HEXMaxMeanLoAmplitudeCVString].Value);
                    }
                }

                // QX150 limits start here. They share only the prefix with the QX150 calibration
                // doubles read earlier, and each is loaded on its own.
                if (config.AppSettings.Settings[c_QX150FAMMinAcceptedDropletCountString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX150FAMMinAcceptedDropletCountString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX150FAMMinAcceptedDropletCount = null;
                    }
                    else
                    {
                        // Leading zeros are allowed in counts, so 08000 parses as 8000. The parse
                        // is decimal only, so text with a 0x prefix raises FormatException.
                        QX150FAMMinAcceptedDropletCount = Convert.ToInt32(config.AppSettings.Settings[c_QX150FAMMinAcceptedDropletCountString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX150FAMMaxAcceptedDropletCountString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX150FAMMaxAcceptedDropletCountString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX150FAMMaxAcceptedDropletCount = null;
                    }
                    else
                    {
                        // White space around the count is trimmed by the parse, so a value written
                        // with spaces around 20000 still stores 20000.
                        QX150FAMMaxAcceptedDropletCount = Convert.ToInt32(config.AppSettings.Settings[c_QX150FAMMaxAcceptedDropletCountString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX150FAMMaxMeanHiAmplitudeDeviationString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX150FAMMaxMeanHiAmplitudeDeviationString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX150FAMMaxMeanHiAmplitudeDeviation = null;
                    }
                    else
                    {
                        // A deviation given as .25 is accepted and stored as 0.25f. The leading
                        // digit is optional in the float style.
                        QX150FAMMaxMeanHiAmplitudeDeviation = Convert.ToSingle(config.AppSettings.Settings[c_QX150FAMMaxMeanHiAmplitudeDeviationString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX150FAMMaxHiLoRatioDeviationString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX150FAMMaxHiLoRatioDeviationString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX150FAMMaxHiLoRatioDeviation = null;
                    }
                    else
                    {
                        // The ratio deviation may be negative; -0.1 parses and is stored without
                        // any bound applied here.
                        QX150FAMMaxHiLoRatioDeviation = Convert.ToSingle(config.AppSettings.Settings[c_QX150FAMMaxHiLoRatioDeviationString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX150FAMMaxMeanHiAmplitudeCVString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX150FAMMaxMeanHiAmplitudeCVString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX150FAMMaxMeanHiAmplitudeCV = null;
                    }
                    else
                    {
                        // The Hi CV limit example: 7.5 loads as 7.5f, and 7.5e0 loads as the same
                        // value.
                        QX150FAMMaxMeanHiAmplitudeCV = Convert.ToSingle(config.AppSettings.Settings[c_QX150FAMMaxMeanHiAmplitudeCVString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX150FAMMaxMeanLoAmplitudeCVString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX150FAMMaxMeanLoAmplitudeCVString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX150FAMMaxMeanLoAmplitudeCV = null;
                    }
                    else
                    {
                        // Once this line runs, all six QX150 FAM limits hold their file values,
                        // their defaults or null.
                        QX150FAMMaxMeanLoAmplitudeCV = Convert.ToSingle(config.AppSettings.Settings[c_QX150FAMMaxMeanLoAmplitudeCVString].Value);
                    }
                }

                // The sentinel test reads .Value from the element found by the key test, so the
                // two checks must stay nested in this order. The outer check ensures an element
                // exists; the inner one chooses between clearing and parsing.
                if (config.AppSettings.Settings[c_QX150VICMinAcceptedDropletCountString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX150VICMinAcceptedDropletCountString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX150VICMinAcceptedDropletCount = null;
                    }
                    else
                    {
                        // Counts with a fractional part, even a zero one such as 100.0, raise
                        // FormatException because the integer style has no decimal point.
                        QX150VICMinAcceptedDropletCount = Convert.ToInt32(config.AppSettings.Settings[c_QX150VICMinAcceptedDropletCountString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX150VICMaxAcceptedDropletCountString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX150VICMaxAcceptedDropletCountString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX150VICMaxAcceptedDropletCount = null;
                    }
                    else
                    {
                        // Values outside int range raise OverflowException rather than
                        // FormatException: 2147483648, one past the largest int, is rejected,
                        // while 2147483647 loads.
                        QX150VICMaxAcceptedDropletCount = Convert.ToInt32(config.AppSettings.Settings[c_QX150VICMaxAcceptedDropletCountString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX150VICMaxMeanHiAmplitudeDeviationString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX150VICMaxMeanHiAmplitudeDeviationString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX150VICMaxMeanHiAmplitudeDeviation = null;
                    }
                    else
                    {
                        // Float limits may use a capital or small e for the exponent: 2e-2 and
                        // 2E-2 both load as 0.02f.
                        QX150VICMaxMeanHiAmplitudeDeviation = Convert.ToSingle(config.AppSettings.Settings[c_QX150VICMaxMeanHiAmplitudeDeviationString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX150VICMaxHiLoRatioDeviationString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX150VICMaxHiLoRatioDeviationString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX150VICMaxHiLoRatioDeviation = null;
                    }
                    else
                    {
                        // An empty value here is not the same as a missing key: it reaches
                        // Convert.ToSingle and raises FormatException unless it matches
                        // c_NullString.
                        QX150VICMaxHiLoRatioDeviation = Convert.ToSingle(config.AppSettings.Settings[c_QX150VICMaxHiLoRatioDeviationString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX150VICMaxMeanHiAmplitudeCVString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX150VICMaxMeanHiAmplitudeCVString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX150VICMaxMeanHiAmplitudeCV = null;
                    }
                    else
                    {
                        // Hi CV limits for different dyes are separate keys, so a file may clear
                        // the VIC Hi CV limit while leaving the FAM one set.
                        QX150VICMaxMeanHiAmplitudeCV = Convert.ToSingle(config.AppSettings.Settings[c_QX150VICMaxMeanHiAmplitudeCVString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX150VICMaxMeanLoAmplitudeCVString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX150VICMaxMeanLoAmplitudeCVString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX150VICMaxMeanLoAmplitudeCV = null;
                    }
                    else
                    {
                        // The Lo CV limit is the last of the QX150 VIC group, which holds limits
                        // 25 to 30 of the 108.
                        QX150VICMaxMeanLoAmplitudeCV = Convert.ToSingle(config.AppSettings.Settings[c_QX150VICMaxMeanLoAmplitudeCVString].Value);
                    }
                }

                // The HEX group for QX150 ends the QX150 criteria with limits 31 to 36 of the 108.
                if (config.AppSettings.Settings[c_QX150HEXMinAcceptedDropletCountString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX150HEXMinAcceptedDropletCountString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX150HEXMinAcceptedDropletCount = null;
                    }
                    else
                    {
                        // The minimum count may be zero: 0 parses to 0 and is stored as a non-null
                        // limit.
                        QX150HEXMinAcceptedDropletCount = Convert.ToInt32(config.AppSettings.Settings[c_QX150HEXMinAcceptedDropletCountString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX150HEXMaxAcceptedDropletCountString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX150HEXMaxAcceptedDropletCountString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX150HEXMaxAcceptedDropletCount = null;
                    }
                    else
                    {
                        // A count written with a plus sign and spaces, such as a leading space
                        // followed by +18000, loads as 18000.
                        QX150HEXMaxAcceptedDropletCount = Convert.ToInt32(config.AppSettings.Settings[c_QX150HEXMaxAcceptedDropletCountString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX150HEXMaxMeanHiAmplitudeDeviationString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX150HEXMaxMeanHiAmplitudeDeviationString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX150HEXMaxMeanHiAmplitudeDeviation = null;
                    }
                    else
                    {
                        // A deviation with many decimals, like 0.3333333333, is rounded to float
                        // precision on assignment and reads back as about 0.3333333.
                        QX150HEXMaxMeanHiAmplitudeDeviation = Convert.ToSingle(config.AppSettings.Settings[c_QX150HEXMaxMeanHiAmplitudeDeviationString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX150HEXMaxHiLoRatioDeviationString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX150HEXMaxHiLoRatioDeviationString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX150HEXMaxHiLoRatioDeviation = null;
                    }
                    else
                    {
                        // Because the ratio limit is float, 1e40 is outside the float range, and
                        // how such a value converts depends on the runtime's parsing rules rather
                        // than on this code.
                        QX150HEXMaxHiLoRatioDeviation = Convert.ToSingle(config.AppSettings.Settings[c_QX150HEXMaxHiLoRatioDeviationString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX150HEXMaxMeanHiAmplitudeCVString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX150HEXMaxMeanHiAmplitudeCVString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX150HEXMaxMeanHiAmplitudeCV = null;
                    }
                    else
                    {
                        // The Hi CV limit example: 12 in the file stores 12.0f; 12% raises
                        // FormatException.
                        QX150HEXMaxMeanHiAmplitudeCV = Convert.ToSingle(config.AppSettings.Settings[c_QX150HEXMaxMeanHiAmplitudeCVString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX150HEXMaxMeanLoAmplitudeCVString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX150HEXMaxMeanLoAmplitudeCVString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX150HEXMaxMeanLoAmplitudeCV = null;
                    }
                    else
                    {
                        // After this line the QX150 limits are complete, and QX200 follows.
                        QX150HEXMaxMeanLoAmplitudeCV = Convert.ToSingle(config.AppSettings.Settings[c_QX150HEXMaxMeanLoAmplitudeCVString].Value);
                    }
                }

                // QX200 limits follow. Like every prefix, QX200 is read as FAM, VIC and HEX, six
                // limits each, covering limits 37 to 54.
                if (config.AppSettings.Settings[c_QX200FAMMinAcceptedDropletCountString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX200FAMMinAcceptedDropletCountString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX200FAMMinAcceptedDropletCount = null;
                    }
                    else
                    {
                        // The property accepts both an int and null, so the parsed value is
                        // assigned directly. Only the sentinel branch above leaves it without a
                        // value.
                        QX200FAMMinAcceptedDropletCount = Convert.ToInt32(config.AppSettings.Settings[c_QX200FAMMinAcceptedDropletCountString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX200FAMMaxAcceptedDropletCountString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX200FAMMaxAcceptedDropletCountString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX200FAMMaxAcceptedDropletCount = null;
                    }
                    else
                    {
                        // A max count of 30000 stores 30000. Text with a group separator, such as
                        // 30,000, raises FormatException here even though the float limits below
                        // would accept it.
                        QX200FAMMaxAcceptedDropletCount = Convert.ToInt32(config.AppSettings.Settings[c_QX200FAMMaxAcceptedDropletCountString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX200FAMMaxMeanHiAmplitudeDeviationString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX200FAMMaxMeanHiAmplitudeDeviationString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX200FAMMaxMeanHiAmplitudeDeviation = null;
                    }
                    else
                    {
                        // A deviation limit of 0 parses to 0.0f and is stored, which is a limit,
                        // not a cleared one.
                        QX200FAMMaxMeanHiAmplitudeDeviation = Convert.ToSingle(config.AppSettings.Settings[c_QX200FAMMaxMeanHiAmplitudeDeviationString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX200FAMMaxHiLoRatioDeviationString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX200FAMMaxHiLoRatioDeviationString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX200FAMMaxHiLoRatioDeviation = null;
                    }
                    else
                    {
                        // The ratio deviation accepts exponent text with a sign on the mantissa
                        // and the exponent, so -1.5e-1 stores -0.15f.
                        QX200FAMMaxHiLoRatioDeviation = Convert.ToSingle(config.AppSettings.Settings[c_QX200FAMMaxHiLoRatioDeviationString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX200FAMMaxMeanHiAmplitudeCVString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX200FAMMaxMeanHiAmplitudeCVString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX200FAMMaxMeanHiAmplitudeCV = null;
                    }
                    else
                    {
                        // Because limits are static, a second AssignSettings call that clears this
                        // key with the sentinel replaces a value set by the first call for all
                        // readers.
                        QX200FAMMaxMeanHiAmplitudeCV = Convert.ToSingle(config.AppSettings.Settings[c_QX200FAMMaxMeanHiAmplitudeCVString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX200FAMMaxMeanLoAmplitudeCVString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX200FAMMaxMeanLoAmplitudeCVString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX200FAMMaxMeanLoAmplitudeCV = null;
                    }
                    else
                    {
                        // The QX200 FAM group ends here with limit 42 of 108.
                        QX200FAMMaxMeanLoAmplitudeCV = Convert.ToSingle(config.AppSettings.Settings[c_QX200FAMMaxMeanLoAmplitudeCVString].Value);
                    }
                }

                // A config that carries this key for QX200 VIC but not for QX200 FAM changes only
                // the VIC minimum. There is no inheritance between dye groups or prefixes in this
                // method.
                if (config.AppSettings.Settings[c_QX200VICMinAcceptedDropletCountString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX200VICMinAcceptedDropletCountString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX200VICMinAcceptedDropletCount = null;
                    }
                    else
                    {
                        // The culture used by Convert.ToInt32 is the thread's current culture at
                        // the moment AssignSettings runs, so a culture change between two calls
                        // can change which sign characters count as negative for the same file.
                        QX200VICMinAcceptedDropletCount = Convert.ToInt32(config.AppSettings.Settings[c_QX200VICMinAcceptedDropletCountString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX200VICMaxAcceptedDropletCountString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX200VICMaxAcceptedDropletCountString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX200VICMaxAcceptedDropletCount = null;
                    }
                    else
                    {
                        // A count at the top of the int range, 2147483647, loads. One more raises
                        // OverflowException and stops the method before any later limit is read.
                        QX200VICMaxAcceptedDropletCount = Convert.ToInt32(config.AppSettings.Settings[c_QX200VICMaxAcceptedDropletCountString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX200VICMaxMeanHiAmplitudeDeviationString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX200VICMaxMeanHiAmplitudeDeviationString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX200VICMaxMeanHiAmplitudeDeviation = null;
                    }
                    else
                    {
                        // The mean Hi amplitude deviation example: 0.08 stores about 0.08f under a
                        // period-decimal culture.
                        QX200VICMaxMeanHiAmplitudeDeviation = Convert.ToSingle(config.AppSettings.Settings[c_QX200VICMaxMeanHiAmplitudeDeviationString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX200VICMaxHiLoRatioDeviationString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX200VICMaxHiLoRatioDeviationString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX200VICMaxHiLoRatioDeviation = null;
                    }
                    else
                    {
                        // The ratio deviation sentinel check uses the same culture-aware,
                        // case-ignoring comparison as every other limit, so clearing rules are
                        // uniform across all 108 keys.
                        QX200VICMaxHiLoRatioDeviation = Convert.ToSingle(config.AppSettings.Settings[c_QX200VICMaxHiLoRatioDeviationString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX200VICMaxMeanHiAmplitudeCVString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX200VICMaxMeanHiAmplitudeCVString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX200VICMaxMeanHiAmplitudeCV = null;
                    }
                    else
                    {
                        // A Hi CV limit written as 3.0 and one written as 3 produce the same
                        // stored float, 3.0f.
                        QX200VICMaxMeanHiAmplitudeCV = Convert.ToSingle(config.AppSettings.Settings[c_QX200VICMaxMeanHiAmplitudeCVString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX200VICMaxMeanLoAmplitudeCVString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX200VICMaxMeanLoAmplitudeCVString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX200VICMaxMeanLoAmplitudeCV = null;
                    }
                    else
                    {
                        // With this line the QX200 VIC limits, 43 to 48, are complete.
                        QX200VICMaxMeanLoAmplitudeCV = Convert.ToSingle(config.AppSettings.Settings[c_QX200VICMaxMeanLoAmplitudeCVString].Value);
                    }
                }

                // Limits 49 to 54 come from these six keys and complete QX200.
                if (config.AppSettings.Settings[c_QX200HEXMinAcceptedDropletCountString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX200HEXMinAcceptedDropletCountString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX200HEXMinAcceptedDropletCount = null;
                    }
                    else
                    {
                        // A min count written as 1.2e4 raises FormatException. Exponent form is
                        // accepted only by the float limits.
                        QX200HEXMinAcceptedDropletCount = Convert.ToInt32(config.AppSettings.Settings[c_QX200HEXMinAcceptedDropletCountString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX200HEXMaxAcceptedDropletCountString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX200HEXMaxAcceptedDropletCountString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX200HEXMaxAcceptedDropletCount = null;
                    }
                    else
                    {
                        // The max count is stored even when it is smaller than the min count read
                        // just above. No cross-check happens in this method.
                        QX200HEXMaxAcceptedDropletCount = Convert.ToInt32(config.AppSettings.Settings[c_QX200HEXMaxAcceptedDropletCountString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX200HEXMaxMeanHiAmplitudeDeviationString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX200HEXMaxMeanHiAmplitudeDeviationString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX200HEXMaxMeanHiAmplitudeDeviation = null;
                    }
                    else
                    {
                        // Exponent form works for float limits, so 5E-2 loads as 0.05f, while the
                        // same text for a droplet count above would fail.
                        QX200HEXMaxMeanHiAmplitudeDeviation = Convert.ToSingle(config.AppSettings.Settings[c_QX200HEXMaxMeanHiAmplitudeDeviationString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX200HEXMaxHiLoRatioDeviationString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX200HEXMaxHiLoRatioDeviationString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX200HEXMaxHiLoRatioDeviation = null;
                    }
                    else
                    {
                        // A ratio deviation written with a leading plus sign, +0.2, loads as 0.2f.
                        QX200HEXMaxHiLoRatioDeviation = Convert.ToSingle(config.AppSettings.Settings[c_QX200HEXMaxHiLoRatioDeviationString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX200HEXMaxMeanHiAmplitudeCVString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX200HEXMaxMeanHiAmplitudeCVString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX200HEXMaxMeanHiAmplitudeCV = null;
                    }
                    else
                    {
                        // The Hi CV limit accepts group separators under the current culture, so
                        // 1,200 stores 1200.0f where commas group digits.
                        QX200HEXMaxMeanHiAmplitudeCV = Convert.ToSingle(config.AppSettings.Settings[c_QX200HEXMaxMeanHiAmplitudeCVString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX200HEXMaxMeanLoAmplitudeCVString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX200HEXMaxMeanLoAmplitudeCVString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX200HEXMaxMeanLoAmplitudeCV = null;
                    }
                    else
                    {
                        // This assignment ends QX200. The QX201 limits follow, then QX150L and
                        // QX201L.
                        QX200HEXMaxMeanLoAmplitudeCV = Convert.ToSingle(config.AppSettings.Settings[c_QX200HEXMaxMeanLoAmplitudeCVString].Value);
                    }
                }

                // QX201 limits 55 to 72 follow, FAM first. These keys are distinct from the QX201L
                // keys read at the end of the method, even though both start with QX201.
                if (config.AppSettings.Settings[c_QX201FAMMinAcceptedDropletCountString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX201FAMMinAcceptedDropletCountString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX201FAMMinAcceptedDropletCount = null;
                    }
                    else
                    {
                        // A count given as text with an inner space, such as 12 000, raises
                        // FormatException because white space is allowed only at the ends.
                        QX201FAMMinAcceptedDropletCount = Convert.ToInt32(config.AppSettings.Settings[c_QX201FAMMinAcceptedDropletCountString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX201FAMMaxAcceptedDropletCountString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX201FAMMaxAcceptedDropletCountString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX201FAMMaxAcceptedDropletCount = null;
                    }
                    else
                    {
                        // The max count example: 40000 stores 40000, and a value of the sentinel
                        // text in any letter case stores null.
                        QX201FAMMaxAcceptedDropletCount = Convert.ToInt32(config.AppSettings.Settings[c_QX201FAMMaxAcceptedDropletCountString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX201FAMMaxMeanHiAmplitudeDeviationString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX201FAMMaxMeanHiAmplitudeDeviationString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX201FAMMaxMeanHiAmplitudeDeviation = null;
                    }
                    else
                    {
                        // The deviation parse rejects a value with two decimal points, such as
                        // 0.1.5, with FormatException.
                        QX201FAMMaxMeanHiAmplitudeDeviation = Convert.ToSingle(config.AppSettings.Settings[c_QX201FAMMaxMeanHiAmplitudeDeviationString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX201FAMMaxHiLoRatioDeviationString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX201FAMMaxHiLoRatioDeviationString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX201FAMMaxHiLoRatioDeviation = null;
                    }
                    else
                    {
                        // The ratio deviation example: 0.05 loads as the float nearest 0.05.
                        QX201FAMMaxHiLoRatioDeviation = Convert.ToSingle(config.AppSettings.Settings[c_QX201FAMMaxHiLoRatioDeviationString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX201FAMMaxMeanHiAmplitudeCVString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX201FAMMaxMeanHiAmplitudeCVString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX201FAMMaxMeanHiAmplitudeCV = null;
                    }
                    else
                    {
                        // A Hi CV given as 0 is kept as a 0.0f limit rather than cleared.
                        QX201FAMMaxMeanHiAmplitudeCV = Convert.ToSingle(config.AppSettings.Settings[c_QX201FAMMaxMeanHiAmplitudeCVString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX201FAMMaxMeanLoAmplitudeCVString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX201FAMMaxMeanLoAmplitudeCVString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX201FAMMaxMeanLoAmplitudeCV = null;
                    }
                    else
                    {
                        // This closes the QX201 FAM group at limit 60 of 108.
                        QX201FAMMaxMeanLoAmplitudeCV = Convert.ToSingle(config.AppSettings.Settings[c_QX201FAMMaxMeanLoAmplitudeCVString].Value);
                    }
                }

                // Every assignment writes a static property of ColorCalibration, so values loaded
                // here are shared by all code that reads them, and a later AssignSettings call
                // overwrites them.
                if (config.AppSettings.Settings[c_QX201VICMinAcceptedDropletCountString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX201VICMinAcceptedDropletCountString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX201VICMinAcceptedDropletCount = null;
                    }
                    else
                    {
                        // A negative minimum count such as -100 is stored as -100; the parse
                        // accepts a leading minus sign.
                        QX201VICMinAcceptedDropletCount = Convert.ToInt32(config.AppSettings.Settings[c_QX201VICMinAcceptedDropletCountString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX201VICMaxAcceptedDropletCountString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX201VICMaxAcceptedDropletCountString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX201VICMaxAcceptedDropletCount = null;
                    }
                    else
                    {
                        // The max count for QX201 VIC parses exactly like every other droplet
                        // limit. Only its key constant differs.
                        QX201VICMaxAcceptedDropletCount = Convert.ToInt32(config.AppSettings.Settings[c_QX201VICMaxAcceptedDropletCountString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX201VICMaxMeanHiAmplitudeDeviationString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX201VICMaxMeanHiAmplitudeDeviationString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX201VICMaxMeanHiAmplitudeDeviation = null;
                    }
                    else
                    {
                        // Amplitude deviation text with surrounding white space, such as a tab
                        // before 0.1, loads as 0.1f.
                        QX201VICMaxMeanHiAmplitudeDeviation = Convert.ToSingle(config.AppSettings.Settings[c_QX201VICMaxMeanHiAmplitudeDeviationString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX201VICMaxHiLoRatioDeviationString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX201VICMaxHiLoRatioDeviationString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX201VICMaxHiLoRatioDeviation = null;
                    }
                    else
                    {
                        // The ratio deviation example: 2.5E-1 stores 0.25f.
                        QX201VICMaxHiLoRatioDeviation = Convert.ToSingle(config.AppSettings.Settings[c_QX201VICMaxHiLoRatioDeviationString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX201VICMaxMeanHiAmplitudeCVString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX201VICMaxMeanHiAmplitudeCVString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX201VICMaxMeanHiAmplitudeCV = null;
                    }
                    else
                    {
                        // The Hi CV example: 6.25 stores exactly 6.25f, since that value has an
                        // exact float form.
                        QX201VICMaxMeanHiAmplitudeCV = Convert.ToSingle(config.AppSettings.Settings[c_QX201VICMaxMeanHiAmplitudeCVString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX201VICMaxMeanLoAmplitudeCVString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX201VICMaxMeanLoAmplitudeCVString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX201VICMaxMeanLoAmplitudeCV = null;
                    }
                    else
                    {
                        // This ends the QX201 VIC group with limit 66 of 108.
                        QX201VICMaxMeanLoAmplitudeCV = Convert.ToSingle(config.AppSettings.Settings[c_QX201VICMaxMeanLoAmplitudeCVString].Value);
                    }
                }

                // QX201 HEX limits finish the QX201 prefix. The remaining 36 limits belong to
                // QX150L and QX201L.
                if (config.AppSettings.Settings[c_QX201HEXMinAcceptedDropletCountString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX201HEXMinAcceptedDropletCountString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX201HEXMinAcceptedDropletCount = null;
                    }
                    else
                    {
                        // A min count of 1 stores 1; a count of 1.0 raises FormatException.
                        QX201HEXMinAcceptedDropletCount = Convert.ToInt32(config.AppSettings.Settings[c_QX201HEXMinAcceptedDropletCountString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX201HEXMaxAcceptedDropletCountString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX201HEXMaxAcceptedDropletCountString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX201HEXMaxAcceptedDropletCount = null;
                    }
                    else
                    {
                        // The max count example: 35000 stores 35000, and 3.5e4 raises
                        // FormatException.
                        QX201HEXMaxAcceptedDropletCount = Convert.ToInt32(config.AppSettings.Settings[c_QX201HEXMaxAcceptedDropletCountString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX201HEXMaxMeanHiAmplitudeDeviationString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX201HEXMaxMeanHiAmplitudeDeviationString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX201HEXMaxMeanHiAmplitudeDeviation = null;
                    }
                    else
                    {
                        // A deviation such as 0.1 is stored as the float nearest 0.1, roughly
                        // 0.1000000015.
                        QX201HEXMaxMeanHiAmplitudeDeviation = Convert.ToSingle(config.AppSettings.Settings[c_QX201HEXMaxMeanHiAmplitudeDeviationString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX201HEXMaxHiLoRatioDeviationString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX201HEXMaxHiLoRatioDeviationString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX201HEXMaxHiLoRatioDeviation = null;
                    }
                    else
                    {
                        // A ratio limit given with trailing text, such as 0.2x, raises
                        // FormatException instead of reading the leading number.
                        QX201HEXMaxHiLoRatioDeviation = Convert.ToSingle(config.AppSettings.Settings[c_QX201HEXMaxHiLoRatioDeviationString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX201HEXMaxMeanHiAmplitudeCVString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX201HEXMaxMeanHiAmplitudeCVString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX201HEXMaxMeanHiAmplitudeCV = null;
                    }
                    else
                    {
                        // The Hi CV example: 9 stores 9.0f.
                        QX201HEXMaxMeanHiAmplitudeCV = Convert.ToSingle(config.AppSettings.Settings[c_QX201HEXMaxMeanHiAmplitudeCVString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX201HEXMaxMeanLoAmplitudeCVString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX201HEXMaxMeanLoAmplitudeCVString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX201HEXMaxMeanLoAmplitudeCV = null;
                    }
                    else
                    {
                        // After this line the QX201 limits are complete.
                        QX201HEXMaxMeanLoAmplitudeCV = Convert.ToSingle(config.AppSettings.Settings[c_QX201HEXMaxMeanLoAmplitudeCVString].Value);
                    }
                }

                // QX150L limits begin, keyed apart from QX150. A file copied from a QX150 setup
                // needs its keys renamed before these properties pick the values up; otherwise
                // they stay at defaults without any error.
                if (config.AppSettings.Settings[c_QX150LFAMMinAcceptedDropletCountString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX150LFAMMinAcceptedDropletCountString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX150LFAMMinAcceptedDropletCount = null;
                    }
                    else
                    {
                        // The minimum count example: 5000 stores 5000, and the sentinel stores
                        // null.
                        QX150LFAMMinAcceptedDropletCount = Convert.ToInt32(config.AppSettings.Settings[c_QX150LFAMMinAcceptedDropletCountString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX150LFAMMaxAcceptedDropletCountString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX150LFAMMaxAcceptedDropletCountString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX150LFAMMaxAcceptedDropletCount = null;
                    }
                    else
                    {
                        // A count larger than the int range, such as 99999999999, raises
                        // OverflowException here and leaves the remaining limits at defaults.
                        QX150LFAMMaxAcceptedDropletCount = Convert.ToInt32(config.AppSettings.Settings[c_QX150LFAMMaxAcceptedDropletCountString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX150LFAMMaxMeanHiAmplitudeDeviationString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX150LFAMMaxMeanHiAmplitudeDeviationString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX150LFAMMaxMeanHiAmplitudeDeviation = null;
                    }
                    else
                    {
                        // The mean Hi amplitude deviation example: 0.12 loads as the float nearest
                        // 0.12.
                        QX150LFAMMaxMeanHiAmplitudeDeviation = Convert.ToSingle(config.AppSettings.Settings[c_QX150LFAMMaxMeanHiAmplitudeDeviationString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX150LFAMMaxHiLoRatioDeviationString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX150LFAMMaxHiLoRatioDeviationString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX150LFAMMaxHiLoRatioDeviation = null;
                    }
                    else
                    {
                        // The ratio deviation accepts a value given as 1 and stores 1.0f.
                        QX150LFAMMaxHiLoRatioDeviation = Convert.ToSingle(config.AppSettings.Settings[c_QX150LFAMMaxHiLoRatioDeviationString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX150LFAMMaxMeanHiAmplitudeCVString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX150LFAMMaxMeanHiAmplitudeCVString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX150LFAMMaxMeanHiAmplitudeCV = null;
                    }
                    else
                    {
                        // The Hi CV example: 4.5e0 stores 4.5f.
                        QX150LFAMMaxMeanHiAmplitudeCV = Convert.ToSingle(config.AppSettings.Settings[c_QX150LFAMMaxMeanHiAmplitudeCVString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX150LFAMMaxMeanLoAmplitudeCVString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX150LFAMMaxMeanLoAmplitudeCVString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX150LFAMMaxMeanLoAmplitudeCV = null;
                    }
                    else
                    {
                        // This ends the QX150L FAM group at limit 78 of 108.
                        QX150LFAMMaxMeanLoAmplitudeCV = Convert.ToSingle(config.AppSettings.Settings[c_QX150LFAMMaxMeanLoAmplitudeCVString].Value);
                    }
                }

                // No block here reads another block's result. The reading order matters only for
                // which keys have already been applied when a parse exception stops the method.
                if (config.AppSettings.Settings[c_QX150LVICMinAcceptedDropletCountString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX150LVICMinAcceptedDropletCountString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX150LVICMinAcceptedDropletCount = null;
                    }
                    else
                    {
                        // A count with a leading minus sign and spaces, such as a space followed
                        // by -5, loads as -5.
                        QX150LVICMinAcceptedDropletCount = Convert.ToInt32(config.AppSettings.Settings[c_QX150LVICMinAcceptedDropletCountString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX150LVICMaxAcceptedDropletCountString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX150LVICMaxAcceptedDropletCountString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX150LVICMaxAcceptedDropletCount = null;
                    }
                    else
                    {
                        // The max count example: 26000 stores 26000.
                        QX150LVICMaxAcceptedDropletCount = Convert.ToInt32(config.AppSettings.Settings[c_QX150LVICMaxAcceptedDropletCountString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX150LVICMaxMeanHiAmplitudeDeviationString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX150LVICMaxMeanHiAmplitudeDeviationString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX150LVICMaxMeanHiAmplitudeDeviation = null;
                    }
                    else
                    {
                        // The deviation example: 0.09 stores the nearest float to 0.09.
                        QX150LVICMaxMeanHiAmplitudeDeviation = Convert.ToSingle(config.AppSettings.Settings[c_QX150LVICMaxMeanHiAmplitudeDeviationString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX150LVICMaxHiLoRatioDeviationString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX150LVICMaxHiLoRatioDeviationString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX150LVICMaxHiLoRatioDeviation = null;
                    }
                    else
                    {
                        // The ratio limit example: .3 stores 0.3f.
                        QX150LVICMaxHiLoRatioDeviation = Convert.ToSingle(config.AppSettings.Settings[c_QX150LVICMaxHiLoRatioDeviationString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX150LVICMaxMeanHiAmplitudeCVString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX150LVICMaxMeanHiAmplitudeCVString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX150LVICMaxMeanHiAmplitudeCV = null;
                    }
                    else
                    {
                        // The Hi CV example: 10.0 stores 10.0f.
                        QX150LVICMaxMeanHiAmplitudeCV = Convert.ToSingle(config.AppSettings.Settings[c_QX150LVICMaxMeanHiAmplitudeCVString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX150LVICMaxMeanLoAmplitudeCVString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX150LVICMaxMeanLoAmplitudeCVString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX150LVICMaxMeanLoAmplitudeCV = null;
                    }
                    else
                    {
                        // This ends the QX150L VIC group at limit 84 of 108.
                        QX150LVICMaxMeanLoAmplitudeCV = Convert.ToSingle(config.AppSettings.Settings[c_QX150LVICMaxMeanLoAmplitudeCVString].Value);
                    }
                }

                // Limits 85 to 90 are read here, completing QX150L.
                if (config.AppSettings.Settings[c_QX150LHEXMinAcceptedDropletCountString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX150LHEXMinAcceptedDropletCountString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX150LHEXMinAcceptedDropletCount = null;
                    }
                    else
                    {
                        // The minimum count example: 7000 stores 7000.
                        QX150LHEXMinAcceptedDropletCount = Convert.ToInt32(config.AppSettings.Settings[c_QX150LHEXMinAcceptedDropletCountString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX150LHEXMaxAcceptedDropletCountString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX150LHEXMaxAcceptedDropletCountString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX150LHEXMaxAcceptedDropletCount = null;
                    }
                    else
                    {
                        // The max count example: 28000 stores 28000.
                        QX150LHEXMaxAcceptedDropletCount = Convert.ToInt32(config.AppSettings.Settings[c_QX150LHEXMaxAcceptedDropletCountString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX150LHEXMaxMeanHiAmplitudeDeviationString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX150LHEXMaxMeanHiAmplitudeDeviationString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX150LHEXMaxMeanHiAmplitudeDeviation = null;
                    }
                    else
                    {
                        // The deviation example: 1E-1 stores 0.1f.
                        QX150LHEXMaxMeanHiAmplitudeDeviation = Convert.ToSingle(config.AppSettings.Settings[c_QX150LHEXMaxMeanHiAmplitudeDeviationString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX150LHEXMaxHiLoRatioDeviationString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX150LHEXMaxHiLoRatioDeviationString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX150LHEXMaxHiLoRatioDeviation = null;
                    }
                    else
                    {
                        // The ratio limit example: 0.15 stores the nearest float to 0.15.
                        QX150LHEXMaxHiLoRatioDeviation = Convert.ToSingle(config.AppSettings.Settings[c_QX150LHEXMaxHiLoRatioDeviationString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX150LHEXMaxMeanHiAmplitudeCVString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX150LHEXMaxMeanHiAmplitudeCVString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX150LHEXMaxMeanHiAmplitudeCV = null;
                    }
                    else
                    {
                        // The Hi CV example: 8 stores 8.0f.
                        QX150LHEXMaxMeanHiAmplitudeCV = Convert.ToSingle(config.AppSettings.Settings[c_QX150LHEXMaxMeanHiAmplitudeCVString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX150LHEXMaxMeanLoAmplitudeCVString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX150LHEXMaxMeanLoAmplitudeCVString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX150LHEXMaxMeanLoAmplitudeCV = null;
                    }
                    else
                    {
                        // After this line all QX150L limits are loaded.
                        QX150LHEXMaxMeanLoAmplitudeCV = Convert.ToSingle(config.AppSettings.Settings[c_QX150LHEXMaxMeanLoAmplitudeCVString].Value);
                    }
                }

                // QX201L limits 91 to 108 are the last settings read. No further keys are
                // consulted after them.
                if (config.AppSettings.Settings[c_QX201LFAMMinAcceptedDropletCountString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX201LFAMMinAcceptedDropletCountString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX201LFAMMinAcceptedDropletCount = null;
                    }
                    else
                    {
                        // The minimum count example: 6000 stores 6000, and text with a decimal
                        // point fails.
                        QX201LFAMMinAcceptedDropletCount = Convert.ToInt32(config.AppSettings.Settings[c_QX201LFAMMinAcceptedDropletCountString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX201LFAMMaxAcceptedDropletCountString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX201LFAMMaxAcceptedDropletCountString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX201LFAMMaxAcceptedDropletCount = null;
                    }
                    else
                    {
                        // The max count example: 32000 stores 32000.
                        QX201LFAMMaxAcceptedDropletCount = Convert.ToInt32(config.AppSettings.Settings[c_QX201LFAMMaxAcceptedDropletCountString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX201LFAMMaxMeanHiAmplitudeDeviationString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX201LFAMMaxMeanHiAmplitudeDeviationString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX201LFAMMaxMeanHiAmplitudeDeviation = null;
                    }
                    else
                    {
                        // The deviation example: 0.07 stores the nearest float to 0.07.
                        QX201LFAMMaxMeanHiAmplitudeDeviation = Convert.ToSingle(config.AppSettings.Settings[c_QX201LFAMMaxMeanHiAmplitudeDeviationString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX201LFAMMaxHiLoRatioDeviationString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX201LFAMMaxHiLoRatioDeviationString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX201LFAMMaxHiLoRatioDeviation = null;
                    }
                    else
                    {
                        // The ratio limit example: 2E-1 stores 0.2f.
                        QX201LFAMMaxHiLoRatioDeviation = Convert.ToSingle(config.AppSettings.Settings[c_QX201LFAMMaxHiLoRatioDeviationString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX201LFAMMaxMeanHiAmplitudeCVString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX201LFAMMaxMeanHiAmplitudeCVString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX201LFAMMaxMeanHiAmplitudeCV = null;
                    }
                    else
                    {
                        // The Hi CV example: 11 stores 11.0f.
                        QX201LFAMMaxMeanHiAmplitudeCV = Convert.ToSingle(config.AppSettings.Settings[c_QX201LFAMMaxMeanHiAmplitudeCVString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX201LFAMMaxMeanLoAmplitudeCVString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX201LFAMMaxMeanLoAmplitudeCVString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX201LFAMMaxMeanLoAmplitudeCV = null;
                    }
                    else
                    {
                        // This ends the QX201L FAM group at limit 96 of 108.
                        QX201LFAMMaxMeanLoAmplitudeCV = Convert.ToSingle(config.AppSettings.Settings[c_QX201LFAMMaxMeanLoAmplitudeCVString].Value);
                    }
                }

                // The QX201L VIC group holds limits 97 to 102, read in the same six-limit order as
                // every other group.
                if (config.AppSettings.Settings[c_QX201LVICMinAcceptedDropletCountString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX201LVICMinAcceptedDropletCountString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX201LVICMinAcceptedDropletCount = null;
                    }
                    else
                    {
                        // The minimum count example: 4000 stores 4000.
                        QX201LVICMinAcceptedDropletCount = Convert.ToInt32(config.AppSettings.Settings[c_QX201LVICMinAcceptedDropletCountString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX201LVICMaxAcceptedDropletCountString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX201LVICMaxAcceptedDropletCountString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX201LVICMaxAcceptedDropletCount = null;
                    }
                    else
                    {
                        // The max count example: 24000 stores 24000.
                        QX201LVICMaxAcceptedDropletCount = Convert.ToInt32(config.AppSettings.Settings[c_QX201LVICMaxAcceptedDropletCountString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX201LVICMaxMeanHiAmplitudeDeviationString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX201LVICMaxMeanHiAmplitudeDeviationString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX201LVICMaxMeanHiAmplitudeDeviation = null;
                    }
                    else
                    {
                        // The deviation example: 0.11 stores the nearest float to 0.11.
                        QX201LVICMaxMeanHiAmplitudeDeviation = Convert.ToSingle(config.AppSettings.Settings[c_QX201LVICMaxMeanHiAmplitudeDeviationString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX201LVICMaxHiLoRatioDeviationString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX201LVICMaxHiLoRatioDeviationString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX201LVICMaxHiLoRatioDeviation = null;
                    }
                    else
                    {
                        // The ratio limit example: 0.25 stores exactly 0.25f.
                        QX201LVICMaxHiLoRatioDeviation = Convert.ToSingle(config.AppSettings.Settings[c_QX201LVICMaxHiLoRatioDeviationString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX201LVICMaxMeanHiAmplitudeCVString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX201LVICMaxMeanHiAmplitudeCVString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX201LVICMaxMeanHiAmplitudeCV = null;
                    }
                    else
                    {
                        // The Hi CV example: 5.5 stores 5.5f.
                        QX201LVICMaxMeanHiAmplitudeCV = Convert.ToSingle(config.AppSettings.Settings[c_QX201LVICMaxMeanHiAmplitudeCVString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX201LVICMaxMeanLoAmplitudeCVString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX201LVICMaxMeanLoAmplitudeCVString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX201LVICMaxMeanLoAmplitudeCV = null;
                    }
                    else
                    {
                        // This ends the QX201L VIC group at limit 102 of 108.
                        QX201LVICMaxMeanLoAmplitudeCV = Convert.ToSingle(config.AppSettings.Settings[c_QX201LVICMaxMeanLoAmplitudeCVString].Value);
                    }
                }

                // The QX201L HEX group holds the final six limits, 103 to 108.
                if (config.AppSettings.Settings[c_QX201LHEXMinAcceptedDropletCountString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX201LHEXMinAcceptedDropletCountString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX201LHEXMinAcceptedDropletCount = null;
                    }
                    else
                    {
                        // The minimum count example: 3000 stores 3000.
                        QX201LHEXMinAcceptedDropletCount = Convert.ToInt32(config.AppSettings.Settings[c_QX201LHEXMinAcceptedDropletCountString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX201LHEXMaxAcceptedDropletCountString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX201LHEXMaxAcceptedDropletCountString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX201LHEXMaxAcceptedDropletCount = null;
                    }
                    else
                    {
                        // The max count example: 21000 stores 21000.
                        QX201LHEXMaxAcceptedDropletCount = Convert.ToInt32(config.AppSettings.Settings[c_QX201LHEXMaxAcceptedDropletCountString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX201LHEXMaxMeanHiAmplitudeDeviationString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX201LHEXMaxMeanHiAmplitudeDeviationString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX201LHEXMaxMeanHiAmplitudeDeviation = null;
                    }
                    else
                    {
                        // The deviation example: 0.06 stores the nearest float to 0.06.
                        QX201LHEXMaxMeanHiAmplitudeDeviation = Convert.ToSingle(config.AppSettings.Settings[c_QX201LHEXMaxMeanHiAmplitudeDeviationString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX201LHEXMaxHiLoRatioDeviationString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX201LHEXMaxHiLoRatioDeviationString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX201LHEXMaxHiLoRatioDeviation = null;
                    }
                    else
                    {
                        // The ratio limit example: 0.125 stores exactly 0.125f.
                        QX201LHEXMaxHiLoRatioDeviation = Convert.ToSingle(config.AppSettings.Settings[c_QX201LHEXMaxHiLoRatioDeviationString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX201LHEXMaxMeanHiAmplitudeCVString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX201LHEXMaxMeanHiAmplitudeCVString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX201LHEXMaxMeanHiAmplitudeCV = null;
                    }
                    else
                    {
                        // The Hi CV example: 6 stores 6.0f.
                        QX201LHEXMaxMeanHiAmplitudeCV = Convert.ToSingle(config.AppSettings.Settings[c_QX201LHEXMaxMeanHiAmplitudeCVString].Value);
                    }
                }
                if (config.AppSettings.Settings[c_QX201LHEXMaxMeanLoAmplitudeCVString] != null)
                {
                    if (String.Compare(config.AppSettings.Settings[c_QX201LHEXMaxMeanLoAmplitudeCVString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        QX201LHEXMaxMeanLoAmplitudeCV = null;
                    }
                    else
                    {
                        // This is the last value taken from config. A parse failure here is the
                        // only one that leaves every other setting loaded while still skipping the
                        // call below.
                        QX201LHEXMaxMeanLoAmplitudeCV = Convert.ToSingle(config.AppSettings.Settings[c_QX201LHEXMaxMeanLoAmplitudeCVString].Value);
                    }
                }

                // SetColorCalibrationAcceptanceCriteria runs once, after the whole file has been
                // applied, so it sees the final value of every property set above, including nulls
                // from the sentinel. It is reached only if every conversion succeeded. It takes no
                // arguments, so it works from the static state this method has just written.
                SetColorCalibrationAcceptanceCriteria();
            }
        }
    }
}

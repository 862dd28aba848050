/*
 * Fills the color-calibration dye properties and acceptance criteria from ColorCalibration
 * settings, and holds the SPDecisionTree droplet-count and quality limits. The settings come in
 * six groups: QX100, QX150, QX200, QX201, QX150L and QX201L, each with Fam, Vic and Hex entries.
 * SetColorCalibrationAcceptanceCriteria runs in two phases. It assigns eighteen
 * DyeCalibrationProperties statics and calls SetDyeCalibrationProperties, then assigns eighteen
 * ColorCalibrationAcceptanceCriteria statics and calls SetColorCalibrationAcceptanceCriteria, so
 * each Set call runs only after its whole group is in place. SPDecisionTree keeps its limits in
 * static fields shared by the whole process. Its static constructor applies defaults, and
 * AssignSettings resets to those defaults before laying over any keys found in a
 * System.Configuration appSettings section.
 */
using System;
using System.Linq;
using System.Configuration;

namespace ZenraBex
{
    public partial class QSApplicationSettings
    {
        public partial class ColorCalibration
        {
            /// <summary>
            /// Rebuilds every calibration static from the current ColorCalibration setting values.
            /// Nothing here validates those values, so whatever the settings hold is passed through
            /// to the constructors unchanged.
            /// </summary>
            private static void SetColorCalibrationAcceptanceCriteria()
            {
                // Constructor arguments are positional: Lo concentration fraction, then Hi
                // expected amplitude, then Hi scaled amplitude. A new dye entry must follow the
                // same order, because swapping two arguments of the same type would still compile.
                ZenraBex.DyeCalibrationProperties.QX100Fam = new ZenraBex.DyeCalibrationProperties(
                                            ZenraBex.QSApplicationSettings.ColorCalibration.QX100FAMLoConcentrationFraction,
                                            ZenraBex.QSApplicationSettings.ColorCalibration.QX100FAMHiExpectedAmplitude,
                                            ZenraBex.QSApplicationSettings.ColorCalibration.QX100FAMHiScaledAmplitude);

                // Assigning a new object replaces the static outright, so a reference to the
                // earlier object held elsewhere does not see this update.
                ZenraBex.DyeCalibrationProperties.QX100Vic = new ZenraBex.DyeCalibrationProperties(
                                            ZenraBex.QSApplicationSettings.ColorCalibration.QX100VICLoConcentrationFraction,
                                            ZenraBex.QSApplicationSettings.ColorCalibration.QX100VICHiExpectedAmplitude,
                                            ZenraBex.QSApplicationSettings.ColorCalibration.QX100VICHiScaledAmplitude);

                // Closes the QX100 group. Every group after it repeats the Fam, Vic, Hex layout
                // with its own setting prefix.
                ZenraBex.DyeCalibrationProperties.QX100Hex = new ZenraBex.DyeCalibrationProperties(
                                            ZenraBex.QSApplicationSettings.ColorCalibration.QX100HEXLoConcentrationFraction,
                                            ZenraBex.QSApplicationSettings.ColorCalibration.QX100VICHiExpectedAmplitude,
                                            ZenraBex.QSApplicationSettings.ColorCalibration.QX100HEXHiScaledAmplitude);



                // QX150 Fam reads QX150FAM-prefixed settings for all three arguments.
                ZenraBex.DyeCalibrationProperties.QX150Fam = new ZenraBex.DyeCalibrationProperties(
                                            ZenraBex.QSApplicationSettings.ColorCalibration.QX150FAMLoConcentrationFraction,
                                            ZenraBex.QSApplicationSettings.ColorCalibration.QX150FAMHiExpectedAmplitude,
                                            ZenraBex.QSApplicationSettings.ColorCalibration.QX150FAMHiScaledAmplitude);

                // QX150 Vic uses the QX150VIC Lo fraction, expected amplitude and scaled amplitude
                // settings.
                ZenraBex.DyeCalibrationProperties.QX150Vic = new ZenraBex.DyeCalibrationProperties(
                                            ZenraBex.QSApplicationSettings.ColorCalibration.QX150VICLoConcentrationFraction,
                                            ZenraBex.QSApplicationSettings.ColorCalibration.QX150VICHiExpectedAmplitude,
                                            ZenraBex.QSApplicationSettings.ColorCalibration.QX150VICHiScaledAmplitude);

                // Completes the QX150 group. Each setting is a direct static member access, so a
                // misnamed setting fails at compile time rather than at run time.
                ZenraBex.DyeCalibrationProperties.QX150Hex = new ZenraBex.DyeCalibrationProperties(
                                            ZenraBex.QSApplicationSettings.ColorCalibration.QX150HEXLoConcentrationFraction,
                                            ZenraBex.QSApplicationSettings.ColorCalibration.QX150VICHiExpectedAmplitude,
                                            ZenraBex.QSApplicationSettings.ColorCalibration.QX150HEXHiScaledAmplitude);



                // QX200 Fam follows the same three-argument order as the QX100 and QX150 entries.
                ZenraBex.DyeCalibrationProperties.QX200Fam = new ZenraBex.DyeCalibrationProperties(
                                            ZenraBex.QSApplicationSettings.ColorCalibration.QX200FAMLoConcentrationFraction,
                                            ZenraBex.QSApplicationSettings.ColorCalibration.QX200FAMHiExpectedAmplitude,
                                            ZenraBex.QSApplicationSettings.ColorCalibration.QX200FAMHiScaledAmplitude);

                // QX200 Vic reads its three values from QX200VIC-prefixed settings.
                ZenraBex.DyeCalibrationProperties.QX200Vic = new ZenraBex.DyeCalibrationProperties(
                                            ZenraBex.QSApplicationSettings.ColorCalibration.QX200VICLoConcentrationFraction,
                                            ZenraBex.QSApplicationSettings.ColorCalibration.QX200VICHiExpectedAmplitude,
                                            ZenraBex.QSApplicationSettings.ColorCalibration.QX200VICHiScaledAmplitude);

                // Last of the QX200 entries; the QX201, QX150L and QX201L groups are assigned
                // after it, in that order.
                ZenraBex.DyeCalibrationProperties.QX200Hex = new ZenraBex.DyeCalibrationProperties(
                                            ZenraBex.QSApplicationSettings.ColorCalibration.QX200HEXLoConcentrationFraction,
                                            ZenraBex.QSApplicationSettings.ColorCalibration.QX200VICHiExpectedAmplitude,
                                            ZenraBex.QSApplicationSettings.ColorCalibration.QX200HEXHiScaledAmplitude);



                // QX201 Fam is built from QX201FAM-prefixed settings. QX201 and QX201L are
                // separate groups with separate statics and settings, so changing one leaves the
                // other untouched.
                ZenraBex.DyeCalibrationProperties.QX201Fam = new ZenraBex.DyeCalibrationProperties(
                                            ZenraBex.QSApplicationSettings.ColorCalibration.QX201FAMLoConcentrationFraction,
                                            ZenraBex.QSApplicationSettings.ColorCalibration.QX201FAMHiExpectedAmplitude,
                                            ZenraBex.QSApplicationSettings.ColorCalibration.QX201FAMHiScaledAmplitude);

                // QX201 Vic, from QX201VIC-prefixed settings.
                ZenraBex.DyeCalibrationProperties.QX201Vic = new ZenraBex.DyeCalibrationProperties(
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX201VICLoConcentrationFraction,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX201VICHiExpectedAmplitude,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX201VICHiScaledAmplitude);

                // Ends the QX201 group of dye statics.
                ZenraBex.DyeCalibrationProperties.QX201Hex = new ZenraBex.DyeCalibrationProperties(
                                            ZenraBex.QSApplicationSettings.ColorCalibration.QX201HEXLoConcentrationFraction,
                                            ZenraBex.QSApplicationSettings.ColorCalibration.QX201VICHiExpectedAmplitude,
                                            ZenraBex.QSApplicationSettings.ColorCalibration.QX201HEXHiScaledAmplitude);


                // The L-suffixed groups read their own settings, such as
                // QX150LFAMLoConcentrationFraction, so each one is tuned independently of its
                // unsuffixed counterpart.
                ZenraBex.DyeCalibrationProperties.QX150LFam = new ZenraBex.DyeCalibrationProperties(
                                            ZenraBex.QSApplicationSettings.ColorCalibration.QX150LFAMLoConcentrationFraction,
                                            ZenraBex.QSApplicationSettings.ColorCalibration.QX150LFAMHiExpectedAmplitude,
                                            ZenraBex.QSApplicationSettings.ColorCalibration.QX150LFAMHiScaledAmplitude);

                // QX150L Vic takes QX150LVIC-prefixed values.
                ZenraBex.DyeCalibrationProperties.QX150LVic = new ZenraBex.DyeCalibrationProperties(
                                            ZenraBex.QSApplicationSettings.ColorCalibration.QX150LVICLoConcentrationFraction,
                                            ZenraBex.QSApplicationSettings.ColorCalibration.QX150LVICHiExpectedAmplitude,
                                            ZenraBex.QSApplicationSettings.ColorCalibration.QX150LVICHiScaledAmplitude);

                // Last QX150L dye entry.
                ZenraBex.DyeCalibrationProperties.QX150LHex = new ZenraBex.DyeCalibrationProperties(
                                            ZenraBex.QSApplicationSettings.ColorCalibration.QX150LHEXLoConcentrationFraction,
                                            ZenraBex.QSApplicationSettings.ColorCalibration.QX150LVICHiExpectedAmplitude,
                                            ZenraBex.QSApplicationSettings.ColorCalibration.QX150LHEXHiScaledAmplitude);



                // QX201L Fam, from QX201LFAM-prefixed settings.
                ZenraBex.DyeCalibrationProperties.QX201LFam = new ZenraBex.DyeCalibrationProperties(
                                            ZenraBex.QSApplicationSettings.ColorCalibration.QX201LFAMLoConcentrationFraction,
                                            ZenraBex.QSApplicationSettings.ColorCalibration.QX201LFAMHiExpectedAmplitude,
                                            ZenraBex.QSApplicationSettings.ColorCalibration.QX201LFAMHiScaledAmplitude);

                // QX201L Vic, from QX201LVIC-prefixed settings.
                ZenraBex.DyeCalibrationProperties.QX201LVic = new ZenraBex.DyeCalibrationProperties(
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX201LVICLoConcentrationFraction,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX201LVICHiExpectedAmplitude,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX201LVICHiScaledAmplitude);

                // Eighteenth and last dye entry: six groups of three dyes each are now assigned
                // before the Set call below.
                ZenraBex.DyeCalibrationProperties.QX201LHex = new ZenraBex.DyeCalibrationProperties(
                                            ZenraBex.QSApplicationSettings.ColorCalibration.QX201LHEXLoConcentrationFraction,
                                            ZenraBex.QSApplicationSettings.ColorCalibration.QX201LVICHiExpectedAmplitude,
                                            ZenraBex.QSApplicationSettings.ColorCalibration.QX201LHEXHiScaledAmplitude);



                // Called only after every dye static above has been replaced, so whatever it reads
                // from them comes wholly from this run. Moving it earlier would let it see a mix
                // of old and new objects.
                ZenraBex.DyeCalibrationProperties.SetDyeCalibrationProperties();



                // Acceptance criteria take six positional arguments in this order: minimum
                // accepted droplet count, maximum accepted droplet count, maximum mean Hi
                // amplitude deviation, maximum Hi/Lo ratio deviation, maximum mean Hi amplitude
                // CV, maximum mean Lo amplitude CV. Every entry below keeps that order.
                ZenraBex.ColorCalibrationAcceptanceCriteria.QX100Fam = new ZenraBex.ColorCalibrationAcceptanceCriteria(
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX100FAMMinAcceptedDropletCount,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX100FAMMaxAcceptedDropletCount,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX100FAMMaxMeanHiAmplitudeDeviation,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX100FAMMaxHiLoRatioDeviation,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX100FAMMaxMeanHiAmplitudeCV,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX100FAMMaxMeanLoAmplitudeCV);

                // QX100 Vic draws all six limits from QX100VIC-prefixed settings.
                ZenraBex.ColorCalibrationAcceptanceCriteria.QX100Vic = new ZenraBex.ColorCalibrationAcceptanceCriteria(
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX100VICMinAcceptedDropletCount,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX100VICMaxAcceptedDropletCount,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX100VICMaxMeanHiAmplitudeDeviation,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX100VICMaxHiLoRatioDeviation,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX100VICMaxMeanHiAmplitudeCV,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX100VICMaxMeanLoAmplitudeCV);

                // QX100 Hex draws all six limits from QX100HEX-prefixed settings.
                ZenraBex.ColorCalibrationAcceptanceCriteria.QX100Hex = new ZenraBex.ColorCalibrationAcceptanceCriteria(
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX100HEXMinAcceptedDropletCount,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX100HEXMaxAcceptedDropletCount,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX100HEXMaxMeanHiAmplitudeDeviation,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX100HEXMaxHiLoRatioDeviation,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX100HEXMaxMeanHiAmplitudeCV,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX100HEXMaxMeanLoAmplitudeCV);



                // QX150 criteria, Fam first. The droplet-count bounds are the first two arguments;
                // if those settings share a type, swapping them would still compile.
                ZenraBex.ColorCalibrationAcceptanceCriteria.QX150Fam = new ZenraBex.ColorCalibrationAcceptanceCriteria(
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX150FAMMinAcceptedDropletCount,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX150FAMMaxAcceptedDropletCount,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX150FAMMaxMeanHiAmplitudeDeviation,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX150FAMMaxHiLoRatioDeviation,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX150FAMMaxMeanHiAmplitudeCV,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX150FAMMaxMeanLoAmplitudeCV);

                // QX150 Vic, six QX150VIC-prefixed limits.
                ZenraBex.ColorCalibrationAcceptanceCriteria.QX150Vic = new ZenraBex.ColorCalibrationAcceptanceCriteria(
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX150VICMinAcceptedDropletCount,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX150VICMaxAcceptedDropletCount,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX150VICMaxMeanHiAmplitudeDeviation,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX150VICMaxHiLoRatioDeviation,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX150VICMaxMeanHiAmplitudeCV,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX150VICMaxMeanLoAmplitudeCV);

                // QX150 Hex, six QX150HEX-prefixed limits.
                ZenraBex.ColorCalibrationAcceptanceCriteria.QX150Hex = new ZenraBex.ColorCalibrationAcceptanceCriteria(
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX150HEXMinAcceptedDropletCount,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX150HEXMaxAcceptedDropletCount,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX150HEXMaxMeanHiAmplitudeDeviation,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX150HEXMaxHiLoRatioDeviation,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX150HEXMaxMeanHiAmplitudeCV,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX150HEXMaxMeanLoAmplitudeCV);



                // QX200 criteria start here; as with the dye statics, each assignment replaces the
                // previous object rather than changing it.
                ZenraBex.ColorCalibrationAcceptanceCriteria.QX200Fam = new ZenraBex.ColorCalibrationAcceptanceCriteria(
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX200FAMMinAcceptedDropletCount,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX200FAMMaxAcceptedDropletCount,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX200FAMMaxMeanHiAmplitudeDeviation,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX200FAMMaxHiLoRatioDeviation,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX200FAMMaxMeanHiAmplitudeCV,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX200FAMMaxMeanLoAmplitudeCV);

                // QX200 Vic, from QX200VIC-prefixed settings.
                ZenraBex.ColorCalibrationAcceptanceCriteria.QX200Vic = new ZenraBex.ColorCalibrationAcceptanceCriteria(
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX200VICMinAcceptedDropletCount,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX200VICMaxAcceptedDropletCount,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX200VICMaxMeanHiAmplitudeDeviation,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX200VICMaxHiLoRatioDeviation,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX200VICMaxMeanHiAmplitudeCV,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX200VICMaxMeanLoAmplitudeCV);

                // QX200 Hex, from QX200HEX-prefixed settings.
                ZenraBex.ColorCalibrationAcceptanceCriteria.QX200Hex = new ZenraBex.ColorCalibrationAcceptanceCriteria(
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX200HEXMinAcceptedDropletCount,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX200HEXMaxAcceptedDropletCount,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX200HEXMaxMeanHiAmplitudeDeviation,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX200HEXMaxHiLoRatioDeviation,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX200HEXMaxMeanHiAmplitudeCV,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX200HEXMaxMeanLoAmplitudeCV);



                // QX201 criteria, Fam first, from QX201FAM-prefixed settings.
                ZenraBex.ColorCalibrationAcceptanceCriteria.QX201Fam = new ZenraBex.ColorCalibrationAcceptanceCriteria(
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX201FAMMinAcceptedDropletCount,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX201FAMMaxAcceptedDropletCount,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX201FAMMaxMeanHiAmplitudeDeviation,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX201FAMMaxHiLoRatioDeviation,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX201FAMMaxMeanHiAmplitudeCV,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX201FAMMaxMeanLoAmplitudeCV);

                // QX201 Vic limits, from QX201VIC-prefixed settings.
                ZenraBex.ColorCalibrationAcceptanceCriteria.QX201Vic = new ZenraBex.ColorCalibrationAcceptanceCriteria(
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX201VICMinAcceptedDropletCount,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX201VICMaxAcceptedDropletCount,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX201VICMaxMeanHiAmplitudeDeviation,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX201VICMaxHiLoRatioDeviation,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX201VICMaxMeanHiAmplitudeCV,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX201VICMaxMeanLoAmplitudeCV);

                // QX201 Hex limits; the QX201L group further down uses separate QX201L-prefixed
                // settings.
                ZenraBex.ColorCalibrationAcceptanceCriteria.QX201Hex = new ZenraBex.ColorCalibrationAcceptanceCriteria(
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX201HEXMinAcceptedDropletCount,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX201HEXMaxAcceptedDropletCount,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX201HEXMaxMeanHiAmplitudeDeviation,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX201HEXMaxHiLoRatioDeviation,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX201HEXMaxMeanHiAmplitudeCV,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX201HEXMaxMeanLoAmplitudeCV);




                // QX150L criteria start. They mirror the QX150L dye entries above, with one static
                // per dye.
                ZenraBex.ColorCalibrationAcceptanceCriteria.QX150LFam = new ZenraBex.ColorCalibrationAcceptanceCriteria(
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX150LFAMMinAcceptedDropletCount,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX150LFAMMaxAcceptedDropletCount,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX150LFAMMaxMeanHiAmplitudeDeviation,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX150LFAMMaxHiLoRatioDeviation,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX150LFAMMaxMeanHiAmplitudeCV,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX150LFAMMaxMeanLoAmplitudeCV);

                // QX150L Vic, from QX150LVIC-prefixed settings.
                ZenraBex.ColorCalibrationAcceptanceCriteria.QX150LVic = new ZenraBex.ColorCalibrationAcceptanceCriteria(
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX150LVICMinAcceptedDropletCount,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX150LVICMaxAcceptedDropletCount,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX150LVICMaxMeanHiAmplitudeDeviation,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX150LVICMaxHiLoRatioDeviation,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX150LVICMaxMeanHiAmplitudeCV,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX150LVICMaxMeanLoAmplitudeCV);

                // QX150L Hex, from QX150LHEX-prefixed settings.
                ZenraBex.ColorCalibrationAcceptanceCriteria.QX150LHex = new ZenraBex.ColorCalibrationAcceptanceCriteria(
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX150LHEXMinAcceptedDropletCount,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX150LHEXMaxAcceptedDropletCount,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX150LHEXMaxMeanHiAmplitudeDeviation,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX150LHEXMaxHiLoRatioDeviation,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX150LHEXMaxMeanHiAmplitudeCV,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX150LHEXMaxMeanLoAmplitudeCV);



                // QX201L criteria, Fam first.
                ZenraBex.ColorCalibrationAcceptanceCriteria.QX201LFam = new ZenraBex.ColorCalibrationAcceptanceCriteria(
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX201LFAMMinAcceptedDropletCount,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX201LFAMMaxAcceptedDropletCount,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX201LFAMMaxMeanHiAmplitudeDeviation,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX201LFAMMaxHiLoRatioDeviation,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX201LFAMMaxMeanHiAmplitudeCV,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX201LFAMMaxMeanLoAmplitudeCV);

                // QX201L Vic, from QX201LVIC-prefixed settings.
                ZenraBex.ColorCalibrationAcceptanceCriteria.QX201LVic = new ZenraBex.ColorCalibrationAcceptanceCriteria(
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX201LVICMinAcceptedDropletCount,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX201LVICMaxAcceptedDropletCount,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX201LVICMaxMeanHiAmplitudeDeviation,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX201LVICMaxHiLoRatioDeviation,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX201LVICMaxMeanHiAmplitudeCV,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX201LVICMaxMeanLoAmplitudeCV);

                // Eighteenth and last criteria entry; the Set call below must stay after it.
                ZenraBex.ColorCalibrationAcceptanceCriteria.QX201LHex = new ZenraBex.ColorCalibrationAcceptanceCriteria(
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX201LHEXMinAcceptedDropletCount,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX201LHEXMaxAcceptedDropletCount,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX201LHEXMaxMeanHiAmplitudeDeviation,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX201LHEXMaxHiLoRatioDeviation,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX201LHEXMaxMeanHiAmplitudeCV,
                                        ZenraBex.QSApplicationSettings.ColorCalibration.QX201LHEXMaxMeanLoAmplitudeCV);



                // Runs after all eighteen criteria statics are replaced. It closes the second
                // phase just as SetDyeCalibrationProperties closes the first, and the whole
                // criteria phase follows that first call.
                ZenraBex.ColorCalibrationAcceptanceCriteria.SetColorCalibrationAcceptanceCriteria();

            }
        }

        /// <summary>
        /// Holds droplet-count and quality limits as static state. No instances are created, so
        /// every reader and writer in the process shares the same values.
        /// </summary>
        public class SPDecisionTree
        {
            //Strings for getting the values from the config files
            private const string c_MinimumAcceptedDropletsString = @"MinimumAcceptedDroplets";
            /// <summary>
            /// Keys are matched against appSettings names exactly as written. Renaming one makes
            /// AssignSettings miss an existing entry and leave that property at its default.
            /// </summary>
            private const string c_MaximumAcceptedDropletsString = @"MaximumAcceptedDroplets";
            /// <summary>
            /// Key for MaximumRejectedDroplets, whose default is null.
            /// </summary>
            private const string c_MaximumRejectedDropletsString = @"MaximumRejectedDroplets";
            private const string c_MaximumWidthSigmaString = @"MaximumWidthSigma";
            /// <summary>
            /// Key for the one setting parsed as a Boolean; it has no null form.
            /// </summary>
            private const string c_CheckMinimumDataQualityString = @"CheckMinimumDataQuality";
            /// <summary>
            /// The ABS, CNV and RED keys come in triples: minimum accepted, maximum saturated and
            /// maximum gated-out droplets, each read the same way.
            /// </summary>
            private const string c_MinimumAcceptedDropletsForABSExperimentTypeString = @"MinimumAcceptedDropletsForABSExperimentType";
            private const string c_MaximumSaturatedDropletsForABSExperimentTypeString = @"MaximumSaturatedDropletsForABSExperimentType";
            private const string c_MaximumGatedOutDropletsForABSExperimentTypeString = @"MaximumGatedOutDropletsForABSExperimentType";
            /// <summary>
            /// CNV triple, read like the ABS one.
            /// </summary>
            private const string c_MinimumAcceptedDropletsForCNVExperimentTypeString = @"MinimumAcceptedDropletsForCNVExperimentType";
            private const string c_MaximumSaturatedDropletsForCNVExperimentTypeString = @"MaximumSaturatedDropletsForCNVExperimentType";
            private const string c_MaximumGatedOutDropletsForCNVExperimentTypeString = @"MaximumGatedOutDropletsForCNVExperimentType";
            /// <summary>
            /// RED triple, the last keys AssignSettings reads.
            /// </summary>
            private const string c_MinimumAcceptedDropletsForREDExperimentTypeString = @"MinimumAcceptedDropletsForREDExperimentType";
            private const string c_MaximumSaturatedDropletsForREDExperimentTypeString = @"MaximumSaturatedDropletsForREDExperimentType";
            private const string c_MaximumGatedOutDropletsForREDExperimentTypeString = @"MaximumGatedOutDropletsForREDExperimentType";


            //Holders for the values
            private static uint? m_MinimumAcceptedDroplets;
            /// <summary>
            /// Nullable, so null can be stored. It gets null either from the defaults or from a
            /// config value matching c_NullString.
            /// </summary>
            private static uint? m_MaximumAcceptedDroplets;
            /// <summary>
            /// Defaults to null, unlike the accepted-droplet bounds.
            /// </summary>
            private static uint? m_MaximumRejectedDroplets;
            /// <summary>
            /// Nullable double; the default is 1.5.
            /// </summary>
            private static double? m_MaximumWidthSigma;
            /// <summary>
            /// Plain bool, so it can never be null; the default is true.
            /// </summary>
            private static bool m_CheckMinimumDataQuality;
            /// <summary>
            /// Per-experiment-type limits are stored apart from the general accepted-droplet bounds
            /// and set independently of them.
            /// </summary>
            private static uint? m_MinimumAcceptedDropletsForABSExperimentType;
            private static uint? m_MaximumSaturatedDropletsForABSExperimentType;
            /// <summary>
            /// The gated-out limits for all three types default to null.
            /// </summary>
            private static uint? m_MaximumGatedOutDropletsForABSExperimentType;
            private static uint? m_MinimumAcceptedDropletsForCNVExperimentType;
            private static uint? m_MaximumSaturatedDropletsForCNVExperimentType;
            private static uint? m_MaximumGatedOutDropletsForCNVExperimentType;
            private static uint? m_MinimumAcceptedDropletsForREDExperimentType;
            private static uint? m_MaximumSaturatedDropletsForREDExperimentType;
            private static uint? m_MaximumGatedOutDropletsForREDExperimentType;

            //Accessors
            public static uint? MinimumAcceptedDroplets { get { return m_MinimumAcceptedDroplets; } set { m_MinimumAcceptedDroplets = value; } }
            /// <summary>
            /// Setters are public, so any caller can change these process-wide values. The next
            /// AssignSettings call overwrites them, because it resets to defaults first.
            /// </summary>
            public static uint? MaximumAcceptedDroplets { get { return m_MaximumAcceptedDroplets; } set { m_MaximumAcceptedDroplets = value; } }
            public static uint? MaximumRejectedDroplets { get { return m_MaximumRejectedDroplets; } set { m_MaximumRejectedDroplets = value; } }
            /// <summary>
            /// Holds null when the config sets this key to c_NullString. In that case reading
            /// .Value without a HasValue check throws InvalidOperationException.
            /// </summary>
            public static double? MaximumWidthSigma { get { return m_MaximumWidthSigma; } set { m_MaximumWidthSigma = value; } }
            /// <summary>
            /// Never null; defaults to true and changes only when the config key is present.
            /// </summary>
            public static bool CheckMinimumDataQuality { get { return m_CheckMinimumDataQuality; } set { m_CheckMinimumDataQuality = value; } }
            public static uint? MinimumAcceptedDropletsForABSExperimentType { get { return m_MinimumAcceptedDropletsForABSExperimentType; } set { m_MinimumAcceptedDropletsForABSExperimentType = value; } }
            public static uint? MaximumSaturatedDropletsForABSExperimentType { get { return m_MaximumSaturatedDropletsForABSExperimentType; } set { m_MaximumSaturatedDropletsForABSExperimentType = value; } }
            public static uint? MaximumGatedOutDropletsForABSExperimentType { get { return m_MaximumGatedOutDropletsForABSExperimentType; } set { m_MaximumGatedOutDropletsForABSExperimentType = value; } }
            public static uint? MinimumAcceptedDropletsForCNVExperimentType { get { return m_MinimumAcceptedDropletsForCNVExperimentType; } set { m_MinimumAcceptedDropletsForCNVExperimentType = value; } }
            public static uint? MaximumSaturatedDropletsForCNVExperimentType { get { return m_MaximumSaturatedDropletsForCNVExperimentType; } set { m_MaximumSaturatedDropletsForCNVExperimentType = value; } }
            public static uint? MaximumGatedOutDropletsForCNVExperimentType { get { return m_MaximumGatedOutDropletsForCNVExperimentType; } set { m_MaximumGatedOutDropletsForCNVExperimentType = value; } }
            /// <summary>
            /// RED limits, with defaults of 8000, 1 and null.
            /// </summary>
            public static uint? MinimumAcceptedDropletsForREDExperimentType { get { return m_MinimumAcceptedDropletsForREDExperimentType; } set { m_MinimumAcceptedDropletsForREDExperimentType = value; } }
            public static uint? MaximumSaturatedDropletsForREDExperimentType { get { return m_MaximumSaturatedDropletsForREDExperimentType; } set { m_MaximumSaturatedDropletsForREDExperimentType = value; } }
            public static uint? MaximumGatedOutDropletsForREDExperimentType { get { return m_MaximumGatedOutDropletsForREDExperimentType; } set { m_MaximumGatedOutDropletsForREDExperimentType = value; } }

            /// <summary>
            /// Static constructor
            /// </summary>
            static SPDecisionTree()
            {
                // A static constructor runs before the first access to any static member. Getters
                // therefore see these defaults, not the zero and null initial field values, even
                // if AssignSettings is never called.
                SetDefaults();
            }

            /// <summary>
            /// Assigns through the property setters. It is called both from the static constructor
            /// and at the start of AssignSettings, so each value here is the fallback for a key
            /// that is absent from the config.
            /// </summary>
            private static void SetDefaults()
            {
                // Default accepted-droplet bounds are 1000 and 20000.
                MinimumAcceptedDroplets = 1000;
                MaximumAcceptedDroplets = 20000;
                // Null default; only a numeric config value replaces it.
                MaximumRejectedDroplets = null;
                // 1.5 is a double literal stored into a double?.
                MaximumWidthSigma = 1.5;
                // Enabled by default.
                CheckMinimumDataQuality = true;
                // ABS and CNV share the same defaults: 10000, 5 and null.
                MinimumAcceptedDropletsForABSExperimentType = 10000;
                MaximumSaturatedDropletsForABSExperimentType = 5;
                MaximumGatedOutDropletsForABSExperimentType = null;
                // CNV defaults, identical to the ABS ones.
                MinimumAcceptedDropletsForCNVExperimentType = 10000;
                MaximumSaturatedDropletsForCNVExperimentType = 5;
                MaximumGatedOutDropletsForCNVExperimentType = null;
                // RED defaults are lower: 8000 minimum accepted and 1 maximum saturated.
                MinimumAcceptedDropletsForREDExperimentType = 8000;
                MaximumSaturatedDropletsForREDExperimentType = 1;
                MaximumGatedOutDropletsForREDExperimentType = null;
            }

            /// <summary>
            /// Assign the settings from the configuration file.
            /// Do not do error checking since we cannot prompt the user,
            /// and the validity should be checked when the end-user is allowed to change the values.
            /// </summary>
            /// <param name="config"></param>
            internal static void AssignSettings(Configuration config)
            {
                // Defaults are restored on every call. Values set earlier through the public
                // setters are lost, and a key dropped from the config reverts to its default
                // rather than keeping an earlier config value.
                SetDefaults();  //First set all the values in case one is missing from the configuration file

                // The appSettings indexer returns null for an absent key, so a missing key skips
                // both branches and keeps the default. config itself is dereferenced without a
                // null check, so a null config throws.
                if (config.AppSettings.Settings[c_MinimumAcceptedDropletsString] != null)
                {
                    // string.Compare returns 0 on a match. The comparison ignores case under the
                    // current culture, so any casing of c_NullString produces null.
                    if (string.Compare(config.AppSettings.Settings[c_MinimumAcceptedDropletsString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        MinimumAcceptedDroplets = null;
                    }
                    else
                    {
                        // Parsing is unguarded. Non-numeric text throws FormatException, and a
                        // negative value or one above 4294967295 throws OverflowException; either
                        // exception leaves AssignSettings. Keys handled before the bad one keep
                        // their config values and keys after it keep their defaults. For example,
                        // "1500" gives 1500, while "-1" throws.
                        MinimumAcceptedDroplets = Convert.ToUInt32(config.AppSettings.Settings[c_MinimumAcceptedDropletsString].Value);
                    }
                }

                // Follows the same three-way pattern as the minimum bound: absent, null marker, or
                // number.
                if (config.AppSettings.Settings[c_MaximumAcceptedDropletsString] != null)
                {
                    // A matching value clears the upper bound to null.
                    if (string.Compare(config.AppSettings.Settings[c_MaximumAcceptedDropletsString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        MaximumAcceptedDroplets = null;
                    }
                    else
                    {
                        // For example, "25000" stores 25000; no cross-check against
                        // MinimumAcceptedDroplets is made here.
                        MaximumAcceptedDroplets = Convert.ToUInt32(config.AppSettings.Settings[c_MaximumAcceptedDropletsString].Value);
                    }
                }

                // MaximumRejectedDroplets starts null; only a numeric value here makes it
                // non-null.
                if (config.AppSettings.Settings[c_MaximumRejectedDropletsString] != null)
                {
                    if (string.Compare(config.AppSettings.Settings[c_MaximumRejectedDropletsString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        MaximumRejectedDroplets = null;
                    }
                    else
                    {
                        // Parsed like the other counts, with the same FormatException and
                        // OverflowException behaviour.
                        MaximumRejectedDroplets = Convert.ToUInt32(config.AppSettings.Settings[c_MaximumRejectedDropletsString].Value);
                    }
                }

                // Double-valued key; the null marker works as it does for the counts.
                if (config.AppSettings.Settings[c_MaximumWidthSigmaString] != null)
                {
                    if (string.Compare(config.AppSettings.Settings[c_MaximumWidthSigmaString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        MaximumWidthSigma = null;
                    }
                    else
                    {
                        MaximumWidthSigma = Convert.ToDouble(config.AppSettings.Settings[c_MaximumWidthSigmaString].Value);
                    }
                }

                // No null-marker branch here, because the property is a plain bool.
                if (config.AppSettings.Settings[c_CheckMinimumDataQualityString] != null)
                {
                    // Convert.ToBoolean accepts "true" or "false" in any case, with surrounding
                    // whitespace; any other text throws FormatException.
                    CheckMinimumDataQuality = Convert.ToBoolean(config.AppSettings.Settings[c_CheckMinimumDataQualityString].Value);
                }

                // ABS minimum accepted droplets; stays at 10000 if the key is absent.
                if (config.AppSettings.Settings[c_MinimumAcceptedDropletsForABSExperimentTypeString] != null)
                {
                    if (string.Compare(config.AppSettings.Settings[c_MinimumAcceptedDropletsForABSExperimentTypeString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        MinimumAcceptedDropletsForABSExperimentType = null;
                    }
                    else
                    {
                        // Replaces the 10000 default and fails on the same bad input as the
                        // general counts.
                        MinimumAcceptedDropletsForABSExperimentType = Convert.ToUInt32(config.AppSettings.Settings[c_MinimumAcceptedDropletsForABSExperimentTypeString].Value);
                    }
                }

                // ABS saturated-droplet limit, default 5.
                if (config.AppSettings.Settings[c_MaximumSaturatedDropletsForABSExperimentTypeString] != null)
                {
                    if (string.Compare(config.AppSettings.Settings[c_MaximumSaturatedDropletsForABSExperimentTypeString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        MaximumSaturatedDropletsForABSExperimentType = null;
                    }
                    else
                    {
                        // For example, "0" stores 0, which differs from null: the property then
                        // has a value, and that value is zero.
                        MaximumSaturatedDropletsForABSExperimentType = Convert.ToUInt32(config.AppSettings.Settings[c_MaximumSaturatedDropletsForABSExperimentTypeString].Value);
                    }
                }

                // The ABS gated-out limit stays null unless the key carries a number.
                if (config.AppSettings.Settings[c_MaximumGatedOutDropletsForABSExperimentTypeString] != null)
                {
                    if (string.Compare(config.AppSettings.Settings[c_MaximumGatedOutDropletsForABSExperimentTypeString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        MaximumGatedOutDropletsForABSExperimentType = null;
                    }
                    else
                    {
                        MaximumGatedOutDropletsForABSExperimentType = Convert.ToUInt32(config.AppSettings.Settings[c_MaximumGatedOutDropletsForABSExperimentTypeString].Value);
                    }
                }

                // CNV triple, handled exactly like the ABS one.
                if (config.AppSettings.Settings[c_MinimumAcceptedDropletsForCNVExperimentTypeString] != null)
                {
                    if (string.Compare(config.AppSettings.Settings[c_MinimumAcceptedDropletsForCNVExperimentTypeString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        MinimumAcceptedDropletsForCNVExperimentType = null;
                    }
                    else
                    {
                        // Replaces the CNV default of 10000.
                        MinimumAcceptedDropletsForCNVExperimentType = Convert.ToUInt32(config.AppSettings.Settings[c_MinimumAcceptedDropletsForCNVExperimentTypeString].Value);
                    }
                }

                if (config.AppSettings.Settings[c_MaximumSaturatedDropletsForCNVExperimentTypeString] != null)
                {
                    if (string.Compare(config.AppSettings.Settings[c_MaximumSaturatedDropletsForCNVExperimentTypeString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        MaximumSaturatedDropletsForCNVExperimentType = null;
                    }
                    else
                    {
                        // Replaces the CNV default of 5.
                        MaximumSaturatedDropletsForCNVExperimentType = Convert.ToUInt32(config.AppSettings.Settings[c_MaximumSaturatedDropletsForCNVExperimentTypeString].Value);
                    }
                }

                if (config.AppSettings.Settings[c_MaximumGatedOutDropletsForCNVExperimentTypeString] != null)
                {
                    if (string.Compare(config.AppSettings.Settings[c_MaximumGatedOutDropletsForCNVExperimentTypeString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        MaximumGatedOutDropletsForCNVExperimentType = null;
                    }
                    else
                    {
                        // Gives the CNV gated-out limit a value, which by default is null.
                        MaximumGatedOutDropletsForCNVExperimentType = Convert.ToUInt32(config.AppSettings.Settings[c_MaximumGatedOutDropletsForCNVExperimentTypeString].Value);
                    }
                }


                // RED triple, the last block; its defaults are 8000, 1 and null.
                if (config.AppSettings.Settings[c_MinimumAcceptedDropletsForREDExperimentTypeString] != null)
                {
                    if (string.Compare(config.AppSettings.Settings[c_MinimumAcceptedDropletsForREDExperimentTypeString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        MinimumAcceptedDropletsForREDExperimentType = null;
                    }
                    else
                    {
                        // Replaces the RED default of 8000.
                        MinimumAcceptedDropletsForREDExperimentType = Convert.ToUInt32(config.AppSettings.Settings[c_MinimumAcceptedDropletsForREDExperimentTypeString].Value);
                    }
                }

                if (config.AppSettings.Settings[c_MaximumSaturatedDropletsForREDExperimentTypeString] != null)
                {
                    if (string.Compare(config.AppSettings.Settings[c_MaximumSaturatedDropletsForREDExperimentTypeString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        MaximumSaturatedDropletsForREDExperimentType = null;
                    }
                    else
                    {
                        // Replaces the RED default of 1.
                        MaximumSaturatedDropletsForREDExperimentType = Convert.ToUInt32(config.AppSettings.Settings[c_MaximumSaturatedDropletsForREDExperimentTypeString].Value);
                    }
                }

                if (config.AppSettings.Settings[c_MaximumGatedOutDropletsForREDExperimentTypeString] != null)
                {
                    if (string.Compare(config.AppSettings.Settings[c_MaximumGatedOutDropletsForREDExperimentTypeString].Value, c_NullString, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        MaximumGatedOutDropletsForREDExperimentType = null;
                    }
                    else
                    {
                        // Last assignment. If every key parsed, all fourteen properties now hold
                        // either a config value or a default.
                        MaximumGatedOutDropletsForREDExperimentType = Convert.ToUInt32(config.AppSettings.Settings[c_MaximumGatedOutDropletsForREDExperimentTypeString].Value);
                    }
                }

            }
        }
    }
}

/*
 * Validates the chart scale text boxes, sizes the chart options panels, and applies bulk setting
 * changes to every well selected in the analyze table. The well methods all walk
 * MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList, where each
 * QSMiniWellInfoCtrl holds a Well in w whose per-channel settings are indexed 0 and 1. Most
 * setters compare before writing and raise a dirty flag only on a real change. Some raise it on
 * the control (qsMiniWell.dirty) and some on the Well (w.dirty), so callers that check one flag
 * will not see the other. The query methods at the end summarize whether the selection uses
 * cluster or threshold mode.
 */
#region Using
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO.Ports;
using System.Windows.Forms;
#endregion

namespace ZenraBex
{
    public partial class QSAnalyzeCharts : UserControl
    {
        /// <summary>
        /// Checks a scale text box against valueMin..valueMax, puts the accepted or corrected value
        /// in valueOut, and usually rewrites the box with a normalized display value. It returns
        /// false when the box was empty, unparsable, NaN, or a decimal outside the range. Integer
        /// text that is out of range is clamped and still returns true through the final lines.
        /// </summary>
        public static bool CheckScaleValue(TextBox textBox, double valueMin, double valueMax, double valueDefault, out double valueOut, bool RoundToInteger = false)
        {
            // valueOut starts as the default, so every early return that does not assign it hands
            // back valueDefault.
            valueOut = valueDefault;

            // An empty box is refilled with the default, rounded to an integer, and reported as
            // not accepted.
            if (textBox.Text == "")
            {
                textBox.Text = ((int) Math.Round(MathHelper.RoundToSignificantFigures(valueDefault, 5), MidpointRounding.AwayFromZero)).ToString("g7");
                return false;
            }
            // Text that IsInt32 accepts takes the integer path, with its own range rule. All other
            // text is parsed as a double.
            if (IsInt32(textBox.Text))
            {
                int valueOutInt = (int)valueDefault;
                if (int.TryParse(textBox.Text, out valueOutInt))
                {
                    // In this path the lower bound itself counts as out of range. With min 0 and
                    // max 100, text "0" is reset to valueMin, and text "150" is clamped so that
                    // valueOut is 100. Both cases then fall through to the final rewrite and
                    // return true.
                    if (valueOutInt <= valueMin || valueOutInt > valueMax)
                    {
                        // Any value at or above valueMax clamps to the maximum. Everything else
                        // that reaches here was at or below valueMin.
                        if (valueOutInt >= valueMax)
                        {
                            valueOut = valueMax;
                            int valueIntMaxInt = (int) Math.Round(MathHelper.RoundToSignificantFigures(valueMax, 5), MidpointRounding.AwayFromZero);
                            // Written with plain ToString rather than "g7". The final rewrite at
                            // the end of the method then overwrites it with the "g7" form.
                            textBox.Text = valueIntMaxInt.ToString();
                        }
                        else
                        {
                            valueOut = valueMin;
                            textBox.Text = ((int) Math.Round(MathHelper.RoundToSignificantFigures(valueOut, 5), MidpointRounding.AwayFromZero)).ToString("g7");
                        }
                    }
                    else
                    {
                        valueOut = valueOutInt;
                        return true;
                    }
                }
                else
                {
                    // int.TryParse sets valueOutInt to 0 when it fails, so valueOut becomes 0
                    // here, not valueDefault. Focus returns the caret to the box so the user can
                    // correct it.
                    valueOut = valueOutInt;
                    textBox.Focus();
                    return false;
                }
            }
            else
            {
                // The decimal path treats both bounds as inclusive, unlike the integer path above.
                double valueOutDouble = (double)valueDefault;
                if (double.TryParse(textBox.Text, out valueOutDouble))
                {
                    // NaN has to be caught before the range test, because comparisons with NaN are
                    // always false and it would pass as in range.
                    if (double.IsNaN(valueOutDouble))
                    {
                        textBox.Text = ((int) Math.Round(MathHelper.RoundToSignificantFigures(valueDefault, 5), MidpointRounding.AwayFromZero)).ToString("g7");
                        return false;
                    }
                }
                else
                {
                    // A failed double.TryParse leaves 0 in valueOutDouble, so the box is rewritten
                    // to valueDefault, which valueOut keeps.
                    textBox.Text = ((int) Math.Round(MathHelper.RoundToSignificantFigures(valueDefault, 5), MidpointRounding.AwayFromZero)).ToString("g7");
                    return false;
                }
                // Out-of-range decimals are clamped and reported as rejected. For example, with
                // min 1 and max 10, "12.5" gives valueOut 10 and returns false.
                if (valueOutDouble < valueMin || valueOutDouble > valueMax)
                {
                    if (valueOutDouble < valueMin)
                    {
                        valueOut = valueMin;
                    }
                    else
                    {
                        valueOut = valueMax;
                    }
                    // Math.Round without a MidpointRounding argument rounds halves to even, and
                    // the result stays a double. The other rewrites round away from zero and cast
                    // to int.
                    double valueOutRound = Math.Round(MathHelper.RoundToSignificantFigures(valueOut, 5));
                    textBox.Text = valueOutRound.ToString("g7");
                    return false;
                }
                // With RoundToInteger set, valueOut is snapped to an integer. Otherwise the parsed
                // decimal is kept unchanged.
                if (RoundToInteger)
                {
                    valueOut = (int) Math.Round(MathHelper.RoundToSignificantFigures(valueOutDouble, 5), MidpointRounding.AwayFromZero);
                }
                else
                {
                    valueOut = valueOutDouble;
                }
                // The box always shows an integer, even when valueOut keeps a fraction. For
                // example, "3.7" without RoundToInteger leaves valueOut at 3.7 and the box showing
                // "4". For ints above seven digits, "g7" switches to exponent notation.
                textBox.Text = ((int)Math.Round(MathHelper.RoundToSignificantFigures(valueOut, 5), MidpointRounding.AwayFromZero)).ToString("g7");
                return true;
            }
            // Reached only from the integer path after clamping. It rewrites the box from the
            // clamped valueOut.
            textBox.Text = ((int) Math.Round(MathHelper.RoundToSignificantFigures(valueOut, 5), MidpointRounding.AwayFromZero)).ToString("g7");
            return true;
        }

        /// <summary>
        /// Puts every chart's options button back to "Options" and collapses each scale panel to
        /// that button's right edge. IsZedGraph picks which set of amplitude charts to reset. The
        /// concentration, CNV, ratio, ratio2 and events charts are always reset and get their
        /// log-scale check boxes re-enabled.
        /// </summary>
        public void ResetChartOptionsPanels(bool IsZedGraph)
        {
            if (IsZedGraph)
            {
                // The text must be set before setChartOptionsPanel runs, because that method
                // chooses the panel width from the button text.
                qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.textBorderlessButtonChartOptions.Text = "Options";
                setChartOptionsPanel(qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.panelAmplitudeScale, qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.textBorderlessButtonChartOptions, qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.textBorderlessButtonSetManualScale);

                qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.textBorderlessButtonChartOptions.Text = "Options";
                setChartOptionsPanel(qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.panelAmplitudeScale, qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.textBorderlessButtonChartOptions, qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.textBorderlessButtonSetManualScale);

                qsFAMvsVICZedChartCtrl1.textBorderlessButtonChartFAMOptions.Text = "Options";
                setChartOptionsPanel(qsFAMvsVICZedChartCtrl1.panelAmplitudeScale, qsFAMvsVICZedChartCtrl1.textBorderlessButtonChartFAMOptions, qsFAMvsVICZedChartCtrl1.textBorderlessButtonSetManualScale);
            }
            else
            {
                qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.textBorderlessButtonChartOptions.Text = "Options";
                setChartOptionsPanel(qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.panelAmplitudeScale, qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.textBorderlessButtonChartOptions, qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.textBorderlessButtonSetManualScale);

                qsFAM_VICChartsCtrl1.qsVICChartCtrl1.textBorderlessButtonChartOptions.Text = "Options";
                setChartOptionsPanel(qsFAM_VICChartsCtrl1.qsVICChartCtrl1.panelAmplitudeScale, qsFAM_VICChartsCtrl1.qsVICChartCtrl1.textBorderlessButtonChartOptions, qsFAM_VICChartsCtrl1.qsVICChartCtrl1.textBorderlessButtonSetManualScale);

                qsFAMvsVICChartCtrl1.textBorderlessButtonChartFAMOptions.Text = "Options";
                setChartOptionsPanel(qsFAMvsVICChartCtrl1.panelAmplitudeScale, qsFAMvsVICChartCtrl1.textBorderlessButtonChartFAMOptions, qsFAMvsVICChartCtrl1.textBorderlessButtonSetManualScale);
            }
            // The charts from here on are handled the same way for both chart families.
            qsConcentrationChartCtrl1.textBorderlessButtonChartOptions.Text = "Options";
            setChartOptionsPanel(qsConcentrationChartCtrl1.panelScale, qsConcentrationChartCtrl1.textBorderlessButtonChartOptions, qsConcentrationChartCtrl1.textBorderlessButtonSetManualScale);
            qsConcentrationChartCtrl1.checkBoxLogScale.Enabled = true;

            qsCNVChartCtrl1.textBorderlessButtonChartOptions.Text = "Options";
            setChartOptionsPanel(qsCNVChartCtrl1.panelScale, qsCNVChartCtrl1.textBorderlessButtonChartOptions, qsCNVChartCtrl1.textBorderlessButtonSetManualScale);
            qsCNVChartCtrl1.checkBoxLogScale.Enabled = true;

            qsRatioChartCtrl1.textBorderlessButtonChartOptions.Text = "Options";
            setChartOptionsPanel(qsRatioChartCtrl1.panelScale, qsRatioChartCtrl1.textBorderlessButtonChartOptions, qsRatioChartCtrl1.textBorderlessButtonSetManualScale);
            qsRatioChartCtrl1.checkBoxLogScale.Enabled = true;

            qsRatio2ChartCtrl1.textBorderlessButtonChartOptions.Text = "Options";
            setChartOptionsPanel(qsRatio2ChartCtrl1.panelScale, qsRatio2ChartCtrl1.textBorderlessButtonChartOptions, qsRatio2ChartCtrl1.textBorderlessButtonSetManualScale);
            qsRatio2ChartCtrl1.checkBoxLogScale.Enabled = true;

            qsEventsChartCtrl1.textBorderlessButtonChartOptions.Text = "Options";
            setChartOptionsPanel(qsEventsChartCtrl1.panelScale, qsEventsChartCtrl1.textBorderlessButtonChartOptions, qsEventsChartCtrl1.textBorderlessButtonSetManualScale);
            qsEventsChartCtrl1.checkBoxLogScale.Enabled = true;

            // This call uses the default IsZedGraph = true, so it resizes the ZedGraph amplitude
            // panels whichever family was reset above. The panels were already sized in this
            // method, so it only re-applies widths from the current button texts.
            ResetScaleOptionsPanels();
        }

        /// <summary>
        /// IsZedGraph chooses whether the ZedGraph or the standard chart amplitude controls are
        /// resized. Each panel is sized from its button's current text; no text is reset here.
        /// </summary>
        public void ResetScaleOptionsPanels(bool IsZedGraph = true)
        {
            // Unlike ResetChartOptionsPanels, this method does not touch qsRatio2ChartCtrl1 or any
            // log-scale check box.
            if (IsZedGraph)
            {
                setChartOptionsPanel(qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.panelAmplitudeScale, qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.textBorderlessButtonChartOptions, qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.textBorderlessButtonSetManualScale);
                setChartOptionsPanel(qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.panelAmplitudeScale, qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.textBorderlessButtonChartOptions, qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.textBorderlessButtonSetManualScale);
                setChartOptionsPanel(qsFAMvsVICZedChartCtrl1.panelAmplitudeScale, qsFAMvsVICZedChartCtrl1.textBorderlessButtonChartFAMOptions, qsFAMvsVICZedChartCtrl1.textBorderlessButtonSetManualScale);
            }
            else
            {
                setChartOptionsPanel(qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.panelAmplitudeScale, qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.textBorderlessButtonChartOptions, qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.textBorderlessButtonSetManualScale);
                setChartOptionsPanel(qsFAM_VICChartsCtrl1.qsVICChartCtrl1.panelAmplitudeScale, qsFAM_VICChartsCtrl1.qsVICChartCtrl1.textBorderlessButtonChartOptions, qsFAM_VICChartsCtrl1.qsVICChartCtrl1.textBorderlessButtonSetManualScale);
                setChartOptionsPanel(qsFAMvsVICChartCtrl1.panelAmplitudeScale, qsFAMvsVICChartCtrl1.textBorderlessButtonChartFAMOptions, qsFAMvsVICChartCtrl1.textBorderlessButtonSetManualScale);
            }
            setChartOptionsPanel(qsCNVChartCtrl1.panelScale, qsCNVChartCtrl1.textBorderlessButtonChartOptions, qsCNVChartCtrl1.textBorderlessButtonSetManualScale);
            setChartOptionsPanel(qsRatioChartCtrl1.panelScale, qsRatioChartCtrl1.textBorderlessButtonChartOptions, qsRatioChartCtrl1.textBorderlessButtonSetManualScale);
            setChartOptionsPanel(qsEventsChartCtrl1.panelScale, qsEventsChartCtrl1.textBorderlessButtonChartOptions, qsEventsChartCtrl1.textBorderlessButtonSetManualScale);
            setChartOptionsPanel(qsConcentrationChartCtrl1.panelScale, qsConcentrationChartCtrl1.textBorderlessButtonChartOptions, qsConcentrationChartCtrl1.textBorderlessButtonSetManualScale);
        }

        /// <summary>
        /// Sets a scale panel's width from the options button's text; the height is kept. With
        /// "Options", the panel ends at the options button's right edge (for example, X 5 plus
        /// width 60 gives 65) and is enabled. With any other text, it extends to the set button's
        /// right edge and Enabled is left as it was.
        /// </summary>
        public static void setChartOptionsPanel(Panel panelScale, TextBorderlessButton buttonOptions, TextBorderlessButton buttonSet)
        {
            Size panelScaleSize = new Size(panelScale.Size.Width, panelScale.Size.Height);

            if (buttonOptions.Text == "Options")
            {
                panelScaleSize.Width = buttonOptions.Location.X + buttonOptions.Width;
                panelScale.Enabled = true;
            }
            else
            {
                panelScaleSize.Width = buttonSet.Location.X + buttonSet.Width;
            }
            panelScale.Size = panelScaleSize;
            // Invalidate followed by Update makes the panel repaint at once instead of waiting for
            // the next paint message.
            panelScale.Invalidate();
            panelScale.Update();
        }

        /// <summary>
        /// Resets intensity map series on the ZedGraph chart controls that match the current
        /// analyze chart type. It reaches them through MainForm.QSMainForm.QSAnalyzeChartsForm1,
        /// not through this instance's fields. Chart types not listed do nothing.
        /// </summary>
        public void ResetIntensityMapSeries(bool RemoveIntensitySeries = false)
        {
            switch (MainForm.QSMainForm.QSAnalyzeChartType)
            {
                case MainForm.ChartType.FAM_VIC:
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.ResetIntensityMapSeries(RemoveIntensitySeries);
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.ResetIntensityMapSeries(RemoveIntensitySeries);
                    break;
                case MainForm.ChartType.FAM:
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.ResetIntensityMapSeries(RemoveIntensitySeries);
                    break;
                case MainForm.ChartType.VIC:
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.ResetIntensityMapSeries(RemoveIntensitySeries);
                    break;
                case MainForm.ChartType.FAM_VERSUS_VIC:
                    // The FAM versus VIC chart takes no argument, so RemoveIntensitySeries has no
                    // effect for this type.
                    MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.ResetIntensityMapSeries();
                    break;
            }
        }

        /// <summary>
        /// For both channels of every selected well, copies the threshold that is currently in
        /// effect into ManualThreshold, so that it becomes the manual value.
        /// </summary>
        public void SetCurrentThresholdToManualThresholdForAllSelectedWells()
        {
            QSMiniWellInfoCtrl qsMiniWell = null;

            for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; i++)
            {
                qsMiniWell = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i];
                for (int iChannelType = 0; iChannelType <= 1; iChannelType++)
                {
                    float? manualThreshold = qsMiniWell.w.ManualThreshold[iChannelType];
                    float currentThreshold = qsMiniWell.w.CurrentThreshold(iChannelType);
                    // GetValueOrDefault gives 0 for a missing manual threshold. The HasValue test
                    // makes sure a null entry is still filled in when the current threshold
                    // happens to be 0.
                    if ((manualThreshold.GetValueOrDefault() != currentThreshold) || (manualThreshold.HasValue == false))
                    {
                        // Marks the Well's dirty flag, not the control's.
                        qsMiniWell.w.dirty = true;
                        qsMiniWell.w.ManualThreshold[iChannelType] = qsMiniWell.w.CurrentThreshold(iChannelType);
                    }
                }
            }
        }

        /// <summary>
        /// Sets both channels of each selected well to cluster or threshold mode. The Well is
        /// marked dirty only where a channel actually changes.
        /// </summary>
        public void SetUseClusterAlgorithmForAllSelectedWells(bool isClusterAlgorithm)
        {
            QSMiniWellInfoCtrl qsMiniWell = null;

            for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; i++)
            {
                qsMiniWell = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i];
                for (int channel = 0; channel <= 1; channel++)
                {
                    if (qsMiniWell.w.UseClusterAlgorithm[channel] != isClusterAlgorithm)
                    {
                        qsMiniWell.w.dirty = true;
                        qsMiniWell.w.UseClusterAlgorithm[channel] = isClusterAlgorithm;
                    }
                }
            }
        }

        /// <summary>
        /// Sets UseManualSetting on every selected well, either for the single index in channel or
        /// for both channels. Changes mark the control's dirty flag, not the Well's.
        /// </summary>
        public void SetUseManualSettingForAllSelectedWells(bool isManualThreshold, bool changeSpecificChannelOnly = false, int channel = 0)
        {
            QSMiniWellInfoCtrl qsMiniWell = null;

            for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; i++)
            {
                qsMiniWell = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i];
                if (changeSpecificChannelOnly)
                {
                    if (qsMiniWell.w.UseManualSetting[channel] != isManualThreshold)
                    {
                        qsMiniWell.dirty = true;
                        qsMiniWell.w.UseManualSetting[channel] = isManualThreshold;
                    }
                }
                else
                {
                    for (int iChannelType = 0; iChannelType <= 1; iChannelType++)
                    {
                        if (qsMiniWell.w.UseManualSetting[iChannelType] != isManualThreshold)
                        {
                            qsMiniWell.dirty = true;
                            qsMiniWell.w.UseManualSetting[iChannelType] = isManualThreshold;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets UseSingleWell on both channels of each selected well, marking the Well dirty only
        /// for real changes.
        /// </summary>
        public void SetUseSingleWellForAllSelectedWells(bool isSingleWell)
        {
            QSMiniWellInfoCtrl qsMiniWell = null;

            for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; i++)
            {
                qsMiniWell = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i];
                for (int channel = 0; channel <= 1; channel++)
                {
                    if (qsMiniWell.w.UseSingleWell[channel] != isSingleWell)
                    {
                        qsMiniWell.w.dirty = true;
                        qsMiniWell.w.UseSingleWell[channel] = isSingleWell;
                    }
                }
            }
        }

        /// <summary>
        /// WasThresholded is a single flag per well, not per channel. A change marks the control
        /// dirty.
        /// </summary>
        public void SetWasThresholdedForAllSelectedWells(bool wasThresholded)
        {
            QSMiniWellInfoCtrl qsMiniWell = null;

            for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; i++)
            {
                qsMiniWell = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i];
                if (qsMiniWell.w.WasThresholded != wasThresholded)
                {
                    qsMiniWell.dirty = true;
                    qsMiniWell.w.WasThresholded = wasThresholded;
                }
            }
        }

        /// <summary>
        /// Changes the threshold-line visibility of one channel on every selected well, marking the
        /// Well dirty only where it differs.
        /// </summary>
        public void SetShowThresholdLineForAllSelectedWells(bool showThresholdLine, int channel)
        {
            QSMiniWellInfoCtrl qsMiniWell = null;

            for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; i++)
            {
                qsMiniWell = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i];
                if (qsMiniWell.w.ShowThresholdLine[channel] != showThresholdLine)
                {
                    qsMiniWell.w.dirty = true;
                    qsMiniWell.w.ShowThresholdLine[channel] = showThresholdLine;
                }
            }
        }

        /// <summary>
        /// Turns off UseRetainedInformation on every selected well without raising any dirty flag.
        /// </summary>
        public void ClearRetainedInformationForAllSelectedWells()
        {
            QSMiniWellInfoCtrl qsMiniWell = null;

            for (int iSelectedWell = 0; iSelectedWell < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; iSelectedWell++)
            {
                qsMiniWell = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[iSelectedWell];
                qsMiniWell.w.UseRetainedInformation = false;
            }
        }

        /// <summary>
        /// Clears the manual, multi-well manual and multi-well thresholds on both channels and
        /// hides both threshold lines. No dirty flag is raised, so callers that persist changes
        /// must mark the wells themselves.
        /// </summary>
        public void ResetThresholdValuesForAllSelectedWells()
        {
            QSMiniWellInfoCtrl qsMiniWell = null;

            for (int iWell = 0; iWell < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; iWell++)
            {
                qsMiniWell = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[iWell];
                qsMiniWell.w.ManualThreshold[0] = null;
                qsMiniWell.w.ManualThreshold[1] = null;
                qsMiniWell.w.MultiWellManualThreshold[0] = null;
                qsMiniWell.w.MultiWellManualThreshold[1] = null;
                qsMiniWell.w.MultiWellThreshold[0] = null;
                qsMiniWell.w.MultiWellThreshold[1] = null;
                qsMiniWell.w.ShowThresholdLine[0] = false;
                qsMiniWell.w.ShowThresholdLine[1] = false;
            }
        }

        /// <summary>
        /// Writes the same UseManualSetting field as SetUseManualSettingForAllSelectedWells. In the
        /// both-channel case, it writes both entries whenever either one differs and marks the
        /// control dirty once.
        /// </summary>
        public void SetIsManuallyClassifiedForAllSelectedWells(bool isManuallyClassified, bool changeSpecificChannelOnly = false, int channel = 0)
        {
            QSMiniWellInfoCtrl qsMiniWell = null;

            for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; i++)
            {
                qsMiniWell = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i];
                if (changeSpecificChannelOnly)
                {
                    if (qsMiniWell.w.UseManualSetting[channel] != isManuallyClassified)
                    {
                        qsMiniWell.dirty = true;
                        qsMiniWell.w.UseManualSetting[channel] = isManuallyClassified;
                    }
                }
                else
                {
                    if ((qsMiniWell.w.UseManualSetting[0] != isManuallyClassified) ||
                        (qsMiniWell.w.UseManualSetting[1] != isManuallyClassified))
                    {
                        qsMiniWell.dirty = true;
                        qsMiniWell.w.UseManualSetting[0] = isManuallyClassified;
                        qsMiniWell.w.UseManualSetting[1] = isManuallyClassified;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the control's dirty flag only where it differs from isDirty. The Well's own dirty
        /// flag is left alone.
        /// </summary>
        public void SetSelectedWellsDirtyFlag(bool isDirty)
        {
            QSMiniWellInfoCtrl qsMiniWell = null;

            for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; i++)
            {
                qsMiniWell = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i];
                if (qsMiniWell.dirty != isDirty)
                {
                    qsMiniWell.dirty = isDirty;
                }
            }
        }

        /// <summary>
        /// Recomputes each selected well's event cluster calls from its current thresholds and then
        /// pins those thresholds as manual settings. Pos, taken from the well's FixedLabel, indexes
        /// both MainForm.QSMainForm.AnalyzedPeakDataSet and AnalyzedEventClusterCallsSet. The calls
        /// set is passed by ref so that the processor can replace that array entry.
        /// </summary>
        public void SetCurrentThresholdClusterEventsForAllSelectedWells(bool CheckForQuality = false)
        {
            Well w = null;
            int Pos = 0;
            // One buffer serves all wells. Both entries are overwritten before each use, so no
            // values carry over from the previous well.
            float[] thresholds = new float[2];

            for (int iWell = 0; iWell < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; iWell++)
            {
                w = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[iWell].w;
                Pos = Well.ConvertToInt(w.FixedLabel);
                bool isNotYetDone = false;
                // A channel counts as not yet done when it has an assay type in use and a
                // threshold confidence of 0. An unused channel never blocks the threshold path.
                if ((w.AssayType[0] != Well.Type_NotUsed) && (w.ThresholdConfidence[0] == 0))
                    isNotYetDone = true;
                bool isNotYetDone2 = false;
                if ((w.AssayType[1] != Well.Type_NotUsed) && (w.ThresholdConfidence[1] == 0))
                    isNotYetDone2 = true;
                // Only when CheckForQuality is set, a well with either channel not yet done has
                // its calls reset through SetManualEventClusterCallsToNegNeg instead of being
                // classified against thresholds.
                if (CheckForQuality && (isNotYetDone || isNotYetDone2))
                {
                    PeakDataProcessor.SetManualEventClusterCallsToNegNeg(MainForm.QSMainForm.AnalyzedPeakDataSet[Pos], ref MainForm.QSMainForm.AnalyzedEventClusterCallsSet[Pos]);
                }
                else
                {
                    thresholds[0] = w.CurrentThreshold(0);
                    thresholds[1] = w.CurrentThreshold(1);
                    PeakDataProcessor.SetEventThresholdClusterCalls(MainForm.QSMainForm.AnalyzedPeakDataSet[Pos], ref MainForm.QSMainForm.AnalyzedEventClusterCallsSet[Pos], thresholds, true);
                }
                // Runs in both branches: whichever path was taken, the current thresholds become
                // manual ones. Cluster, single-well and manual modes are then forced on for both
                // channels. No dirty flag is raised here.
                w.ManualThreshold[0] = w.CurrentThreshold(0);
                w.ManualThreshold[1] = w.CurrentThreshold(1);
                w.UseClusterAlgorithm[0] = true;
                w.UseClusterAlgorithm[1] = true;
                w.UseSingleWell[0] = true;
                w.UseSingleWell[1] = true;
                w.UseManualSetting[0] = true;
                w.UseManualSetting[1] = true;
            }
        }

        /// <summary>
        /// Clears the manual thresholds of both channels on every selected well. IsMultiWell
        /// chooses between the multi-well and single-well values, and only non-null entries are
        /// cleared and marked dirty on the control.
        /// </summary>
        public void ResetManualThresholdsForAllSelectedWells(bool IsMultiWell = false)
        {
            QSMiniWellInfoCtrl qsMiniWell = null;

            for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; i++)
            {
                qsMiniWell = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i];
                for (int iChannelType = 0; iChannelType <= 1; iChannelType++)
                {
                    if (IsMultiWell)
                    {
                        if (qsMiniWell.w.MultiWellManualThreshold[iChannelType] != null)
                        {
                            qsMiniWell.dirty = true;
                            qsMiniWell.w.MultiWellManualThreshold[iChannelType] = null;
                        }
                    }
                    else
                    {
                        if (qsMiniWell.w.ManualThreshold[iChannelType] != null)
                        {
                            qsMiniWell.dirty = true;
                            qsMiniWell.w.ManualThreshold[iChannelType] = null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True only if every selected well uses the cluster algorithm on both channels. An empty
        /// selection returns true, and so does AllAreThresholdMode.
        /// </summary>
        public bool AllAreClusterMode()
        {
            QSMiniWellInfoCtrl qsMiniWell = null;

            for (int iWell = 0; iWell < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; iWell++)
            {
                qsMiniWell = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[iWell];
                if (qsMiniWell.w.UseClusterAlgorithm[0] == false) return false;
                if (qsMiniWell.w.UseClusterAlgorithm[1] == false) return false;
            }
            return true;
        }

        /// <summary>
        /// True only if no channel of any selected well uses the cluster algorithm. Its result is
        /// always the negation of HasClusterMode.
        /// </summary>
        public bool AllAreThresholdMode()
        {
            QSMiniWellInfoCtrl qsMiniWell = null;

            for (int iWell = 0; iWell < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; iWell++)
            {
                qsMiniWell = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[iWell];
                if (qsMiniWell.w.UseClusterAlgorithm[0] == true) return false;
                if (qsMiniWell.w.UseClusterAlgorithm[1] == true) return false;
            }
            return true;
        }

        /// <summary>
        /// True as soon as any channel of any selected well uses the cluster algorithm. An empty
        /// selection returns false.
        /// </summary>
        public bool HasClusterMode()
        {
            QSMiniWellInfoCtrl qsMiniWell = null;

            for (int iWell = 0; iWell < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; iWell++)
            {
                qsMiniWell = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[iWell];
                if (qsMiniWell.w.UseClusterAlgorithm[0] == true) return true;
                if (qsMiniWell.w.UseClusterAlgorithm[1] == true) return true;
            }
            return false;
        }

        /// <summary>
        /// True as soon as any channel of any selected well is off the cluster algorithm. Its
        /// result is the negation of AllAreClusterMode, so a mixed selection makes both Has methods
        /// return true.
        /// </summary>
        public bool HasThresholdMode()
        {
            QSMiniWellInfoCtrl qsMiniWell = null;

            for (int iWell = 0; iWell < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; iWell++)
            {
                qsMiniWell = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[iWell];
                if (qsMiniWell.w.UseClusterAlgorithm[0] == false) return true;
                if (qsMiniWell.w.UseClusterAlgorithm[1] == false) return true;
            }
            return false;
        }
    }
}

/*
 * Keeps this chart control's option checkboxes and radio buttons in step with the analysis form
 * and its sibling chart and table controls, and renders the chart to a bitmap for export. The five
 * event-option handlers update the event mode and redraw unless the charts form has set
 * SkipUpdate. The three radio buttons push an index into a combo box on the table control, and the
 * 68 percent box is shared with three sibling chart controls. GetImage changes the "Default" chart
 * area's axis settings and docking only for the length of one render and then puts them back.
 */
namespace ZenraBex
{
    partial class QSCNVChartCtrl
    {
        private void checkBoxFAMEvents_CheckedChanged(object sender, System.EventArgs e)
        {
            // The event mode is refreshed before the SkipUpdate check, so it still follows the
            // checkbox when the redraw is suppressed, for example while several boxes are set in a
            // batch.
            SetChartEventMode();
            // SkipUpdate lives on the charts form, so one flag can hold back redraws from every
            // chart control until the caller draws once at the end.
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
                return;
            showChartDisplay();
        }

        private void checkBoxVICEvents_CheckedChanged(object sender, System.EventArgs e)
        {
            SetChartEventMode();
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
                return;
            showChartDisplay();
        }

        private void checkBoxEventsPos_CheckedChanged(object sender, System.EventArgs e)
        {
            SetChartEventMode();
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
                return;
            showChartDisplay();
        }

        private void checkBoxEventsNeg_CheckedChanged(object sender, System.EventArgs e)
        {
            SetChartEventMode();
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
                return;
            showChartDisplay();
        }

        private void checkBoxEventsTotal_CheckedChanged(object sender, System.EventArgs e)
        {
            SetChartEventMode();
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipUpdate)
                return;
            showChartDisplay();
        }


        private void radioButton3_CheckedChanged(object sender, System.EventArgs e)
        {
            // The index is assigned only when it differs, so re-selecting the current value does
            // not set SelectedIndex again; radioButton3, radioButton2 and radioButton1 map to
            // indices 2, 1 and 0.
            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableMergedSingleBoth.SelectedIndex != 2)
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableMergedSingleBoth.SelectedIndex = 2;
        }

        private void radioButton2_CheckedChanged(object sender, System.EventArgs e)
        {
            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableMergedSingleBoth.SelectedIndex != 1)
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableMergedSingleBoth.SelectedIndex = 1;
        }

        private void radioButton1_CheckedChanged(object sender, System.EventArgs e)
        {
            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableMergedSingleBoth.SelectedIndex != 0)
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.comboBoxTableMergedSingleBoth.SelectedIndex = 0;
        }

        private void checkBoxShow68Percent_CheckedChanged(object sender, System.EventArgs e)
        {
            // The new state is copied to the three sibling chart controls through
            // Set68PercentCheckBox, which keeps their own handlers from firing and calling back
            // into each other.
            bool isChecked = checkBoxShow68Percent.Checked;
            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.Set68PercentCheckBox(isChecked);
            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatioChartCtrl1.Set68PercentCheckBox(isChecked);
            MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatio2ChartCtrl1.Set68PercentCheckBox(isChecked);
            // A single redraw through the charts form covers whichever chart type is currently
            // selected, after all three controls hold the new state.
            MainForm.QSMainForm.QSAnalyzeChartsForm1.showChartDisplay(MainForm.QSMainForm.QSAnalyzeChartType, true, true);
        }

        public void Set68PercentCheckBox(bool isChecked)
        {
            // The handler is detached around the assignment because setting Checked would
            // otherwise raise CheckedChanged, which pushes the value to the sibling controls and
            // redraws again.
            checkBoxShow68Percent.CheckedChanged -= new System.EventHandler(this.checkBoxShow68Percent_CheckedChanged);
            checkBoxShow68Percent.Checked = isChecked;
            checkBoxShow68Percent.CheckedChanged += new System.EventHandler(this.checkBoxShow68Percent_CheckedChanged);
        }

        public System.Drawing.Bitmap GetImage(int width, int height, float dpi, 
            System.Drawing.Font titleFont, System.Drawing.Font font, int maxFontSize, float autoSize)
        {
            // The current axis fonts, auto-fit limits and MaximumAutoSize are saved so that the
            // export overrides do not persist in the on-screen chart.
            System.Drawing.Font tempAxisFontX = chart.ChartAreas["Default"].AxisX.LabelStyle.Font;
            System.Drawing.Font tempTitleFontX = chart.ChartAreas["Default"].AxisX.TitleFont;
            int tempMaxFontSizeX = chart.ChartAreas["Default"].AxisX.LabelAutoFitMaxFontSize;
            int tempMinFontSizeX = chart.ChartAreas["Default"].AxisX.LabelAutoFitMinFontSize;
            float tempAutoSizeX = chart.ChartAreas["Default"].AxisX.MaximumAutoSize;

            System.Drawing.Font tempAxisFontY = chart.ChartAreas["Default"].AxisY.LabelStyle.Font;
            System.Drawing.Font tempTitleFontY = chart.ChartAreas["Default"].AxisY.TitleFont;
            int tempMaxFontSizeY = chart.ChartAreas["Default"].AxisY.LabelAutoFitMaxFontSize;
            int tempMinFontSizeY = chart.ChartAreas["Default"].AxisY.LabelAutoFitMinFontSize;
            float tempAutoSizeY = chart.ChartAreas["Default"].AxisY.MaximumAutoSize;

            // The float comparison is exact, so only a dpi of exactly 300f swaps in the export
            // fonts; any other value renders with the screen fonts and only the bitmap's
            // resolution changes.
            if (dpi == 300f)
            {
                chart.ChartAreas["Default"].AxisX.LabelStyle.Font = font;
                chart.ChartAreas["Default"].AxisX.TitleFont = titleFont;
                chart.ChartAreas["Default"].AxisX.LabelAutoFitMaxFontSize = maxFontSize;
                // Setting the minimum auto-fit size equal to the maximum pins the labels at
                // maxFontSize, so auto-fit cannot shrink them below it.
                chart.ChartAreas["Default"].AxisX.LabelAutoFitMinFontSize = maxFontSize;
                chart.ChartAreas["Default"].AxisX.MaximumAutoSize = autoSize;

                chart.ChartAreas["Default"].AxisY.LabelStyle.Font = font;
                chart.ChartAreas["Default"].AxisY.TitleFont = titleFont;
                chart.ChartAreas["Default"].AxisY.LabelAutoFitMaxFontSize = maxFontSize;
                chart.ChartAreas["Default"].AxisY.LabelAutoFitMinFontSize = maxFontSize;
                chart.ChartAreas["Default"].AxisY.MaximumAutoSize = autoSize;
            }

            // Docking is turned off so that the explicit Width and Height take effect; with Fill,
            // the size would follow the parent.
            chart.Dock = System.Windows.Forms.DockStyle.None;
            chart.Width = width;
            chart.Height = height;
            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(width, height);
            // Only the resolution metadata changes, while the pixel size stays at width by height,
            // for example 1200 by 800 at 300 dpi.
            bitmap.SetResolution(dpi, dpi);
            chart.DrawToBitmap(bitmap, new System.Drawing.Rectangle(0, 0, width, height));
            // Fill docking is restored right after drawing so the on-screen layout returns before
            // the fonts are reset.
            chart.Dock = System.Windows.Forms.DockStyle.Fill;

            // The same exact 300f test decides whether to restore, so the restore runs only when
            // the overrides were applied.
            if (dpi == 300f)
            {
                chart.ChartAreas["Default"].AxisX.LabelStyle.Font = tempAxisFontX;
                chart.ChartAreas["Default"].AxisX.TitleFont = tempTitleFontX;
                chart.ChartAreas["Default"].AxisX.LabelAutoFitMaxFontSize = tempMaxFontSizeX;
                chart.ChartAreas["Default"].AxisX.LabelAutoFitMinFontSize = tempMinFontSizeX;
                chart.ChartAreas["Default"].AxisX.MaximumAutoSize = tempAutoSizeX;

                chart.ChartAreas["Default"].AxisY.LabelStyle.Font = tempAxisFontY;
                chart.ChartAreas["Default"].AxisY.TitleFont = tempTitleFontY;
                chart.ChartAreas["Default"].AxisY.LabelAutoFitMaxFontSize = tempMaxFontSizeY;
                chart.ChartAreas["Default"].AxisY.LabelAutoFitMinFontSize = tempMinFontSizeY;
                chart.ChartAreas["Default"].AxisY.MaximumAutoSize = tempAutoSizeY;
            }

            return bitmap;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Container components are disposed only on an explicit Dispose and not from the
            // finalizer path; the base class then releases the control itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

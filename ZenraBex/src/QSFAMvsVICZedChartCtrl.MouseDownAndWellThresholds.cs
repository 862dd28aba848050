/*
 * Handles mouse-down and mouse-move on the FAM vs VIC chart, and writes manual thresholds onto the
 * selected wells. A left click that maps to chart values does one of two things. In threshold-line
 * mode it starts a threshold drag. Otherwise it forwards the click to the drawing canvas. The move
 * handler acts only while QSMouseDown, set by the down handler, is true. Both public methods walk
 * the same selected-well list, where index 0 holds the FAM value and index 1 the VIC value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using ZedGraph;

namespace ZenraBex
{
  public partial class QSFAMvsVICZedChartCtrl : UserControl
  {
    /// <summary>
    /// Every path returns false. When a click is rejected, the drag flags are cleared and
    /// SkipChartUpdate is set, so no drag starts.
    /// </summary>
    private bool chartFAMvsVIC_MouseDownEvent(ZedGraphControl sender, MouseEventArgs e)
    {
      if (!(MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.CanUserEditManualOrAutoAnalysis()))
      {
        this.ScrollbarSelected = false;
        this.QSMouseDown = false;
        MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipChartUpdate = true;
        return false;
      }

      // While the table-select button is visible, the click is ignored and the drag flags are left
      // as they are.
      if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.borderlessButtonTableSelect.Visible == true)
      {
        return false;
      }

      if (e.Button == MouseButtons.Left)
      {
        Point inPt = new Point(e.X, e.Y);
        Double FAMAmp;
        Double VICAmp;

        // If the pixel can't be turned into chart values, or a scrollbar is selected, the else
        // branch rejects the click the same way the permission check does.
        bool ValuesFound = QSAnalyzeCharts.GetXYValuesFromPixelCoordinates(chartFAMvsVIC, inPt, out FAMAmp, out VICAmp);
        if (ValuesFound && !this.ScrollbarSelected)
        {
          this.QSMouseDown = true;
          this.ScrollbarSelected = false;

          if (ManualClusteringCtrl.currentSelectionMode == ManualClusteringCtrl.ClusteringSelectionMode.ThresholdLine)
          {
            chartFAMvsVIC.DrawThresholdCursor("seriesVICThreshold", "seriesFAMThreshold", false, false); // move the cursors on
          }
          else
          {
            ShowDrawObjectCanvas(true);
            // The forwarded position is the click point, translated from chart coordinates into
            // canvas coordinates.
            MouseEventArgs eMoved = new MouseEventArgs(e.Button
                                                            , e.Clicks
                                                            , e.X - drawObjectCtrl.Left - drawObjectCtrl.drawObjectCanvas.Left
                                                            , e.Y - drawObjectCtrl.Top - drawObjectCtrl.drawObjectCanvas.Top
                                                            , e.Delta);

            // The canvas is shown and repainted before the translated mouse-down reaches it.
            if(!drawObjectCtrl.Visible)
            {
              drawObjectCtrl.Visible = drawObjectCtrl.drawObjectCanvas.Visible = true;
              drawObjectCtrl.Update();
            }

            drawObjectCtrl.drawObjectCanvas.UserControl1_MouseDown(sender, eMoved);
          }
        }
        else
        {
          this.ScrollbarSelected = false;
          this.QSMouseDown = false;
          MainForm.QSMainForm.QSAnalyzeChartsForm1.SkipChartUpdate = true;
          return false;
        }

        // In threshold mode the chart switches to SET_THRESHOLD and the drawing overlay is hidden.
        // The move handler then runs once so the thresholds jump to the click point without
        // waiting for the first move.
        if (ManualClusteringCtrl.currentSelectionMode == ManualClusteringCtrl.ClusteringSelectionMode.ThresholdLine)
        {
          MainForm.QSMainForm.QSAnalyzeChartsForm1.SetChartMode(chartFAMvsVIC, MainForm.ChartSelectMode.SET_THRESHOLD);

          if (drawObjectCtrl.Visible)
          {
            drawObjectCtrl.Visible = false;
          }

          chartFAMvsVIC_MouseMoveEvent(sender, e);
        }
      }

      return false;
    }

    private bool chartFAMvsVIC_MouseMoveEvent(ZedGraphControl sender, MouseEventArgs e)
    {
      // MouseSx is cleared on every move, whether or not a drag is active.
      drawObjectCtrl.drawObjectCanvas.MouseSx = false;
      if (this.QSMouseDown)
      {
        Point inPt = new Point(e.X, e.Y);
        double FAMThreshold = 0, VICThreshold = 0;

        // The thresholds are computed from the cursor point and redrawn using the chart's
        // off-screen bitmaps. The two locals only receive the results.
        MainForm.QSMainForm.QSAnalyzeChartsForm1.SetThresholdBasedOnCursorValue(chartFAMvsVIC, inPt, ref FAMThreshold, ref VICThreshold
            , true, true
            , chartFAMvsVIC.offScreenBmpInternalChart, chartFAMvsVIC.offScreenBackBmpInternalChart);
        MainForm.QSMainForm.QSAnalyzeChartsForm1.SetCursorValue(chartFAMvsVIC, inPt);

        this.Update();
      }
      return false;
    }

    /// <summary>
    /// Set the thresholds for the wells specified in MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList
    /// </summary>
    /// <param name="famThresh">The value to set on the FAM float</param>
    /// <param name="vicThresh">The value to set on the VIC float</param>
    public void SetThresholdsForSelectedWells(double famThresh, double vicThresh)
    {
      // The label collects the wells that have peak data. For example, selected wells A1 and B2
      // with data give "wells - A1, B2,", with a trailing comma.
      string wellLabel = "wells -";
      Well tmpWell = null;
      for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; i++) // for each well...
      {
        tmpWell = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w;
        // Setting the manual and single-well flags on both channels is what makes ManualThreshold
        // apply. The doubles are narrowed to float when stored.
        tmpWell.UseManualSetting[0] = true;
        tmpWell.UseManualSetting[1] = true;
        tmpWell.UseSingleWell[0] = true;
        tmpWell.UseSingleWell[1] = true;
        tmpWell.ManualThreshold[0] = (float)famThresh;
        tmpWell.ManualThreshold[1] = (float)vicThresh;
        tmpWell.ShowThresholdLine[0] = true;
        tmpWell.ShowThresholdLine[1] = true;

        // Every selected well gets the thresholds, but only wells with a non-null, non-empty peak
        // entry are named in the log.
        if (MainForm.QSMainForm.AnalyzedPeakDataSet[Well.ConvertToInt(tmpWell.FixedLabel)] != null && MainForm.QSMainForm.AnalyzedPeakDataSet[Well.ConvertToInt(tmpWell.FixedLabel)].Length > 0)
        {
          wellLabel += String.Format(" {0},", tmpWell.FixedLabel);
        }        
      }
      
      if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled == true)
      {
        // 21 CFR Support
        if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count == 1)  // a single selected well is logged by its own label
        {
          tmpWell = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[0].w;
          if (MainForm.QSMainForm.AnalyzedPeakDataSet[Well.ConvertToInt(tmpWell.FixedLabel)] != null && MainForm.QSMainForm.AnalyzedPeakDataSet[Well.ConvertToInt(tmpWell.FixedLabel)].Length > 0)
          {
            wellLabel = String.Format("well - {0}", tmpWell.FixedLabel);
          }
        }
        // If no selected well had peak data, the label is unchanged and nothing is logged.
        if (!wellLabel.Equals("wells -"))
        {
          MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(String.Format("Manual thresholds (Ch1 = {0}, Ch2 = {1}) set for {2}", famThresh, vicThresh, wellLabel));
        }
      }
    }
    /// <summary>
    /// Sets the Multi-Well manual fam and vic threshold values for all of the currently selected 
    /// wells in the selected well data structures
    /// </summary>
    /// <param name="famThresh">new FAM threshold value</param>
    /// <param name="vicThresh">new VIC/HEX threshold value</param>
    public void SetMultiWellManualThresholdsForAllSelectedWells(double famThresh, double vicThresh)
    {
      // Only MultiWellManualThreshold is written here. The manual and single-well flags are left
      // alone, and no log entry is made.
      Well tmpWell = null;
      for (int i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; i++) // for each well...
      {
        tmpWell = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w;
        tmpWell.MultiWellManualThreshold[0] = (float)famThresh;
        tmpWell.MultiWellManualThreshold[1] = (float)vicThresh;
      }
    }
  }
}

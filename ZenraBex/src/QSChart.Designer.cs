using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Reflection;
using System.Security.Permissions;

namespace ZenraBex
{
  /// <summary>
  /// This chart overides the System.Windows.Forms.DataVisualization.Charting.Chart
  /// implementation. The main implementation resets the control that raised the
  /// original exeception to an acceptable state
  /// </summary>
  public class QSChart : System.Windows.Forms.DataVisualization.Charting.Chart
  {
    private IContainer components;
    public QSChart() { InitializeComponent(); }

    /// <summary>
    /// Reset the control that raised the exception to a non-error state so results
    /// are displayed
    /// </summary>
    /// <param name="control"></param>
    [ReflectionPermission(SecurityAction.Demand, MemberAccess = true)]
    private void ResetExceptionState(Control control)
    {
      typeof(Control).InvokeMember
        ("SetState",
         BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.InvokeMethod,
         null, control, new object[] { 0x400000, false });
    }

    /// <summary>
    /// Override of the default OnPaint method to handle an exception thrown by a
    /// division by zero error caused by a lack of data for a chart
    /// </summary>
    /// <param name="e"></param>
    protected override void OnPaint(PaintEventArgs e)
    {
      try
      {
        base.OnPaint(e);
      }
      catch
      {
        // Chart not painted because it lacked data
        ResetExceptionState(this);

        // Log-Lin scale is no longer correct for the new data - set to Linear only
        switch (MainForm.QSMainForm.QSAnalyzeChartType)
        {
          case MainForm.ChartType.FAM_VIC:
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.checkBoxLogScale.Checked)
            {
                MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.checkBoxLogScale.Checked = false;
            }
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.checkBoxLogScale.Checked)
            {
              MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.checkBoxLogScale.Checked = false;
            }
            break;
          case MainForm.ChartType.FAM:
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.checkBoxLogScale.Checked)
            {
              MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMChartCtrl1.checkBoxLogScale.Checked = false;
            }
            break;
          case MainForm.ChartType.VIC:
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.checkBoxLogScale.Checked)
            {
              MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsVICChartCtrl1.checkBoxLogScale.Checked = false;
            }
            break;
          case MainForm.ChartType.FAM_VERSUS_VIC:
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICChartCtrl1.checkBoxLogScale.Checked)
            {
              MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICChartCtrl1.checkBoxLogScale.Checked = false;
            }
            break;
          case MainForm.ChartType.FAM_CONCENTRATION:
          case MainForm.ChartType.VIC_CONCENTRATION:
          case MainForm.ChartType.FAM_VIC_CONCENTRATION:
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.checkBoxLogScale.Checked)
            {
              MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.checkBoxLogScale.Checked = false;
            }
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.checkBoxXLogScale.Checked)
            {
              MainForm.QSMainForm.QSAnalyzeChartsForm1.qsConcentrationChartCtrl1.checkBoxXLogScale.Checked = false;
            }
            break;
          case MainForm.ChartType.CNV:
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsCNVChartCtrl1.checkBoxLogScale.Checked)
            {
              MainForm.QSMainForm.QSAnalyzeChartsForm1.qsCNVChartCtrl1.checkBoxLogScale.Checked = false;
            }
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsCNVChartCtrl1.checkBoxXLogScale.Checked)
            {
              MainForm.QSMainForm.QSAnalyzeChartsForm1.qsCNVChartCtrl1.checkBoxXLogScale.Checked = false;
            }
            break;
          case MainForm.ChartType.RATIO:
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatioChartCtrl1.checkBoxLogScale.Checked)
            {
              MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatioChartCtrl1.checkBoxLogScale.Checked = false;
            }
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatioChartCtrl1.checkBoxXLogScale.Checked)
            {
              MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatioChartCtrl1.checkBoxXLogScale.Checked = false;
            }
            break;
          case MainForm.ChartType.RATIO_2:
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatio2ChartCtrl1.checkBoxLogScale.Checked)
            {
              MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatio2ChartCtrl1.checkBoxLogScale.Checked = false;
            }
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatio2ChartCtrl1.checkBoxXLogScale.Checked)
            {
              MainForm.QSMainForm.QSAnalyzeChartsForm1.qsRatio2ChartCtrl1.checkBoxXLogScale.Checked = false;
            }
            break;
          case MainForm.ChartType.EVENTS:
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsEventsChartCtrl1.checkBoxLogScale.Checked)
            {
              MainForm.QSMainForm.QSAnalyzeChartsForm1.qsEventsChartCtrl1.checkBoxLogScale.Checked = false;
            }
            if (MainForm.QSMainForm.QSAnalyzeChartsForm1.qsEventsChartCtrl1.checkBoxEventsXLogScale.Checked)
            {
              MainForm.QSMainForm.QSAnalyzeChartsForm1.qsEventsChartCtrl1.checkBoxEventsXLogScale.Checked = false;
            }
            break;
        }
      }
    }

    // Clean up any resources being used.
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
        components.Dispose();

      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
    }
  }
}

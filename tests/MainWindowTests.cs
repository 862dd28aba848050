using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Xunit;

namespace ZenraBex.Tests
{
    // The main window sets statics (MainForm.QSMainForm, the engine): its tests run alone, one window for all checks.
    [CollectionDefinition("MainWindow", DisableParallelization = true)]
    public class MainWindowCollection { }

    // The main window as Program.Main starts it: Setup with the plate map, then a plate opened and analyzed into its results table;
    // back in Setup, its droplet amplitudes exported.
    [Collection("MainWindow")]
    public class MainWindowTests
    {
        // A plate made from RAW data as the program's -r job makes it: A01 400 droplets (100 positive), B01 200 (50 positive).
        private static string MakePlate()
        {
            string root = Path.Combine(Path.GetTempPath(), "zb_main"), runFolder = Path.Combine(root, "Plate2_2026-12-18-11-00");
            if (Directory.Exists(root)) Directory.Delete(root, true);
            Directory.CreateDirectory(runFolder);
            TestData.WriteRawWell(Path.Combine(runFolder, "Plate2_A01_RAW.qlb"), 400);
            TestData.WriteRawWell(Path.Combine(runFolder, "Plate2_B01_RAW.qlb"), 200);
            var setup = new ArrayList();
            for (int i = 0; i < 96; i++) setup.Add(new Well(Well.ConvertToString(i)) { AssayType = new[] { Well.Type_NotUsed, Well.Type_NotUsed } });
            foreach (string name in new[] { "A01", "B01" })
            {
                Well w = (Well)setup[Well.ConvertToInt(name)];
                w.SampleName = "S" + name; w.ExperimentType = "Absolute Quantification"; w.AssayType[0] = Well.Type_Unknown;
            }
            var writer = new ProcessedWriter(Path.Combine(runFolder, "Plate2.qlp"), "Ch1,Ch2", true);
            Assert.True(writer.WriteSetupData(setup));
            writer.Close();
            string plate = Path.Combine(root, "Plate2.qlp");
            string output = TestData.RunProgram("-r", runFolder, "-o", plate);
            Assert.True(File.Exists(plate), output);
            return plate;
        }

        [Fact]
        public void StartsInSetupAnalyzesAPlateIntoASortableResultsTableThenExportsItsAmplitudes()
        {
            string plate = MakePlate();
            // The end-user licence dialog is modal; it is turned off as its setting does for a user who accepted it.
            Type settings = typeof(MainForm).Assembly.GetType("ZenraBex.Properties.Settings");
            settings.GetProperty("ShowEULAMessageForm").SetValue(settings.GetProperty("Default").GetValue(null), false);
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            Exception failure = null;
            // ZenraBex.exe runs as from a shell, without arguments; once its window is up and idle, the checks run in its message loop.
            EventHandler idle = null;
            idle = (s, e) =>
            {
                MainForm form = Application.OpenForms.OfType<MainForm>().FirstOrDefault(f => f.Visible);
                if (form == null) return;
                Application.Idle -= idle;
                try { Check(form, plate); }
                catch (Exception x) { failure = x; }
                finally { form.Close(); }
            };
            var ui = new Thread(() =>
            {
                Application.Idle += idle;
                try { AppDomain.CurrentDomain.ExecuteAssembly(typeof(MainForm).Assembly.Location, new string[0]); }
                catch (Exception x) { failure = failure ?? x; }
            }) { IsBackground = true };
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            Assert.True(ui.Join(TimeSpan.FromMinutes(3)), "The main window did not close (a modal message box?)");
            if (failure != null) ExceptionDispatchInfo.Capture(failure).Throw();
        }

        private static object Private(object o, string name) => o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);

        private static void Check(MainForm form, string plate)
        {
            Assert.Equal(MainForm.AppMode.SETUP, form.QSMode);
            Assert.Equal(96, form.WorkingPlateWellList.Distinct().Count());
            Assert.Equal(96, form.qsPlateCtrl1.tableLayoutPanelPlateLayoutData.Controls.OfType<QSWellInfoCtrl>().Count());

            // An experiment picked in the library: the Summary names its type by the type's own name (default experiments).
            var summary = (RichTextBox)Private(form, "SetupSummaryRichTextBox");
            form.listBoxExperiments.SelectedIndex = form.listBoxExperiments.Items.IndexOf("CNV1");
            Assert.StartsWith("CopyNumberVariation ", summary.Text);
            form.listBoxExperiments.SelectedIndex = form.listBoxExperiments.Items.IndexOf("RED");
            Assert.StartsWith("RareEventDetection ", summary.Text);

            form.CommandLineDrivenOpenPlate(plate);
            // The loaded layout's backup holds a copy of each tile's labels, not the shown tile's own labels.
            var shown = (Label)Private(form.WorkingPlateWellList[0], "labelSampleName");
            var kept = (Label)Private(form.BackupPlateWellList[0], "labelSampleName");
            Assert.NotSame(shown, kept);
            Assert.Equal(shown.Text, kept.Text);
            ((Button)Private(form, "AnalyzeButton")).PerformClick();
            Application.DoEvents();
            Assert.Equal(MainForm.AppMode.ANALYZE, form.QSMode);

            // The whole mini plate selected through its corner header: a row per selected well (channel 1 only in use).
            ((Button)form.QSAnalyzeTableCtrl1.qsMiniPlateCtrl1.tableLayoutPanel1.GetControlFromPosition(0, 0)).PerformClick();
            Application.DoEvents();
            QSTableCtrl table = form.QSAnalyzeTableCtrl1.qsTableCtrl1;
            var positives = (OLVColumn)Private(table, "olvColPositive");
            var rows = table.objectListViewSelectedWells.Objects.Cast<WellView>().ToList();
            Assert.Equal(new[] { "A01", "B01" }, rows.Select(r => r.Well));

            // Sorted by positives through the program's own sort: numbers as numbers, so 50 comes before 100.
            table.SortRowObjectsByValue(positives, SortOrder.Ascending);
            rows = table.objectListViewSelectedWells.Objects.Cast<WellView>().ToList();
            Assert.Equal(new[] { "B01", "A01" }, rows.Select(r => r.Well));
            Assert.Equal(new[] { "50", "100" }, rows.Select(r => positives.GetStringValue(r)));

            // The Ch1 histogram of the selected wells: its bins run from the lowest droplet amplitude to the highest, none past it.
            QSAmplitudeHistogramChartCtrl histogram = form.QSAnalyzeChartsForm1.qsFAM_VICChartsCtrl1.qsFAMHistogramChartCtrl1;
            histogram.UpdatChartSettings();
            var amplitudes = new[] { "A01", "B01" }.SelectMany(w => form.AnalyzedPeakDataSet[Well.ConvertToInt(w)]).Select(e => (double)e.Amplitude0).ToList();
            var bins = histogram.chartAmplitudeHistogram.Series["Default"].Points.Select(p => p.XValue).ToList();
            Assert.Equal(new[] { amplitudes.Min(), amplitudes.Max() }, bins);

            // The manual-clustering tool kit shows with the charts; its Auto button opens the auto-analyze dialog,
            // whose OK applies the choice to the selected wells: Individual Wells takes a manual well back to auto.
            Assert.True(form.ManualClusteringCtrlPanel.Visible && form.manualClusteringCtrl0.Visible);
            Well a01 = form.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[0].w;
            a01.UseManualSetting[0] = true;
            ((Button)Private(form.manualClusteringCtrl0, "buttonAuto")).PerformClick();
            Assert.True(form.AutoModeForm1.Visible);
            form.AutoModeForm1.radioButtonSingleWell.Checked = true;
            form.AutoModeForm1.buttonOK.PerformClick();
            Assert.False(form.AutoModeForm1.Visible);
            Assert.False(a01.UseManualSetting[0]);

            form.SetupButton.PerformClick();
            Application.DoEvents();
            Assert.Equal(MainForm.AppMode.SETUP, form.QSMode);
            ExportsAmplitudes(form, plate);
        }

        // Options, the wells of column 01 selected by a click on its header, Export Amplitude Data and OK in the folder dialog
        // (and in any message box), which opens in the plate's folder: there a file per well with droplets, a line per droplet
        // with its cluster (1 negative, 2 positive), as the -c export writes them.
        private static void ExportsAmplitudes(MainForm form, string plate)
        {
            ((Button)Private(form, "borderlessButtonOptions")).PerformClick();
            var header = form.qsPlateCtrl1.tableLayoutPanelPlateLayoutData.GetControlFromPosition(1, 0);
            foreach (string press in new[] { "OnMouseDown", "OnMouseUp" })
                typeof(Control).GetMethod(press, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(header, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
            var accept = new System.Windows.Forms.Timer { Interval = 500 };
            accept.Tick += (s, e) => { foreach (Form f in Application.OpenForms.OfType<Form>().Where(f => !(f is MainForm)).ToList()) (f.AcceptButton as Button)?.PerformClick(); };
            accept.Start();
            ((Button)Private(form, "borderlessButtonExportAmplitudeData")).PerformClick();
            accept.Dispose();
            string folder = Path.GetDirectoryName(plate);
            Assert.Equal(new[] { "Plate2_A01_Amplitude.csv", "Plate2_B01_Amplitude.csv" }, Directory.GetFiles(folder, "*_Amplitude.csv").Select(Path.GetFileName).OrderBy(n => n));
            string[] lines = File.ReadAllLines(Path.Combine(folder, "Plate2_A01_Amplitude.csv"));
            Assert.Equal("Ch1 Amplitude,Ch2 Amplitude,Cluster", lines[0]);
            Assert.Equal(300, lines.Count(l => l.EndsWith(",,1")));
            Assert.Equal(100, lines.Count(l => l.EndsWith(",,2")));
            Assert.Equal(201, File.ReadAllLines(Path.Combine(folder, "Plate2_B01_Amplitude.csv")).Length);
        }
    }
}

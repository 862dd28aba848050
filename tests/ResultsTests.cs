using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ZenraBex.Tests
{
    // Results from droplet counts as the analysis code computes them through QSAlgorithms. Expected values follow the
    // Poisson figures the program documents: copies per droplet lambda = -ln(negatives / droplets), copies/uL =
    // lambda / droplet volume in uL, 95 % bounds lambda -/+ 1.96 * sqrt(positives / (droplets * negatives)).
    // The audit case sets MainForm.QSMainForm, a static the main window's tests set too: these run with those, not beside them.
    [Collection("MainWindow")]
    public class ResultsTests
    {
        const float Volume = 0.85f; // nL per droplet
        static double Lambda(int pos, int neg) => -Math.Log((double)neg / (pos + neg));
        static double PerUL(double lambda) => lambda / (Volume / 1000.0);
        static void Near(double expected, double actual) => Assert.True(Math.Abs(expected - actual) <= 1e-4 * Math.Abs(expected), $"expected {expected}, got {actual}");

        // The well's channel concentrations as RecalcConcentrationPosNegInfoAndDisplay fills them from its counts.
        static Well CountedWell(string label, int pos0, int neg0, int pos1, int neg1, string type0 = Well.Type_Reference, string type1 = Well.Type_Unknown)
        {
            var w = new Well(label, new[] { type0, type1 }, experimentType: "Copy Number Variation", positives: new[] { pos0, pos1 }, negatives: new[] { neg0, neg1 }, dropletVolume: Volume);
            for (int ch = 0; ch < 2; ch++)
            {
                double max, min;
                w.Concentration[ch] = (float)QSAlgorithms.Concentration(w.Positives[ch], w.Negatives[ch], w.DropletVolume, 1.96, out max, out min);
                w.MaxConfidenceInterval[ch] = (float)max; w.MinConfidenceInterval[ch] = (float)min;
            }
            return w;
        }

        [Theory]
        [InlineData(3000, 9000)]
        [InlineData(150, 14850)]
        [InlineData(11000, 1000)]
        public void ConcentrationFromDropletCounts(int positives, int negatives)
        {
            Well w = CountedWell("A01", positives, negatives, 0, 12000);
            double lambda = Lambda(positives, negatives), sigma = Math.Sqrt((double)positives / ((positives + negatives) * (double)negatives));
            Near(PerUL(lambda), w.Concentration[0].Value);
            Near(PerUL(lambda + 1.96 * sigma), w.MaxConfidenceInterval[0].Value);
            Near(PerUL(lambda - 1.96 * sigma), w.MinConfidenceInterval[0].Value);
            Assert.Equal(0f, w.Concentration[1]);
            Assert.Equal(MathHelper.RoundToSignificantFigures(PerUL(lambda), 3), double.Parse(w.GetConcentration(0)), 6);
        }

        // CNV = (unknown copies / target copies) / (reference copies / reference copy number); ratio = unknown / reference;
        // fractional abundance = 100 * unknown / (unknown + reference). The reference may sit on either channel.
        [Theory]
        [InlineData(Well.Type_Reference, Well.Type_Unknown)]
        [InlineData(Well.Type_Unknown, Well.Type_Reference)]
        public void CopyNumberAndRatioFromTwoChannels(string type0, string type1)
        {
            Well w = CountedWell("B03", 2500, 9500, 4200, 7800, type0, type1);
            double l0 = Lambda(2500, 9500), l1 = Lambda(4200, 7800);
            double reference = type0 == Well.Type_Reference ? l0 : l1, unknown = type0 == Well.Type_Reference ? l1 : l0;
            QSAlgorithms.InvertRatioCharts = false;
            QSAlgorithms.CalculateAllCNVValues(new ArrayList { w });
            QSAlgorithms.CalculateAllRatioValues(new ArrayList { w });
            Near(unknown / w.TargetCopyNumber / (reference / w.ReferenceCopyNumber), w.CNV.Value);
            Near(2 * unknown / reference, w.CNV.Value);
            Assert.True(w.CNVMin < w.CNV && w.CNV < w.CNVMax);
            Near(unknown / reference, w.Ratio.Value);
            Assert.True(w.RatioMin < w.Ratio && w.Ratio < w.RatioMax);
            Near(100 * unknown / (unknown + reference), w.Ratio2.Value);
        }

        // The gene-expression export: a well with a channel not used keeps the table's columns, as the others do.
        [Fact]
        public void GeneExpressionRowsKeepTheTablesColumns()
        {
            Well used = CountedWell("A01", 3000, 9000, 1500, 10500), unused = CountedWell("A02", 3000, 9000, 0, 0, Well.Type_Unknown, "Not Used");
            string file = Path.Combine(Path.GetTempPath(), "zb_gene.csv");
            Assert.True(GeneExpressionExport.ExportGeneExpressionFile(file, "P", new ArrayList { used, unused }));
            string[] lines = File.ReadAllLines(file);
            Assert.All(lines, l => Assert.Equal(22, l.Count(c => c == ',')));
        }

        // A merged well pools its wells' droplets; its real-world bounds are mean -/+ t(0.975, n-1) * SD / sqrt(n) of
        // the wells' own concentrations (t = 4.303 for three wells).
        [Fact]
        public void MergedWellFromItsWells()
        {
            var wells = new List<Well> { CountedWell("C01", 3000, 9000, 1500, 10500), CountedWell("C02", 3300, 8900, 1650, 10550), CountedWell("C03", 2800, 9400, 1400, 10800) };
            Well first = wells[0], merged = new Well("M01");
            merged.DropletVolume = first.DropletVolume; merged.ReferenceCopyNumber = first.ReferenceCopyNumber; merged.TargetCopyNumber = first.TargetCopyNumber;
            QSAlgorithms.InvertRatioCharts = false;
            QSAlgorithms.CalculateStatsForSelectedMergedWells(new List<List<Well>> { wells }, new List<Well> { merged }, true, true);

            int[] pos = { 3000 + 3300 + 2800, 1500 + 1650 + 1400 }, neg = { 9000 + 8900 + 9400, 10500 + 10550 + 10800 };
            for (int ch = 0; ch < 2; ch++)
            {
                Assert.Equal(pos[ch], merged.Positives[ch]);
                Assert.Equal(neg[ch], merged.Negatives[ch]);
                Near(PerUL(Lambda(pos[ch], neg[ch])), merged.Concentration[ch].Value);
                double[] each = wells.Select(w => PerUL(Lambda(w.Positives[ch], w.Negatives[ch]))).ToArray();
                double mean = each.Average(), sd = Math.Sqrt(each.Sum(c => (c - mean) * (c - mean)) / (each.Length - 1));
                Near(mean + 4.303 * sd / Math.Sqrt(3), merged.RWMaxConfidenceInterval[ch].Value);
                Near(mean - 4.303 * sd / Math.Sqrt(3), merged.RWMinConfidenceInterval[ch].Value);
            }
            Near(2 * Lambda(pos[1], neg[1]) / Lambda(pos[0], neg[0]), merged.CNV.Value);
            Near(Lambda(pos[1], neg[1]) / Lambda(pos[0], neg[0]), merged.Ratio.Value);
        }

        // A sample name typed in the well editor and applied to the selected well: in regulated mode (the setting the
        // program reads, QSApplicationSettings.IsRegulatory) the edit adds its entry to the plate's audit trail under the
        // user's name; out of it, none. The main window here only holds the plate, its well editor, the audit manager and the
        // cartridge list the edit reads (its constructor, with the instrument and sign-in start, is not run).
        [Fact]
        public void SetupEditAddsAuditEntryInRegulatedMode()
        {
            Exception failure = null;
            var ui = new Thread(() => { try { EditSetup(); } catch (Exception e) { failure = e; } });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            ui.Join();
            if (failure != null) ExceptionDispatchInfo.Capture(failure).Throw();
        }

        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);

        private static void EditSetup()
        {
            MainForm previous = MainForm.QSMainForm, main = (MainForm)FormatterServices.GetUninitializedObject(typeof(MainForm));
            GC.SuppressFinalize(main);
            FieldInfo ambient = typeof(AmbientContext.MainForm).GetField("_ambientContext", BindingFlags.NonPublic | BindingFlags.Static);
            object previousAmbient = ambient.GetValue(null);
            MainForm.QSMainForm = main;
            AmbientContext.MainForm.QSMainForm = main;
            var audit = main.m_p21CFR11FunctionalityMgr = new QS21CFR11FunctionalityManager();
            main.ExperimentImageList = new ImageList();
            typeof(MainForm).GetField("comboBoxCartridgePartNumber", Any).SetValue(main, new ComboBox());
            main.qsPlateCtrl1 = new QSPlateCtrl();
            var editor = main.QSWellEditorForm1 = new QSWellEditorForm(main);
            bool was = QSApplicationSettings.IsRegulatory;
            try
            {
                var a01 = (QSWellInfoCtrl)main.qsPlateCtrl1.tableLayoutPanelPlateLayoutData.GetControlFromPosition(1, 1);
                Assert.Equal("A01", a01.w.FixedLabel);
                main.qsPlateCtrl1.selectedPlateWellList.Add(a01);
                Action<string> edit = name =>
                {
                    Get<CheckBox>(editor, "checkBoxSampleName").Checked = true;
                    Get<TextBox>(editor, "TextBoxSampleName").Text = name;
                    typeof(QSWellEditorForm).GetMethod("fillInWellInfo", Any).Invoke(editor, null);
                    Assert.Equal(name, a01.w.SampleName);
                };
                QSApplicationSettings.IsRegulatory = false;
                edit("Patient 6");
                Assert.Equal("", audit.PlateLogEntries);

                QSApplicationSettings.IsRegulatory = true;
                audit.SetExistingLogEntries("2026-01-01 00:00:00 admin: Plate created.");
                edit("Patient 7");
                string[] lines = audit.PlateLogEntries.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                Assert.Equal(2, lines.Length);
                Assert.Equal("2026-01-01 00:00:00 admin: Plate created.", lines[0]);
                Assert.EndsWith(" " + Environment.UserName + ": Sample name changed from 'Patient 6' to 'Patient 7' for well A01.", lines[1]);
            }
            finally
            {
                QSApplicationSettings.IsRegulatory = was;
                MainForm.QSMainForm = previous;
                ambient.SetValue(null, previousAmbient);
                editor.Dispose();
                main.qsPlateCtrl1.Dispose();
            }
        }

        // The run's events log: the run's string source feeds a Log whose file destination is <plate>.log; lines reach
        // the file on the log's interval, and the rest when the log is flushed and closed at the end of the run.
        [Fact]
        public void RunLogWrittenToItsFile()
        {
            string folder = Path.Combine(Path.GetTempPath(), "ResultsTests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, "Plate1.log");
            File.WriteAllText(path, "an earlier run" + Environment.NewLine);
            var source = (ILogSource)Activator.CreateInstance(typeof(Log).Assembly.GetType("ZenraBex.StringLogSource"));
            MethodInfo write = source.GetType().GetMethod("Log");
            var log = new Log(3000) { Interval = 200 };
            log.AddLogSource(source);
            log.AddLogDestination(new FileLogDestination(path, false));
            log.Start();
            write.Invoke(source, new object[] { "** STARTING RUN **" });
            DateTime until = DateTime.Now.AddSeconds(10);
            while (!File.ReadAllText(path).Contains("** STARTING RUN **") && DateTime.Now < until) Thread.Sleep(50);
            Assert.Contains("** STARTING RUN **", File.ReadAllText(path));
            write.Invoke(source, new object[] { "Well A01 done." });
            log.Dispose();
            string[] lines = File.ReadAllLines(path);
            Assert.Equal(2, lines.Length);
            Assert.EndsWith(" ** STARTING RUN **", lines[0]);
            Assert.EndsWith(" Well A01 done.", lines[1]);
            DateTime stamp = DateTime.ParseExact(lines[0].Substring(0, 23), "yyyy-MM-dd HH:mm:ss.fff", null);
            Assert.True(Math.Abs((DateTime.Now - stamp).TotalMinutes) < 1);
            Directory.Delete(folder, true);
        }
    }
}

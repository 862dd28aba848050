// Stands in for the native DravaRel engine: QLEventDetection, which turns the raw droplet signal into
// droplet events and gates, thresholds, clusters and quantifies them. Plain algorithms:
// - a raw buffer holds the channels one after the other (as QLBFileAccess.ReadRawData gives them); the baseline is the mean of the lowest fifth of
//   each buffer, the noise its standard deviation; an event is a run of samples in which any channel is
//   above baseline + sigmaMultiplier * noise + fixedOffset; per channel the amplitude is the peak height
//   above baseline, the width the number of samples at or above half of it, the quality the symmetry of
//   the rise and fall around the peak; amplitudes are then colour compensated as a row times the matrix (as ColorCalibration builds it);
// - gating flags per channel: 1 min amplitude, 2 width, 4 quality, 8 vertical streak (runs of consecutive
//   events whose width lies far from the median); auto gates (the smallest normal float) are estimated
//   as median -/+ sigmaMultiplier * robust sigma, per amplitude bin for the adaptive width gates;
// - threshold: Otsu split of the accepted amplitudes, its confidence from the separation of the two
//   populations (one population: above it); cluster calls from the two thresholds;
// - C0 = -ln(negatives / total) / droplet volume (copies per uL), Wilson interval for 95 % or 68 %.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace DravaRel
{
    internal unsafe sealed class EventDetector
    {
        public const float AutoEstimate = 1.1754944E-38f;
        public const uint GateMinAmplitude = 1, GateWidth = 2, GateQuality = 4, GateVerticalStreak = 8;
        const int Bins = 5, MinEventsPerBin = 250;

        public struct Event { public uint Timestamp; public float[] Amplitude, Width, Quality; }
        struct Baseline { public double Sum, SumSq, Min, Max, InitialSum; public int Processed, Used, InitialCount; }

        readonly QLEventDetection* q;
        public int NumChannels => q->mNumChannels;
        public int[] AssayType;
        public float[] Matrix;
        float[] trigSigma, trigOffset, minAmp, minWidth, maxWidth, widthSigma, minQuality, vsAmp, vsWidth, vsSigma;
        float[] usedMinWidth, usedMaxWidth, usedQuality;
        float[][] binMin, binMax, binAmp;
        public List<Event> Events = new List<Event>();
        public uint[][] Flags;
        public byte[] Calls;
        public float[] Thresholds;
        uint numVerticalStreaks;
        Baseline[] baseline;
        string rejectedCsv;
        double[] filter;
        List<ushort>[] tail;
        double[] level, b;
        long samplesSeen;

        public EventDetector(QLEventDetection* qm, int numChannels)
        {
            q = qm;
            q->mNumChannels = Math.Max(1, Math.Min(2, numChannels));
            Initialize();
        }

        public int Initialize()
        {
            int n = NumChannels;
            Func<float, float[]> all = v => Enumerable.Repeat(v, n).ToArray();
            AssayType = new int[n];
            Matrix = new float[n * n];
            for (int i = 0; i < n; i++) Matrix[i * n + i] = 1f;
            trigSigma = all(3f); trigOffset = all(100f);
            minAmp = all(q->mInstrumentType == 1 ? 250f : 500f);
            minWidth = all(AutoEstimate); maxWidth = all(AutoEstimate); widthSigma = all(q->mExperimentType == 2 ? 2.5f : 3.5f);
            minQuality = all(AutoEstimate); vsAmp = all(2f); vsWidth = all(2f); vsSigma = all(2f);
            usedMinWidth = new float[n]; usedMaxWidth = new float[n]; usedQuality = new float[n];
            binMin = null; binMax = null; binAmp = null;
            Events.Clear(); Calls = new byte[0]; Flags = new uint[n][]; Thresholds = new float[n];
            for (int c = 0; c < n; c++) Flags[c] = new uint[0];
            baseline = new Baseline[n + 1];
            tail = Enumerable.Range(0, n).Select(c => new List<ushort>()).ToArray(); samplesSeen = 0; level = null; numVerticalStreaks = 0;
            if (q->mSamplingRate == 0) q->mSamplingRate = 100000;
            q->mNumEvents = q->mNumRejectedPeaks = q->mNumSaturatedPeaks = 0;
            return 0;
        }

        public int SetInstrumentType(int type)
        {
            if (type < 0 || type > 1) return -1;
            q->mInstrumentType = type;
            for (int c = 0; c < NumChannels; c++) minAmp[c] = type == 1 ? 250f : 500f;
            return 0;
        }

        public int SetExperimentType(int type)
        {
            if (type < 0 || type > 2) return -1;
            q->mExperimentType = type;
            for (int c = 0; c < NumChannels; c++) widthSigma[c] = type == 2 ? 2.5f : 3.5f;
            return 0;
        }

        bool Bad(int ch) => ch < 0 || ch >= NumChannels;
        public int SetTrigger(int ch, float sigma, float offset) { if (Bad(ch)) return -1; trigSigma[ch] = sigma; trigOffset[ch] = offset; return 0; }
        public int GetTrigger(int ch, float* sigma, float* offset) { if (Bad(ch)) return -1; *sigma = trigSigma[ch]; *offset = trigOffset[ch]; return 0; }
        public int SetMinAmplitude(int ch, float v) { if (Bad(ch)) return -1; minAmp[ch] = v; return 0; }
        public int GetMinAmplitude(int ch, float* v) { if (Bad(ch)) return -1; *v = minAmp[ch]; return 0; }
        public int SetWidth(int ch, float min, float max, float sigma) { if (Bad(ch)) return -1; minWidth[ch] = min; maxWidth[ch] = max; widthSigma[ch] = sigma; return 0; }
        public int GetWidth(int ch, float* min, float* max, float* sigma)
        {
            if (Bad(ch)) return -1;
            *min = usedMaxWidth[ch] > 0 ? usedMinWidth[ch] : minWidth[ch];
            *max = usedMaxWidth[ch] > 0 ? usedMaxWidth[ch] : maxWidth[ch];
            *sigma = widthSigma[ch];
            return 0;
        }
        public int SetQuality(int ch, float v) { if (Bad(ch)) return -1; minQuality[ch] = v; return 0; }
        public int GetQuality(int ch, float* v) { if (Bad(ch)) return -1; *v = usedQuality[ch] > 0 ? usedQuality[ch] : minQuality[ch]; return 0; }
        public int SetVerticalStreak(int ch, float a, float w, float s) { if (Bad(ch)) return -1; vsAmp[ch] = a; vsWidth[ch] = w; vsSigma[ch] = s; return 0; }
        public int GetVerticalStreak(int ch, float* a, float* w, float* s) { if (Bad(ch)) return -1; *a = vsAmp[ch]; *w = vsWidth[ch]; *s = vsSigma[ch]; return 0; }
        public int GetAdaptiveWidthGates(int ch, float* mins, float* maxs, float* amps)
        {
            if (Bad(ch) || binMin == null) return -1;
            for (int b = 0; b < Bins; b++) { mins[b] = binMin[ch][b]; maxs[b] = binMax[ch][b]; amps[b] = binAmp[ch][b]; }
            return 0;
        }
        public uint NumVerticalStreaks => numVerticalStreaks;

        public int SetRejectedPeakCSV(string path) { rejectedCsv = path; File.WriteAllText(path, "Timestamp,Channel,Amplitude0,Amplitude1\r\n"); return 0; }

        public int SetCustomDigitalFilterCSV(string path)
        {
            if (!File.Exists(path)) return -1;
            var taps = File.ReadAllText(path).Split(new[] { ',', ';', '\r', '\n', ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(s => double.Parse(s, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
            if (taps.Length == 0 || taps.Length > 61) return -1;
            double sum = taps.Sum();
            filter = taps.Select(t => sum != 0 ? t / sum : t).ToArray();
            return 0;
        }

        // ---- detection ----

        /// <summary>Appends a buffer (channel 0 samples, then channel 1 samples); a null buffer ends the data and flushes the last event.</summary>
        public int DetectEvents(ushort* data, uint samplesPerChannel, uint* numEvents)
        {
            int n = NumChannels;
            if (data != null) for (int c = 0; c < n; c++) for (long i = 0; i < samplesPerChannel; i++) tail[c].Add(data[c * (long)samplesPerChannel + i]);
            int len = tail[0].Count;
            if (len > 0)
            {
                var x = new double[n][];
                var sat = new bool[n][];
                for (int c = 0; c < n; c++)
                {
                    x[c] = new double[len]; sat[c] = new bool[len];
                    for (int i = 0; i < len; i++) { ushort v = tail[c][i]; x[c][i] = v; sat[c][i] = v == ushort.MaxValue; }
                    if (filter != null) x[c] = Filter(x[c]);
                }
                // the baseline of a short buffer is the one of the buffer before
                if (level == null || len >= 1000) { level = new double[n]; b = new double[n]; }
                for (int c = 0; c < n && level[c] == 0; c++)
                {
                    // the lowest fifth of the samples (counted through a histogram of the 16-bit values)
                    var hist = new int[65536];
                    foreach (double v in x[c]) hist[(int)Math.Max(0, Math.Min(65535, v))]++;
                    double s = 0, ss = 0; int k = 0, want = Math.Max(1, len / 5);
                    for (int v = 0; v < 65536 && k < want; v++) { int m = Math.Min(hist[v], want - k); s += (double)m * v; ss += (double)m * v * v; k += m; }
                    b[c] = s / k;
                    level[c] = b[c] + trigSigma[c] * Math.Max(Math.Sqrt(Math.Max(0, ss / k - b[c] * b[c])), 1) + trigOffset[c];
                }
                Func<int, bool> above = i => { for (int c = 0; c < n; c++) if (x[c][i] > level[c]) return true; return false; };
                int end = len;
                if (data != null) while (end > 0 && (above(end - 1) || (end > 1 && above(end - 2)))) end--;   // keep an unfinished event for the next buffer
                // an event ends after two samples below the trigger, so noise at its edges does not split it
                int start = -1, last = -1;
                for (int i = 0; i <= end; i++)
                {
                    bool on = i < end && above(i);
                    if (on) { if (start < 0) start = i; last = i; }
                    else if (start >= 0 && (i - last >= 2 || i == end)) { AddEvent(x, sat, b, start, last); start = -1; }
                    if (!on && start < 0 && i < end) Accumulate(x, b, i);
                }
                samplesSeen += end;
                foreach (var t in tail) t.RemoveRange(0, data == null ? t.Count : end);
            }
            q->mNumEvents = (uint)Events.Count;
            ResizeResults();
            *numEvents = q->mNumEvents;
            return 0;
        }

        double[] Filter(double[] x)
        {
            var y = new double[x.Length]; int h = filter.Length / 2;
            for (int i = 0; i < x.Length; i++)
            {
                double s = 0;
                for (int k = 0; k < filter.Length; k++) s += filter[k] * x[Math.Min(x.Length - 1, Math.Max(0, i + k - h))];
                y[i] = s;
            }
            return y;
        }

        void Accumulate(double[][] x, double[] b, int i)
        {
            double sum = 0;
            for (int c = 0; c <= NumChannels; c++)
            {
                double v = c < NumChannels ? x[c][i] : sum;
                if (c < NumChannels) sum += v;
                ref Baseline bl = ref baseline[c];
                if (bl.Used == 0) { bl.Min = v; bl.Max = v; }
                bl.Sum += v; bl.SumSq += v * v; bl.Used++; bl.Processed++;
                bl.Min = Math.Min(bl.Min, v); bl.Max = Math.Max(bl.Max, v);
                if (samplesSeen + i < 2L * q->mSamplingRate) { bl.InitialSum += v; bl.InitialCount++; }
            }
        }

        void AddEvent(double[][] x, bool[][] sat, double[] b, int s, int e)
        {
            int n = NumChannels, saturated = 0;
            var ev = new Event { Amplitude = new float[2], Width = new float[2], Quality = new float[2] };
            var raw = new double[n];
            int peakAll = s;
            for (int c = 0; c < n; c++)
            {
                int p = s; bool isSat = false;
                for (int i = s; i <= e; i++) { if (x[c][i] > x[c][p]) p = i; isSat |= sat[c][i]; }
                if (isSat) saturated++;
                raw[c] = x[c][p] - b[c];
                if (c == 0 || raw[c] > raw[0]) peakAll = p;
                int w = 0;
                for (int i = s; i <= e; i++) if (x[c][i] - b[c] >= raw[c] / 2) w++;
                ev.Width[c] = w;
                ev.Quality[c] = e > s ? (float)(1.0 - Math.Abs((p - s) - (e - p)) / (double)(e - s)) : 0f;
                baseline[c].Processed += e - s + 1;
            }
            baseline[n].Processed += e - s + 1;
            ev.Timestamp = (uint)(samplesSeen + peakAll);
            for (int c = 0; c < n; c++)
            {
                double a = 0;
                for (int k = 0; k < n; k++) a += raw[k] * Matrix[k * n + c];
                ev.Amplitude[c] = (float)a;
            }
            if (saturated >= n)
            {
                q->mNumRejectedPeaks++;
                if (rejectedCsv != null) File.AppendAllText(rejectedCsv, string.Format(System.Globalization.CultureInfo.InvariantCulture,
                    "{0},{1},{2},{3}\r\n", ev.Timestamp, saturated, raw[0], n > 1 ? raw[1] : 0));
                return;
            }
            if (saturated > 0) q->mNumSaturatedPeaks++;
            Events.Add(ev);
        }

        void ResizeResults()
        {
            int count = Events.Count;
            for (int c = 0; c < NumChannels; c++) if (Flags[c].Length != count) Array.Resize(ref Flags[c], count);
            if (Calls.Length != count) Array.Resize(ref Calls, count);
        }

        public int GetCumulativeBaselineInfo(int ch, float* mean, float* sd, float* min, float* max, float* initial, int* processed, int* used)
        {
            int c = ch == -1 ? NumChannels : ch;
            if (c < 0 || c > NumChannels) return -1;
            Baseline bl = baseline[c];
            if (bl.Used == 0) return -1;
            double m = bl.Sum / bl.Used;
            *mean = (float)m; *sd = (float)Math.Sqrt(Math.Max(0, bl.SumSq / bl.Used - m * m));
            *min = (float)bl.Min; *max = (float)bl.Max;
            *initial = bl.InitialCount > 0 ? (float)(bl.InitialSum / bl.InitialCount) : (float)m;
            *processed = bl.Processed; *used = bl.Used;
            return 0;
        }

        // ---- events in and out (28-byte records: timestamp, then amplitude, width, quality per channel) ----

        public int GetEvents(byte* buffer, uint count)
        {
            if (count > Events.Count) return -1;
            float* f = (float*)buffer;
            for (int i = 0; i < count; i++, f += 7)
            {
                Event ev = Events[i];
                *(uint*)f = ev.Timestamp;
                for (int c = 0; c < 2; c++) { f[1 + 3 * c] = ev.Amplitude[c]; f[2 + 3 * c] = ev.Width[c]; f[3 + 3 * c] = ev.Quality[c]; }
            }
            return 0;
        }

        public int PopulateEvents(byte* buffer, uint count)
        {
            Events.Clear();
            float* f = (float*)buffer;
            for (int i = 0; i < count; i++, f += 7)
                Events.Add(new Event { Timestamp = *(uint*)f, Amplitude = new[] { f[1], f[4] }, Width = new[] { f[2], f[5] }, Quality = new[] { f[3], f[6] } });
            for (int c = 0; c < NumChannels; c++) Flags[c] = new uint[count];
            Calls = new byte[count];
            q->mNumEvents = count;
            return 0;
        }

        public int GetFlags(int ch, uint* flags, uint count) { if (Bad(ch) || count > Flags[ch].Length) return -1; for (int i = 0; i < count; i++) flags[i] = Flags[ch][i]; return 0; }
        public int SetFlags(int ch, uint* flags, uint count) { if (Bad(ch) || count < Events.Count) return -1; for (int i = 0; i < Events.Count; i++) Flags[ch][i] = flags[i]; return 0; }
        public int GetCalls(byte* calls, uint count) { if (count > Calls.Length) return -1; for (int i = 0; i < count; i++) calls[i] = Calls[i]; return 0; }
        public int SetCalls(byte* calls, uint count) { if (count < Events.Count) return -1; for (int i = 0; i < Events.Count; i++) Calls[i] = calls[i]; return 0; }

        // ---- gating ----

        public int ResetFlags() { for (int c = 0; c < NumChannels; c++) Array.Clear(Flags[c], 0, Flags[c].Length); numVerticalStreaks = 0; return 0; }

        bool Accepted(int i) { for (int c = 0; c < NumChannels; c++) if (Flags[c][i] != 0) return false; return true; }

        static bool Auto(float v) => v <= 2 * AutoEstimate;

        static void Spread(IEnumerable<float> values, out double median, out double sigma, double floor = 1)
        {
            var v = values.OrderBy(a => a).ToArray();
            median = v.Length > 0 ? v[v.Length / 2] : 0;
            double m = median;
            var dev = v.Select(a => Math.Abs(a - m)).OrderBy(a => a).ToArray();
            sigma = dev.Length > 0 ? Math.Max(floor, 1.4826 * dev[dev.Length / 2]) : 0;
        }

        public int ApplyGating(int keepExisting, uint mask)
        {
            int n = NumChannels, count = Events.Count;
            if (keepExisting == 0) for (int c = 0; c < n; c++) for (int i = 0; i < count; i++) Flags[c][i] &= ~(mask & 0xF);
            binMin = new float[n][]; binMax = new float[n][]; binAmp = new float[n][];
            var widthBad = new bool[count];
            for (int c = 0; c < n; c++)
            {
                var ampOk = Enumerable.Range(0, count).Where(i => Events[i].Amplitude[c] >= minAmp[c]).ToArray();
                double med, sig;
                Spread(ampOk.Select(i => Events[i].Width[c]), out med, out sig);
                usedMinWidth[c] = Auto(minWidth[c]) ? (float)Math.Max(0, med - widthSigma[c] * sig) : minWidth[c];
                usedMaxWidth[c] = Auto(maxWidth[c]) ? (float)(med + widthSigma[c] * sig) : maxWidth[c];
                double qmed, qsig;
                Spread(ampOk.Select(i => Events[i].Quality[c]), out qmed, out qsig, 0.1);
                usedQuality[c] = Auto(minQuality[c]) ? (float)Math.Max(0.05, Math.Min(1, qmed - 3 * qsig)) : minQuality[c];
                // adaptive width gates: five amplitude bins of equal event count
                var byAmp = ampOk.OrderBy(i => Events[i].Amplitude[c]).ToArray();
                binMin[c] = new float[Bins]; binMax[c] = new float[Bins]; binAmp[c] = new float[Bins];
                var gateOf = new Dictionary<int, int>();
                for (int b = 0; b < Bins; b++)
                {
                    var part = byAmp.Skip(b * byAmp.Length / Bins).Take((b + 1) * byAmp.Length / Bins - b * byAmp.Length / Bins).ToArray();
                    binAmp[c][b] = part.Length > 0 ? Events[part[0]].Amplitude[c] : 0f;
                    binMin[c][b] = usedMinWidth[c]; binMax[c][b] = usedMaxWidth[c];
                    if (part.Length >= MinEventsPerBin && Auto(minWidth[c]))
                    {
                        Spread(part.Select(i => Events[i].Width[c]), out med, out sig);
                        binMin[c][b] = (float)Math.Max(0, med - widthSigma[c] * sig); binMax[c][b] = (float)(med + widthSigma[c] * sig);
                    }
                    foreach (int i in part) gateOf[i] = b;
                }
                for (int i = 0; i < count; i++)
                {
                    Event ev = Events[i];
                    int b; gateOf.TryGetValue(i, out b);
                    bool wBad = ev.Width[c] < binMin[c][b] || ev.Width[c] > binMax[c][b];
                    widthBad[i] |= wBad;
                    if ((mask & GateMinAmplitude) != 0 && ev.Amplitude[c] < minAmp[c]) Flags[c][i] |= GateMinAmplitude;
                    if ((mask & GateWidth) != 0 && wBad) Flags[c][i] |= GateWidth;
                    if ((mask & GateQuality) != 0 && ev.Quality[c] < usedQuality[c]) Flags[c][i] |= GateQuality;
                }
            }
            if ((mask & GateVerticalStreak) != 0)
            {
                // a vertical streak: at least vsAmp consecutive events whose width lies more than
                // vsSigma robust sigmas from the median width
                double med, sig;
                Spread(Events.Select(e => e.Width[0]), out med, out sig);
                int run = 0, minRun = Math.Max(2, (int)vsAmp[0]);
                for (int i = 0; i <= count; i++)
                {
                    bool odd = i < count && Math.Abs(Events[i].Width[0] - med) > vsSigma[0] * vsWidth[0] * sig;
                    if (odd) { run++; continue; }
                    if (run >= minRun)
                    {
                        numVerticalStreaks++;
                        for (int k = i - run; k < i; k++) for (int c = 0; c < n; c++) Flags[c][k] |= GateVerticalStreak;
                    }
                    run = 0;
                }
            }
            return 0;
        }

        public int GatedEventCount(int ch, uint mask)
        {
            if (Bad(ch)) return 0;
            int k = 0;
            for (int i = 0; i < Events.Count; i++) if ((Flags[ch][i] & mask) == 0) k++;
            return k;
        }

        // ---- thresholds, clusters, concentration ----

        public int EstimateThreshold(int ch, float* threshold, float* confidence)
        {
            if (Bad(ch)) return -1;
            var a = Enumerable.Range(0, Events.Count).Where(Accepted).Select(i => (double)Events[i].Amplitude[ch]).OrderBy(v => v).ToArray();
            if (a.Length < 10) return -1;
            // Otsu: the split that maximises the between-class variance
            double total = a.Sum(), left = 0, best = -1; int split = 1;
            for (int i = 1; i < a.Length; i++)
            {
                left += a[i - 1];
                double w0 = i, w1 = a.Length - i, m0 = left / w0, m1 = (total - left) / w1;
                double between = w0 * w1 * (m1 - m0) * (m1 - m0);
                if (between > best) { best = between; split = i; }
            }
            Func<int, int, double[]> stat = (s, e) => { double m = 0; for (int i = s; i < e; i++) m += a[i]; m /= e - s; double v = 0; for (int i = s; i < e; i++) v += (a[i] - m) * (a[i] - m); return new[] { m, Math.Sqrt(v / (e - s)) }; };
            var lo = stat(0, split); var hi = stat(split, a.Length);
            double separation = (hi[0] - lo[0]) / (lo[1] + hi[1] + 1e-9);
            if (separation >= 4)
            {
                *threshold = (float)(lo[0] + (hi[0] - lo[0]) * (lo[1] + 1e-9) / (lo[1] + hi[1] + 2e-9));
                *confidence = (float)Math.Min(1.0, separation / (separation + 1));
            }
            else
            {
                var all = stat(0, a.Length);
                *threshold = (float)(all[0] + 6 * Math.Max(all[1], 1));
                *confidence = 0.5f;
            }
            return 0;
        }

        public int ApplyThreshold(int ch, float threshold, uint* negatives, uint* positives)
        {
            if (Bad(ch)) return -1;
            uint lo = 0, hi = 0;
            for (int i = 0; i < Events.Count; i++) if (Accepted(i)) { if (Events[i].Amplitude[ch] <= threshold) lo++; else hi++; }
            *negatives = lo; *positives = hi;
            return 0;
        }

        public int ClusterEvents(float* confidence, int* wasThresholded)
        {
            int n = NumChannels;
            float conf = 1f;
            for (int c = 0; c < n; c++)
            {
                float t, k;
                if (EstimateThreshold(c, &t, &k) != 0) { t = float.MaxValue; k = 0; }
                Thresholds[c] = t; conf = Math.Min(conf, k);
            }
            for (int i = 0; i < Events.Count; i++)
            {
                if (!Accepted(i)) { Calls[i] = 0; continue; }
                bool p0 = Events[i].Amplitude[0] > Thresholds[0], p1 = n > 1 && Events[i].Amplitude[1] > Thresholds[1];
                Calls[i] = (byte)(p0 ? (p1 ? 3 : 2) : (p1 ? 4 : 1));
            }
            *confidence = conf; *wasThresholded = 1;
            return 0;
        }

        public int ApplyClusters(int ch, uint* negatives, uint* positives, bool useHighNibble)
        {
            if (Bad(ch)) return -1;
            uint lo = 0, hi = 0;
            for (int i = 0; i < Events.Count && i < Calls.Length; i++)
            {
                if (!Accepted(i)) continue;
                int call = useHighNibble ? Calls[i] >> 4 : Calls[i] & 15;
                if (call < 1 || call > 4) continue;
                bool pos = ch == 0 ? (call == 2 || call == 3) : (call == 3 || call == 4);
                if (pos) hi++; else lo++;
            }
            *negatives = lo; *positives = hi;
            return 0;
        }

        public static int EstimateC0(uint negatives, uint positives, float* c0, float* lower, float* upper, float dropletVolume, uint confidence)
        {
            double n = (double)negatives + positives;
            if (n == 0 || negatives == 0 || dropletVolume < 0.05f || dropletVolume > 2f) return -1;
            double v = dropletVolume * 1e-3, p = positives / n, z = confidence == 1 ? 1.0 : 1.96;
            double d = 1 + z * z / n, centre = (p + z * z / (2 * n)) / d, half = z * Math.Sqrt(p * (1 - p) / n + z * z / (4 * n * n)) / d;
            double plo = Math.Max(0, centre - half), phi = Math.Min(1 - 0.5 / n, centre + half);
            *c0 = (float)(-Math.Log(1 - p) / v);
            *lower = (float)(-Math.Log(1 - plo) / v);
            *upper = (float)(-Math.Log(1 - phi) / v);
            return 0;
        }
    }
}

using System;
using System.Diagnostics;

namespace ZenraBex
{
    /// <summary>
    /// Simulated detector: replays a well's raw data from a .qlb file as interleaved frames
    /// (one value per channel) at the file's sample rate while acquisition runs.
    /// </summary>
    public class Detector
    {
        // Largest block returned by one GetData (64 KiB of data).
        public const int MaxValuesPerRead = 32768;

        private ushort[] _data = new ushort[0];
        private int _channels = 1;
        private double _sampleRate;
        private int _position;
        private Stopwatch _stopwatch = new Stopwatch();

        public void LoadQlb(QLBFileAccess qlb)
        {
            var content = qlb.FileContent;
            uint count = content.RawData_Entry.ValueCount;
            _channels = Math.Max(1, (int)content.DataAcquisitionParameters.NbChannels);
            _sampleRate = content.DataAcquisitionParameters.SampleRate;
            uint perChannel = count / (uint)_channels;
            var raw = new ushort[count];
            qlb.ReadRawData(raw, count * 2, 0, perChannel);

            // ReadRawData returns the channels one after the other; the detector sends frames.
            _data = new ushort[perChannel * _channels];
            for (int i = 0; i < perChannel; i++)
                for (int c = 0; c < _channels; c++)
                    _data[i * _channels + c] = raw[c * perChannel + i];
            _position = 0;
        }

        public void ClearQlb()
        {
            _data = new ushort[0];
            _position = 0;
            if (_stopwatch.IsRunning)
                _stopwatch.Restart();
            else
                _stopwatch.Reset();
        }

        public void Start()
        {
            _stopwatch.Start();
        }

        public void Stop()
        {
            _stopwatch.Stop();
        }

        public void Reset()
        {
            _stopwatch.Reset();
            _position = 0;
        }

        // Values that have passed the detector so far (whole frames).
        private int Acquired
        {
            get
            {
                if (_sampleRate <= 0)
                    return _stopwatch.ElapsedTicks > 0 ? _data.Length : 0;
                double frames = _stopwatch.Elapsed.TotalSeconds * _sampleRate;
                return (int)Math.Min(_data.Length, Math.Floor(frames) * _channels);
            }
        }

        /// <summary>
        /// well: values still in the well (not yet acquired); tube: values acquired and not yet read.
        /// </summary>
        public void GetStatus(out int well, out int tube)
        {
            int acquired = Acquired;
            well = _data.Length - acquired;
            tube = acquired - _position;
        }

        public ushort[] GetData()
        {
            int count = Math.Min(Acquired - _position, MaxValuesPerRead - MaxValuesPerRead % _channels);
            var result = new ushort[count];
            Array.Copy(_data, _position, result, 0, count);
            _position += count;
            return result;
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

namespace ZenraBex
{
    /// <summary>Something that hands over the log entries gathered since it was last asked (null or empty when none).</summary>
    public interface ILogSource
    {
        LogEntries LogEntries();
    }

    /// <summary>Something that takes a batch of log entries.</summary>
    public interface ILogDestination
    {
        void LogEntries(LogEntries Logs);
    }

    /// <summary>A batch of timestamped log messages, each optionally tagged with the thread that wrote it.</summary>
    public class LogEntries : IDisposable
    {
        private class Entry { public DateTime? Time; public string Message, ThreadName; public int ThreadIndex = -1; }
        private List<Entry> entries = new List<Entry>();

        public LogEntries() { }

        /// <summary>A copy of the entries of other.</summary>
        public LogEntries(LogEntries other) { Add(other); }

        public int Count { get { return entries.Count; } }

        public void Add(DateTime time, string message) { entries.Add(new Entry { Time = time, Message = message }); }

        public void Add(DateTime time, string message, string threadName, int threadIndex)
        {
            entries.Add(new Entry { Time = time, Message = message, ThreadName = threadName, ThreadIndex = threadIndex });
        }

        /// <summary>Appends the entries of other.</summary>
        public void Add(LogEntries other)
        {
            if (other != null)
                entries.AddRange(other.entries.Select(e => new Entry { Time = e.Time, Message = e.Message, ThreadName = e.ThreadName, ThreadIndex = e.ThreadIndex }));
        }

        public DateTime? Timestamp(int index) { return entries[index].Time; }

        public string Message(int index) { return entries[index].Message; }

        public void Message(int index, string message) { entries[index].Message = message; }

        /// <summary>Puts the entries in time order (stable for equal times).</summary>
        public void Sort() { entries = entries.OrderBy(e => e.Time ?? DateTime.MinValue).ToList(); }

        public void Reverse() { entries.Reverse(); }

        public void Clear() { entries.Clear(); }

        /// <summary>One line per entry: "yyyy-MM-dd HH:mm:ss.fff [thread] message".</summary>
        public string[] TimestampsAndMessagesArray()
        {
            return entries.Select(e => (e.Time.HasValue ? e.Time.Value.ToString("yyyy-MM-dd HH:mm:ss.fff") : "") + " "
                + (string.IsNullOrEmpty(e.ThreadName) ? "" : "[" + e.ThreadName + "] ") + e.Message).ToArray();
        }

        public void Dispose() { entries.Clear(); }
    }

    /// <summary>
    /// Gathers the entries of its sources and hands them, in time order, to its destinations:
    /// every Interval milliseconds once started, on Flush, and a last time on Dispose.
    /// </summary>
    public class Log : IDisposable
    {
        private readonly List<ILogSource> sources = new List<ILogSource>();
        private readonly List<ILogDestination> destinations = new List<ILogDestination>();
        private readonly object sync = new object();
        private Timer timer;
        private int interval;

        public Log(int interval) { this.interval = interval; }

        /// <summary>Milliseconds between automatic flushes.</summary>
        public int Interval
        {
            get { return interval; }
            set { interval = value; if (timer != null) timer.Change(value, value); }
        }

        public void AddLogSource(ILogSource source) { lock (sync) sources.Add(source); }

        public void RemoveLogSource(ILogSource source) { lock (sync) sources.Remove(source); }

        public void AddLogDestination(ILogDestination destination) { lock (sync) destinations.Add(destination); }

        public void Start()
        {
            if (timer == null)
                timer = new Timer(state => Flush(), null, interval, interval);
        }

        public void Flush()
        {
            lock (sync)
            {
                LogEntries all = new LogEntries();
                foreach (ILogSource source in sources)
                {
                    LogEntries e = source.LogEntries();
                    if (e != null) all.Add(e);
                }
                if (all.Count == 0) return;
                all.Sort();
                foreach (ILogDestination destination in destinations)
                    destination.LogEntries(all);
            }
        }

        public void Dispose()
        {
            if (timer != null) { timer.Dispose(); timer = null; }
            Flush();
            lock (sync) { sources.Clear(); destinations.Clear(); }
        }
    }

    /// <summary>Appends each batch of log lines to a text file.</summary>
    public class FileLogDestination : ILogDestination
    {
        private readonly string path;

        /// <summary>Without append an existing file is emptied.</summary>
        public FileLogDestination(string path, bool append)
        {
            this.path = path;
            if (!append) File.WriteAllText(path, string.Empty);
        }

        public void LogEntries(LogEntries Logs)
        {
            lock (this) File.AppendAllLines(path, Logs.TimestampsAndMessagesArray());
        }
    }
}

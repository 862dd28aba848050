/*
 * Shows log messages in a rich text box and keeps only the newest 1000 lines. LogEntries can be
 * called from any thread. It gets the formatted lines from the entries and uses BeginInvoke so
 * that Add runs on the control's UI thread. Add joins the control's current Lines with the new
 * lines in one of two alternating buffers, drops the oldest lines first, and assigns that buffer
 * to Lines.
 */
using System;
using System.Collections.Concurrent;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace ZenraBex
{
    public class TextBoxEventLog : System.Windows.Forms.RichTextBox, ILogDestination
    {
        /// <summary>
        /// Two buffers used in turn. Add fills the one at LogLinesIndex while the other may be the
        /// array last given to Lines.
        /// </summary>
        private string[][] LogLines;
        private int LogLinesIndex;

        const int MaxDisplayedLogEntries = 1000;


        public delegate void AddLogsArrayDelegate(string[] LogsArray);

        public TextBoxEventLog() : base()
        {
            LogLines = new string[2][];
            LogLinesIndex = 0;
        }

        /// <summary>
        /// Builds the next content as old lines followed by new lines, trimmed from the front so
        /// that at most MaxDisplayedLogEntries remain.
        /// </summary>
        private void Add(string[] LogsArray)
        {
            int newLogArrayLength = LogsArray.Length;
            int oldLogArrayLength = 0;
            int NumArrayLogsToKeepFromOldest;
            if (this.Lines != null)
                oldLogArrayLength = this.Lines.Length;

            if (oldLogArrayLength == MaxDisplayedLogEntries)
            {// keep MaxDisplayedLogEntries in the log.
                // A buffer that is already full size is reused, because every slot is overwritten
                // below.
                if (LogLines[LogLinesIndex] == null || LogLines[LogLinesIndex].Length != MaxDisplayedLogEntries)
                    LogLines[LogLinesIndex] = new string[MaxDisplayedLogEntries];

                if (newLogArrayLength < MaxDisplayedLogEntries)
                {
                    NumArrayLogsToKeepFromOldest = MaxDisplayedLogEntries - newLogArrayLength;
                    Array.Copy(this.Lines, newLogArrayLength, LogLines[LogLinesIndex], 0, NumArrayLogsToKeepFromOldest);
                    Array.Copy(LogsArray, 0, LogLines[LogLinesIndex], NumArrayLogsToKeepFromOldest, newLogArrayLength);
                }
                else
                    Array.Copy(LogsArray, newLogArrayLength - MaxDisplayedLogEntries, LogLines[LogLinesIndex], 0, MaxDisplayedLogEntries);
            }
            else
            {
                int totalLogArraySize = oldLogArrayLength + newLogArrayLength;
                if (totalLogArraySize <= MaxDisplayedLogEntries)
                {
                    LogLines[LogLinesIndex] = new string[totalLogArraySize];
                    if (oldLogArrayLength > 0)
                        Array.Copy(this.Lines, LogLines[LogLinesIndex], oldLogArrayLength);
                    Array.Copy(LogsArray, 0, LogLines[LogLinesIndex], oldLogArrayLength, newLogArrayLength);
                }
                else
                {
                    LogLines[LogLinesIndex] = new string[MaxDisplayedLogEntries];
                    if (newLogArrayLength < MaxDisplayedLogEntries)
                    {
                        NumArrayLogsToKeepFromOldest = MaxDisplayedLogEntries - newLogArrayLength;
                        // 995 old lines and 10 new ones give 1005, so 990 old lines are kept,
                        // starting at old index 5.
                        Array.Copy(this.Lines, oldLogArrayLength - NumArrayLogsToKeepFromOldest, LogLines[LogLinesIndex], 0, NumArrayLogsToKeepFromOldest);
                        Array.Copy(LogsArray, 0, LogLines[LogLinesIndex], NumArrayLogsToKeepFromOldest, newLogArrayLength);
                    }
                    else
                        Array.Copy(LogsArray, newLogArrayLength - MaxDisplayedLogEntries, LogLines[LogLinesIndex], 0, MaxDisplayedLogEntries);
                }
            }

            // The post-increment shows the buffer just filled, then moves the index to the other
            // buffer.
            this.Lines = LogLines[LogLinesIndex++];
            LogLinesIndex %= 2;        // need to move between 2 arrays, so that we can modify one while the other is used for display 
                                       //  Only have to keep the most recent enteries, so that we don't use too much memory.
        }

        public void LogEntries(LogEntries Logs)
        {
            string[] LogsArray = Logs.TimestampsAndMessagesArray();
            // A null array adds nothing and schedules no UI work.
            if (LogsArray != null)
                BeginInvoke(new AddLogsArrayDelegate(AddLogsArray),new object[] { LogsArray });
        }

        private void AddLogsArray(string[] LogsArray)
        {
            Add(LogsArray);
        }
    }
}

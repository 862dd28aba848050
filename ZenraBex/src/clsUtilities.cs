/*
 * Collects timestamped log entries from two kinds of source and scans them for instrument errors.
 * DravaRelHistoryMessageQueueLogSource pulls only entries it has not returned before from a
 * DravaRel history queue. StringLogSource buffers messages passed to Log and hands them out,
 * emptying its buffer, on each LogEntries call. ErrorLogParser and StringErrorLogParser override
 * LogEntries to fetch a batch from their base. For Beta instruments they then match each message
 * against ErrorStrings.StringArray and the numeric codes in WelnoRel.Constants.ErrorCodes,
 * annotate the matched messages and latch the first error found until ResetError is called.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;
using ZedGraph;
using System.Threading;
using DravaRel;
using System.Net.Sockets;

namespace ZenraBex
{
    /// <summary>
    /// Class defining the strings of several error codes 
    /// in Parker motor stage controller that we want 
    /// to look for and act upon as well as displaying them 
    /// to the user.
    /// 
    /// The first element is the alphanumeric error code.
    /// The second element is the action string.
    /// </summary>
    static class ErrorStrings
    {
        /// <summary>
        /// One pattern to look for: Error is matched as a substring of each log message, and Action
        /// is copied into FirstErrorAction when this is the first error seen.
        /// </summary>
        public struct ErrorLogParserStrings
        {
            public string Error;
            public string Action;
        }

        /// <summary>
        /// Checked in order before the numeric code table; the first entry whose Error text appears
        /// in a message wins.
        /// </summary>
        public static ErrorLogParserStrings[] StringArray = new ErrorLogParserStrings[]
        {
            // Motor stage has 2 sec timeout to present move. Could possibly require re-homing.
            new ErrorLogParserStrings { Error = "Motion timeout", Action = string.Empty },
        };
    }

    /// <summary>
    /// Class defining a log source that reads the entries
    /// of a DravaRel history message queue.
    /// </summary>
    class DravaRelHistoryMessageQueueLogSource : ILogSource
    {
        /// <summary>
        /// Queue owned by the caller; when it is null, LogEntries returns null.
        /// </summary>
        private DravaRel.IManagedHistoryMessageQueue mhmq;
        /// <summary>
        /// Index of the next unread entry, used while the queue reports fewer than 128 entries.
        /// </summary>
        private int NextHistoryIndex;
        /// <summary>
        /// Timestamp of the last entry in the previous returned batch; once the queue reports 128
        /// or more, entries at or before it count as already read.
        /// </summary>
        private DateTime LastDateTime;
        private string ThreadName;
        private int ThreadIndex;

        /// <summary>
        /// Set when the caller already holds the queue's history lock, so LogEntries neither takes
        /// nor releases it.
        /// </summary>
        public bool HistoryMessageQueuePreLocked { get; set; }

        public DravaRelHistoryMessageQueueLogSource(DravaRel.IManagedHistoryMessageQueue mhmq,
            string ThreadName = null, int ThreadIndex = 0)
        {
            // Note that we are not making copies of these objects.
            // Someone else owns them.
            this.mhmq = mhmq;

            this.NextHistoryIndex = 0;
            this.LastDateTime = DateTime.MinValue;
            this.HistoryMessageQueuePreLocked = false;
            this.ThreadName = ThreadName;
            this.ThreadIndex = ThreadIndex;
        }

        /// <summary>
        /// Returns only entries that an earlier call did not return, or null when there is no queue
        /// or nothing new passed the filter. Messages containing "samples/ch acquired" are dropped.
        /// Any exception during reading is swallowed, so a failure returns whatever was gathered
        /// before it.
        /// </summary>
        public virtual LogEntries LogEntries()
        {
            LogEntries lef = null;

            if (this.mhmq != null)
            {
                lef = new LogEntries();  // may be empty if no new entries to enter
                if (lef != null)
                {
                    bool HistoryMessageQueueLocked = false;
                    int Count = 0;
                    DateTime dt = DateTime.MinValue;
                    string historymessage = null;

                    try
                    {
                        if (!this.HistoryMessageQueuePreLocked)
                        {
                            // If LockHistory returns anything but 0, nothing is read and the
                            // method returns null.
                            if (this.mhmq.LockHistory(/* Timeout */ 200) == 0)
                            {
                                HistoryMessageQueueLocked = true;
                            }
                        }

                        if (this.HistoryMessageQueuePreLocked || HistoryMessageQueueLocked)
                        {
                            Count = this.mhmq.GetHistorySize();

                            // Below 128 the size is taken as exact and entries are read by index
                            // from NextHistoryIndex; for example, with NextHistoryIndex 5 and
                            // Count 9, entries 5 to 8 are read and NextHistoryIndex ends at 9.
                            if (Count < 128) // 128 means an unknown number of entries greater than 127
                            {
                                int i;
                                for (i = this.NextHistoryIndex; i < Count; i++)
                                {
                                    historymessage = null;
                                    this.mhmq.GetHistory(i, out dt, out historymessage);
                                    if (historymessage != null &&
                                        !historymessage.Contains(/* The bulky unnecessary ones */ "samples/ch acquired"))
                                    {
                                        lef.Add(dt, historymessage, this.ThreadName, this.ThreadIndex);
                                    }
                                    // Advanced inside the loop so that if GetHistory throws
                                    // partway, the entries already gathered are not read again on
                                    // the next call.
                                    this.NextHistoryIndex = i + 1;
                                }

                                this.NextHistoryIndex = i;
                            }
                            else
                            {
                                // At 128 or more the size is not exact, so indexes 127 down to 0
                                // are scanned and timestamps decide what is new; NextHistoryIndex
                                // is neither used nor changed here.
                                for (int i = 127; i >= 0; i--) // read from old to new
                                {
                                    historymessage = null;
                                    this.mhmq.GetHistory(i, out dt, out historymessage);
                                    if (historymessage != null)
                                    {
                                        // Stops at the first entry that is no newer than
                                        // LastDateTime, so entries are gathered in descending
                                        // index order until one that was already returned is met.
                                        if (dt.Ticks <= this.LastDateTime.Ticks)
                                        {
                                            // This message was already processed.
                                            break; // skip this and older entries
                                        }
                                        if (!historymessage.Contains(/* The bulky unnecessary ones */ "samples/ch acquired"))
                                        {
                                            lef.Add(dt, historymessage, this.ThreadName, this.ThreadIndex);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch // Don't crash the threads if something strange is going on.
                    { /* do nothing */ }
                    finally
                    {
                        // Releases only a lock that this call took; a lock held in advance stays
                        // with the caller.
                        if (HistoryMessageQueueLocked)
                        {
                            this.mhmq.ReleaseHistory();
                        }
                    }

                    if (lef.Count > 0)
                    {
                        // Need to put the oldest ones first.
                        if (Count == 128) // Unknown number of greater than 127 so they are newest to oldest
                        {
                            // Reversal happens only when Count is exactly 128, and the resulting
                            // order decides which timestamp becomes LastDateTime below.
                            lef.Reverse();
                        }

                        // Taken from the last entry in the returned list; the 128 path compares
                        // against it on later calls.
                        this.LastDateTime = (DateTime)lef.Timestamp(lef.Count - 1);
                    }
                    else
                    {
                        // An empty batch is disposed and null returned, so callers get null both
                        // when there is no queue and when there is nothing new.
                        lef.Dispose();
                        lef = null;
                    }
                }
            }

            return lef;
        }
    }

    /// <summary>
    /// Class defining an ErrorLogParser that is derived from
    /// DravaRelHistoryMessageQueueLogSource. (Which is derived
    /// from ILogSource).
    /// </summary>
    class ErrorLogParser : DravaRelHistoryMessageQueueLogSource
    {

        /// <summary>
        /// Latched first error: the first match after construction or ResetError sets these
        /// properties, and later matches leave them unchanged.
        /// </summary>
        public bool ErrorDetected { get; private set; }
        public string FirstTimestamp { get; private set; }
        public string FirstErrorString { get; private set; }
        public string FirstErrorAction { get; private set; }
        public int FirstErrorValue { get; private set; }
        public int FirstErrorRetries { get; private set; }

        /// <summary>
        /// Guards the writes to the six error properties so that a reset and a parse do not
        /// interleave their updates.
        /// </summary>
        object ErrorDetectedLock;

        /// <summary>
        /// Only Beta turns on parsing; any other value passes entries through unparsed.
        /// </summary>
        USBCommIdentifier USBCommIdentifier;        // which instrument type

        /// <summary>
        /// Batch from the latest LogEntries call; ParseBetaErrorCodes reads the messages in it and
        /// rewrites some of them.
        /// </summary>
        private LogEntries ErrorLogEntries;

        public ErrorLogParser(DravaRel.IManagedHistoryMessageQueue mhmq,
            USBCommIdentifier USBCommIdentifier = USBCommIdentifier.Beta)
            : base(mhmq,
            /* ThreadName */  null,
            /* ThreadIndex */ 0)
        {
            this.ErrorDetectedLock = new object();

            this.ErrorDetected = false;
            this.FirstTimestamp = string.Empty;
            this.FirstErrorString = string.Empty;
            this.FirstErrorAction = string.Empty;
            this.FirstErrorValue = 0;
            this.FirstErrorRetries = 0;

            this.ErrorLogEntries = null;

            this.USBCommIdentifier = USBCommIdentifier;
        }

        /// <summary>
        /// Returns the error state to its initial values so the next match is recorded as a new
        /// first error; does nothing when no error is latched.
        /// </summary>
        public void ResetError()
        {
            if (ErrorDetected)
            {
                bool gotlock = false;

                try
                {
                    Monitor.Enter(this.ErrorDetectedLock, ref gotlock);

                    this.ErrorDetected = false;
                    this.FirstTimestamp = string.Empty;
                    this.FirstErrorString = string.Empty;
                    this.FirstErrorAction = string.Empty;
                    this.FirstErrorValue = 0;
                    this.FirstErrorRetries = 0;
                }
                finally
                {
                    if (gotlock) Monitor.Exit(this.ErrorDetectedLock);
                }
            }
        }

        // Overrides the needed members of base class
        #region Public Members
        public override LogEntries LogEntries()
        {
            // The same object is returned to the caller after parsing, so any messages rewritten
            // by ParseBetaErrorCodes show up in it.
            this.ErrorLogEntries = base.LogEntries();

            if (this.ErrorLogEntries != null && this.ErrorLogEntries.Count > 0)
            {
                ParseErrors();
            }

            return this.ErrorLogEntries;
        }
        #endregion

        private void ParseErrors()
        {
            USBCommIdentifier tusb = this.USBCommIdentifier;

            if (tusb == USBCommIdentifier.Beta)
            {
                ParseBetaErrorCodes();
            }
        }

        /// <summary>
        /// Scans each entry in order. Until an error is latched, an entry is first checked against
        /// ErrorStrings.StringArray, and a match latches it and skips the code scan for that entry.
        /// Every other entry is checked against each code in WelnoRel.Constants.ErrorCodes at 0, 1
        /// and 2 retries; the first hit rewrites the message with a prefix and also latches the
        /// error if none is latched yet.
        /// </summary>
        private void ParseBetaErrorCodes()
        {
            int ErrorLogEntriesCount = this.ErrorLogEntries.Count;
            int NumberOfErrorCodes = WelnoRel.Constants.ErrorCodes.Length;
            int RetryCount = 30;                    // assumed by naming of app, but could change
            int MaximumRetryErrorCodeSpan = RetryCount * 2;
            string ErrorCode;
            int Error, Retries;
            string Time, Msg, ErrorMsg;
            int NumErrors = ErrorStrings.StringArray.Length;
            bool gotlock;

            for (int histIndex = 0; histIndex < ErrorLogEntriesCount; histIndex++ )
            {
                Msg = ErrorLogEntries.Message(histIndex);
                // Once an error is latched, the ErrorStrings check is skipped for the rest of this
                // batch and for later batches until ResetError.
                if (!ErrorDetected)
                {
                    // Deal with the errors as defined in ErrorStrings structure
                    // that we want to look for.
                    for (int iii = 0; iii < NumErrors; iii++)
                    {
                        if (Msg.Contains(ErrorStrings.StringArray[iii].Error))
                        {
                            DateTime? Stamp = ErrorLogEntries.Timestamp(histIndex);
                            // A bracketed timestamp with milliseconds, or null if the entry has
                            // none; that value becomes FirstTimestamp.
                            Time = (Stamp.HasValue)
                                ? Stamp.Value.ToString("[yyyy-MM-dd HH:mm:ss.fff]")
                                : null;

                            // Only update the error state variables if it isn't already set
                            gotlock = false;
                            try
                            {
                                Monitor.Enter(this.ErrorDetectedLock, ref gotlock);
                                this.ErrorDetected = true;
                                this.FirstTimestamp = Time;
                                this.FirstErrorString = ErrorStrings.StringArray[iii].Error;
                                this.FirstErrorAction = ErrorStrings.StringArray[iii].Action;
                                this.FirstErrorValue = 0;
                                this.FirstErrorRetries = 0;
                            }
                            finally
                            {
                                if (gotlock) Monitor.Exit(this.ErrorDetectedLock);
                            }
                            break;  // out of for iii loop
                        }
                    }

                    if (ErrorDetected)
                    {
                        continue;   // to next histIndex
                    }
                }

                // Deal with the Beta errors as defined in WelnoRel.Constants.ErrorCodes[]
                for (int i = 0; i < NumberOfErrorCodes; i++)
                {
                    // Retry takes the values 0, 30 and 60, so a code of 100 is searched as
                    // "(100)", then "(70)", then "(40)"; finding "(70)" gives Error 100 and
                    // Retries 1.
                    for (int Retry = 0; Retry <= MaximumRetryErrorCodeSpan; Retry += RetryCount)
                    {
                        // Construct error code to search for in the message
                        ErrorCode = "(" + (WelnoRel.Constants.ErrorCodes[i].Code - Retry) + ")";

                        if (Msg.Contains(ErrorCode))
                        {
                            Error = WelnoRel.Constants.ErrorCodes[i].Code;
                            Retries = (Retry / RetryCount);

                            DateTime? Stamp = ErrorLogEntries.Timestamp(histIndex);
                            Time = (Stamp.HasValue)
                                ? Stamp.Value.ToString("[yyyy-MM-dd HH:mm:ss.fff]")
                                : null;

                            // The message becomes "<error name> (error: 100, retries: 1),
                            // <original message>", and it is replaced even when an error is
                            // already latched.
                            ErrorMsg = string.Format("{0} (error: {1}, retries: {2}),",
                                WelnoRel.Constants.ErrorCodes[i].Error, Error, Retries);
                            // Replace in historical log for user documentation purposes.
                            this.ErrorLogEntries.Message(histIndex, string.Format("{0} {1}", ErrorMsg, Msg));

                            // Only update the error state variables if it isn't already set
                            if (!ErrorDetected)
                            {
                                gotlock = false;
                                try
                                {
                                    Monitor.Enter(this.ErrorDetectedLock, ref gotlock);
                                    this.ErrorDetected = true;
                                    this.FirstTimestamp = Time;
                                    this.FirstErrorString = ErrorMsg;
                                    this.FirstErrorAction = WelnoRel.Constants.ErrorCodes[i].Action;
                                    this.FirstErrorValue = Error;
                                    this.FirstErrorRetries = Retries;
                                }
                                finally
                                {
                                    if (gotlock) Monitor.Exit(this.ErrorDetectedLock);
                                }
                            }

                            // Setting i past the end stops the code loop after this break, so each
                            // entry gets at most one code match, picked by table order and then by
                            // lowest retry.
                            i = NumberOfErrorCodes; // break out of outside loop
                            break; // out of inner loop
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Class to provide active file logging capability.
    /// This is a string log.
    /// </summary>
    class StringLogSource : ILogSource
    {
        /// <summary>
        /// Makes sure the Dispose cleanup runs only once.
        /// </summary>
        private bool bDisposed;
        /// <summary>
        /// Pending messages; Dispose sets this to null, and after that every method does nothing or
        /// returns null.
        /// </summary>
        private LogEntries StringLog;

        public StringLogSource()
        {
            this.StringLog = new LogEntries();
        }

        /// <summary>
        /// Hands out everything logged since the last call and empties the buffer while holding a
        /// lock on the buffer object. Returns an empty LogEntries when nothing was logged, and null
        /// only after disposal.
        /// </summary>
        public virtual LogEntries LogEntries()
        {
            LogEntries lee = null;

            bool gotlock = false;
            // The reference is copied before locking so that finally exits the same object even if
            // Dispose nulls the field in the meantime; the field is then checked again inside the
            // lock.
            LogEntries lockedLog = this.StringLog;
            try
            {
                if (lockedLog != null) Monitor.Enter(lockedLog, ref gotlock);

                if (this.StringLog != null)
                {
                    lee = new LogEntries(this.StringLog);
                    this.StringLog.Clear();
                }
            }
            finally
            {
                if (gotlock) Monitor.Exit(lockedLog);
            }

            return lee;
        }

        /// <summary>
        /// Null messages are ignored; others are stamped with the local time of the call.
        /// </summary>
        public void Log(string Message)
        {
            if (Message != null)
            {
                bool gotlock = false;
                LogEntries lockedLog = this.StringLog;

                try
                {
                    if (lockedLog != null) Monitor.Enter(lockedLog, ref gotlock);

                    if (this.StringLog != null)
                    {
                        this.StringLog.Add(DateTime.Now, Message);
                    }
                }
                finally
                {
                    if (gotlock) Monitor.Exit(lockedLog);
                }
            }
        }

        /// <summary>
        /// Only the explicit Dispose path touches the buffer; a call from the finalizer just marks
        /// the object disposed.
        /// </summary>
        private void Dispose(bool bDisposing)
        {
            if (!this.bDisposed)
            {
                if (bDisposing)
                {
                    // Cleared before the lock is taken; the field is set to null under the lock,
                    // so concurrent callers see either the buffer or null.
                    this.StringLog.Clear();

                    bool gotlock = false;
                    LogEntries lockedLog = this.StringLog;

                    try
                    {
                        Monitor.Enter(lockedLog, ref gotlock);

                        this.StringLog = null;
                    }
                    finally
                    {
                        if (gotlock) Monitor.Exit(lockedLog);
                    }
                }

                this.bDisposed = true;
            }
        }

        public void Dispose()
        {
            Dispose(/* bDisposing */ true);
            // After an explicit dispose the finalizer has nothing left to do.
            GC.SuppressFinalize(this);
        }

        ~StringLogSource()
        {
            Dispose(/* bDisposing */ false);
        }

        /// <summary>
        /// Drops pending messages without returning them.
        /// </summary>
        public void Clear()
        {
            bool gotlock = false;
            LogEntries lockedLog = this.StringLog;

            try
            {
                if (lockedLog != null) Monitor.Enter(lockedLog, ref gotlock);

                if (this.StringLog != null)
                {
                    this.StringLog.Clear();
                }
            }
            finally
            {
                if (gotlock) Monitor.Exit(lockedLog);
            }
        }
    }

    /// <summary>
    /// Class defining an StringErrorLogParser that is derived from
    /// StringLogSource. (Which is derived from ILogSource).
    /// </summary>
    class StringErrorLogParser : StringLogSource
    {
        /// <summary>
        /// The same latched first-error state as in ErrorLogParser, here fed by messages passed to
        /// Log.
        /// </summary>
        public bool ErrorDetected { get; private set; }
        public string FirstTimestamp { get; private set; }
        public string FirstErrorString { get; private set; }
        public string FirstErrorAction { get; private set; }
        public int FirstErrorValue { get; private set; }
        public int FirstErrorRetries { get; private set; }

        object ErrorDetectedLock;

        USBCommIdentifier USBCommIdentifier;        // which instrument type

        private LogEntries ErrorLogEntries;

        /// <summary>
        /// Defaults to Beta, the only type that turns on parsing.
        /// </summary>
        public StringErrorLogParser(USBCommIdentifier USBCommIdentifier = USBCommIdentifier.Beta)
        {
            this.ErrorDetectedLock = new object();

            this.ErrorDetected = false;
            this.FirstTimestamp = string.Empty;
            this.FirstErrorString = string.Empty;
            this.FirstErrorAction = string.Empty;
            this.FirstErrorValue = 0;
            this.FirstErrorRetries = 0;

            this.ErrorLogEntries = null;

            this.USBCommIdentifier = USBCommIdentifier;
        }

        /// <summary>
        /// Clears the latched error so the next match becomes the new first error; does nothing
        /// when no error is latched.
        /// </summary>
        public void ResetError()
        {
            if (ErrorDetected)
            {
                bool gotlock = false;

                try
                {
                    Monitor.Enter(this.ErrorDetectedLock, ref gotlock);

                    this.ErrorDetected = false;
                    this.FirstTimestamp = string.Empty;
                    this.FirstErrorString = string.Empty;
                    this.FirstErrorAction = string.Empty;
                    this.FirstErrorValue = 0;
                    this.FirstErrorRetries = 0;
                }
                finally
                {
                    if (gotlock) Monitor.Exit(this.ErrorDetectedLock);
                }
            }
        }

        // Overrides the needed members of base class
        #region Public Members
        public override LogEntries LogEntries()
        {
            // The base returns an empty batch when nothing was logged, so the Count check is what
            // skips parsing here.
            this.ErrorLogEntries = base.LogEntries();

            if (this.ErrorLogEntries != null && this.ErrorLogEntries.Count > 0)
            {
                ParseErrors();
            }

            return this.ErrorLogEntries;
        }
        #endregion

        private void ParseErrors()
        {
            USBCommIdentifier tusb = this.USBCommIdentifier;

            if (tusb == USBCommIdentifier.Beta)
            {
                ParseBetaErrorCodes();
            }
        }

        /// <summary>
        /// Matches the same way as ErrorLogParser.ParseBetaErrorCodes: the ErrorStrings.StringArray
        /// check while nothing is latched, then the codes in WelnoRel.Constants.ErrorCodes at
        /// offsets of 0, 30 and 60, with the first matching code's description added to the front
        /// of the message.
        /// </summary>
        private void ParseBetaErrorCodes()
        {
            int ErrorLogEntriesCount = this.ErrorLogEntries.Count;
            int NumberOfErrorCodes = WelnoRel.Constants.ErrorCodes.Length;
            int RetryCount = 30;                    // assumed by naming of app, but could change
            int MaximumRetryErrorCodeSpan = RetryCount * 2;
            string ErrorCode;
            int Error, Retries;
            string Time, Msg, ErrorMsg;
            int NumErrors = ErrorStrings.StringArray.Length;
            bool gotlock;

            for (int histIndex = 0; histIndex < ErrorLogEntriesCount; histIndex++)
            {
                Msg = ErrorLogEntries.Message(histIndex);
                if (!ErrorDetected)
                {
                    // Deal with the errors as defined in ErrorStrings structure
                    // that we want to look for.
                    for (int iii = 0; iii < NumErrors; iii++)
                    {
                        if (Msg.Contains(ErrorStrings.StringArray[iii].Error))
                        {
                            DateTime? Stamp = ErrorLogEntries.Timestamp(histIndex);
                            Time = (Stamp.HasValue)
                                ? Stamp.Value.ToString("[yyyy-MM-dd HH:mm:ss.fff]")
                                : null;

                            // Only update the error state variables if it isn't already set
                            gotlock = false;
                            try
                            {
                                Monitor.Enter(this.ErrorDetectedLock, ref gotlock);
                                this.ErrorDetected = true;
                                this.FirstTimestamp = Time;
                                this.FirstErrorString = ErrorStrings.StringArray[iii].Error;
                                this.FirstErrorAction = ErrorStrings.StringArray[iii].Action;
                                this.FirstErrorValue = 0;
                                this.FirstErrorRetries = 0;
                            }
                            finally
                            {
                                if (gotlock) Monitor.Exit(this.ErrorDetectedLock);
                            }
                            break;  // out of for iii loop
                        }
                    }

                    // Skips the code scan only for the entry that has just latched an error.
                    if (ErrorDetected)
                    {
                        continue;   // to next histIndex
                    }
                }

                // Deal with the Beta errors as defined in WelnoRel.Constants.ErrorCodes[]
                for (int i = 0; i < NumberOfErrorCodes; i++)
                {
                    for (int Retry = 0; Retry <= MaximumRetryErrorCodeSpan; Retry += RetryCount)
                    {
                        // Construct error code to search for in the message
                        ErrorCode = "(" + (WelnoRel.Constants.ErrorCodes[i].Code - Retry) + ")";

                        // With three offsets, a code of 90 matches "(90)", "(60)" or "(30)", which
                        // gives Retries 0, 1 or 2.
                        if (Msg.Contains(ErrorCode))
                        {
                            Error = WelnoRel.Constants.ErrorCodes[i].Code;
                            Retries = (Retry / RetryCount);

                            DateTime? Stamp = ErrorLogEntries.Timestamp(histIndex);
                            Time = (Stamp.HasValue)
                                ? Stamp.Value.ToString("[yyyy-MM-dd HH:mm:ss.fff]")
                                : null;

                            ErrorMsg = string.Format("{0} (error: {1}, retries: {2}),",
                                WelnoRel.Constants.ErrorCodes[i].Error, Error, Retries);
                            // Replace in historical log for user documentation purposes.
                            this.ErrorLogEntries.Message(histIndex, string.Format("{0} {1}", ErrorMsg, Msg));

                            // Only update the error state variables if it isn't already set
                            if (!ErrorDetected)
                            {
                                gotlock = false;
                                try
                                {
                                    Monitor.Enter(this.ErrorDetectedLock, ref gotlock);
                                    this.ErrorDetected = true;
                                    this.FirstTimestamp = Time;
                                    this.FirstErrorString = ErrorMsg;
                                    this.FirstErrorAction = WelnoRel.Constants.ErrorCodes[i].Action;
                                    this.FirstErrorValue = Error;
                                    this.FirstErrorRetries = Retries;
                                }
                                finally
                                {
                                    if (gotlock) Monitor.Exit(this.ErrorDetectedLock);
                                }
                            }

                            // Stops both loops so that a later code in the table cannot also match
                            // this entry.
                            i = NumberOfErrorCodes; // break out of outside loop
                            break; // out of inner loop
                        }
                    }
                }
            }
        }
    }
}

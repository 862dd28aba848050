/*
 * Collects log entries from every thread of a DravaRel engine into one collection. The constructor
 * builds one history-queue log source per engine thread counted at that moment, so threads added
 * later are not picked up. LogEntries takes the engine's history lock once, reads each per-thread
 * source, releases the lock, then merges the results.
 */
using System;

namespace ZenraBex
{
	class DravaRelEngineThreadsLogSource : ILogSource
	{
	// Private Fields
		private bool bDisposed;
		private DravaRel.ManagedEngine TheEngine;
		private int NumberOfEngineThreads;
		private DravaRelHistoryMessageQueueLogSource[] LogSources;

	// Private Methods
		private void Dispose(bool bDisposing) {
			// Repeated Dispose calls do nothing, and references are dropped only on an explicit
			// Dispose, not from the finalizer.
			if (bDisposed != true) {
				if (bDisposing == true) {
					NumberOfEngineThreads = 0;
					LogSources = null;
					TheEngine = null;
				}
				bDisposed = true;
			}
		}

	// Public Methods
		public DravaRelEngineThreadsLogSource(DravaRel.ManagedEngine TheEngine) {
			if (TheEngine != null) {
				this.TheEngine = TheEngine;
				this.NumberOfEngineThreads = TheEngine.GetNbCurrentThreads();
				if (NumberOfEngineThreads > 0) {
					this.LogSources = new DravaRelHistoryMessageQueueLogSource[NumberOfEngineThreads];
					if (this.LogSources != null) {
						for (int ThreadNumber = 0; ThreadNumber < NumberOfEngineThreads; ThreadNumber++) {
							DravaRel.ManagedEngineThread TheEngineThread = TheEngine.GetCurrentThreads(ThreadNumber);
							LogSources[ThreadNumber] = new DravaRelHistoryMessageQueueLogSource(TheEngineThread,
								TheEngineThread.GetThreadName(), ThreadNumber);
							if (LogSources[ThreadNumber] != null) {
								// Each source is flagged as pre-locked, because LogEntries takes
								// the engine's history lock itself before reading them.
								LogSources[ThreadNumber].HistoryMessageQueuePreLocked = true;
							}
						}
					} else {
						this.NumberOfEngineThreads = 0;
					}
				} else {
					this.NumberOfEngineThreads = 0;
				}
			}
		}		

		public LogEntries LogEntries() {
            LogEntries TheLogEntries = new LogEntries();
            if ((TheLogEntries != null) && (NumberOfEngineThreads > 0) && (TheEngine != null) &&
				(LogSources != null) && (LogSources.Length == NumberOfEngineThreads)) {
				LogEntries[] TheEngineThreadsLogEntries = new LogEntries[NumberOfEngineThreads];
				if (TheEngineThreadsLogEntries != null) {
					bool bLocked = false;
					try {
						// If the lock is not granted, no source is read and the method returns
						// null.
						if (TheEngine.LockHistory(-1) == true) {
							bLocked = true;
							for (int ThreadNumber = 0; ThreadNumber < NumberOfEngineThreads; ThreadNumber++) {
								if (LogSources[ThreadNumber] != null) {
									TheEngineThreadsLogEntries[ThreadNumber] = LogSources[ThreadNumber].LogEntries();
								}
							}
						}
					} catch {
					} finally {
						// bLocked makes ReleaseHistory run only after a successful LockHistory,
						// even if a source throws.
						if (bLocked == true) {
							TheEngine.ReleaseHistory();
						}
					}
					// Merging runs after the lock is released. Each per-thread collection is
					// disposed, and empty ones are not added.
					for (int ThreadNumber = 0; ThreadNumber < NumberOfEngineThreads; ThreadNumber++) {
						if (TheEngineThreadsLogEntries[ThreadNumber] != null) {
							if (TheEngineThreadsLogEntries[ThreadNumber].Count > 0) {
								TheLogEntries.Add(TheEngineThreadsLogEntries[ThreadNumber]);
							}
							TheEngineThreadsLogEntries[ThreadNumber].Dispose();
							TheEngineThreadsLogEntries[ThreadNumber] = null;
						}
					}
					TheEngineThreadsLogEntries = null;
				}
			}
			// Callers get null instead of an empty collection, for example when there are zero
			// threads.
			if ((TheLogEntries != null) && (TheLogEntries.Count == 0)) {
				TheLogEntries.Dispose();
				TheLogEntries = null;
			}
			return TheLogEntries;
		}

		public void Dispose() {
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		~DravaRelEngineThreadsLogSource() {
			Dispose(false);
		}
	}
}

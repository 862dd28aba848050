/*
 * Wraps objects that live in native memory (engine, threads, modules, variables, loggers, history
 * queues and a user-input channel) in managed IDisposable classes. These classes reach native data
 * through NativeMethods calls or by reading fields at fixed byte offsets, so every offset depends
 * on the native struct layout staying the same. Strings cross the boundary as ANSI text: outgoing
 * strings are copied to HGlobal memory and freed right after the native call, and incoming ones
 * are copied with Marshal.PtrToStringAnsi. ManagedLoggerObjectString, ManagedSoftwareUserInterface
 * and ManagedEngine destroy their native object on Dispose, while most other wrappers keep the
 * pointers they are given and have empty release steps. ManagedEngine hands out the other
 * wrappers, picking a subclass from the requested type string, and stores a user-interface pointer
 * inside the native engine. Constants gathers fixed names, limits, bit masks and defaults, along
 * with lookups by assay name and system version.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Permissions;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;

namespace DravaRel
{
	/// <summary>
	/// Base wrapper that exposes a LoggerObject pointer, which ManagedEngine passes to its XML load
	/// calls. Its own release steps are empty. A subclass that owns memory overrides Dispose(bool),
	/// releases its memory, and then calls this Dispose(bool).
	/// </summary>
	public abstract class ManagedLoggerObject : IDisposable
	{
		/// <summary>
		/// Subclasses that allocate their own logger call base(null) and assign this field
		/// afterwards.
		/// </summary>
		protected unsafe LoggerObject* m_LoggerObject;

		protected unsafe ManagedLoggerObject(LoggerObject* Logger)
		{
			this.m_LoggerObject = Logger;
		}

		private void ReleaseOnDispose()
		{
		}

		private void ReleaseOnFinalize()
		{
		}

		public unsafe LoggerObject* LoggerObject => this.m_LoggerObject;

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				ReleaseOnDispose();
				return;
			}
			ReleaseOnFinalize();
		}

		/// <summary>
		/// Runs the disposing path and then tells the GC to skip finalization, because the native
		/// release has already happened.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	public partial class ManagedLoggerObjectString : ManagedLoggerObject
	{
		/// <summary>
		/// Holds the same address as m_LoggerObject, typed as the string logger. ReleaseOnDispose
		/// clears both fields together.
		/// </summary>
		private unsafe LoggerObjectString* m_LoggerObjectString;

		/// <summary>
		/// Allocates storage the size of LoggerObjectString and constructs the object in place. If
		/// the allocation returns null, construction is skipped and both pointer fields stay null.
		/// </summary>
		public unsafe ManagedLoggerObjectString()
			: base(null)
		{
			LoggerObjectString* logger = (LoggerObjectString*)NativeMethods.@new((uint)sizeof(LoggerObjectString));
			if (logger != null)
			{
				logger = NativeMethods.LoggerObjectString_Construct(logger);
			}
			this.m_LoggerObjectString = logger;
			this.m_LoggerObject = (LoggerObject*)logger;
		}

		private unsafe void ReleaseOnDispose()
		{
			LoggerObjectString* logger = this.m_LoggerObjectString;
			if (logger != null)
			{
				// The destructor runs while the memory is still allocated, and delete frees it
				// afterwards. Nulling both fields afterwards makes a second Dispose skip this
				// block.
				NativeMethods.LoggerObjectString_Destruct(logger);
				NativeMethods.delete(logger);
				this.m_LoggerObjectString = null;
				this.m_LoggerObject = null;
			}
		}

		/// <summary>
		/// Does the same work as the disposing path, because it touches only native memory and no
		/// managed objects.
		/// </summary>
		private void ReleaseOnFinalize()
		{
			ReleaseOnDispose();
		}

		public unsafe void ResetStorageString()
		{
			NativeMethods.LoggerObjectString_ResetStorageString(m_LoggerObjectString);
		}

		/// <summary>
		/// Reads the int that sits right after the storage pointer read by GetStorageString. On a
		/// 64-bit process the pointer occupies bytes 8 to 15, so the int is read at byte 16.
		/// </summary>
		public unsafe int GetStorageStringSize()
		{
			return *(int*)((byte*)this.m_LoggerObjectString + 8 + sizeof(void*));
		}

		public unsafe string GetStorageString()
		{
			// The storage text is reached through a pointer stored at byte offset 8. A null
			// pointer gives a null string rather than an empty one.
			sbyte* storage = *(sbyte**)((byte*)this.m_LoggerObjectString + 8);
			IntPtr storagePtr;
			if (storage != null)
			{
				storagePtr = new IntPtr(storage);
				return Marshal.PtrToStringAnsi(storagePtr);
			}
			return null;
		}

		/// <summary>
		/// The try/finally makes the base Dispose run even if the native release throws. Because
		/// the base's ReleaseOnDispose is private, it is a separate, empty method and does not call
		/// this class's one.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.ReleaseOnDispose();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					this.ReleaseOnFinalize();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}

	/// <summary>
	/// Non-owning view of a native Variable: Dispose leaves the native object alone. The name is
	/// kept in managed memory, so GetName makes no native call.
	/// </summary>
	public class ManagedVariable : IDisposable
	{
		private unsafe Variable* m_Variable;

		private string m_VariableName;

		public unsafe ManagedVariable(Variable* Variable, string VariableName)
		{
			this.m_Variable = Variable;
			this.m_VariableName = VariableName;
		}

		private void ReleaseOnDispose()
		{
		}

		public string GetName()
		{
			return m_VariableName;
		}

		/// <summary>
		/// Returns the native lock result unchanged. Timeout is passed straight through, and
		/// Constants.WaitTimeoutInfinite is -1.
		/// </summary>
		public unsafe int LockVariableHistory(int Timeout)
		{
			return NativeMethods.Variable_LockHistory(m_Variable, Timeout);
		}

		public unsafe void ReleaseVariableHistory()
		{
			NativeMethods.Variable_ReleaseHistory(m_Variable);
		}

		public unsafe int GetVariableHistorySize()
		{
			// Reads the int at byte offset 2336 of the Variable directly, without a native call
			// and without taking the history lock.
			return *(int*)((byte*)this.m_Variable + 2336L);
		}

		private void ReleaseOnFinalize()
		{
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				ReleaseOnDispose();
				return;
			}
			ReleaseOnFinalize();
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// Non-owning view of a native HwdModule, and also the base class of ManagedEngine, which does
	/// free its pointer.
	/// </summary>
	public class ManagedHardwareModule : IDisposable
	{
		protected unsafe HwdModule* m_HardwareModule;

		public unsafe ManagedHardwareModule(HwdModule* HardwareModule)
		{
			this.m_HardwareModule = HardwareModule;
		}

		public unsafe ManagedHardwareModule()
		{
			m_HardwareModule = null;
		}

		private void ReleaseOnDispose()
		{
		}

		public unsafe string GetName()
		{
			// The name is stored as characters inline at byte offset 4 of the module, not behind a
			// stored pointer, so the address is computed rather than dereferenced.
			sbyte* name = (sbyte*)((byte*)this.m_HardwareModule + 4L);
			IntPtr namePtr;
			if (name != null)
			{
				namePtr = new IntPtr(name);
				return Marshal.PtrToStringAnsi(namePtr);
			}
			return null;
		}

		public unsafe int GetStatus()
		{
			return NativeMethods.HwdModule_GetStatus(m_HardwareModule);
		}

		/// <summary>
		/// Returns a string read from characters inline at byte offset 260. Because it is declared
		/// with the same name, it hides object.GetType for callers typed as ManagedHardwareModule.
		/// </summary>
		public unsafe string GetType()
		{
			sbyte* type = (sbyte*)((byte*)this.m_HardwareModule + 260L);
			IntPtr typePtr;
			if (type != null)
			{
				typePtr = new IntPtr(type);
				return Marshal.PtrToStringAnsi(typePtr);
			}
			return null;
		}

		private void ReleaseOnFinalize()
		{
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				ReleaseOnDispose();
				return;
			}
			ReleaseOnFinalize();
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// Non-owning view of a native HistoryMessageQueue. It implements IManagedHistoryMessageQueue,
	/// as ManagedEngineThread does, so callers can read either kind of history in the same way.
	/// </summary>
	public class ManagedHistoryMessageQueue : IManagedHistoryMessageQueue, IDisposable
	{
		protected unsafe HistoryMessageQueue* m_HistoryMessageQueue;

		public unsafe ManagedHistoryMessageQueue(HistoryMessageQueue* HistoryMessageQueue)
		{
			this.m_HistoryMessageQueue = HistoryMessageQueue;
		}

		private void ReleaseOnDispose()
		{
		}

		private void ReleaseOnFinalize()
		{
		}

		public virtual unsafe int GetHistorySize()
		{
			// Reads the size directly from byte offset 74760. ManagedEngineThread.GetHistorySize
			// reads the same offset from its own queue.
			return *(int*)((byte*)this.m_HistoryMessageQueue + 74760L);
		}

		/// <summary>
		/// The native call fills fileTime, and DateTime.FromFileTime turns it into local time. If
		/// the native side leaves it at zero, the result is the FILETIME epoch. A null message
		/// pointer gives a null Message.
		/// </summary>
		public virtual unsafe void GetHistory(int Index, out DateTime dateTime, out string Message)
		{
			long fileTime = 0;
			sbyte* message = NativeMethods.HistoryMessageQueue_GetHistory(m_HistoryMessageQueue, Index, &fileTime);
			dateTime = DateTime.FromFileTime(fileTime);
			Message = message != null ? Marshal.PtrToStringAnsi(new IntPtr(message)) : null;
		}

		public virtual unsafe int LockHistory(int Timeout)
		{
			return NativeMethods.HistoryMessageQueue_Lock(m_HistoryMessageQueue, Timeout);
		}

		public virtual unsafe void ReleaseHistory()
		{
			NativeMethods.HistoryMessageQueue_Release(m_HistoryMessageQueue);
		}

		public virtual unsafe void ResetHistory()
		{
			NativeMethods.HistoryMessageQueue_Reset(m_HistoryMessageQueue);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				ReleaseOnDispose();
				return;
			}
			ReleaseOnFinalize();
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	public partial class ManagedEngineLogger : ManagedHistoryMessageQueue
	{
		/// <summary>
		/// Points at the same address that the base class received as a HistoryMessageQueue, so the
		/// inherited history methods act on this engine logger. Nothing is freed on Dispose.
		/// </summary>
		private unsafe EngineLogger* m_EngineLogger;

		public unsafe ManagedEngineLogger(EngineLogger* EngineLogger)
			: base((HistoryMessageQueue*)EngineLogger)
		{
			this.m_EngineLogger = EngineLogger;
		}

		private void ReleaseOnDispose()
		{
		}

		private void ReleaseOnFinalize()
		{
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.ReleaseOnDispose();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					this.ReleaseOnFinalize();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}

	/// <summary>
	/// Owns a native SoftwareUserInterface, which ManagedEngine.SetCurrentUserInterface stores in
	/// the engine. The engine raises input requests through it, and WaitForInputRequest, UserInput
	/// and the Set methods carry the answers back.
	/// </summary>
	public class ManagedSoftwareUserInterface : IDisposable
	{
		private unsafe SoftwareUserInterface* m_SoftwareUserInterface;

		/// <summary>
		/// Last message buffer returned by the native wait call. This wrapper owns it and frees it
		/// when the next message arrives or on release.
		/// </summary>
		private unsafe sbyte* m_szMessage;

		/// <summary>
		/// InputType values that WaitForInputRequest reports and UserInput branches on.
		/// </summary>
		public const int QL_USER_INPUT_REQUEST_NONE = 0;

		public const int QL_USER_INPUT_REQUEST_VALUE = 1;

		public const int QL_USER_INPUT_REQUEST_VALUE_STRING = 2;

		public const int QL_USER_INPUT_REQUEST_NOTIFICATION = 3;

		/// <summary>
		/// Allocates and constructs the native interface in place. If the allocation returns null,
		/// the field stays null.
		/// </summary>
		public unsafe ManagedSoftwareUserInterface()
		{
			SoftwareUserInterface* userInterface = (SoftwareUserInterface*)NativeMethods.@new((uint)sizeof(SoftwareUserInterface));
			if (userInterface != null)
			{
				userInterface = NativeMethods.SoftwareUserInterface_Construct(userInterface);
			}
			this.m_SoftwareUserInterface = userInterface;
		}

		public unsafe SoftwareUserInterface* SoftwareUserInterface => m_SoftwareUserInterface;

		public unsafe int WaitForInputRequest(ref string Message, ref int InputType, int Timeout)
		{
			sbyte* message = null;
			int type = QL_USER_INPUT_REQUEST_NONE;
			// Writes to message and type through the addresses of locals. InputType is always
			// copied back, even when the wait fails.
			int result = NativeMethods.SoftwareUserInterface_WaitForInputRequest(m_SoftwareUserInterface, &message, &type, Timeout);
			InputType = type;
			// Message is replaced only on result 0 with a non-null buffer. Otherwise the caller's
			// string stays as it was, and so does the stored buffer.
			if (result == 0 && message != null)
			{
				// Frees the previous buffer before keeping the new one, so at most one native
				// message is held at a time.
				if (this.m_szMessage != null)
				{
					NativeMethods.delete(this.m_szMessage);
				}
				this.m_szMessage = message;
				Message = Marshal.PtrToStringAnsi(new IntPtr(message));
			}
			return result;
		}

		/// <summary>
		/// Asks the user for the input the engine requests and hands the answer to the engine.
		/// </summary>
		public DialogResult UserInput(int Flags, string Message, int InputType, double DefaultValue, string DefaultString)
		{
			// Builds a fixed modal dialog in a 360 by 110 client area. The using block disposes
			// the form and its controls once ShowDialog returns.
			using (Form form = new Form { Text = "DravaRel", FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterScreen, MinimizeBox = false, MaximizeBox = false, ClientSize = new Size(360, 110) })
			{
				// A value request pre-fills DefaultValue formatted in the current culture, and
				// other requests pre-fill DefaultString. A notification hides the box and leaves
				// only the message and the buttons.
				TextBox input = new TextBox { Left = 12, Top = 40, Width = 336, Text = InputType == QL_USER_INPUT_REQUEST_VALUE ? DefaultValue.ToString() : DefaultString, Visible = InputType != QL_USER_INPUT_REQUEST_NOTIFICATION };
				// The buttons use the default width of 75. Cancel at 273 plus 75 ends at 348,
				// which leaves a 12-pixel margin on the 360-wide form.
				Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 192, Top = 74 };
				Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 273, Top = 74 };
				form.Controls.AddRange(new Control[] { new Label { Text = Message, Left = 12, Top = 12, Width = 336 }, input, ok, cancel });
				form.AcceptButton = ok;
				form.CancelButton = cancel;
				DialogResult result = form.ShowDialog();
				double value;
				if (result == DialogResult.OK)
				{
					if (InputType == QL_USER_INPUT_REQUEST_VALUE)
					{
						// Parsing uses the same current culture as the pre-fill. Text that does
						// not parse, for example "abc", sends DefaultValue instead.
						SetUserInput(double.TryParse(input.Text, out value) ? value : DefaultValue);
					}
					else if (InputType == QL_USER_INPUT_REQUEST_VALUE_STRING)
					{
						SetUserStringInput(input.Text);
					}
					else
					{
						// Every other InputType, including QL_USER_INPUT_REQUEST_NONE, is answered
						// as a notification.
						SetUserNotification();
					}
				}
				// On Cancel or close, nothing is sent to the engine and only the DialogResult is
				// returned.
				return result;
			}
		}

		public unsafe void SetUserInput(double Value)
		{
			NativeMethods.SoftwareUserInterface_SetUserInput(m_SoftwareUserInterface, Value);
		}

		public unsafe void SetUserStringInput(string Value)
		{
			// The ANSI copy lives only for the duration of the native call and is freed right
			// after it, so the native side must copy the text if it keeps it.
			IntPtr valueHandle = Marshal.StringToHGlobalAnsi(Value);
			sbyte* value = (sbyte*)valueHandle.ToPointer();
			NativeMethods.SoftwareUserInterface_SetUserStringInput(m_SoftwareUserInterface, value);
			IntPtr valuePtr = new IntPtr(value);
			Marshal.FreeHGlobal(valuePtr);
		}

		public unsafe void SetUserNotification()
		{
			NativeMethods.SoftwareUserInterface_SetUserNotification(m_SoftwareUserInterface);
		}

		public unsafe double GetDefaultValue()
		{
			// Reads a double stored directly at byte offset 16 of the native interface.
			return *(double*)((byte*)this.m_SoftwareUserInterface + 16L);
		}

		public unsafe string GetDefaultStringValue()
		{
			// Follows a pointer stored at byte offset 28. A null pointer yields "" rather than
			// null.
			sbyte* defaultValue = *(sbyte**)((byte*)this.m_SoftwareUserInterface + 28L);
			IntPtr defaultValuePtr;
			string result;
			if (defaultValue != null)
			{
				defaultValuePtr = new IntPtr(defaultValue);
				result = Marshal.PtrToStringAnsi(defaultValuePtr);
			}
			else
			{
				result = "";
			}
			return result;
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				this.ReleaseOnDispose();
				return;
			}
			this.ReleaseOnFinalize();
		}

		/// <summary>
		/// The field is cleared before the native destructor runs, and m_szMessage is cleared
		/// before its delete, so a repeated Dispose finds null and frees nothing twice.
		/// </summary>
		private unsafe void ReleaseOnDispose()
		{
			SoftwareUserInterface* userInterface = this.m_SoftwareUserInterface;
			if (userInterface != null)
			{
				SoftwareUserInterface* toDelete = userInterface;
				this.m_SoftwareUserInterface = null;
				NativeMethods.SoftwareUserInterface_Destruct(toDelete);
				NativeMethods.delete(toDelete);
			}
			sbyte* message = this.m_szMessage;
			if (message != null)
			{
				this.m_szMessage = null;
				NativeMethods.delete(message);
			}
		}

		/// <summary>
		/// Frees the same two native blocks as ReleaseOnDispose but leaves both fields set.
		/// </summary>
		private unsafe void ReleaseOnFinalize()
		{
			SoftwareUserInterface* userInterface = this.m_SoftwareUserInterface;
			if (userInterface != null)
			{
				SoftwareUserInterface* toDelete = userInterface;
				NativeMethods.SoftwareUserInterface_Destruct(toDelete);
				NativeMethods.delete(toDelete);
			}
			sbyte* message = this.m_szMessage;
			if (message != null)
			{
				NativeMethods.delete(message);
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// Non-owning view of a native LogicalModule, returned by ManagedEngine when the type string
	/// has no specialised wrapper.
	/// </summary>
	public class ManagedLogicalModule : IDisposable
	{
		protected unsafe LogicalModule* m_LogicalModule;

		public unsafe ManagedLogicalModule(LogicalModule* LogicalModule)
		{
			this.m_LogicalModule = LogicalModule;
		}

		private void ReleaseOnDispose()
		{
		}

		private void ReleaseOnFinalize()
		{
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				ReleaseOnDispose();
				return;
			}
			ReleaseOnFinalize();
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// Non-owning view of a native EngineThread. Its history methods go through a
	/// HistoryMessageQueue pointer that is read again from byte offset 288 on every call.
	/// </summary>
	public class ManagedEngineThread : IManagedHistoryMessageQueue, IDisposable
	{
		protected unsafe EngineThread* m_EngineThread;

		public unsafe ManagedEngineThread(EngineThread* EngineThread)
		{
			this.m_EngineThread = EngineThread;
		}

		private void ReleaseOnDispose()
		{
		}

		public virtual unsafe int LockHistory(int Timeout)
		{
			// When the thread has no queue, the method returns 128 without calling native code. A
			// native lock result is returned unchanged.
			HistoryMessageQueue* history = *(HistoryMessageQueue**)((byte*)this.m_EngineThread + 288L);
			if (history != null)
			{
				return NativeMethods.HistoryMessageQueue_Lock(history, Timeout);
			}
			return 128;
		}

		public virtual unsafe void ReleaseHistory()
		{
			HistoryMessageQueue* history = *(HistoryMessageQueue**)((byte*)this.m_EngineThread + 288L);
			if (history != null)
			{
				NativeMethods.HistoryMessageQueue_Release(history);
			}
		}

		public virtual unsafe int GetHistorySize()
		{
			// With no queue the size is 0. Otherwise it reads offset 74760 of the queue, as
			// ManagedHistoryMessageQueue.GetHistorySize does.
			HistoryMessageQueue* history = *(HistoryMessageQueue**)((byte*)this.m_EngineThread + 288L);
			if (history != null)
			{
				return *(int*)((byte*)history + 74760L);
			}
			return 0;
		}

		public virtual unsafe void GetHistory(int Index, out DateTime dateTime, out string Message)
		{
			// With no queue, fileTime stays 0 and the message stays null. The caller then gets the
			// FILETIME epoch in local time and a null Message.
			long fileTime = 0;
			sbyte* message = null;
			HistoryMessageQueue* history = *(HistoryMessageQueue**)((byte*)this.m_EngineThread + 288L);
			if (history != null)
			{
				message = NativeMethods.HistoryMessageQueue_GetHistory(history, Index, &fileTime);
			}
			dateTime = DateTime.FromFileTime(fileTime);
			Message = message != null ? Marshal.PtrToStringAnsi(new IntPtr(message)) : null;
		}

		public unsafe string GetThreadName()
		{
			// The thread name is stored inline at byte offset 24. Unlike
			// ManagedHardwareModule.GetName, the fallback is "" instead of null.
			sbyte* threadName = (sbyte*)((byte*)this.m_EngineThread + 24L);
			IntPtr threadNamePtr;
			string result;
			if (threadName != null)
			{
				threadNamePtr = new IntPtr(threadName);
				result = Marshal.PtrToStringAnsi(threadNamePtr);
			}
			else
			{
				result = "";
			}
			return result;
		}

		public unsafe int GetThreadIndex()
		{
			// The index is read at byte offset 8 and the type at byte offset 4, both directly from
			// the native thread.
			return *(int*)((byte*)this.m_EngineThread + 8L);
		}

		public unsafe int GetThreadType()
		{
			return *(int*)((byte*)this.m_EngineThread + 4L);
		}

		private void ReleaseOnFinalize()
		{
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				ReleaseOnDispose();
				return;
			}
			ReleaseOnFinalize();
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	public partial class ManagedEngineThread_StepTypes : ManagedRoutineThread
	{
		/// <summary>
		/// Same address as the pointer passed to the base, typed for the variable lookups below.
		/// Nothing is freed on Dispose.
		/// </summary>
		protected unsafe EngineThread_StepTypes* m_EngineThread_StepTypes;

		public unsafe ManagedEngineThread_StepTypes(EngineThread_StepTypes* EngineThread_StepTypes)
			: base((EngineThread*)EngineThread_StepTypes)
		{
			this.m_EngineThread_StepTypes = EngineThread_StepTypes;
		}

		private void ReleaseOnDispose()
		{
		}

		public unsafe int GetNbVariables()
		{
			// Reads the variable count directly at byte offset 316.
			return *(int*)((byte*)this.m_EngineThread_StepTypes + 316L);
		}

		public unsafe ManagedVariable GetVariables(string VariableName)
		{
			// The ANSI copy of the name is freed as soon as the lookup returns, and the returned
			// wrapper keeps the managed VariableName instead.
			IntPtr nameHandle = Marshal.StringToHGlobalAnsi(VariableName);
			sbyte* name = (sbyte*)nameHandle.ToPointer();
			Variable* variable = NativeMethods.EngineThread_StepTypes_GetVariable(m_EngineThread_StepTypes, name);
			IntPtr namePtr = new IntPtr(name);
			Marshal.FreeHGlobal(namePtr);
			if (variable != null)
			{
				return new ManagedVariable(variable, VariableName);
			}
			return null;
		}

		public unsafe ManagedVariable GetVariables(int Index)
		{
			// Calls the index overload of the native lookup. A null result means no variable at
			// that index, and the method returns null.
			Variable* variable = NativeMethods.EngineThread_StepTypes_GetVariable(m_EngineThread_StepTypes, Index);
			if (variable != null)
			{
				// The variable name is stored inline at byte offset 4 of the Variable and is
				// copied into the wrapper.
				sbyte* name = (sbyte*)((byte*)variable + 4L);
				IntPtr namePtr;
				string text;
				if (name != null)
				{
					namePtr = new IntPtr(name);
					text = Marshal.PtrToStringAnsi(namePtr);
				}
				else
				{
					text = null;
				}
				return new ManagedVariable(variable, text);
			}
			return null;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool VariableExist(string VariableName)
		{
			IntPtr nameHandle = Marshal.StringToHGlobalAnsi(VariableName);
			sbyte* name = (sbyte*)nameHandle.ToPointer();
			int exists = NativeMethods.EngineThread_StepTypes_VariableExist(m_EngineThread_StepTypes, name);
			IntPtr namePtr = new IntPtr(name);
			Marshal.FreeHGlobal(namePtr);
			int result;
			// Any nonzero native result counts as existing. For example, 5 gives true and 0 gives
			// false.
			if (exists == 0)
			{
				result = 0;
			}
			else
			{
				result = 1;
			}
			return (byte)result != 0;
		}

		private void ReleaseOnFinalize()
		{
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.ReleaseOnDispose();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					this.ReleaseOnFinalize();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}

	public partial class ManagedEngine : ManagedHardwareModule
	{
		/// <summary>
		/// Same address as m_HardwareModule, typed as Engine. Both fields are cleared together on
		/// release.
		/// </summary>
		private unsafe Engine* m_Engine;

		public unsafe ManagedEngine(Engine* TheEngine)
			: base((HwdModule*)TheEngine)
		{
			// If the body fails before the flag is set, the finally block disposes the base so a
			// half-built wrapper does not linger.
			bool constructed = false;
			try
			{
				m_Engine = (Engine*)m_HardwareModule;
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// Allocates an Engine-sized block, constructs it in place, and chains to the pointer
		/// constructor.
		/// </summary>
		public unsafe ManagedEngine()
			: this(NativeMethods.Engine_Construct((Engine*)NativeMethods.@new((uint)sizeof(Engine))))
		{
		}

		/// <summary>
		/// Either constructor leaves m_Engine set, so any ManagedEngine destructs and deletes its
		/// engine on Dispose, including one that wraps a pointer passed in from elsewhere.
		/// </summary>
		private unsafe void ReleaseOnDispose()
		{
			Engine* engine = this.m_Engine;
			if (engine != null)
			{
				NativeMethods.Engine_Destruct(engine);
				NativeMethods.delete(engine);
				this.m_Engine = null;
				this.m_HardwareModule = null;
			}
		}

		private void ReleaseOnFinalize()
		{
			ReleaseOnDispose();
		}

		public unsafe int GetNbHardwareModules()
		{
			// Reads the hardware module count directly at byte offset 552.
			return *(int*)((byte*)this.m_Engine + 552L);
		}

		public unsafe ManagedHardwareModule GetHardwareModules(int Index)
		{
			HwdModule* module = NativeMethods.Engine_GetHardwareModule(m_Engine, Index);
			if (module != null)
			{
				return new ManagedHardwareModule(module);
			}
			return null;
		}

		public unsafe ManagedHardwareModule GetHardwareModuleByNameAndType(string TheName, string TheType)
		{
			// Both ANSI copies are freed right after the native lookup and before the wrapper is
			// built.
			IntPtr nameHandle = Marshal.StringToHGlobalAnsi(TheName);
			sbyte* name = (sbyte*)nameHandle.ToPointer();
			IntPtr typeHandle = Marshal.StringToHGlobalAnsi(TheType);
			sbyte* type = (sbyte*)typeHandle.ToPointer();
			HwdModule* module = NativeMethods.Engine_GetHardwareModuleByNameAndType(m_Engine, name, type);
			IntPtr namePtr = new IntPtr(name);
			Marshal.FreeHGlobal(namePtr);
			IntPtr typePtr = new IntPtr(type);
			Marshal.FreeHGlobal(typePtr);
			if (module != null)
			{
				// An exact, case-sensitive match on the same text as
				// Constants.HardwareModule_Type_Gener8BetaBox2ControlBoard returns the specialised
				// wrapper. Any other type gets a plain ManagedHardwareModule.
				if (TheType == "Gener8 Beta Box2 Control Board")
				{
					return new ManagedModule_Gener8BetaBox2Control((Module_Gener8BetaBox2Control*)module);
				}
				return new ManagedHardwareModule(module);
			}
			return null;
		}

		public unsafe void SetCurrentUserInterface(ManagedSoftwareUserInterface TheCurrentUserInterface)
		{
			// Writes the raw pointer into the engine at byte offset 564, and null clears it. The
			// engine does not take ownership, and disposing the passed wrapper destroys the native
			// object that this slot points to.
			if (TheCurrentUserInterface != null)
			{
				*(SoftwareUserInterface**)((byte*)this.m_Engine + 564L) = TheCurrentUserInterface.SoftwareUserInterface;
			}
			else
			{
				*(SoftwareUserInterface**)((byte*)this.m_Engine + 564L) = null;
			}
		}

		public unsafe ManagedLogicalModule GetLogicalModuleByNameAndType(string TheName, string TheType)
		{
			IntPtr nameHandle = Marshal.StringToHGlobalAnsi(TheName);
			sbyte* name = (sbyte*)nameHandle.ToPointer();
			IntPtr typeHandle = Marshal.StringToHGlobalAnsi(TheType);
			sbyte* type = (sbyte*)typeHandle.ToPointer();
			LogicalModule* module = NativeMethods.Engine_GetLogicalModuleByNameAndType(m_Engine, name, type);
			IntPtr namePtr = new IntPtr(name);
			Marshal.FreeHGlobal(namePtr);
			IntPtr typePtr = new IntPtr(type);
			Marshal.FreeHGlobal(typePtr);
			if (module != null)
			{
				// Both this type and "Default Quantitation File Processing" produce a
				// ManagedLogicalModule_DefaultQuantitationProcessing. The comparisons are
				// case-sensitive, and any other type gets a plain ManagedLogicalModule.
				if (TheType == "Gener8 Beta Box2 Detector")
				{
					return new ManagedLogicalModule_DefaultQuantitationProcessing((LogicalModule_DefaultQuantitationProcessing*)module);
				}
				if (TheType == "Default Quantitation File Processing")
				{
					return new ManagedLogicalModule_DefaultQuantitationProcessing((LogicalModule_DefaultQuantitationProcessing*)module);
				}
				return new ManagedLogicalModule(module);
			}
			return null;
		}

		public unsafe void XML_LoadConfig(string IniFileName, EngineLoadMode Mode, ManagedLoggerObject Logger)
		{
			IntPtr fileNameHandle = Marshal.StringToHGlobalAnsi(IniFileName);
			sbyte* fileName = (sbyte*)fileNameHandle.ToPointer();
			// Marshal.StringToHGlobalAnsi returns a zero pointer for a null string, so a null
			// IniFileName returns here without calling the engine and without allocating anything.
			if (fileName == null)
			{
				return;
			}
			// The logger is optional. Without one, null is passed to the native load.
			if (Logger != null)
			{
				NativeMethods.Engine_XMLLoadConfig(m_Engine, fileName, (int)Mode, Logger.LoggerObject);
			}
			else
			{
				NativeMethods.Engine_XMLLoadConfig(m_Engine, fileName, (int)Mode, null);
			}
			IntPtr fileNamePtr = new IntPtr(fileName);
			Marshal.FreeHGlobal(fileNamePtr);
		}

		public unsafe ManagedEngineThread_StepTypes XML_LoadRoutineThread(string TheRoutineFileName, ManagedLoggerObject Logger)
		{
			IntPtr fileNameHandle = Marshal.StringToHGlobalAnsi(TheRoutineFileName);
			sbyte* fileName = (sbyte*)fileNameHandle.ToPointer();
			// A null file name skips the native call entirely, and the method returns null.
			if (fileName != null)
			{
				EngineThread_StepTypes* thread;
				if (Logger != null)
				{
					thread = NativeMethods.Engine_XMLLoadRoutineThread(m_Engine, fileName, Logger.LoggerObject);
				}
				else
				{
					thread = NativeMethods.Engine_XMLLoadRoutineThread(m_Engine, fileName, null);
				}
				IntPtr fileNamePtr = new IntPtr(fileName);
				Marshal.FreeHGlobal(fileNamePtr);
				if (thread != null)
				{
					return new ManagedEngineThread_StepTypes(thread);
				}
			}
			return null;
		}

		public unsafe int GetNbCurrentThreads()
		{
			// Reads the current thread count directly at byte offset 544.
			return *(int*)((byte*)this.m_Engine + 544L);
		}

		public unsafe ManagedEngineThread GetCurrentThreads(int Index)
		{
			EngineThread* thread = NativeMethods.Engine_GetCurrentThread(m_Engine, Index);
			if (thread != null)
			{
				return new ManagedEngineThread(thread);
			}
			return null;
		}

		public unsafe ManagedEngineThread_StepTypes GetRootRoutineThread()
		{
			EngineThread_StepTypes* thread = NativeMethods.Engine_GetRootRoutineThread(m_Engine);
			if (thread != null)
			{
				return new ManagedEngineThread_StepTypes(thread);
			}
			return null;
		}

		public unsafe ManagedEngineThread_StepTypes GetRoutineThreadByName(string TheName)
		{
			IntPtr nameHandle = Marshal.StringToHGlobalAnsi(TheName);
			sbyte* name = (sbyte*)nameHandle.ToPointer();
			if (name != null)
			{
				EngineThread_StepTypes* thread = NativeMethods.Engine_GetRoutineThreadByName(m_Engine, name);
				IntPtr namePtr = new IntPtr(name);
				Marshal.FreeHGlobal(namePtr);
				if (thread != null)
				{
					return new ManagedEngineThread_StepTypes(thread);
				}
			}
			return null;
		}

		public unsafe void UnloadAllThreads()
		{
			NativeMethods.Engine_UnloadAllThreads(m_Engine);
		}

		public unsafe ManagedEngineLogger GetLogger()
		{
			// The logger pointer sits in the slot right after the user-interface pointer. On a
			// 64-bit process that is 564 plus 8, which is 572.
			EngineLogger* logger = *(EngineLogger**)((byte*)this.m_Engine + 564L + sizeof(void*));
			if (logger != null)
			{
				return new ManagedEngineLogger(logger);
			}
			return null;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool LockHistory(int Timeout)
		{
			// Unlike the int-returning LockHistory methods, this one reduces the native result to
			// a bool: 0 gives true and any other value gives false.
			return NativeMethods.Engine_LockHistory(m_Engine, Timeout) == 0;
		}

		public unsafe void ReleaseHistory()
		{
			NativeMethods.Engine_ReleaseHistory(m_Engine);
		}

		/// <summary>
		/// Start, Abort, Pause and Run pass straight to the native engine and return nothing.
		/// </summary>
		public unsafe void Start()
		{
			NativeMethods.Engine_Start(m_Engine);
		}

		public unsafe void Abort()
		{
			NativeMethods.Engine_Abort(m_Engine);
		}

		public unsafe void Pause()
		{
			NativeMethods.Engine_Pause(m_Engine);
		}

		public unsafe void Run()
		{
			NativeMethods.Engine_Run(m_Engine);
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.ReleaseOnDispose();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					this.ReleaseOnFinalize();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}

	/// <summary>
	/// Fixed names, limits, masks and defaults, plus two lookups: instrument type by system
	/// version, which goes to native code, and assay type by name.
	/// </summary>
	public class Constants
	{
		public class InstrumentTypeMap
		{
			public static int InstrumentType(ushort systemVersion)
			{
				return NativeMethods.GetInstrumentTypeFromSystemVersion(systemVersion);
			}
		}

		public class AssayMap
		{
			private static _AssayMapStruct[] Map;

			/// <summary>
			/// Performs a linear search that ignores case. For example, "ntc" returns 1, and a null
			/// name or a name not in the table returns -1.
			/// </summary>
			public static int Type(string assayName)
			{
				if (assayName != null)
				{
					int count = Map.Length;
					for (int i = 0; i < count; i++)
					{
						if (assayName.Equals(Map[i].Name, StringComparison.OrdinalIgnoreCase))
						{
							return Map[i].Type;
						}
					}
				}
				return -1;
			}

			static AssayMap()
			{
				// Built once on first use of AssayMap. The types match the assay-type constants:
				// Unknown is 0, Reference is 1 and NotInUse is 2. All the control, blank and NTC
				// names map to Reference.
				Map = new _AssayMapStruct[7]
				{
					new _AssayMapStruct
					{
						Name = "Not Used",
						Type = 2
					},
					new _AssayMapStruct
					{
						Name = "Unknown",
						Type = 0
					},
					new _AssayMapStruct
					{
						Name = "Reference",
						Type = 1
					},
					new _AssayMapStruct
					{
						Name = "Positive Control",
						Type = 1
					},
					new _AssayMapStruct
					{
						Name = "Negative Control",
						Type = 1
					},
					new _AssayMapStruct
					{
						Name = "Blank",
						Type = 1
					},
					new _AssayMapStruct
					{
						Name = "NTC",
						Type = 1
					}
				};
			}

			private struct _AssayMapStruct
			{
				public string Name;

				public int Type;
			}
		}

		public class PlatformParameters
		{
			/// <summary>
			/// Holds the same value as the outer Constants.MaxWells, and both must change together.
			/// </summary>
			public const int MaxWells = 96;
		}

		/// <summary>
		/// Copies the native version string again on every access.
		/// </summary>
		public static unsafe string EngineVersion => Marshal.PtrToStringAnsi(new IntPtr(NativeMethods.GetEngineVersion()));

		/// <summary>
		/// The Global\ prefix puts a named Windows kernel object in the namespace shared by all
		/// sessions.
		/// </summary>
		public const string DravaRelMutexName = "Global\\DravaRelMutex";

		public const int MaxWells = 96;

		public const int MaxChannels = 2;

		public const string DefaultQuantitation_AlgorithmName = "ZenraBex Default Peak Detection";

		public const int DefaultQuantitation_PeakDetectionVersionMajor_QX100 = 0;

		public const int DefaultQuantitation_PeakDetectionVersionMinor_QX100 = 47;

		public const int DefaultQuantitation_PeakDetectionVersionMajor_QX200 = 1;

		public const int DefaultQuantitation_PeakDetectionVersionMinor_QX200 = 15;

		public const int DefaultQuantitation_PostAnalysisVersionMajor = 1;

		public const int DefaultQuantitation_PostAnalysisVersionMinor = 7;

		public const int DefaultQuantitation_InstrumentType_QX100 = 0;

		public const int DefaultQuantitation_InstrumentType_QX200 = 1;

		public const ushort SystemVersion_0000 = 0;

		public const ushort SystemVersion_0001 = 1;

		public const ushort SystemVersion_0002 = 2;

		public const ushort SystemVersion_0003 = 3;

		public const ushort SystemVersion_0004 = 4;

		public const ushort SystemVersion_0005 = 5;

		public const ushort SystemVersion_0006 = 6;

		public const ushort SystemVersion_0007 = 7;

		public const ushort Version_FFFF = ushort.MaxValue;

		public const int DefaultQuantitation_ExperimentType_ABS = 0;

		public const int DefaultQuantitation_ExperimentType_CNV = 1;

		public const int DefaultQuantitation_ExperimentType_RED = 2;

		public const int DefaultQuantitation_AssayType_Unknown = 0;

		public const int DefaultQuantitation_AssayType_Reference = 1;

		public const int DefaultQuantitation_AssayType_NotInUse = 2;

		public const float DefaultQuantitation_TriggerDefaultSigmaMultiplier = 3f;

		public const float DefaultQuantitation_TriggerDefaultFixedOffset = 100f;

		public const float DefaultQuantitation_MinAmplitudeGatingMinGate_QX100 = 500f;

		public const float DefaultQuantitation_MinAmplitudeGatingMinGate_QX200 = 250f;

		public const float DefaultQuantitation_ABS_WidthGatingDefaultSigmaMultiplier_QX100 = 3.5f;

		public const float DefaultQuantitation_RED_WidthGatingDefaultSigmaMultiplier_QX100 = 2.5f;

		public const float DefaultQuantitation_ABS_WidthGatingDefaultSigmaMultiplier_QX200 = 3.5f;

		public const float DefaultQuantitation_RED_WidthGatingDefaultSigmaMultiplier_QX200 = 2.5f;

		public const float DefaultQuantitation_VerticalStreakGatingDefaultMinStdevAmplitudeDensity = 2f;

		public const float DefaultQuantitation_VerticalStreakGatingDefaultMinStdevWidthDensity = 2f;

		public const float DefaultQuantitation_VerticalStreakGatingDefaultSigmaMultiplier = 2f;

		public const float DefaultQuantitation_WidthGatingMinWidth_QX100 = 5f;

		public const float DefaultQuantitation_WidthGatingMaxWidth_QX100 = 12f;

		public const float DefaultQuantitation_WidthGatingMinWidth_QX200 = 8.5f;

		public const float DefaultQuantitation_WidthGatingMaxWidth_QX200 = 17.5f;

		public const int DefaultQuantitation_NumberOfAmplitudeBinsForAdaptiveWidthGating = 5;

		public const int DefaultQuantitation_AdaptiveWidthGating_MinEventsPerBin = 250;

		public const float DefaultQuantitation_AutoEstimate = 1.1754944E-38f;

		public const uint DefaultQuantitation_Gating_MinAmplitude = 1u;

		public const uint DefaultQuantitation_Gating_Width = 2u;

		public const uint DefaultQuantitation_Gating_Quality = 4u;

		public const uint DefaultQuantitation_Gating_VerticalStreak = 8u;

		public const uint DefaultQuantitation_Gating_UserExcluded = 2147483648u;

		/// <summary>
		/// Equals UserExcluded plus all four lower gating bits: 2147483648 + 1 + 2 + 4 + 8. The
		/// QX100 and Skinned values are the same.
		/// </summary>
		public const uint DefaultQuantitation_Gating_Production_Default = 2147483663u;

		public const uint DefaultQuantitation_Gating_Production_QX100 = 2147483663u;

		/// <summary>
		/// Equals 2147483648 + 7, the production mask without the VerticalStreak bit of 8.
		/// </summary>
		public const uint DefaultQuantitation_Gating_Production_QX200_Skinless = 2147483655u;

		public const uint DefaultQuantitation_Gating_Production_QX200_Skinned = 2147483663u;

		public const float DefaultQuantitation_DefaultDropletVolume = 0.85f;

		public const float DefaultQuantitation_MinDropletVolume = 0.05f;

		public const float DefaultQuantitation_MaxDropletVolume = 2f;

		public const float DefaultQuantitation_MaxConcentration = 1E+06f;

		/// <summary>
		/// A negative channel index, kept apart from real channel numbers, which start at 0.
		/// </summary>
		public const int DefaultQuantitation_Channel_Sum = -1;

		public const byte DefaultQuantitation_Cluster_NoCall = 0;

		public const byte DefaultQuantitation_Cluster_FamNegVicNeg = 1;

		public const byte DefaultQuantitation_Cluster_FamPosVicNeg = 2;

		public const byte DefaultQuantitation_Cluster_FamPosVicPos = 3;

		public const byte DefaultQuantitation_Cluster_FamNegVicPos = 4;

		/// <summary>
		/// The automatic cluster code uses the low four bits, 15, and the manual code uses the high
		/// four bits, 240.
		/// </summary>
		public const byte DefaultQuantitation_Cluster_Mask = 15;

		public const byte DefaultQuantitation_ManualCluster_Mask = 240;

		/// <summary>
		/// Each manual cluster value is the automatic code shifted left four bits. For example,
		/// FamNegVicNeg 1 becomes 16, and FamNegVicPos 4 becomes 64.
		/// </summary>
		public const byte DefaultQuantitation_ManualCluster_FamNegVicNeg = 16;

		public const byte DefaultQuantitation_ManualCluster_FamPosVicNeg = 32;

		public const byte DefaultQuantitation_ManualCluster_FamPosVicPos = 48;

		public const byte DefaultQuantitation_ManualCluster_FamNegVicPos = 64;

		public const byte MaxClusters = 5;

		public const float DefaultQuantitation_MinClusterConfidence = 0.85f;

		public const float DefaultQuantitation_MinThresholdQuality = 0.85f;

		public const int DefaultQuantitation_CustomFilter_MaxTaps = 61;

		public const uint DefaultQuantitation_Confidence_95Percent = 0u;

		public const uint DefaultQuantitation_Confidence_68Percent = 1u;

		public const string AssayName_NotUsed = "Not Used";

		public const string AssayName_Unknown = "Unknown";

		public const string AssayName_Reference = "Reference";

		public const string AssayName_PositiveControl = "Positive Control";

		public const string AssayName_NegativeControl = "Negative Control";

		public const string AssayName_Blank = "Blank";

		public const string AssayName_NTC = "NTC";

		/// <summary>
		/// The same literals appear in ManagedEngine's type checks, so editing one of these texts
		/// means editing the other as well.
		/// </summary>
		public const string LogicalModule_Type_DefaultQuantitationProcessingFile = "Default Quantitation File Processing";

		public const string LogicalModule_Type_Gener8BetaBox2Detector = "Gener8 Beta Box2 Detector";

		public const string HardwareModule_Type_DefaultQuantitationProcessing = "Default Quantitation Processing";

		public const string HardwareModule_Type_Engine = "Engine Core";

		public const string HardwareModule_Type_FileLogging = "File Event Logger";

		public const string HardwareModule_Type_Gener8BetaBox2ControlBoard = "Gener8 Beta Box2 Control Board";

		public const string HardwareModule_Type_Gener8DetectorControl = "Gener8 Detector Controller";

		public const string HardwareModule_Type_Gener8ImageTrigger = "Gener8 Imager Trigger";

		public const string HardwareModule_Type_GenericEthernet = "Generic Ethernet";

		public const string HardwareModule_Type_GenericRS232 = "Generic RS232";

		public const string HardwareModule_Type_GlobalFIA = "Global FIA Controller";

		public const string HardwareModule_Type_HarvardPump = "Harvard Pump";

		public const string HardwareModule_Type_ImageProcessing = "Image Processing";

		public const string HardwareModule_Type_NIDigitalIO = "NI Daqmx Digital IO";

		public const string HardwareModule_Type_NIMSerieAcquisition = "NI Daq M Serie Acquisition";

		public const string HardwareModule_Type_OmegaTemperature = "Omega Temperature";

		public const string HardwareModule_Type_QuantitationProcessing = "Basic Quantitation Processing";

		public const string HardwareModule_Type_RheodyneValve = "Rheodyne Controller";

		public const string HardwareModule_Type_SensirionFlow = "Sensirion Flow";

		public const string HardwareModule_Type_SentechTriggerCamera = "Sentech Trigger Camera";

		public const string HardwareModule_Type_TriConPump = "TriCon Pump";

		public const string StepTypeName_StartAcquisitionAndProcess = "Start Acquisition and Process";

		/// <summary>
		/// ManagedEngineThread.LockHistory also returns 128 when a thread has no history queue.
		/// </summary>
		public const int HistoryLength = 128;

		/// <summary>
		/// Can be passed as the Timeout to the LockHistory methods and to WaitForInputRequest.
		/// </summary>
		public const int WaitTimeoutInfinite = -1;

		public const byte Default_PlateHolderId = 1;
	}

	/// <summary>
	/// Channel indices, counted from 0.
	/// </summary>
	public class Channel
	{
		public const int FAM = 0;

		public const int VIC = 1;
	}
}

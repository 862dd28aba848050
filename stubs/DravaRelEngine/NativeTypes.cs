// Stands in for the native DravaRel instrument engine (a 32-bit C++ host library that is not available):
// the native objects that the managed wrappers of DravaRel reach through pointers. Each lives in unmanaged
// memory (NativeMethods.@new) with the fields the wrappers read at fixed offsets; the rest of its state
// is kept by the engine stand-in in a managed object found by the pointer (see Native.Get).
using System.Runtime.InteropServices;

namespace DravaRel
{
    /// <summary>Offsets read by the wrappers; a pointer field is followed by the next field sizeof(void*) later.</summary>
    public static unsafe class Layout
    {
        public const int ModuleName = 4, ModuleType = 260, NameSize = 256;
        public const int EngineNbThreads = 544, EngineNbHardwareModules = 552, EngineUserInterface = 564;
        public static readonly int EngineLogger = EngineUserInterface + sizeof(void*);
        public const int ThreadType = 4, ThreadIndex = 8, ThreadName = 24, ThreadHistory = 288, ThreadNbVariables = 316;
        public const int VariableName = 4, VariableValue = 264, VariableHistorySize = 2336;
        public const int HistoryEntries = 8, HistoryEntrySize = 584, HistoryMessageSize = 576, HistorySize = 74760;
        public const int UserInterfaceDefaultValue = 16, UserInterfaceDefaultString = 28;
        public const int LoggerStorage = 8;
        public static readonly int LoggerStorageSize = LoggerStorage + sizeof(void*);
    }

    [StructLayout(LayoutKind.Sequential, Size = 1024)] public struct HwdModule { }
    [StructLayout(LayoutKind.Sequential, Size = 1024)] public struct Engine { }
    [StructLayout(LayoutKind.Sequential, Size = 1024)] public struct Module_Gener8BetaBox2Control { }
    [StructLayout(LayoutKind.Sequential, Size = 1024)] public struct EngineThread { }
    [StructLayout(LayoutKind.Sequential, Size = 1024)] public struct EngineThread_StepTypes { }
    [StructLayout(LayoutKind.Sequential, Size = 2400)] public struct Variable { }
    [StructLayout(LayoutKind.Sequential, Size = 74768)] public struct HistoryMessageQueue { }
    [StructLayout(LayoutKind.Sequential, Size = 74768)] public struct EngineLogger { }
    [StructLayout(LayoutKind.Sequential, Size = 64)] public struct SoftwareUserInterface { }
    [StructLayout(LayoutKind.Sequential, Size = 32)] public struct LoggerObject { }
    [StructLayout(LayoutKind.Sequential, Size = 32)] public struct LoggerObjectString { }
    [StructLayout(LayoutKind.Sequential, Size = 1024)] public struct LogicalModule { }
    [StructLayout(LayoutKind.Sequential, Size = 1024)] public struct LogicalModule_DefaultQuantitationProcessing { }

    /// <summary>Droplet event detection object; the wrapper reads these fields directly.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct QLEventDetection
    {
        public int mNumChannels;
        public int mInstrumentType;
        public int mExperimentType;
        public uint mSamplingRate;
        public float mFlowRate;
        public uint mNumRejectedPeaks;
        public uint mNumSaturatedPeaks;
        public uint mNumEvents;
    }
}

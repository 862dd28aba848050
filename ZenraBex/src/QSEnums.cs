using System;

namespace ZenraBex
{
    // Channel names. FAM is channel 1 (index 0) and VIC/HEX channel 2 (index 1), as in the
    // per-channel arrays of Well.
    public enum DyeType { FAM = 0, VIC = 1 }
    public enum Assay { FAM = 0, VIC = 1 }
    public enum ChannelToUse { FAM = 0, VIC = 1 }
    public static class DYETYPE { public const int FAM = 0, VIC = 1; }
    public static class CurveSelectWellManager { public const int FAM = 0, HEX = 1; }
    public static class QSEnums { public enum DYE { FAM = 0, VIC = 1 } }
    public static class QSReport { public enum FluorophorEnum { FAM = 0, VIC = 1 } }

    /// <summary>Chart a batch analysis produces.</summary>
    public enum AnalysisTypes { Amplitude2D, CopyNumber }

    /// <summary>USB command set of the instrument whose error codes are parsed.</summary>
    public enum USBCommIdentifier { Beta }

    /// <summary>Results of loading and running a routine, in the codes RunRoutine returns.</summary>
    public enum RunStatus
    {
        RUN_STATUS_NO_ERROR = RunRoutine.StatusCodes.Success,
        RUN_STATUS_FILE_NOT_FOUND = RunRoutine.StatusCodes.InvalidConfigFileName,
        RUN_STATUS_ROUTINE_FILE_NOT_FOUND = RunRoutine.StatusCodes.InvalidRoutineFileName,
        RUN_STATUS_ROUTINE_COMPLETED = RunRoutine.StatusCodes.EngineIsIdle,
        RUN_STATUS_ROUTINE_COMPLETED_WITH_ERROR = RunRoutine.StatusCodes.Error,
        RUN_STATUS_DETECTED_INSTRUMENT_ERROR = RunRoutine.StatusCodes.EngineException
    }
}

/*
 * Enumerations for the engine load mode, the engine run state and the kind of software user input.
 */
using System;

namespace DravaRel
{
    public enum EngineLoadMode
    {
        CONFIGONLY = 0,
        CONFIGINIT = 1,
        AppendIfExist = 2
    }

    public enum EngineStates
    {
        IDLE = 0,
        STARTED = 1,
        PAUSED = 2,
        STOPPING = 3
    }

    public enum SoftwareUserInputType
    {
        Value = 0,
        String = 1,
        Notification = 2
    }
}

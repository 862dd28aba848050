using System;

namespace DravaRel
{
    /// <summary>
    /// A routine thread of the engine, loaded from a routine file.
    /// </summary>
    public class ManagedRoutineThread : ManagedEngineThread
    {
        public unsafe ManagedRoutineThread(EngineThread* EngineThread)
            : base(EngineThread)
        {
        }
    }
}

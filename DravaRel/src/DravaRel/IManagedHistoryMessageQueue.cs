/*
 * Declares reading of an indexed history of timestamped messages, with a timed lock and its
 * release.
 */
using System;
using System.Runtime.ExceptionServices;

namespace DravaRel
{
    public unsafe interface IManagedHistoryMessageQueue
    {
        int GetHistorySize();
        void GetHistory(Int32 Index, out DateTime dateTime, out String Message);
        Int32 LockHistory(Int32 Timeout);
        void ReleaseHistory();
    }


}

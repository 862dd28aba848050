using System;

namespace ZenraBex
{
    /// <summary>
    /// Simulated motion board. Writing the well position parameter (row in the high byte,
    /// zero-based column in the low byte) moves the pick-up to that well.
    /// </summary>
    public class MotionBoard : RemoteBoard
    {
        public const byte WellPositionParam = 16;

        public event Action<int, int> AtNewWell;

        public MotionBoard()
        {
            _params.AddSetHandler(WellPositionParam, MoveToWell);
        }

        private byte MoveToWell(ushort value, byte toFlash)
        {
            AtNewWell?.Invoke(value >> 8, value & 0xff);
            return 0;
        }
    }
}

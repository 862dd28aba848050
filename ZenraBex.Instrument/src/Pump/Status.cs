/*
 * Decodes a one-byte pump status: the low four bits give an ErrorCode and bit 0x20 gives the busy
 * flag.
 */
namespace ZenraBex.Pump
{
    public enum ErrorCode
    {
        NoError, InitializationError, InvalidCommand, InvalidOperand, InvalidCommandSequence, 
        /// <summary>
        /// Values skip 8, and CommandOverflow jumps to 15.
        /// </summary>
        FluidDetection, EepromFailure, DeviceNotInitialized, PlungerOverload = 9, ValveOverload, 
        PlungerMoveNotAllowed, CommandOverflow = 15
    }

    public class Status
    {
        private byte _status;
        public Status()
        {
           _status = 0;
        }

        ErrorCode ErrorCode
        {
            get { return (ErrorCode)(_status & 0x0F); }
        }
        bool Busy
        {
            get { return (_status & 0x20) == 0x20; }
        }
    }
}

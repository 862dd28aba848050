/*
 * Simulated fluidics board. Its constructor registers a factory for UART commands in the base
 * command table and attaches a handler for parameter 109 that ignores the value and returns 0. It
 * also seeds default flash words, which the simulator records into its settings when no settings
 * file exists.
 */
namespace ZenraBex
{
    public class FluidicsBoard : RemoteBoard
    {
        private byte SetPwmValveControlState(ushort value, byte toFlash)
        {
            return 0;
        }

        public FluidicsBoard()
        {
            _table[(byte)CommandCode.UART] = bytes => new ReceiveUartCommand(bytes);
            _params.AddSetHandler(109, SetPwmValveControlState);
            _params.Set(1, 33072, 1);
            _params.Set(8, 1024, 1);
            _params.Set(9, 24576, 1);
            _params.Set(14, 34, 1);
            _params.Set(15, 1, 1);
            _params.Set(45, 3, 1);
            _params.Set(115, 430, 1);
            _params.Set(104, 1, 1);
            _params.Set(106, 1, 1);
            _params.Set(111, 3, 1);
        }

        public class ReceiveUartCommand : RemoteBoardCommand
        {
            public ReceiveUartCommand(byte[] command) : base(command) { }

            public override void Execute(RemoteBoard board)
            {
                base.Execute(board);
            }
        }
    }
}

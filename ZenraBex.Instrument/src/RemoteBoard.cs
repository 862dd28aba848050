/*
 * Dispatches a remote command on its first byte through a 256-entry factory table, runs the
 * created command against this board's parameter memory and returns its reply buffer. Replies
 * start zeroed, so the status byte stays 0, and values are written high byte first.
 */
using System;

namespace ZenraBex
{
    /// <summary>
    /// A board reached through the detector board's UART (fluidics, motion). A remote command is
    /// [code, arguments...]; its reply is [status (0), data...].
    /// </summary>
    public class RemoteBoard : ReaderBoardBase
    {
        // Status register read by GetStatus (fluidics: BottleState bits).
        public const byte StatusParam = 0;

        /// <summary>
        /// Indexed by the command code byte; a null entry falls back to a plain RemoteBoardCommand,
        /// whose reply is just [0].
        /// </summary>
        protected Func<byte[], RemoteBoardCommand>[] _table = new Func<byte[], RemoteBoardCommand>[256];

        public RemoteBoard()
        {
            _table[(byte)CommandCode.GetStatus] = bytes => new GetStatusCommand(bytes);
            _table[(byte)CommandCode.SetParam] = bytes => new SetParamCommand(bytes);
            _table[(byte)CommandCode.GetParam] = bytes => new GetParamCommand(bytes);
        }

        public byte[] ProcessCommand(byte[] command)
        {
            // An empty command array throws here, because byte 0 is read without a length check.
            var create = _table[command[0]];
            var cmd = create != null ? create(command) : new RemoteBoardCommand(command);
            cmd.Execute(this);
            return cmd.Data;
        }

        // [GetStatus] -> [0, status hi, status lo]
        private class GetStatusCommand : RemoteBoardCommand
        {
            /// <summary>
            /// Three bytes: the status, then the status value that SetValue puts at indexes 1 and
            /// 2.
            /// </summary>
            public GetStatusCommand(byte[] command) : base(command, 3) { }

            public override void Execute(RemoteBoard board)
            {
                SetValue(1, board._params.Get(StatusParam, 0));
            }
        }

        // [SetParam, id, value hi, value lo, toFlash] -> [0, id, value hi, value lo]
        private class SetParamCommand : RemoteBoardCommand
        {
            public SetParamCommand(byte[] command) : base(command, 4) { }

            public override void Execute(RemoteBoard board)
            {
                // Example: [SetParam, 16, 0x03, 0x05, 0] gives 0x0305, which a MotionBoard reads
                // as row 3, column 5; the reply is [0, 16, 3, 5]. The command needs five bytes.
                var value = (ushort)((_command[2] << 8) | _command[3]);
                board._params.Set(_command[1], value, _command[4]);
                _data[1] = _command[1];
                SetValue(2, value);
            }
        }

        // [GetParam, id, fromFlash] -> [0, id, value hi, value lo]
        private class GetParamCommand : RemoteBoardCommand
        {
            public GetParamCommand(byte[] command) : base(command, 4) { }

            public override void Execute(RemoteBoard board)
            {
                _data[1] = _command[1];
                SetValue(2, board._params.Get(_command[1], _command[2]));
            }
        }
    }

    public class RemoteBoardCommand
    {
        protected byte[] _command;
        protected byte[] _data;

        /// <summary>
        /// A one-byte reply holding only the status, used for codes that have no table entry.
        /// </summary>
        public RemoteBoardCommand(byte[] command) : this(command, 1) { }

        protected RemoteBoardCommand(byte[] command, int dataSize)
        {
            _command = command;
            _data = new byte[dataSize];
        }

        public byte[] Data
        {
            get { return _data; }
        }

        protected void SetValue(int index, ushort value)
        {
            _data[index] = (byte)(value >> 8);
            _data[index + 1] = (byte)(value & 0xff);
        }

        public virtual void Execute(RemoteBoard board)
        {
        }
    }
}

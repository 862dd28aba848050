/*
 * Simulates a detector board that answers binary command blocks: ProcessCommand picks a command
 * class by the code byte at index 2 of the block, runs it against the board and returns that
 * command's response buffer. Each response begins with the block's sequence and code bytes,
 * followed by big-endian fields that Execute writes. Commands reach the board through its
 * parameter store, detector, state word and LED array. The constructor hooks handlers to several
 * parameter IDs and seeds the store, and GetData returns detector samples after a transform chosen
 * by parameter 45.
 */
using System;

namespace ZenraBex
{
    public class DetectorBoard : ReaderBoardBase
    {
        public void ClearQlb()
        {
            _detector.ClearQlb();
        }

        public void LoadQlb(string path)
        {
            // The using block disposes the file access once the detector has loaded from it, even
            // if loading throws.
            using (var fa = new QLBFileAccess(path))
            {
                _detector.LoadQlb(fa);
            }
        }

        /// <summary>
        /// Rewrites the samples in place, applying the function that the factory returns for the
        /// given revision to every element. An empty array is left unchanged.
        /// </summary>
        private void AdjustSampleValues(ushort[] data, int hwRev)
        {
            var antiAdjust = DetectorScalingStrategyFactory.GetAntiScalingFunction(hwRev);

            for (var i = 0; i < data.Length; i++)
                data[i] = antiAdjust(data[i]);
        }

        public ushort[] GetData()
        {
            var result = _detector.GetData();
            // Parameter 45 is seeded to 5 in the constructor, so unless a SetParam command changes
            // it, that revision picks the transform.
            int hwRev = Params.Get(45, 5);

            AdjustSampleValues(result, hwRev);

            return result;
        }

        #region Class DetectorBoardCommand

        /// <summary>
        /// Base for every command: response byte 0 echoes the sequence (cdb[1]), byte 1 echoes the
        /// command code (cdb[2]), and byte 2 stays zero in the shown commands. The block must
        /// therefore hold at least 3 bytes, and subclasses that read more indices need longer
        /// blocks.
        /// </summary>
        public abstract class DetectorBoardCommand
        {
            protected byte[] _cdb;
            protected byte[] _data;

            protected DetectorBoardCommand(byte[] cdb, int dataSize)
            {
                _cdb = cdb;
                _data = new byte[dataSize];
                _data[0] = _cdb[1];
                _data[1] = _cdb[2];
            }

            public byte Sequence
            {
                get { return _cdb[1]; }
            }

            public byte CommandCode
            {
                get { return _cdb[2]; }
            }

            public byte[] Data
            {
                get { return _data; }
            }

            /// <summary>
            /// The base Execute does nothing, so commands that don't override it answer with only
            /// the echoed header and zero padding.
            /// </summary>
            public virtual void Execute(DetectorBoard board)
            {
            }
        }

        #endregion

        #region Class DefaultCommand

        public class DefaultCommand : DetectorBoardCommand
        {
            public DefaultCommand(byte[] cdb) : base(cdb, 3)
            {
            }
        }

        #endregion

        #region Class GetStatusCommand

        public class GetStatusCommand : DetectorBoardCommand
        {
            public GetStatusCommand(byte[] cdb)
                : base(cdb, 12)
            {
            }

            /// <summary>
            /// Packs both status counters big-endian: tube into bytes 3..6 and well into bytes
            /// 7..10, leaving byte 11 zero. For example, tube 0x01020304 yields bytes 01 02 03 04.
            /// </summary>
            public override void Execute(DetectorBoard board)
            {
                int well, tube;

                board._detector.GetStatus(out well, out tube);
                _data[3] = (byte)(tube >> 24);
                _data[4] = (byte)(tube >> 16);
                _data[5] = (byte)(tube >> 8);
                _data[6] = (byte)(tube);

                _data[7] = (byte)(well >> 24);
                _data[8] = (byte)(well >> 16);
                _data[9] = (byte)(well >> 8);
                _data[10] = (byte)(well);
            }
        }

        #endregion

        #region Class SetParamCommand

        public class SetParamCommand : DetectorBoardCommand
        {
            public SetParamCommand(byte[] cdb)
                : base(cdb, 6)
            {
            }

            public override void Execute(DetectorBoard board)
            {
                // The response echoes the requested value rather than reading it back from the
                // store, so it matches what the sender asked for whatever the store keeps.
                board._params.Set(ParamId, Value, ToFlash);
                _data[3] = ParamId;
                _data[4] = (byte)(Value >> 8);
                _data[5] = (byte)(Value & 0xff);
            }

            private byte ParamId
            {
                get { return _cdb[3]; }
            }

            public ushort Value
            {
                // Big-endian 16-bit value: cdb[4]=0x12 and cdb[5]=0x34 give 0x1234.
                get { return (ushort)((_cdb[4] << 8) | _cdb[5]); }
            }

            private byte ToFlash
            {
                get { return _cdb[6]; }
            }
        }

        #endregion

        #region Class GetParamCommand

        public class GetParamCommand : DetectorBoardCommand
        {
            public GetParamCommand(byte[] cdb)
                : base(cdb, 6)
            {
            }

            public byte ParamId
            {
                get { return _cdb[3]; }
            }

            public byte FromFlash
            {
                get { return _cdb[4]; }
            }

            public override void Execute(DetectorBoard board)
            {
                // Returns the stored value as two big-endian bytes after the echoed ID, so value
                // 0x09C8 becomes bytes 09 C8.
                var value = board._params.Get(ParamId, FromFlash);
                _data[3] = ParamId;
                _data[4] = (byte)(value >> 8);
                _data[5] = (byte)(value & 0xff);
            }
        }

        #endregion

        #region Class GoNormalCommand

        public class GoNormalCommand : DetectorBoardCommand
        {
            public GoNormalCommand(byte[] cdb)
                : base(cdb, 5)
            {
            }

            /// <summary>
            /// Reports the previous state word in bytes 3..4, then sets the state to NORMAL (3);
            /// the order matters, because swapping the steps would always report 3.
            /// </summary>
            public override void Execute(DetectorBoard board)
            {
                _data[3] = (byte)(board._state >> 8);
                _data[4] = (byte)(board._state & 0xff);
                board._state = NORMAL;
            }
        }

        #endregion

        #region Class LedOnOffCommand

        public class LedOnOffCommand : DetectorBoardCommand
        {
            public LedOnOffCommand(byte[] cdb)
                : base(cdb, 5)
            {
            }

            public byte Led
            {
                get { return _cdb[3]; }
            }

            public byte State
            {
                get { return _cdb[4]; }
            }

            public override void Execute(DetectorBoard board)
            {
                // An LED index beyond the two-entry array returns early, leaving response bytes
                // 3..4 at zero and the array untouched.
                if (Led >= board._ledState.Length)
                    return;

                // Stores the new state and reports the previous one, so the first call for either
                // LED reports the initial value 2.
                var state = board._ledState[Led];
                board._ledState[Led] = State;
                _data[3] = (byte)(state >> 8);
                _data[4] = (byte)(state & 0xff);
            }
        }

        #endregion

        #region Class GetErrorCommand

        public class GetErrorCommand : DetectorBoardCommand
        {
            public GetErrorCommand(byte[] cdb)
                : base(cdb, 7)
            {
            }
        }

        #endregion

        #region Class SendUartCommand

        public class SendUartCommand : DetectorBoardCommand
        {
            private byte[] _command;

            public SendUartCommand(byte[] cdb)
                : base(cdb, 3)
            {
                // Length is read from _cdb, which the base constructor has already stored. Up to
                // Length payload bytes are copied from index 5, clamped to what the block holds:
                // Length 4 with a 7-byte block copies 2 bytes and leaves the last 2 zero. A block
                // of 5 bytes or fewer copies nothing.
                _command = new byte[Length];
                var available = Math.Max(0, Math.Min((int)Length, cdb.Length - 5));
                Buffer.BlockCopy(cdb, 5, _command, 0, available);
            }

            public byte Address
            {
                get { return _cdb[3]; }
            }

            public byte Length
            {
                get { return _cdb[4]; }
            }

            public byte[] Command
            {
                get { return _command; }
            }
        }

        #endregion

        #region Class RecvUartCommand

        public class RecvUartCommand : DetectorBoardCommand
        {
            public RecvUartCommand(byte[] cdb)
                : base(cdb, 64)
            {
            }
        }

        #endregion

        private delegate DetectorBoardCommand ConstructorDelegate(byte[] cdb);

        /// <summary>
        /// Each entry's position is the command code it handles, so reordering or inserting entries
        /// changes which class answers which code.
        /// </summary>
        private static ConstructorDelegate[] _table =
        {
            (x => new DefaultCommand(x)), // 0x00
            (x => new GetStatusCommand(x)), // 0x01
            (x => new SetParamCommand(x)), // 0x02
            (x => new GetParamCommand(x)), // 0x03
            (x => new GoNormalCommand(x)), // 0x04
            (x => new LedOnOffCommand(x)), // 0x05
            (x => new GetErrorCommand(x)), // 0x06
            (x => new SendUartCommand(x)), // 0x07
            (x => new RecvUartCommand(x)), // 0x08
        };

        /// <summary>
        /// Codes 0x00 to 0x08 index the table, and any code from 9 upward falls back to
        /// DefaultCommand, so an unknown code still gets an echoed 3-byte reply.
        /// </summary>
        public static DetectorBoardCommand CreateCommand(byte[] cdb)
        {
            var code = cdb[2];
            if (code >= _table.Length)
                return new DefaultCommand(cdb);

            return _table[code](cdb);
        }

        /// <summary>
        /// Creation, execution and reply run in sequence on one command object, so the returned
        /// buffer holds whatever Execute wrote into it.
        /// </summary>
        public byte[] ProcessCommand(byte[] cdb)
        {
            var command = CreateCommand(cdb);
            command.Execute(this);
            return command.Data;
        }

        private const ushort NORMAL = 3;

        private Detector _detector = new Detector();
        private ushort _state = NORMAL;

        /// <summary>
        /// Current state for each of the two LEDs, indexed by the LED byte of LedOnOff commands and
        /// starting at 2.
        /// </summary>
        private ushort[] _ledState = { 2, 2 };

        /// <summary>
        /// Handlers are registered before the store is seeded, so the seeding Set calls run with
        /// the hooks already in place. Every seed passes 1 as the flash flag.
        /// </summary>
        public DetectorBoard()
        {
            _params.AddSetHandler(110, SetFpgaControl);
            _params.AddSetHandler(105, SetLiquidLedState);
            _params.AddSetHandler(104, SetStatusLedState);
            _params.AddSetHandler(118, SetPlateLedState);

            _params.AddGetHandler(183, GetCheckSum);
            _params.AddGetHandler(127, GetPmt2DefaultWtf);
            _params.AddGetHandler(174, TempBlockCheck);
            _params.Set(186, 0, 1);
            _params.Set(1, 0x8130, 1);
            _params.Set(117, 0xECC5, 1);
            _params.Set(45, 5, 1);
            _params.Set(183, 0x09C8, 1);
            _params.Set(126, 0x0AD6, 1);
            _params.Set(127, 0x09C5, 1);
            _params.Set(147, 0x4524, 1);
            _params.Set(148, 0x1F90, 1);
            _params.Set(133, 0x489D, 1);
            _params.Set(134, 0x2496, 1);
            _params.Set(150, 0x7244, 1);
            _params.Set(151, 0x706F, 1);
            _params.Set(152, 0x656C, 1);
            _params.Set(153, 0x2074, 1);
            _params.Set(154, 0x6552, 1);
            _params.Set(155, 0x6461, 1);
            _params.Set(156, 0x7265, 1);
            _params.Set(157, 0x0000, 1);
            _params.Set(158, 0x6542, 1);
            _params.Set(159, 0x6174, 1);
            _params.Set(160, 0x0000, 1);
            _params.Set(161, 0x0000, 1);
            _params.Set(162, 0x0000, 1);
            _params.Set(163, 0x0000, 1);
            _params.Set(164, 0x0000, 1);
            _params.Set(165, 0x0000, 1);
            _params.Set(166, 0x3430, 1);
            _params.Set(167, 0x0000, 1);
            _params.Set(168, 0x0000, 1);
            _params.Set(169, 0x0000, 1);
            _params.Set(170, 0x0000, 1);
            _params.Set(171, 0x0000, 1);
            _params.Set(172, 0x0000, 1);
            _params.Set(173, 0x0000, 1);
            _params.Set(174, 0xFB87, 1);
            _params.Set(175, 0x400B, 1);
            _params.Set(176, 0x5860, 1);
            _params.Set(177, 0xBF0C, 1);
            _params.Set(178, 0x3912, 1);
            _params.Set(179, 0xBF1A, 1);
            _params.Set(180, 0xF74D, 1);
            _params.Set(181, 0x3FCA, 1);
            _params.Set(182, 0x0055, 1);

            // Parameter 186 was set to 0 above, and this later call leaves it at 4.
            _params.Set(186, 0x04, 1);
            _params.Set(201, 0x0000, 1);
            _params.Set(202, 0x0000, 1);
            _params.Set(203, 0x0000, 1);
            _params.Set(204, 0x0000, 1);
            _params.Set(205, 0x0002, 1);
            _params.Set(206, 0x0000, 1);
            _params.Set(207, 0x0000, 1);
            _params.Set(208, 0x0000, 1);
            _params.Set(209, 0x0005, 1);
            _params.Set(210, 0x0000, 1);
            _params.Set(211, 0x0000, 1);
            _params.Set(212, 0x0000, 1);
            _params.Set(213, 0x0000, 1);
            _params.Set(214, 0x0000, 1);
            _params.Set(215, 0x0000, 1);
            _params.Set(216, 0x0000, 1);
            _params.Set(217, 0x0000, 1);
            _params.Set(218, 0x0000, 1);
            _params.Set(219, 0x0000, 1);
            _params.Set(220, 0x0000, 1);
            _params.Set(221, 0x0007, 1);
            _params.Set(222, 0x29A2, 1);
            _params.Set(223, 0x3F8F, 1);
            _params.Set(224, 0x8F95, 1);
            _params.Set(225, 0xBEA6, 1);
            _params.Set(226, 0x5B44, 1);
            _params.Set(227, 0xBE24, 1);
            _params.Set(228, 0x2D2C, 1);
            _params.Set(229, 0x3F97, 1);
            _params.Set(230, 0x29A2, 1);
            _params.Set(231, 0x3F8F, 1);
            _params.Set(232, 0x8F95, 1);
            _params.Set(233, 0xBEA6, 1);
            _params.Set(234, 0x5B44, 1);
            _params.Set(235, 0xBE24, 1);
            _params.Set(236, 0x2D2C, 1);
            _params.Set(237, 0x3F97, 1);
        }

        /// <summary>
        /// Value 0 stops the detector, 1 starts it and 2 resets it. Any other value is ignored, and
        /// 0 is returned in every case.
        /// </summary>
        private byte SetFpgaControl(ushort value, byte toFlash)
        {
            switch (value)
            {
                case 0:
                    _detector.Stop();
                    break;

                case 1:
                    _detector.Start();
                    break;

                case 2:
                    _detector.Reset();
                    break;
            }

            return 0;
        }

        private byte SetLiquidLedState(ushort value, byte toFlash)
        {
            return 0;
        }

        private byte SetStatusLedState(ushort value, byte toFlash)
        {
            return 0;
        }

        private byte SetPlateLedState(ushort value, byte toFlash)
        {
            return 0;
        }

        private byte GetPmt2DefaultWtf(byte fromFlash, ref ushort value)
        {
            return 0;
        }

        private byte TempBlockCheck(byte fromFlash, ref ushort value)
        {
            return 0;
        }

        /// <summary>
        /// Adds parameters 150..182 (33 IDs) and 201..255 (55 IDs) read with flash flag 0, in
        /// 16-bit arithmetic that wraps modulo 65536, and stores the total in parameter 183. The
        /// byte casts stay in range because the highest ID reached is 201+54=255.
        /// </summary>
        private byte GetCheckSum(byte fromFlash, ref ushort value)
        {
            ushort sum = 0;
            for (int i = 0; i < 33; i++)
                sum += Params.Get((byte)(150 + i), 0);
            for (int i = 0; i < 55; i++)
                sum += Params.Get((byte)(201 + i), 0);
            Params.Set(183, sum, 1);
            return 0;
        }
    }
}

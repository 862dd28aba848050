/*
 * Simulates a driver board memory map of 256 16-bit words, each with a RAM copy and a flash copy
 * and optional per-address hooks. Set writes RAM, copies it to flash when toFlash is nonzero, then
 * returns the set hook's byte or 0. Get first runs any get hook, then returns the flash or RAM
 * word.
 */
using System;

namespace ZenraBex
{
    [Flags]
    public enum BottleState
    {
        CarrierCritical = 0x1, CarrierLow = 0x2,
        WasteHigh = 0x40, WasteCritical = 0x80,
        BottleDoor = 0x100
    }

    /// <summary>
    /// Low level class for driver board access. Touches the driver board's memory map directly...
    /// </summary>
    public class ReaderBoardParams
    {
        protected internal delegate byte GetHandler(byte address, ref ushort value);

        private ushort[] _memory = new ushort[256];
        private ushort[] _flash = new ushort[256];

        private Func<ushort, byte, byte>[] _setFunc = new Func<ushort, byte, byte>[256];
        private GetHandler[] _getFunc = new GetHandler[256];

        protected internal void AddSetHandler(int index, Func<ushort, byte, byte> handler)
        {
            _setFunc[index] = handler;
        }

        protected internal void AddGetHandler(int index, GetHandler handler)
        {
            _getFunc[index] = handler;
        }

        public byte Set(byte address, ushort value, byte toFlash)
        {
            _memory[address] = value;

            if( toFlash != 0 ) {
                _flash[address] = _memory[address];
            }
            if (_setFunc[address] == null)
            {
                return 0;
            }
            return _setFunc[address](value, toFlash);
        }

        public UInt16 Get(byte address, byte fromFlash)
        {
            if (_getFunc[address] != null)
            {
                // The hook gets the RAM word by ref, so it can refresh it before the read; its
                // returned byte is discarded.
                _getFunc[address](address, ref _memory[address]);
            }
            return fromFlash != 0 ? _flash[address] : _memory[address];
        }
    }
}

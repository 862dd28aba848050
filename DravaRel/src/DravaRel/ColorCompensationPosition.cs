using System;

namespace DravaRel
{
    /// <summary>
    /// Constants for use with SetAnalogInputChannelSettings
    /// </summary>
    public class ColorCompensationPosition
    {
        /// <summary>
        /// Fam/Vic
        /// </summary>
        public const UInt16 FamVic = 1;

        /// <summary>
        /// Fam/Hex
        /// </summary>
        public const UInt16 FamHex = 2;

        /// <summary>
        /// EVA
        /// </summary>
        public const UInt16 Eva = 4;

        /// <summary>
        /// Identity, i.e. do not perform color compensation.
        /// </summary>
        public const UInt16 Identity = 16384;

        /// <summary>
        /// Custom, i.e. allow user to enter the color compensation matrix.
        /// </summary>
        public const UInt16 Custom = 32768;
    }
}

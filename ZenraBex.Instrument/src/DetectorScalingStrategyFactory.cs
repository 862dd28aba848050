/*
 * Picks, by detector hardware revision, a matched pair of 16-bit conversions: a scaler that maps a
 * raw detector word into 0 to 0x7FFF and an anti-scaler that maps it back. Revisions up to 2,
 * negative values included, halve with a shift. Revisions 3 and 4 flip bit 15 and then halve, and
 * every higher revision uses a 4:5 ratio after the same flip. Both factory methods branch
 * identically, and each strategy keeps its lambdas in static fields, so callers share the same
 * delegate instances.
 */
using System;

namespace ZenraBex
{
    public class DetectorScalingStrategyFactory
    {
        public static Func<ushort, ushort> GetScalingFunction(int hwRev)
        {
            if (hwRev <= 2)
            {
                return HwRevLessThanOrEqualTo2ScalingStrategy.GetScalingFunction();
            }
            if (hwRev <= 4)
            {
                return HwRevGreaterThan2ScalingStrategy.GetScalingFunction();
            }

            return Ratio4To5ScalingStrategy.GetScalingFunction();
        }

        public static Func<ushort, ushort> GetAntiScalingFunction(int hwRev)
        {
            if (hwRev <= 2)
            {
                return HwRevLessThanOrEqualTo2ScalingStrategy.GetAntiScalingFunction();
            }
            if (hwRev <= 4)
            {
                return HwRevGreaterThan2ScalingStrategy.GetAntiScalingFunction();
            }

            return Ratio4To5ScalingStrategy.GetAntiScalingFunction();
        }

        public class HwRevLessThanOrEqualTo2ScalingStrategy
        {
            /// <summary>
            /// Halving drops the low bit, so odd values do not round-trip: 1001 scales to 500 and
            /// back to 1000.
            /// </summary>
            private static Func<ushort, ushort> _downScaler = x => (ushort)(x >> 1);
            private static Func<ushort, ushort> _upScaler = x => (ushort)(x << 1);
            public static Func<ushort, ushort> GetScalingFunction()
            {
                return _downScaler;
            }

            public static Func<ushort, ushort> GetAntiScalingFunction()
            {
                return _upScaler;
            }
        }

        public class HwRevGreaterThan2ScalingStrategy
        {
            /// <summary>
            /// Flipping bit 15 first moves 0x8000 to zero: 0x8000 gives 0, 0xFFFF gives 0x3FFF and
            /// 0 gives 0x4000. The anti-scaler doubles and flips back, turning 0x4000 into 0.
            /// </summary>
            private static Func<ushort, ushort> _downScaler = x => (ushort)(((x ^ 0x8000)) >> 1);
            private static Func<ushort, ushort> _upScaler = x => (ushort)((x << 1) ^ 0x8000);
            public static Func<ushort, ushort> GetScalingFunction()
            {
                return _downScaler;
            }

            public static Func<ushort, ushort> GetAntiScalingFunction()
            {
                return _upScaler;
            }
        }

        public class HwRevGreaterThan4ScalingStrategy
        {
            public static Func<ushort, ushort> GetScalingFunction()
            {
                return Ratio4To5ScalingStrategy.GetScalingFunction();
            }

            public static Func<ushort, ushort> GetAntiScalingFunction()
            {
                return Ratio4To5ScalingStrategy.GetAntiScalingFunction();
            }
        }

        public class Ratio3To2ScalingStrategy
        {
            private static Func<ushort, ushort> _downScaler = x =>
            {
                x = (ushort)(x ^ 0x8000);
                // Flipped values above 21845 would overflow when tripled, so they saturate at
                // 65535, and the halved result never exceeds 32767.
                x = (ushort)(x <= 21845 ? x * 3 : 65535);
                return (ushort)(x >> 1);
            };

            private static Func<ushort, ushort> _upScaler = x => (ushort)((((x << 1) + 1) / 3) ^ 0x8000);

            public static Func<ushort, ushort> GetScalingFunction()
            {
                return _downScaler;
            }

            public static Func<ushort, ushort> GetAntiScalingFunction()
            {
                return _upScaler;
            }
        }

        public class Ratio4To5ScalingStrategy
        {
            private static Func<ushort, ushort> _downScaler = x =>
            {
                x = (ushort)(x ^ 0x8000);
                // Adding 2 before dividing by 5 rounds to nearest. Flipped inputs of 40960 and up
                // would give 32768 or more, so they clamp to 0x7FFF. Example: 0xFFFF flips to
                // 32767, and (131068 + 2) / 5 = 26214.
                return (ushort)(x >= 40960 ? 0x7FFF : (uint)(x * 4 + 2) / 5);
            };

            /// <summary>
            /// Inverse of the scaler: 26214 * 5 + 1 = 131071, shifted right by 2 is 32767, and
            /// flipping bit 15 restores 0xFFFF.
            /// </summary>
            private static Func<ushort, ushort> _upScaler = x => (ushort)(((x * 5 + 1) >> 2) ^ 0x8000);

            public static Func<ushort, ushort> GetScalingFunction()
            {
                return _downScaler;
            }

            public static Func<ushort, ushort> GetAntiScalingFunction()
            {
                return _upScaler;
            }
        }
    }
}

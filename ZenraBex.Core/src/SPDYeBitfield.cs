/*
 * Packs the fields of an object that are marked with BitfieldLengthAttribute into consecutive bits
 * of a ulong, and unpacks them again, using reflection. Both methods enumerate GetFields with the
 * same binding flags and give each marked field the next run of bits, starting at bit 0. Each
 * value is masked to its declared width, so a value only comes back intact if it fit that width
 * and the total stays within 64 bits.
 */
using System;
using System.Reflection;

namespace ZenraBex
{
    /// <summary>
    /// Attribute for defining bitfield length.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    internal sealed class BitfieldLengthAttribute : Attribute
    {
        /// <summary>
        /// Number of bits the marked field occupies; a length of zero gives an empty mask, so the
        /// field adds nothing.
        /// </summary>
        uint length;

        public BitfieldLengthAttribute(uint length)
        {
            this.length = length;
        }

        public uint Length
        {
            get { return length; }
        }
    }

    /// <summary>
    /// Class for converting types to bit-arrays of a given length.
    /// Uses BitfieldLengthAttribute to parse attributes from fields. Both
    /// public and private fields supported.
    /// Only works with the following types:
    ///   Boolean
    ///   Byte
    ///   ushort
    ///   uint
    ///   ulong
    ///The type will be put into a ulong, so it can't be any larger than 64 bits.
    ///Since we don't have a good way to convert back to negative numbers, let's not use signed types with negative possible values.
    /// </summary>
    internal static class BitfieldConversion
    {
        /// <summary>
        /// Returns 0 for an object with no marked fields. Static marked fields are packed too,
        /// since GetValue ignores the instance for them.
        /// </summary>
        public static ulong ToULong<T>(T t)
            where T : class
        {
            ulong bits = 0;
            int curpos = 0;
            foreach (FieldInfo fi in t.GetType().GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static))
            {
                object[] fieldattributes = fi.GetCustomAttributes(typeof(BitfieldLengthAttribute), false);
                if (fieldattributes.Length == 1)
                {
                    uint fieldlength = ((BitfieldLengthAttribute)fieldattributes[0]).Length;
                    // Builds a mask of the low fieldlength bits; for example, a length of 3 gives
                    // 0b111 = 7, so higher bits of the value are dropped.
                    ulong mask = 0;
                    for (int i = 0; i < fieldlength; i++)
                        mask |= 1UL << i;

                    switch (fi.FieldType.FullName)
                    {
                        case "System.Boolean":
                            // A true flag adds a single 1 bit at curpos. For example, a 1-bit true
                            // followed by a 4-bit byte 0x1F packs as 1 | (0xF << 1) = 0x1F, and
                            // the byte's fifth bit is lost to the mask.
                            bits |= (((bool)(fi.GetValue(t)) ? 1UL : 0UL) & mask) << curpos;
                            break;
                        case "System.Byte":
                            bits |= (((byte)fi.GetValue(t)) & mask) << curpos;
                            break;
                        case "System.UInt16":
                            bits |= (((ushort)fi.GetValue(t)) & mask) << curpos;
                            break;
                        case "System.UInt32":
                            bits |= (((uint)fi.GetValue(t)) & mask) << curpos;
                            break;
                        case "System.UInt64":
                            bits |= (((ulong)fi.GetValue(t)) & mask) << curpos;
                            break;
                        // Fields of other types are skipped but still reserve their width, so
                        // those bits stay zero.
                        default:
                            break;
                    }
                    // Advances even for skipped types, keeping bit positions aligned with
                    // FromULong.
                    curpos += (int)fieldlength;
                }
            }
            return bits;
        }

        /// <summary>
        /// Writes into t in place; fields without the attribute are left untouched.
        /// </summary>
        public static void FromULong<T>(T t, ulong Bits)
            where T : class
        {
            ulong fieldbits = 0;
            int curpos = 0;
            foreach (FieldInfo fi in t.GetType().GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static))
            {
                object[] fieldattributes = fi.GetCustomAttributes(typeof(BitfieldLengthAttribute), false);
                if (fieldattributes.Length == 1)
                {
                    uint fieldlength = ((BitfieldLengthAttribute)fieldattributes[0]).Length;
                    ulong mask = 0;
                    for (int i = 0; i < fieldlength; i++)
                        mask |= 1UL << i;

                    // Extracts this field's bits from the position ToULong gave it.
                    fieldbits = ((Bits >> curpos) & mask);

                    switch (fi.FieldType.FullName)
                    {
                        case "System.Boolean":
                            // Any nonzero bit pattern reads back as true.
                            fi.SetValue(t, (fieldbits == 0 ? false : true));
                            break;
                        case "System.Byte":
                            fi.SetValue(t, (byte)(fieldbits));
                            break;
                        case "System.UInt16":
                            fi.SetValue(t, (ushort)fieldbits);
                            break;
                        case "System.UInt32":
                            fi.SetValue(t, (uint)fieldbits);
                            break;
                        case "System.UInt64":
                            fi.SetValue(t, (ulong)fieldbits);
                            break;
                        // Fields of other types keep their value, but their width is still
                        // consumed.
                        default:
                            break;
                    }

                    curpos += (int)fieldlength;
                }
            }
        }
    }
}

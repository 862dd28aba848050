/*
 * Builds the STORAGE_DEVICE_DESCRIPTOR that a storage property query receives, reading product id,
 * revision and serial number from detector board parameter words, eight consecutive 16-bit words
 * per string; a helper also stores a four-float matrix as word pairs.
 */
using System;
using System.Text;
using device_interop.platform;

namespace ZenraBex
{
    public partial class DropletReaderSimulator
    {
        // Detector flash words holding the identity strings (8 words = 16 ASCII characters each).
        private const byte _flashProductIdOffset = 150;
        private const byte _flashProductRevisionOffset = 158;
        private const byte _flashSerialNumberOffset = 166;

        /// <summary>
        /// Each float is split through FloatStruct into two 16-bit halves stored at address+2i and
        /// address+2i+1, so four floats fill eight consecutive words.
        /// </summary>
        private void SetFlashColorCompensationMatrix(byte address, float[] matrix)
        {
            for (int i = 0; i < 4; i++)
            {
                FloatStruct flt = new FloatStruct();
                flt.Float = matrix[i];
                _detectorBoard.Params.Set((byte)(address + 2 * i), flt.UShort1, 1);
                _detectorBoard.Params.Set((byte)(address + 2 * i + 1), flt.UShort2, 1);
            }
        }

        private string GetFlashString(byte address)
        {
            var bytes = new byte[16];
            for (int i = 0; i < 8; i++)
            {
                ushort word = _detectorBoard.Params.Get((byte)(address + i), 1);
                // Low byte first: a word 0x4241 gives bytes 0x41, 0x42, read as "AB"; trailing
                // zero bytes are trimmed, so a shorter string ends at its padding.
                bytes[2 * i] = (byte)(word & 0xff);
                bytes[2 * i + 1] = (byte)(word >> 8);
            }
            return Encoding.ASCII.GetString(bytes).TrimEnd('\0');
        }

        /// <summary>
        /// Answers IOCTL_STORAGE_QUERY_PROPERTY for StorageDeviceProperty with a
        /// STORAGE_DEVICE_DESCRIPTOR of a USB device whose product id, revision and serial number
        /// come from the detector flash; as much as fits is copied, Size tells the full size.
        /// </summary>
        private void ProcessStorageQueryProperty(byte[] inBuffer, byte[] outBuffer, ref uint lpBytesReturned)
        {
            // Zeroed first so any other property id answers with no bytes; QueryType is not read,
            // and an inBuffer under four bytes makes BitConverter throw.
            lpBytesReturned = 0;
            if (BitConverter.ToInt32(inBuffer, StoragePropertyQuery.PropertyIdOffset) != StoragePropertyQuery.StorageDeviceProperty)
                return;

            string[] strings = { GetFlashString(_flashProductIdOffset), GetFlashString(_flashProductRevisionOffset), GetFlashString(_flashSerialNumberOffset) };
            int[] fields = { StorageDeviceDescriptor.ProductIdOffset, StorageDeviceDescriptor.ProductRevisionOffset, StorageDeviceDescriptor.SerialNumberOffset };
            // The header, then each string followed by one zero byte, which the new zeroed array
            // already holds; "ABC", "1" and "XY" give 40+6+3 = 49 bytes, with the strings at
            // offsets 40, 44 and 46.
            var descriptor = new byte[StorageDeviceDescriptor.HeaderSize + strings[0].Length + strings[1].Length + strings[2].Length + 3];
            int offset = StorageDeviceDescriptor.HeaderSize;
            for (int i = 0; i < strings.Length; i++)
            {
                BitConverter.GetBytes(offset).CopyTo(descriptor, fields[i]);
                Encoding.ASCII.GetBytes(strings[i]).CopyTo(descriptor, offset);
                offset += strings[i].Length + 1;
            }
            BitConverter.GetBytes(StorageDeviceDescriptor.HeaderSize).CopyTo(descriptor, StorageDeviceDescriptor.Version);
            BitConverter.GetBytes(descriptor.Length).CopyTo(descriptor, StorageDeviceDescriptor.Size);
            descriptor[StorageDeviceDescriptor.RemovableMedia] = 1;
            BitConverter.GetBytes(StorageDeviceDescriptor.BusTypeUsb).CopyTo(descriptor, StorageDeviceDescriptor.BusType);

            // A shorter outBuffer receives only the leading bytes; with 40 it gets the header
            // alone, and its offsets then point past the copied data.
            lpBytesReturned = (uint)Math.Min(descriptor.Length, outBuffer.Length);
            Buffer.BlockCopy(descriptor, 0, outBuffer, 0, (int)lpBytesReturned);
        }
    }
}

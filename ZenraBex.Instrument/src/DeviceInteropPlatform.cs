using System;
using System.Runtime.InteropServices;

namespace device_interop.platform
{
    /// <summary>Windows device I/O control codes and buffer layouts the simulated reader answers.</summary>
    public static class IoControlCode
    {
        public const uint IOCTL_SCSI_PASS_THROUGH = 0x0004D004;
        public const uint IOCTL_SCSI_PASS_THROUGH_DIRECT = 0x0004D014;
        public const uint IOCTL_STORAGE_QUERY_PROPERTY = 0x002D1400;
    }

    public static class ScsiDataDirection
    {
        public const byte SCSI_IOCTL_DATA_OUT = 0;
        public const byte SCSI_IOCTL_DATA_IN = 1;
        public const byte SCSI_IOCTL_DATA_UNSPECIFIED = 2;
    }

    /// <summary>
    /// SCSI_PASS_THROUGH (DataBuffer holds the data offset in the same buffer) and
    /// SCSI_PASS_THROUGH_DIRECT (DataBuffer points to the data); both have this layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SCSI_PASS_THROUGH
    {
        public ushort Length;
        public byte ScsiStatus;
        public byte PathId;
        public byte TargetId;
        public byte Lun;
        public byte CdbLength;
        public byte SenseInfoLength;
        public byte DataIn;
        public uint DataTransferLength;
        public uint TimeOutValue;
        public IntPtr DataBuffer;
        public uint SenseInfoOffset;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] Cdb;
    }

    /// <summary>STORAGE_PROPERTY_QUERY: PropertyId 0 = StorageDeviceProperty, QueryType 0 = PropertyStandardQuery.</summary>
    public static class StoragePropertyQuery
    {
        public const int PropertyIdOffset = 0;
        public const int QueryTypeOffset = 4;
        public const int StorageDeviceProperty = 0;
    }

    /// <summary>STORAGE_DEVICE_DESCRIPTOR field offsets; the strings follow the 40-byte header.</summary>
    public static class StorageDeviceDescriptor
    {
        public const int Version = 0, Size = 4, DeviceType = 8, DeviceTypeModifier = 9, RemovableMedia = 10,
            CommandQueueing = 11, VendorIdOffset = 12, ProductIdOffset = 16, ProductRevisionOffset = 20,
            SerialNumberOffset = 24, BusType = 28, RawPropertiesLength = 32, HeaderSize = 40;
        public const int BusTypeUsb = 7;
    }
}

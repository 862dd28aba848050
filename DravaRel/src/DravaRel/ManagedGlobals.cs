using System;

namespace DravaRel
{
    public class ManagedQLGlobals
    {
        public const int QL_RETURN_CODE_Success = 0;
    }

    public class ManagedDRQLModule
    {
        public const int ManagedQL_RETURN_CODE_Success = 0;
    }

    /// <summary>
    /// Engine states as RunRoutine.EngineStatus reports them.
    /// </summary>
    public class EnumEngineStates
    {
        public const int STATE_ERROR = -1;
    }

    /// <summary>
    /// Colour channels of the instrument: CX1 green is channel 0 (FAM), QX1 amber is channel 1 (VIC/HEX).
    /// </summary>
    public enum ColorBundle
    {
        CX1_Green = Channel.FAM,
        QX1_Amber = Channel.VIC
    }

    public class ManagedStatusFormatDefinitions
    {
        public enum DoorStatusDef : byte
        {
            DOOR_DOOR_MOV = 0x01,
            DOOR_DOOR_CLS = 0x02,
            DOOR_DOOR_OPN = 0x04
        }

        public enum BottleDoorStatusDef : byte
        {
            BOTTLE_DOOR_CLOSED = 0x00,
            BOTTLE_DOOR_OPEN = 0x01
        }

        public enum PlateHolderType : byte
        {
            None = 0,
            Table_EU = Constants.Default_PlateHolderId
        }
    }
}

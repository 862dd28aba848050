/*
 * Groups the instrument's flash settings as plain public fields: three compensation matrices with
 * a mask, equipment make, model and serial, a droplet volume, a service time stamp, and paired
 * Total and LastServiceTotal counters for wells, plates, primes and clogs.
 */
using System;

namespace QLShared
{
    /// <summary>
    /// The instrument settings kept in the instrument's flash memory.
    /// </summary>
    public class ManagedQLBetaBox2InstrumentSettings
    {
        public UInt16 CompensationMatrixMask;
        /// <summary>
        /// Each compensation array is allocated at construction with MaxColorCompensationValues
        /// elements, so a new instance never holds null arrays.
        /// </summary>
        public Single[] CompensationMatrix0001 = new Single[(int)ManagedQLBetaBox2InstrumentSettingsConst.MaxColorCompensationValues];
        public Single[] CompensationMatrix0002 = new Single[(int)ManagedQLBetaBox2InstrumentSettingsConst.MaxColorCompensationValues];
        public Single[] CompensationMatrix0004 = new Single[(int)ManagedQLBetaBox2InstrumentSettingsConst.MaxColorCompensationValues];
        public String EquipmentMake;
        public String EquipmentModel;
        public String EquipmentSerial;
        public Single EquipmentDropletVolume;
        public Int64 ServiceDateTime;
        public UInt32 WellTotal;
        public UInt32 WellLastServiceTotal;
        public UInt32 PlateTotal;
        public UInt32 PlateLastServiceTotal;
        public UInt32 PrimeTotal;
        public UInt32 PrimeLastServiceTotal;
        public UInt32 ClogTotal;
        public UInt32 ClogLastServiceTotal;
    }
}

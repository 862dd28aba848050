/*
 * Decides whether the instrument is ready to run and sets its front-panel LEDs.
 * GetInstrumentStatus reads the hardware through MainForm.QSMainForm: it gets the status (with one
 * retry), then the fluid-stability state, then the packed 32-bit status register.
 * Unpack32BitInstrumentCommand splits that register into the level, door and plate-holder fields.
 * The checks that follow, and FluidLevelsAreSafeEnoughToRun, read those fields. The result is
 * ReadyToRun, one statusString line per unmet condition, and an LED register write. Setting
 * NumberOfWellsToRun repeats the whole poll.
 */
using System;
using System.Text;


namespace ZenraBex
{
	public class InstrumentStatus : IDisposable
	{
		#region member variables

        private const ushort fluidicsHWVersionSupportingCapacitiveFluidLevelSensor = 3;
		private bool bDisposed;
        /// <summary>
        /// Cleared and refilled only after all three hardware reads succeed; on an early return the
        /// previous messages stay in place.
        /// </summary>
        public StringBuilder statusString = new StringBuilder(256);
		/// <summary>
		/// Its numeric value is ORed straight into the LED register, so each run state also selects
		/// a run LED bit.
		/// </summary>
		public RunStates RunState = RunStates.RunNotStarted;
		private MainForm QSMainForm;
		public bool ReadyToRun;
		public bool IsExecutingUserRoutine;
		public int CarrierLevel = 50;
		public int WasteLevel = 50;
		public int DoorState;
        public int BottleDoor;
        private int LidDoor;
        private int DoorLock;
        private int CarrierLevelCritical;
        private int CarrierLevelLow;
        private int WasteLevelCritical;
        private int WasteLevelHigh;
        /// <summary>
        /// Last LED pattern sent to the hardware; it starts at 0, so the first nonzero pattern is
        /// always written.
        /// </summary>
        private int LastLEDs;
        public byte PlateHolderID = 1;
        public bool AreFluidLevelsStable = true;
        /// <summary>
        /// Well count used for the worst-case fluid use projected by FluidLevelsAreSafeEnoughToRun.
        /// </summary>
        private uint _numberOfWellsToRun = 96;
        public const string CarrierContainerFluidLevelCriticallyLow = "Carrier Container fluid level is critically low.";
        public const string WasteContainerFluidLevelCriticallyHigh = "Waste Container fluid level is critically high.";
        private SystemVersionSpecifics svs; // instrument system specifics
		#endregion

		#region constructor
		public InstrumentStatus(MainForm mainForm)
		{
			QSMainForm = mainForm;
            svs = mainForm.instrumentSystemVersionSpecifics;
		}

        /// <summary>
        /// The value is clamped to 96, so 384 becomes 96; the setter then polls the hardware at
        /// once, so the readiness result reflects the new count.
        /// </summary>
        public uint NumberOfWellsToRun { set { _numberOfWellsToRun = Math.Min(value, 96u); GetInstrumentStatus(); } }
		#endregion constructor

		#region IDisposable (dispose) methods
		/// <summary>
		/// Only marks the object as disposed; no resources are released.
		/// </summary>
		private void Dispose(bool bDisposing)
		{
			if (!bDisposed)
			{
				bDisposed = true;
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		~InstrumentStatus()
		{
			Dispose(false);
		}
		#endregion

		/// <summary>
		/// Get the instrument status (ready or not)
		/// </summary>
		public void GetInstrumentStatus()
		{
			bool bInstrumentReady;

            // Without a control object the instrument is reported not ready; statusString and the
            // LEDs are left unchanged.
            if (MainForm.QSMainForm.gener8BetaBox2Control == null)
            {
                ReadyToRun = false;
            }
            else
            {
                int retVal;
                bInstrumentReady = true;
                retVal = MainForm.QSMainForm.gener8BetaBox2Control.GetStatus();
                // A nonzero status gets one Retry and one re-read; if it is still nonzero, the
                // poll stops as not ready.
                if (retVal != 0)
                {
                    MainForm.QSMainForm.gener8BetaBox2Control.Retry();
                    retVal = MainForm.QSMainForm.gener8BetaBox2Control.GetStatus();
                    if (retVal != 0)
                    {

                        ReadyToRun = false;
                        return;
                    }
                }
                int fluidLevelsStableStates;
                if (MainForm.QSMainForm.gener8BetaBox2Control.Fluidics_GetLevelsStableState(out fluidLevelsStableStates, MainForm.QSMainForm.RunRoutine.Logger) != 0)
                {
                    ReadyToRun = false;
                    return;
                }
                // Only bit 0 of the returned state is tested for stability.
                this.AreFluidLevelsStable = ((fluidLevelsStableStates & 1) == (int)FluidLevelsStableStates.Stable);
                int packed32BitStatus = 0;
                if(MainForm.QSMainForm.gener8BetaBox2Control.Status_GetStatusRegister(ref packed32BitStatus, MainForm.QSMainForm.RunRoutine.Logger) != 0)
                {
                    ReadyToRun = false;
                    return;
                }
                Unpack32BitInstrumentCommand(packed32BitStatus);

                statusString.Clear();

                // DoorState is a 3-bit field that can hold several flags at once; it counts as
                // closed only if the Closed bit (0x02) is set, so 0x01 (moving) fails.
                if ( (DoorState & (int)DoorStates.Closed) != (int)DoorStates.Closed)
                {
                    statusString.AppendLine("Close plate access door.");
                    bInstrumentReady = false;
                }

                if (BottleDoor == (int)BottleDoorStates.Open)
                {
                    statusString.AppendLine("Close bottle access door.");
                    bInstrumentReady = false;
                }

                if (LidDoor == (int)LidDoorStates.Open)
                {
                    statusString.AppendLine("Close plate access lid.");
                    bInstrumentReady = false;
                }

                if (AreFluidLevelsStable == true)
                {
                    // If these thresholds have been exceeded, we check that an oil routine will not exceed
                    // the SafePostRunThresholds of the carrier and waste containers
                    if (((CarrierLevel < svs.CarrierLevelLowThreshold) || (WasteLevel > svs.WasteLevelHighThreshold))
                        && ((CarrierLevel < svs.CarrierLevelCriticalThreshold)
                            || (WasteLevel > svs.WasteLevelCriticalThreshold)
                            || (FluidLevelsAreSafeEnoughToRun == false)))
                    {
                        statusString.AppendLine("Check fluid levels.");
                        bInstrumentReady = false;
                    }
                }
                else
                {
                    statusString.AppendLine("Fluid levels have not settled.");
                    bInstrumentReady = false;
                }

                if (PlateHolderID == 0)
                {
                    statusString.AppendLine("Check plate holder placement.");
                    bInstrumentReady = false;
                }

                // ReadyToRun is set before the LED update, so a later change of LED state does not
                // affect it.
                ReadyToRun = bInstrumentReady;

                int LEDs = 0;

                // Exactly one fluid LED bit is chosen: amber on when past critical, amber blinking
                // when past low/high, otherwise green.
                if ((CarrierLevel < svs.CarrierLevelCriticalThreshold) || (WasteLevel > svs.WasteLevelCriticalThreshold)) 
                {
                    LEDs |= (int)LEDBits.FluidAmberOn;
                }
                else if ((CarrierLevel < svs.CarrierLevelLowThreshold) || (WasteLevel > svs.WasteLevelHighThreshold))
                {
                    LEDs |= (int)LEDBits.FluidAmberBlink;
                }
                else
                {
                    LEDs |= (int)LEDBits.FluidGreenOn;
                }

                // With no plate holder detected and no user routine running, RunState is reset, so
                // the run LED bits clear as well.
                if (PlateHolderID != 0)
                {
                    LEDs |= (int)LEDBits.PlateGreenOn;
                }
                else if (IsExecutingUserRoutine == false)
                {
                    RunState = RunStates.RunNotStarted;
                }

                LEDs |= (int)RunState;

                // The register is written only when the pattern changes, which avoids a hardware
                // write on every poll.
                if (LEDs != LastLEDs)
                {
                    LastLEDs = LEDs;
                    MainForm.QSMainForm.gener8BetaBox2Control.StatusLED_SetControlRegister(LEDs, MainForm.QSMainForm.RunRoutine.Logger);
                }
            }
		}

		/// <summary>
		/// unpack status
		/// </summary>
        public void Unpack32BitInstrumentCommand(int packed32BitValue)
        {
            // Register layout: bits 31-24 carrier level, 23-16 waste level, 15-12 flag bits, 11-6
            // plate-holder ID, 5-3 door state, 2 door lock, 1 lid, 0 bottle door.
            this.CarrierLevel = (packed32BitValue >> 24) & 0xFF;
            this.WasteLevel = (packed32BitValue >> 16) & 0xFF;
            this.CarrierLevelCritical = (packed32BitValue >> 15) & 0x01;
            this.CarrierLevelLow = (packed32BitValue >> 14) & 0x01;
            this.WasteLevelCritical = (packed32BitValue >> 13) & 0x01;
            this.WasteLevelHigh = (packed32BitValue >> 12) & 0x01;

            this.PlateHolderID = (byte)((packed32BitValue >> 6) & 0x3F);    // The PlateHolder ID is 6 bits long.
            this.DoorState = (packed32BitValue >> 3) & 0x07;                // The DoorState is 3 bits long.
            this.DoorLock = (packed32BitValue >> 2) & 0x01;
            this.LidDoor = (packed32BitValue >> 1) & 0x01;
            this.BottleDoor = packed32BitValue & 0x01;

            // Level bytes are treated as signed: 0xFE gives 254, which becomes -2.
            if (CarrierLevel > 127) CarrierLevel -= 256;
            if (WasteLevel > 127) WasteLevel -= 256;

            return;
        }

        /// <summary>
        /// Projects the worst case for a run of the current well count. Example: capacity 1000,
        /// carrier 50% gives 500. Pre/post use 20 plus 96 wells at 1 each removes 116, leaving 384,
        /// which passes against a 30% floor of 300. Waste at 60% gives 600 + 116 = 716, which
        /// passes against an 80% ceiling of 800.
        /// </summary>
        public bool FluidLevelsAreSafeEnoughToRun
        {
            get
            {
            // Check that the Carrier Container can handle a worst case oil routine
            float carrierFluidVolumeAfterOilRun = this.svs.MaxCarrierFluidCapacity * (CarrierLevel / 100.0f) -
                                                 (this.svs.PrePostOilConsumption + (_numberOfWellsToRun * this.svs.PerWellOilConsumption));

            if (carrierFluidVolumeAfterOilRun < (this.svs.SafePostRunCarrierLevelThreshold / 100.0f) * this.svs.MaxCarrierFluidCapacity) return false;
            
            // Check that the Waste Container can handle a worst case oil routine
            float wasteFluidVolumeAfterOilRun = svs.MaxWasteFluidCapacity * (WasteLevel / 100.0f) +
                                                (svs.PrePostOilConsumption + (_numberOfWellsToRun * svs.PerWellOilConsumption));

            if (wasteFluidVolumeAfterOilRun > (svs.SafePostRunWasteLevelThreshold / 100.0f) * svs.MaxWasteFluidCapacity) return false;
                
            return true;
            }
        }

		#region Enumerations
		/// <summary>
		/// Four bits per LED group: fluid uses bits 0-3, run uses bits 4-7, plate uses bits 8-11.
		/// </summary>
		private enum LEDBits
		{
			Off						= 0x0000,
			FluidAmberOn			= 0x0001,
			FluidAmberBlink			= 0x0002,
			FluidGreenOn			= 0x0004,
			FluidGreenBlink			= 0x0008,
			RunAmberOn				= 0x0010,
			RunAmberBlink			= 0x0020,
			RunGreenOn				= 0x0040,
			RunGreenBlink			= 0x0080,
			PlateAmberOn			= 0x0100,
			PlateAmberBlink			= 0x0200,
			PlateGreenOn			= 0x0400,
			PlateGreenBlink			= 0x0800
		}

		/// <summary>
		/// Each value equals a run LED bit: in process is run green blink, complete is run green
		/// on, aborted is run amber blink.
		/// </summary>
		public enum RunStates
		{
			RunNotStarted			= 0x0000,
			RunInProcess			= 0x0080,
			RunComplete				= 0x0040,
			RunAborted				= 0x0020
		}

		public enum LidDoorStates
		{
			Closed					= 0x0000,
			Open					= 0x0001
		}

		public enum BottleDoorStates
		{
			Closed					= 0x0000,
			Open					= 0x0001
		}

		public enum DoorLockStates
		{
			Unlocked				= 0x0000,
			Locked					= 0x0001
		}

		/// <summary>
		/// Flag values, tested with a bitwise AND rather than equality.
		/// </summary>
		public enum DoorStates
		{
			Moving					= 0x0001,
			Closed					= 0x0002,
			Open					= 0x0004
		}

		/// <summary>
		/// Compared against bit 0 of the value returned by the stability query.
		/// </summary>
		public enum FluidLevelsStableStates
		{
			Unstable				= 0x0000,
			Stable					= 0x0001,
		}


		#endregion Enumerations
    }
}

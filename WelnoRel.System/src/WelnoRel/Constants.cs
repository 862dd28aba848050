/*
 * Defines the USB communication library's error codes as negative integer constants, grouped by
 * hundreds with one band per subsystem: general communication in -1xx, motion in -2xx, pump and
 * fluid in -3xx, detector in -4xx, settings in -5xx, board request at -600 and command handling at
 * -90x, with 0 meaning success. A static constructor then fills ErrorCodes, a 62-slot table that
 * pairs every nonzero code with a message and an action text, in declaration order. A code's table
 * index has no arithmetic link to its value, so a message is found by matching the Code field
 * rather than by indexing.
 */
using System;
using System.Linq;
using System.Security.Cryptography;

namespace WelnoRel
{
    /// <summary>
    /// All members are static or constant, so nothing here depends on an instance.
    /// </summary>
    public class Constants
    {
        /// <summary>
        /// A mutable value type. Elements of an array of structs are stored inline, so assignments
        /// such as ErrorCodes[0].Code write straight into the table. A copy taken with var e =
        /// ErrorCodes[i] and then changed leaves the table as it was.
        /// </summary>
        public struct ErrorCodesAndStrings
        {
            /// <summary>
            /// One of the negative constants below. A slot that was never assigned would keep the
            /// default 0, the same value as usbCommError_QLSuccess.
            /// </summary>
            public int Code;
            /// <summary>
            /// Short description of the failure, meant for display.
            /// </summary>
            public String Error;
            /// <summary>
            /// Suggested remedy. Only the -101 entry gets real text; every other entry holds the
            /// empty string rather than null.
            /// </summary>
            public String Action;
        }

        // Version of this USB communication library
        public static readonly String Version = typeof(Constants).Assembly.GetName().Version.ToString();

        // Retry delta
        public const int RetryDelta = 30;
        // Maximum retries for communication
        public const int MaxRetries = 2;
        // ----------------------------------------------------------------------------
        // General Errors
        public const int usbCommError_QLSuccess = 0;
         
        /// <summary>
        /// General communication failures occupy -101 to -109 with no gaps and land in
        /// ErrorCodes[0] through [8] in the same order.
        /// </summary>
        public const int usbCommError_QLCommReinitFailed = -101;
        public const int usbCommError_QLCommSPTIFailure = -102;
        public const int usbCommError_QLCommInvalidDetResponse = -103;
        public const int usbCommError_QLCommDetError = -104;
        public const int usbCommError_QLCommInvalidFluResponse = -105;
        public const int usbCommError_QLCommInvalidMotResponse = -106;
        public const int usbCommError_QLCommInvalidAddress = -107;
        public const int usbCommError_QLCommFailedFluParamVerify = -108;
        public const int usbCommError_QLCommFailedMotParamVerify = -109;

        // ----------------------------------------------------------------------------
        // Motion Errors
        public const int usbCommError_QLMotNotEnabled       = -201;
        /// <summary>
        /// Per-axis codes come in X, Y, Z order, so within each triple the value steps by one:
        /// -202, -203 and -204 for at-limit, and -205 to -207 for move timeouts.
        /// </summary>
        public const int usbCommError_QLXMotAtLimit         = -202;
        public const int usbCommError_QLYMotAtLimit         = -203;
        public const int usbCommError_QLZMotAtLimit         = -204;
        public const int usbCommError_QLXMotMoveTimeout     = -205;
        public const int usbCommError_QLYMotMoveTimeout     = -206;
        public const int usbCommError_QLZMotMoveTimeout     = -207;
        /// <summary>
        /// The NegZ variants exist only for X and Y; there is no Z counterpart.
        /// </summary>
        public const int usbCommError_QLXMotAtLimitNegZ     = -208;
        public const int usbCommError_QLYMotAtLimitNegZ     = -209;

        /// <summary>
        /// Homing timeouts follow the same X, Y, Z order at -210 to -212.
        /// </summary>
        public const int usbCommError_QLXHomeTimeout        = -210;
        public const int usbCommError_QLYHomeTimeout        = -211;
        public const int usbCommError_QLZHomeTimeout        = -212;

        /// <summary>
        /// -213 is an at-limit code with no axis attached, separate from the per-axis -202 to -204.
        /// </summary>
        public const int usbCommError_QLMotAtLimit          = -213;
        public const int usbCommError_QLMissingMotor        = -214;
        public const int usbCommError_QLInvalidTarget       = -215;
        public const int usbCommError_QLInvalidBackoff      = -216;

        /// <summary>
        /// The motion band continues without gaps to -221, so it holds 21 codes, matching
        /// ErrorCodes[9] through [29].
        /// </summary>
        public const int usbCommError_QLMotorMoving         = -217;
        public const int usbCommError_QLFailedToSetMotorState       = -218;
        public const int usbCommError_QLMotorWhileDoorOpen          = -219;
        /// <summary>
        /// Each board has its own no-version code: -220 here for motion, -319 for fluid and -407
        /// for the detector. Their table messages name the board.
        /// </summary>
        public const int usbCommError_QLMotorNoVersion  = -220;
        public const int usbCommError_QLDoorCannotBeClosed          = -221;

        // ----------------------------------------------------------------------------
        // Pump errors
        public const int usbCommError_QLPumpInvalidResponse = -301;
        /// <summary>
        /// Pump and fluid codes run -301 to -319 without gaps, 19 codes that fill ErrorCodes[30]
        /// through [48].
        /// </summary>
        public const int usbCommError_QLPumpInvalidValue    = -302;
        public const int usbCommError_QLPumpNotInitialized  = -303;
        public const int usbCommError_QLPumpStalled         = -304;
        public const int usbCommError_QLPumpValveStalled    = -305;
        public const int usbCommError_QLPumpError           = -306;
        public const int usbCommError_QLPumpTimeout         = -307;
        public const int usbCommError_QLPumpResponseGarbled       = -308;
        public const int usbCommError_QLPumpResponseUnexpected    = -309;
        public const int usbCommError_QLPumpStateUnknown          = -310;
        /// <summary>
        /// -311, -314 and -315 report a missing pump, peristaltic pump or valve, parallel to -214
        /// for a missing motor.
        /// </summary>
        public const int usbCommError_QLMissingPump     = -311;
        public const int usbCommError_QLPumpHomeTimeout = -312;
        public const int usbCommError_QLPumpNeverInitialized      = -313;
        public const int usbCommError_QLMissingPeristaltic        = -314;
        public const int usbCommError_QLMissingValve    = -315;
        public const int usbCommError_QLPumpInvalidVelocity   = -316;
        public const int usbCommError_QLPumpInvalidVolume   = -317;
        public const int usbCommError_QLFluidLevelSensorError   = -318;
        public const int usbCommError_QLFluidNoVersion = -319;

        // ----------------------------------------------------------------------------
        // Detector Errors
        public const int usbCommError_QLDAQResetFailed      = -401;
        /// <summary>
        /// Detector codes -401 to -407 fill ErrorCodes[49] through [55].
        /// </summary>
        public const int usbCommError_QLDAQStartFailed      = -402;
        public const int usbCommError_QLDAQStopFailed       = -403;
        public const int usbCommError_QLInvalidSampleRate   = -404;
        public const int usbCommError_QLSampleRateUnknown   = -405;
        public const int usbCommError_QLInvalidLEDPower     = -406;
        public const int usbCommError_QLDetectorNoVersion   = -407;

        // ----------------------------------------------------------------------------
        // Settings Errors
        public const int usbCommError_QLInvalidSettingSize      = -501;
        /// <summary>
        /// Settings codes -501 to -503 fill ErrorCodes[56] through [58].
        /// </summary>
        public const int usbCommError_QLSettingsChecksumError   = -502;
        public const int usbCommError_QLCalMatrixInvalid        = -503;

        // ----------------------------------------------------------------------------
        // Invalid Board Request
        public const int usbCommError_QLInvalidBoardRequest = -600;

        // ----------------------------------------------------------------------------
        // Command Not Implemented
        public const int usbCommError_QLCommandNotImplemented = -900;
        /// <summary>
        /// -900 and -901 become the last two entries, ErrorCodes[60] and [61]; the -7xx and -8xx
        /// bands hold no codes.
        /// </summary>
        public const int usbCommError_QLCommandNotRecognized = -901;

        /// <summary>
        /// The length 62 equals the number of slots the static constructor writes, indices 0 to 61.
        /// A new code needs both a larger size and a new assignment. Without the larger size, the
        /// constructor throws IndexOutOfRangeException, which surfaces as
        /// TypeInitializationException on first use of the class. An extra slot left unassigned
        /// would read as Code 0 with null Error and Action.
        /// </summary>
        static  public ErrorCodesAndStrings[] ErrorCodes = new ErrorCodesAndStrings[62];

        /// <summary>
        /// The runtime runs this once, after the ErrorCodes initializer has allocated the array and
        /// before the first access to ErrorCodes or Version. Reading one of the const codes does
        /// not trigger it, because const values are compiled into the code that uses them.
        /// </summary>
        static Constants()
        {
            // Index 0 starts the general band; each pair of lines sets Code, then Error and
            // Action, for one slot.
            ErrorCodes[0].Code = usbCommError_QLCommReinitFailed;
            // The only entry whose Action has text; code that shows Action should expect the empty
            // string for the other 61.
            ErrorCodes[0].Error = "Communication Re-Init Failed"; ErrorCodes[0].Action = "Check instrument power and USB connection.";
            ErrorCodes[1].Code = usbCommError_QLCommSPTIFailure;
            ErrorCodes[1].Error = "Communication SPTI Failure"; ErrorCodes[1].Action = "";
            ErrorCodes[2].Code = usbCommError_QLCommInvalidDetResponse;
            ErrorCodes[2].Error = "Communication Invalid Detector Response"; ErrorCodes[2].Action = "";
            ErrorCodes[3].Code = usbCommError_QLCommDetError;
            ErrorCodes[3].Error = "Communication Detector Error"; ErrorCodes[3].Action = "";
            ErrorCodes[4].Code = usbCommError_QLCommInvalidFluResponse;
            ErrorCodes[4].Error = "Communication Invalid Fluid Response"; ErrorCodes[4].Action = "";
            ErrorCodes[5].Code = usbCommError_QLCommInvalidMotResponse;
            ErrorCodes[5].Error = "Communication Invalid Motion Response"; ErrorCodes[5].Action = "";
            ErrorCodes[6].Code = usbCommError_QLCommInvalidAddress;
            ErrorCodes[6].Error = "Communication Invalid Address"; ErrorCodes[6].Action = "";
            ErrorCodes[7].Code = usbCommError_QLCommFailedFluParamVerify;
            ErrorCodes[7].Error = "Communication Failed Fluid Parameter Verify"; ErrorCodes[7].Action = "";
            ErrorCodes[8].Code = usbCommError_QLCommFailedMotParamVerify;
            ErrorCodes[8].Error = "Communication Failed Motion Parameter Verify"; ErrorCodes[8].Action = "";

            // Motion entries start at index 9, directly after the nine general ones.
            ErrorCodes[9].Code = usbCommError_QLMotNotEnabled;
            ErrorCodes[9].Error = "Motion Not Enabled"; ErrorCodes[9].Action = "";
            ErrorCodes[10].Code = usbCommError_QLXMotAtLimit;
            ErrorCodes[10].Error = "X Motion At Limit"; ErrorCodes[10].Action = "";
            ErrorCodes[11].Code = usbCommError_QLYMotAtLimit;
            ErrorCodes[11].Error = "Y Motion At Limit"; ErrorCodes[11].Action = "";
            ErrorCodes[12].Code = usbCommError_QLZMotAtLimit;
            ErrorCodes[12].Error = "Z Motion At Limit"; ErrorCodes[12].Action = "";
            ErrorCodes[13].Code = usbCommError_QLXMotMoveTimeout;
            ErrorCodes[13].Error = "X Motion Move Timeout"; ErrorCodes[13].Action = "";
            ErrorCodes[14].Code = usbCommError_QLYMotMoveTimeout;
            ErrorCodes[14].Error = "Y Motion Move Timeout"; ErrorCodes[14].Action = "";
            ErrorCodes[15].Code = usbCommError_QLZMotMoveTimeout;
            ErrorCodes[15].Error = "Z Motion Move Timeout"; ErrorCodes[15].Action = "";
            ErrorCodes[16].Code = usbCommError_QLXMotAtLimitNegZ;
            ErrorCodes[16].Error = "X Motion At Limit Negative Z"; ErrorCodes[16].Action = "";
            ErrorCodes[17].Code = usbCommError_QLYMotAtLimitNegZ;
            ErrorCodes[17].Error = "Y Motion At Limit Negative Z"; ErrorCodes[17].Action = "";
            ErrorCodes[18].Code = usbCommError_QLXHomeTimeout;
            ErrorCodes[18].Error = "X Home Timeout"; ErrorCodes[18].Action = "";
            ErrorCodes[19].Code = usbCommError_QLYHomeTimeout;
            ErrorCodes[19].Error = "Y Home Timeout"; ErrorCodes[19].Action = "";
            ErrorCodes[20].Code = usbCommError_QLZHomeTimeout;
            ErrorCodes[20].Error = "Z Home Timeout"; ErrorCodes[20].Action = "";
            ErrorCodes[21].Code = usbCommError_QLMotAtLimit;
            ErrorCodes[21].Error = "Motion At Limit"; ErrorCodes[21].Action = "";
            ErrorCodes[22].Code = usbCommError_QLMissingMotor;
            ErrorCodes[22].Error = "Missing Motor"; ErrorCodes[22].Action = "";
            ErrorCodes[23].Code = usbCommError_QLInvalidTarget;
            ErrorCodes[23].Error = "Invalid Target"; ErrorCodes[23].Action = "";
            ErrorCodes[24].Code = usbCommError_QLInvalidBackoff;
            ErrorCodes[24].Error = "Invalid Backoff"; ErrorCodes[24].Action = "";

            // Indices 25 to 29 cover -217 to -221, closing the motion band.
            ErrorCodes[25].Code = usbCommError_QLMotorMoving;
             ErrorCodes[25].Error = "Motor Moving"; ErrorCodes[25].Action = "";
            ErrorCodes[26].Code = usbCommError_QLFailedToSetMotorState;
             ErrorCodes[26].Error = "Failed To Set Motor State"; ErrorCodes[26].Action = "";
            ErrorCodes[27].Code = usbCommError_QLMotorWhileDoorOpen;
             ErrorCodes[27].Error = "Motion While Door Open"; ErrorCodes[27].Action = "";
            ErrorCodes[28].Code = usbCommError_QLMotorNoVersion;
             ErrorCodes[28].Error = "Version number not returned from Motor board"; ErrorCodes[28].Action = "";
            ErrorCodes[29].Code = usbCommError_QLDoorCannotBeClosed;
             ErrorCodes[29].Error = "Door Cannot Be Closed"; ErrorCodes[29].Action = "";

            // Pump entries start at 30, right after the last motion slot.
            ErrorCodes[30].Code = usbCommError_QLPumpInvalidResponse;
            ErrorCodes[30].Error = "Pump Invalid Response"; ErrorCodes[30].Action = "";
            ErrorCodes[31].Code = usbCommError_QLPumpInvalidValue;
            ErrorCodes[31].Error = "Pump Invalid Value"; ErrorCodes[31].Action = "";
            ErrorCodes[32].Code = usbCommError_QLPumpNotInitialized;
            ErrorCodes[32].Error = "Pump Not Initialized"; ErrorCodes[32].Action = "";
            ErrorCodes[33].Code = usbCommError_QLPumpStalled;
            ErrorCodes[33].Error = "Pump Stalled"; ErrorCodes[33].Action = "";
            ErrorCodes[34].Code = usbCommError_QLPumpValveStalled;
            ErrorCodes[34].Error = "Pump Valve Stalled"; ErrorCodes[34].Action = "";
            ErrorCodes[35].Code = usbCommError_QLPumpError;
            ErrorCodes[35].Error = "Pump Error"; ErrorCodes[35].Action = "";
            ErrorCodes[36].Code = usbCommError_QLPumpTimeout;
            ErrorCodes[36].Error = "Pump Timeout"; ErrorCodes[36].Action = "";
            ErrorCodes[37].Code = usbCommError_QLPumpResponseGarbled;
            ErrorCodes[37].Error = "Pump Response Garbled"; ErrorCodes[37].Action = "";
            ErrorCodes[38].Code = usbCommError_QLPumpResponseUnexpected;
            ErrorCodes[38].Error = "Pump Response Unexpected"; ErrorCodes[38].Action = "";
            ErrorCodes[39].Code = usbCommError_QLPumpStateUnknown;
            ErrorCodes[39].Error = "Pump State Unknown"; ErrorCodes[39].Action = "";
            ErrorCodes[40].Code = usbCommError_QLMissingPump;
            ErrorCodes[40].Error = "Missing Pump"; ErrorCodes[40].Action = "";
            ErrorCodes[41].Code = usbCommError_QLPumpHomeTimeout;
            ErrorCodes[41].Error = "Pump Home Timeout"; ErrorCodes[41].Action = "";
            ErrorCodes[42].Code = usbCommError_QLPumpNeverInitialized;
            ErrorCodes[42].Error = "Pump Never Initialized"; ErrorCodes[42].Action = "";
            ErrorCodes[43].Code = usbCommError_QLMissingPeristaltic;
            ErrorCodes[43].Error = "Missing Peristaltic Pump"; ErrorCodes[43].Action = "";
            ErrorCodes[44].Code = usbCommError_QLMissingValve;
            ErrorCodes[44].Error = "Missing Valve"; ErrorCodes[44].Action = "";
            ErrorCodes[45].Code = usbCommError_QLPumpInvalidVelocity;
            ErrorCodes[45].Error = "Pump Invalid Velocity"; ErrorCodes[45].Action = "";
            ErrorCodes[46].Code = usbCommError_QLPumpInvalidVolume;
            ErrorCodes[46].Error = "Pump Invalid Volume"; ErrorCodes[46].Action = "";
            ErrorCodes[47].Code = usbCommError_QLFluidLevelSensorError;
            ErrorCodes[47].Error = "Fluid Level Sensor Error"; ErrorCodes[47].Action = "";
            ErrorCodes[48].Code = usbCommError_QLFluidNoVersion;
            ErrorCodes[48].Error = "Version number not returned from Fluid board"; ErrorCodes[48].Action = "";

            // Detector entries, slots 49 to 55.
            ErrorCodes[49].Code = usbCommError_QLDAQResetFailed;
            ErrorCodes[49].Error = "DAQ Reset Failed"; ErrorCodes[49].Action = "";
            ErrorCodes[50].Code = usbCommError_QLDAQStartFailed;
            ErrorCodes[50].Error = "DAQ Start Failed"; ErrorCodes[50].Action = "";
            ErrorCodes[51].Code = usbCommError_QLDAQStopFailed;
            ErrorCodes[51].Error = "DAQ Stop Failed"; ErrorCodes[51].Action = "";
            ErrorCodes[52].Code = usbCommError_QLInvalidSampleRate;
            ErrorCodes[52].Error = "Invalid Sample Rate"; ErrorCodes[52].Action = "";
            ErrorCodes[53].Code = usbCommError_QLSampleRateUnknown;
            ErrorCodes[53].Error = "Sample Rate Unknown"; ErrorCodes[53].Action = "";
            ErrorCodes[54].Code = usbCommError_QLInvalidLEDPower;
            ErrorCodes[54].Error = "Invalid LED Power"; ErrorCodes[54].Action = "";
            ErrorCodes[55].Code = usbCommError_QLDetectorNoVersion;
            ErrorCodes[55].Error = "Version number not returned from Det board"; ErrorCodes[55].Action = "";

            // Settings entries, slots 56 to 58.
            ErrorCodes[56].Code = usbCommError_QLInvalidSettingSize;
            ErrorCodes[56].Error = "Invalid Setting Size"; ErrorCodes[56].Action = "";
            ErrorCodes[57].Code = usbCommError_QLSettingsChecksumError;
            ErrorCodes[57].Error = "Settings Checksum Error"; ErrorCodes[57].Action = "";
            ErrorCodes[58].Code = usbCommError_QLCalMatrixInvalid;
            ErrorCodes[58].Error = "Cal Matrix Invalid"; ErrorCodes[58].Action = "";

            // -600 is alone in its band and takes slot 59.
            ErrorCodes[59].Code = usbCommError_QLInvalidBoardRequest;
            ErrorCodes[59].Error = "Invalid Board Request"; ErrorCodes[59].Action = "";

            ErrorCodes[60].Code = usbCommError_QLCommandNotImplemented;
            ErrorCodes[60].Error = "Command Not Implemented"; ErrorCodes[60].Action = "";

            
            // Slot 61 is the last index a 62-element array allows, so appending another entry here
            // needs the array length raised first.
            ErrorCodes[61].Code = usbCommError_QLCommandNotRecognized;
            ErrorCodes[61].Error = "Command Not Recognized"; ErrorCodes[61].Action = "";
        }
    }
}  

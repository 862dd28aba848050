/*
 * Declares a callback type taking a string and enums for run outcomes, table display choices,
 * target kinds, run mode and run-engine replies; several enums alias existing values under extra
 * names.
 */
using System.Windows.Forms;

using ZenraBex.AmbientContext;


namespace ZenraBex
{
    public partial class MainForm : Form, IAmbientContext
    {
        #region

        public delegate void UpdateRunPlateDelegate(string currentWellString);

        /// <summary>
        /// Private to MainForm; members number 0 to 16 in declaration order, so inserting one
        /// shifts every later value.
        /// </summary>
        enum PostMainHint
        {
            UserAbortedPreMain,
            ErrorInPreMain,

            UserAbortedMainWell,
            ErrorInMainWell,

            NormalPostMain,

            CarrierFluidLevelCritical,
            WasteFluidLevelCritical,

            UserAbortedAfterPreMainDueToDetectedInstrumentError,
            UserAbortedAfterMainWellDueToDetectedInstrumentError,
            ErrorGettingLogicalModuleForDetector,

            UserAbortedBeforeMainWellDueToOpenBottleAccessDoor,
            UserAbortedBeforeMainWellDueToUnstableFluidLevels,

            UserAbortedAfterContinuationFromDetectedInstrumentError,
            ContinuationFromDetectedInstrumentErrorResultedInAdditionalErrors,

            ErrorLockingPlateAccessDoor,

            ErrorFindingChemistryConfiguration,

            StandardRoutinesFolderDoesNotExist
        }

        public enum TableDisplayMode
        {
            BOTH,
            MERGED,
            SINGLE,
            /// <summary>
            /// ALL and NONE both equal BOTH (0), so no comparison can tell these three apart.
            /// </summary>
            ALL = BOTH,
            NONE = BOTH
        }

        public enum TableDisplayToggle
        {
            FAM_VIC,
            FAM,
            VIC,
            VIC_FAM,
            // Names of the channel selector's items 0 (both, FAM first) and 3.
            BOTH = FAM_VIC,
            ALL = FAM_VIC,
            NONE = FAM_VIC,
            ALTSEQ = VIC_FAM
        }

        public enum TargetType
        {
            Not_Used,
            Unknown,
            Reference,
            Positive_Control,
            Negative_Control,
            Blank,
            NTC
        }

        public enum RunMode
        {
            TABLE,
            CHARTS
        }

        public enum RunEngineResponse
        {
            SUCCEED,
            FAIL,
            RETRY,
            /// <summary>
            /// OK equals SUCCEED (0); ToString on either may give either name.
            /// </summary>
            OK = SUCCEED
        }

        #endregion
    }
}

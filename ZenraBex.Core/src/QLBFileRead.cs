/*
 * Holds one QLB record: a header, equipment and run metadata, per-well acquisition and processing
 * settings, and per-well directory entries. The constructor sizes every per-well array to the
 * given well count and fills in default values, so a blank record exists before any values are
 * assigned. Two mask properties report 1 wherever their stored value is 0. Two accessors pick a
 * colour compensation array by index and wrap it, with its dye set, in a ColorCompensationMatrix,
 * preferring the array list over the single matrix.
 */
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security;
using System.Diagnostics;
using System.Windows.Forms;

namespace ZenraBex
{
    /// <summary>
    /// Because this is a struct, copying it copies the array references rather than the arrays, so
    /// copies share per-well data. A default instance leaves every array null; only the constructor
    /// allocates them.
    /// </summary>
    public struct QLBFileRead
    {
        #region Read
        public QLBFileHeader Header;
        public String Software;
        public String DateTime;
        public String PersonName;
        public String HostComputer;
        public String ChannelMap;
        public String EquipmentMake;
        public String EquipmentModel;
        public String EquipmentSerial;
        public float[] ColorCompensationMatrix;
        /// <summary>
        /// When this is non-null it replaces ColorCompensationMatrix as the source for every index
        /// in GetColorCompensationMatrixArray.
        /// </summary>
        public float[][] FirstColorCompensationMatrices;

		//fix to make sure this mask defaults to 1 no matter what.
		private UInt16 _colorCompensationMatrixMask;
        /// <summary>
        /// The setter stores the value unchanged, so the backing field can hold 0 while the getter
        /// reports 1. A stored 3 reads back as 3, but a stored 0 reads back as 1.
        /// </summary>
        public UInt16 ColorCompensationMatrixMask 
		{
			get
			{
				if(_colorCompensationMatrixMask != 0)
				{
					return _colorCompensationMatrixMask;
				}
				else
				{
					return 1;
				}
			}
			set
			{
				_colorCompensationMatrixMask = value;
			}
		}
		//fix to make sure this mask defaults to 1 no matter what.
		private UInt16 _plateColorCompensationSelectedMask;
        /// <summary>
        /// Same rule as ColorCompensationMatrixMask: the setter stores the value unchanged and only
        /// the getter maps 0 to 1.
        /// </summary>
        public UInt16 PlateColorCompensationSelectedMask 
		{
			get
			{
				if(_plateColorCompensationSelectedMask != 0)
				{
					return _plateColorCompensationSelectedMask;
				}
				else
				{
					return 1;
				}
			}
			set
			{
				_plateColorCompensationSelectedMask = value;
			}
		}
        public float EquipmentDropletVolume;
        public UInt16[] SystemVersion;
        public float FlowRate;
        public QLBFileDataAcqParam DataAcquisitionParameters;
        public QLBFileDirectory RawData_Entry;
        public UInt32 ConfigChecksum;
        public UInt32 RoutineChecksum;

        public String FileComments;
        public String[] DropletGeneratorCartridge;
        public String[] SuperMix;
        public float[] DropletVolume;
        public float[] WellFlowRate;
        public float[] PMTSoftwareGain;
        public float[] ReferenceCopyNumber;
        public float[] TargetCopyNumber;
        public float[] ReferenceAssayNumber;
        public float[] TargetAssayNumber;
        public float[] ReactionVolume;
        public float[] DilutionFactor;
        public float[] ClusterEventsConfidence;
        public float[] MultiWellClusterEventsConfidence;
        public float[][] SecondColorCompensationMatrices;
        public UInt32[] NumberOfVerticalStreakEvents;
        public UInt32[] NumberOfVerticalStreaks;
        public UInt32[] ProductionGatingMask;

        // Color Compensation Matrix Group
        public UInt32[] ColorCompensationMatrixGroupIndex;

        // well based color compensation selekt
        public UInt16[] WellCompensationMatrixSelectedMask;

        // Column Based Acquisition
        public Boolean ColumnBasedAcquisitionOrder;

        /// <summary>
        /// Each well gets a two-element array in the constructor, and both entries start false.
        /// </summary>
        public Boolean[][] ClusterModes;

        // Was Thresholded
        public Boolean[] WasThresholded;

        // PlateHolderId
        public Byte PlateHolderId;

        public QLBFileDataAcqParam[] WellDataAcquisitionParameters;
        public QLBFileDirectory SetupData_Entry;
        public QLBFileProcessingParam[] PeakProcessingParameters;
        public QLBFileDirectory[] PeakProcessingDetail_Entry;
        public QLBFileDirectory[] PeakProcessingDetailMinAmplitude_Entry;
        public QLBFileDirectory[] PeakData_Entry;
        public QLBFileProcessingParam[] QuantitationProcessingParameters;
        public QLBFileDirectory[] QuantitationProcessingDetail_Entry;
        public QLBFileDirectory[] QuantitationData_Entry;
        public QLBFileUserInterface[] UserInterface;
        public QLBFileDirectory[] BaselineInfo_Entry;
        public QLBFileColors[] ExperimentColors;
        public QLBFileDirectory[] UserQuality_Entry;
        public QLBFileDirectory[] SignalProcessingDecisionTreeBitfields_Entry;
        public QLBFileUserDefinedParameters[][] UserDefinedParameters;
        public QLBFileDirectory[] EventGatingFlags_Entry;
        public QLBFileDirectory[] AdaptiveWidthGatingBins_Entry;
        public QLBFileDirectory[] EventClusterCalls_Entry;
        public String EventLog;

        /// <summary>
        /// With no list, only index 0 has a matrix, and that single field may itself be null. Any
        /// other index, negative ones included, returns null. With a list, i indexes it directly,
        /// so an index out of range throws IndexOutOfRangeException, and an element may be null.
        /// </summary>
        public float[] GetColorCompensationMatrixArray(int i)
        {
            if (FirstColorCompensationMatrices == null)
            {
                if (i != 0)
                {
                    return null;
                }
                else
                {
                    return ColorCompensationMatrix;
                }
            }
            else
            {
                return FirstColorCompensationMatrices[i];
            }
        }

        /// <summary>
        /// A null array returns null before DyeSet.DyeSets is read. Otherwise i must also be a
        /// valid index into DyeSet.DyeSets, because the same i selects both the dye set and the
        /// array.
        /// </summary>
        public ColorCompensationMatrix GetColorCompensationMatrix(int i)
        {
            float[] array = GetColorCompensationMatrixArray(i);
            if (array == null)
            {
                return null;
            }
            else
            {
                return new ColorCompensationMatrix(DyeSet.DyeSets[i], array, false);
            }
        }

        #endregion

        #region CreateBlankStruct
        /// <summary>
        /// A struct constructor has to assign every field, so fields that have no default are set
        /// to null or 0 explicitly. A well count of zero gives empty arrays and skips the loop. A
        /// negative count makes the array allocations throw OverflowException.
        /// </summary>
        public QLBFileRead(Int32 MaxNumberOfWells)
        {
            Header = new QLBFileHeader();
            Software = null;
            DateTime = null;
            ChannelMap = null;
            EquipmentMake = null;
            EquipmentModel = null;
            EquipmentSerial = null;
            ColorCompensationMatrix = null;
            // Leaving this null makes GetColorCompensationMatrixArray fall back to
            // ColorCompensationMatrix for index 0 and return null for every other index.
            FirstColorCompensationMatrices = null;
            // Both backing masks start at 0, which their properties report as 1.
            _colorCompensationMatrixMask = 0;
            _plateColorCompensationSelectedMask = 0;
            // This is the same 0.85 that the loop below gives each well's DropletVolume.
            EquipmentDropletVolume = 0.85f;
            FlowRate = 0.0f;
            DataAcquisitionParameters = new QLBFileDataAcqParam();
            RawData_Entry = new QLBFileDirectory();
            ConfigChecksum = 0;
            RoutineChecksum = 0;

            PersonName = null;
            HostComputer = null;

            FileComments = null;
            EventLog = null;
            WellFlowRate = new float[MaxNumberOfWells];
            // Unlike its neighbours, this array always has two entries, whatever the well count.
            PMTSoftwareGain = new float[2];
            ReferenceCopyNumber = new float[MaxNumberOfWells];
            TargetCopyNumber = new float[MaxNumberOfWells];
            ReferenceAssayNumber = new float[MaxNumberOfWells];
            TargetAssayNumber = new float[MaxNumberOfWells];
            ReactionVolume = new float[MaxNumberOfWells];
            DilutionFactor = new float[MaxNumberOfWells];
            ClusterEventsConfidence = new float[MaxNumberOfWells];
            MultiWellClusterEventsConfidence = new float[MaxNumberOfWells];
            NumberOfVerticalStreakEvents = new UInt32[MaxNumberOfWells];
            NumberOfVerticalStreaks = new UInt32[MaxNumberOfWells];
            WellCompensationMatrixSelectedMask = new UInt16[MaxNumberOfWells];
            ColumnBasedAcquisitionOrder = false;
            // Only the outer array is created here; the loop fills in each well's inner array.
            ClusterModes = new Boolean[MaxNumberOfWells][];
            WasThresholded = new Boolean[MaxNumberOfWells];

            WellDataAcquisitionParameters = new QLBFileDataAcqParam[MaxNumberOfWells];
            SetupData_Entry = new QLBFileDirectory();
            PeakProcessingParameters = new QLBFileProcessingParam[MaxNumberOfWells];
            PeakProcessingDetail_Entry = new QLBFileDirectory[MaxNumberOfWells];
            PeakProcessingDetailMinAmplitude_Entry = new QLBFileDirectory[MaxNumberOfWells];
            PeakData_Entry = new QLBFileDirectory[MaxNumberOfWells];
            QuantitationProcessingParameters = new QLBFileProcessingParam[MaxNumberOfWells];
            QuantitationProcessingDetail_Entry = new QLBFileDirectory[MaxNumberOfWells];
            QuantitationData_Entry = new QLBFileDirectory[MaxNumberOfWells];
            UserInterface = new QLBFileUserInterface[MaxNumberOfWells];
            BaselineInfo_Entry = new QLBFileDirectory[MaxNumberOfWells];
            ExperimentColors = new QLBFileColors[MaxNumberOfWells];

            // This starts at 1, not at the zero default of the byte type.
            PlateHolderId = 1;
            
            // The loop sets every well's entry to 2.
            SystemVersion = new UInt16[MaxNumberOfWells];
            DropletGeneratorCartridge = new String[MaxNumberOfWells];
            SuperMix = new String[MaxNumberOfWells];
            DropletVolume = new float[MaxNumberOfWells];
            ProductionGatingMask = new UInt32[MaxNumberOfWells];
            // Like FirstColorCompensationMatrices, this stays null until it is assigned.
            SecondColorCompensationMatrices = null;
            ColorCompensationMatrixGroupIndex = new UInt32[MaxNumberOfWells];

            // Color.Empty's channels are read once and copied into every well's foreground and
            // background colour fields.
            System.Drawing.Color empty = System.Drawing.Color.Empty;
            // The loop writes the non-zero per-well defaults. For example, with 96 wells each of
            // the 96 wells gets DropletVolume 0.85, ReactionVolume 20, reference copy number 2,
            // target copy number 1, and the ProductionGatingMask constant as written.
            for (Int32 i = 0; i < MaxNumberOfWells; i++)
            {
                DropletVolume[i] = 0.85f;
                ProductionGatingMask[i] = 0x8000000Fu;
                ReferenceCopyNumber[i] = 2.0f;
                TargetCopyNumber[i] = 1.0f;
                ReferenceAssayNumber[i] = 1.0f;
                TargetAssayNumber[i] = 1.0f;
                ReactionVolume[i] = 20.0f;
                DilutionFactor[i] = 1.0f;
                ExperimentColors[i].ForegroundAlpha = empty.A;
                ExperimentColors[i].ForegroundRed = empty.R;
                ExperimentColors[i].ForegroundGreen = empty.G;
                ExperimentColors[i].ForegroundBlue = empty.B;
                ExperimentColors[i].BackgroundAlpha = empty.A;
                ExperimentColors[i].BackgroundRed = empty.R;
                ExperimentColors[i].BackgroundGreen = empty.G;
                ExperimentColors[i].BackgroundBlue = empty.B;
                ClusterModes[i] = new Boolean[2];
                SystemVersion[i] = 2;
            }
            // These are allocated after the loop, and their elements keep the element type's
            // default.
            UserQuality_Entry = new QLBFileDirectory[MaxNumberOfWells];
            
            SignalProcessingDecisionTreeBitfields_Entry = new QLBFileDirectory[MaxNumberOfWells];
            // Only the outer array exists here, so each well's parameter array stays null until it
            // is assigned.
            UserDefinedParameters = new QLBFileUserDefinedParameters[MaxNumberOfWells][];
            
            
            // The last three per-well directory arrays follow the same rule: one element per well,
            // each left at its default.
            EventGatingFlags_Entry = new QLBFileDirectory[MaxNumberOfWells];
            AdaptiveWidthGatingBins_Entry = new QLBFileDirectory[MaxNumberOfWells];
            EventClusterCalls_Entry = new QLBFileDirectory[MaxNumberOfWells];
        }
        #endregion
    }
}

namespace ZenraBex
{
    using System;
    using System.Runtime.InteropServices;

    [StructLayout(
        LayoutKind.Sequential,
        Pack = 1
        )]
    public struct QLBFileHeader
    {
        //
        // Structure of a DravaRel thumbnail file
        //   Header        : Header Data
        //     ByteOrder   : Byte Order
        //     FileId      : File type
        //     DirOffset   : First Image File Directory
        //   FDataDir      : ImageFileDirectory Data for the Basic FDT
        //     FD Entries  : FD Entries
        //   FDataValues   : Variable Length Values data for the Basic FDT
        //     FD Values   : Variable length values
        //   Fluor0Name    : String containing the Fluor 0 Name
        //   Fluor1Name    : String containing the Fluor 1 Name
        //   BaseDataDir   : ImageFileDirectory Data for the Data Acquisition Parameters
        //     FD Entries  : FD Entries
        //   BaseDataValues: Variable Length Values data for the Data Acquisition Parameters
        //     FD Values   : Variable length values
        //   DataValues    : Data Channel Values
        //     Time        : Time base
        //     Channel 1   : First dye data
        //     Channel 2   : Second dye data
        //     Noise       : Third noise dye data
        //
        #region Public Members

        public ushort ByteOrder;
        public ushort FileIdentifier;
        public UInt32 DirectoryOffset;

        #endregion
    }

    [StructLayout(
        LayoutKind.Sequential,
        Pack = 1
        )]
    public struct QLBFileDirectory
    {
        #region Public Members

        public uint FieldTag;   // QLBFileTag
        public uint FieldType;  // QLBFileType
        public uint ValueCount;
        public uint ValueOffset;

        #endregion
    }

    [StructLayout(
        LayoutKind.Sequential,
        Pack = 1
        )]
    public struct QLBFileBasic
    {
        //
        // Structure of a DravaRel Basic Data Dir.
        //
        #region Public Members

        public QLBFileHeader Header;
        public ushort NbDirectoryEntry;
        public QLBFileDirectory SoftwareEntry;
        public QLBFileDirectory DateEntry;
        public QLBFileDirectory InstrumentMakeEntry;
        public QLBFileDirectory InstrumentModelEntry;
        public QLBFileDirectory InstrumentSerialEntry;
        public QLBFileDirectory HostEntry;
        public QLBFileDirectory PersonEntry;
        public QLBFileDirectory ConfigChecksumEntry;
        public QLBFileDirectory RoutineChecksumEntry;
        public QLBFileDirectory DataAcquisitionParametersEntry;
        public QLBFileDirectory ChannelMapEntry;
        public QLBFileDirectory ColorCompensationMatrixEntry;
        public QLBFileDirectory ColorCompensationMatricesEntry;
        public QLBFileDirectory ColorCompensationMatrixMaskEntry;
        public QLBFileDirectory ColorCompensationMatrixSelectedMaskEntry;
        public QLBFileDirectory FlowRateEntry;
        public QLBFileDirectory EquipmentDropletVolumeEntry;
        public QLBFileDirectory SystemVersionEntry;
        public QLBFileDirectory UserParamEntry;
        public QLBFileDirectory RawDataEntry;
        public UInt32 NextDirectoryOffset;

        #endregion
    }

    [StructLayout(
        LayoutKind.Sequential,
        Pack = 1
        )]
    public struct QLBFileProcessed
    {
        //  Structure of a DravaRel Processed Data Dir.
        #region Public Members

        public QLBFileHeader Header;
        public ushort NbDirectoryEntry;
        public QLBFileDirectory SoftwareEntry;
        public QLBFileDirectory DateEntry;
        public QLBFileDirectory PersonEntry;
        public QLBFileDirectory HostEntry;
        public QLBFileDirectory FileCommentsEntry;
        public QLBFileDirectory ChannelMapEntry;
        public QLBFileDirectory AcquisitionOrderEntry;
        public UInt32 NextDirectoryOffset;
        [MarshalAs(
            UnmanagedType.ByValTStr,
            SizeConst = (int)QLBFixedStringSize.SoftwareNameAndVersion
            )]
        public string SoftwareName; // ASCII
        [MarshalAs(
            UnmanagedType.ByValTStr,
            SizeConst = (int)QLBFixedStringSize.DateTime
            )]
        public string DateTime; // ASCII
        [MarshalAs(
            UnmanagedType.ByValTStr,
            SizeConst = (int)QLBFixedStringSize.PersonName
            )]
        public string PersonName; // ASCII
        [MarshalAs(
            UnmanagedType.ByValTStr,
            SizeConst = (int)QLBFixedStringSize.HostComputer
            )]
        public string HostComputer; // ASCII
        [MarshalAs(
            UnmanagedType.ByValTStr,
            SizeConst = (int)QLBFixedStringSize.FileComments
            )]
        public string FileComments; // ASCII
        [MarshalAs(
            UnmanagedType.ByValTStr,
            SizeConst = (int)QLBFixedStringSize.ChannelMap
            )]
        public string ChannelMap; // ASCII (formatted stringList of colors)
        #endregion
    }

    [StructLayout(
        LayoutKind.Sequential,
        Pack = 1
        )]
    public struct QLBFileEquipmentEntries
    {
        //
        // Structure of a DravaRel Equipment Dir.
        //
        #region Public Members

        public ushort NbDirectoryEntry;
        public QLBFileDirectory EquipmentMakeEntry;
        public QLBFileDirectory EquipmentModelEntry;
        public QLBFileDirectory EquipmentSerialEntry;
        public QLBFileDirectory ColorCompensationMatrixEntry;
        public QLBFileDirectory EquipmentDropletVolumeEntry;
        public QLBFileDirectory PMTSoftwareGainEntry;
        public QLBFileDirectory FirstColorCompensationMatricesOffset;
        public QLBFileDirectory SecondColorCompensationMatricesOffset;
        public QLBFileDirectory ColorCompensationMatrixMaskEntry;
        public QLBFileDirectory ColorCompensationMatrixSelectedMaskEntry;
        public QLBFileDirectory PlateHolderIdEntry;
        public UInt32 NextDirectoryOffset;
        [MarshalAs(
            UnmanagedType.ByValTStr,
            SizeConst = (int)QLBFixedStringSize.EquipmentMake
            )]
        public string EquipmentMake; // ASCII
        [MarshalAs(
            UnmanagedType.ByValTStr,
            SizeConst = (int)QLBFixedStringSize.EquipmentModel
            )]
        public string EquipmentModel; // ASCII
        [MarshalAs(
            UnmanagedType.ByValTStr,
            SizeConst = (int)QLBFixedStringSize.EquipmentSerial
            )]
        public string EquipmentSerial; // ASCII
        [MarshalAs(
            UnmanagedType.ByValArray,
            SizeConst = 4,
            ArraySubType = UnmanagedType.R4
            )]
        public Single[] ColorCompensationMatrix;
        [MarshalAs(
            UnmanagedType.ByValArray,
            SizeConst = 2,
            ArraySubType = UnmanagedType.R4
            )]
        public Single[] PMTSoftwareGain;

        #endregion
    }

    [StructLayout(
        LayoutKind.Sequential,
        Pack = 1
        )]
    public struct QLBFileEventAndQuantitationEntries
    {
        //
        // Structure of a DravaRel Events and Quantitation Dir.
        //
        #region Public Members

        public ushort NbDirectoryEntry;
        public QLBFileDirectory WellDescriptor;
        public QLBFileDirectory FlowRateEntry;
        public QLBFileDirectory NumberOfVerticalStreakEventsEntry;
        public QLBFileDirectory NumberOfVerticalStreaksEntry;
        public QLBFileDirectory DataAcquisitionParametersOffset;
        public QLBFileDirectory PeakProcessingParamsOffset;
        public QLBFileDirectory PeakProcessingDetailsOffset;
        public QLBFileDirectory PeakProcessingDetailsMinAmplitudeOffset;
        public QLBFileDirectory PeakDataOffset;
        public QLBFileDirectory QuantitationProcessingParamsOffset;
        public QLBFileDirectory QuantitationProcessingDetailsOffset;
        public QLBFileDirectory QuantitationDataOffset;
        public QLBFileDirectory UserInterfaceOffset;
        public QLBFileDirectory BaselineInfoOffset;
        public QLBFileDirectory UserQualityOffset;
        public QLBFileDirectory SignalProcessingDecisionTreeBitfieldsOffset;
        public QLBFileDirectory EventGatingFlagsOffset;
        public QLBFileDirectory AdaptiveWidthGatingBinsOffset;
        public QLBFileDirectory EventClusterCallsOffset;
        public QLBFileDirectory EventClusterCallsConfidenceEntry;
        public QLBFileDirectory MultiWellEventClusterCallsConfidenceEntry;
        public QLBFileDirectory ClusterModesOffset;
        public QLBFileDirectory WasThresholdedEntry;
        public QLBFileDirectory SystemVersionEntry;
        public QLBFileDirectory WellCompensationMatrixSelectedMaskEntry;
        public QLBFileDirectory ColorCompensationMatrixGroupIndexEntry;
        public QLBFileDirectory DropletVolumeEntry;
        public QLBFileDirectory ProductionGatingMaskEntry;

        public UInt32 NextDirectoryOffset;

        public QLBFileDataAcqParam DataAcquisitionParameters;
        public QLBFileProcessingParam PeakProcessingParameters;
        public QLBFileProcessingParam QuantitationProcessingParameters;

        #endregion
    }

    [StructLayout(
        LayoutKind.Sequential,
        Pack = 1
        )]
    public struct QLBFileSingleDirectoryEntry
    {
        #region Public Members

        public ushort NbDirectoryEntry;
        public QLBFileDirectory DirectoryEntry;
        public UInt32 NextDirectoryOffset;

        #endregion
    }

    public struct QLBFileUserDefinedParameters
    {
        #region Public Members

        public string Name;
        public ushort Type;
        public Single Value;
        public string sValue;

        #endregion
    }

    #region InitiliazationOnly structures.  Follow with endianness swap in functions
    [StructLayout(
        LayoutKind.Sequential,
        Pack = 1
        )]
    public struct QLBFileAdditionalSetupInfoEntry
    {
        //
        // Structure of a DravaRel Additional Setup Dir.
        //
        #region Public Members

        public ushort NbDirectoryEntry;
        public QLBFileDirectory WellDescriptor;
        public QLBFileDirectory ExperimentColorsOffset;
        public QLBFileDirectory ReferenceCopyNumberEntry;
        public QLBFileDirectory ReferenceCopyFloatEntry;
        public QLBFileDirectory TargetCopyFloatEntry;
        public QLBFileDirectory ReferenceAssayFloatEntry;
        public QLBFileDirectory TargetAssayFloatEntry;
        public QLBFileDirectory ReactionVolumeEntry;
        public QLBFileDirectory DilutionFactorEntry;
        public QLBFileDirectory DropletGeneratorCartridgeEntry;
        public QLBFileDirectory SuperMixEntry;
        public UInt32 NextDirectoryOffset;

        #endregion
    }

    [StructLayout(
        LayoutKind.Sequential,
        Pack = 1
        )]
    public struct QLBFile1ChannelSetupData
    {
        #region Public Members

        public UInt32 NextSetupDataOffset;
        public Byte Format;
        [MarshalAs(UnmanagedType.U1)]
        public bool SaveRawData;
        [MarshalAs(
            UnmanagedType.ByValTStr,
            SizeConst = (int)QLBFixedStringSize.Well
            )]
        public string Well;
        [MarshalAs(
            UnmanagedType.ByValTStr,
            SizeConst = (int)QLBFixedStringSize.SampleName
            )]
        public string SampleName;
        [MarshalAs(
            UnmanagedType.ByValTStr,
            SizeConst = (int)QLBFixedStringSize.ExperimentType
            )]
        public string ExperimentType;
        [MarshalAs(
            UnmanagedType.ByValTStr,
            SizeConst = (int)QLBFixedStringSize.ExperimentName
            )]
        public string ExperimentName;
        [MarshalAs(
            UnmanagedType.ByValTStr,
            SizeConst = (int)QLBFixedStringSize.ExperimentComment
            )]
        public string ExperimentComment;
        [MarshalAs(
            UnmanagedType.ByValTStr,
            SizeConst = (int)QLBFixedStringSize.Type
            )]
        public string Type0;
        [MarshalAs(
            UnmanagedType.ByValTStr,
            SizeConst = (int)QLBFixedStringSize.Target
            )]
        public string Target0;
        #endregion
    }

    [StructLayout(
        LayoutKind.Sequential,
        Pack = 1
        )]
    public struct QLBFile2ChannelSetupData
    {
        #region Public Members

        public UInt32 NextSetupDataOffset;
        public Byte Format;
        [MarshalAs(UnmanagedType.U1)]
        public bool SaveRawData;
        [MarshalAs(
            UnmanagedType.ByValTStr,
            SizeConst = (int)QLBFixedStringSize.Well
            )]
        public string Well;
        [MarshalAs(
            UnmanagedType.ByValTStr,
            SizeConst = (int)QLBFixedStringSize.SampleName
            )]
        public string SampleName;
        [MarshalAs(
            UnmanagedType.ByValTStr,
            SizeConst = (int)QLBFixedStringSize.ExperimentType
            )]
        public string ExperimentType;
        [MarshalAs(
            UnmanagedType.ByValTStr,
            SizeConst = (int)QLBFixedStringSize.ExperimentName
            )]
        public string ExperimentName;
        [MarshalAs(
            UnmanagedType.ByValTStr,
            SizeConst = (int)QLBFixedStringSize.ExperimentComment
            )]
        public string ExperimentComment;
        [MarshalAs(
            UnmanagedType.ByValTStr,
            SizeConst = (int)QLBFixedStringSize.Type
            )]
        public string Type0;
        [MarshalAs(
            UnmanagedType.ByValTStr,
            SizeConst = (int)QLBFixedStringSize.Target
            )]
        public string Target0;
        [MarshalAs(
            UnmanagedType.ByValTStr,
            SizeConst = (int)QLBFixedStringSize.Type
            )]
        public string Type1;
        [MarshalAs(
            UnmanagedType.ByValTStr,
            SizeConst = (int)QLBFixedStringSize.Target
            )]
        public string Target1;
        #endregion
    }

    [StructLayout(
        LayoutKind.Sequential,
        Pack = 1
        )]
    public struct QLBFilePeakProcessingDetail
    {
        #region Public Members

        public Single TriggerSigmaMultiplier;
        public Single TriggerFixedOffset;
        #endregion
    }

    [StructLayout(
        LayoutKind.Sequential,
        Pack = 1
        )]
    public struct QLBFilePeakProcessingDetailMinAmplitude
    {
        #region Public Members

        public Single TriggerMinAmplitude;
        #endregion
    }

    [StructLayout(
        LayoutKind.Sequential,
        Pack = 1
        )]
    public struct QLBFileQuantitationProcessingDetail
    {
        #region Public Members

        public Single WidthGateSigmaMultiplier;
        public Single MinWidthGate;
        public Single MinWidthGateConfidence;
        public Single MaxWidthGate;
        public Single MaxWidthGateConfidence;
        public Single MinQualityGate;
        public Single MinQualityGateConfidence;
        //! Amplitude Threshold
        public Single Threshold;
        //! Confidence in amplitude threshold
        public Single ThresholdConfidence;
        //! manual amplitude theshold
        public Single ManualThreshold;
        //! Amplitude Threshold for multiwell cluster calls
        public Single MultiWellThreshold;
        //! Confidence in multiwell amplitude threshold
        public Single MultiWellThresholdConfidence;
        //! manual multiwell amplitude theshold
        public Single MultiWellManualThreshold;
        [MarshalAs(UnmanagedType.U1)]
        public bool UseAutoThreshold;
        [MarshalAs(UnmanagedType.U1)]
        public bool UseSingleWell;

        #endregion
    }

    [StructLayout(
        LayoutKind.Sequential,
        Pack = 1
        )]
    public struct QLBFileQuantitationData
    {
        #region Public Members

        /// <summary>
        /// copies/uL
        /// </summary>
        public Single Concentration;
        /// <summary>
        /// low end of 95% confidence range (copies/uL)
        /// </summary>
        public Single ConfidenceLowerBound;
        /// <summary>
        /// high end of 95% confidence range (copies/uL)
        /// </summary>
        public Single ConfidenceUpperBound;
        #endregion
    }

    [StructLayout(
        LayoutKind.Sequential,
        Pack = 1
        )]
    public struct QLBFileBaselineInfo
    {
        #region Public Members
        /// <summary>
        /// Mean amplitude of total buffer AFTER outliers were removed
        /// </summary>
        public Single Mean;
        /// <summary>
        /// Standard deviation of total buffer amplitude AFTER outliers were removed
        /// </summary>
        public Single Stdev;
        /// <summary>
        /// Minimum amplitude of total buffer AFTER outliers were removed
        /// </summary>
        public Single Min;
        /// <summary>
        /// Maximum amplitude of total buffer AFTER outliers were removed
        /// </summary>
        public Single Max;
        /// <summary>
        /// Average of first &lt;2 secs of buffer
        /// </summary>
        public Single Initial;
        /// <summary>
        /// Total # of buffer data points, before outliers removed
        /// </summary>
        public Int32 BuffersProcessed;
        /// <summary>
        /// Total # of buffer data points, after outliers removed
        /// </summary>
        public Int32 BuffersUsed;

        #endregion
    }

    [StructLayout(
        LayoutKind.Sequential,
        Pack = 1
        )]
    public struct QLBFileColors
    {
        // ARGB of a well's experiment foreground and background colours
        #region Public Members

        public Byte ForegroundAlpha;
        public Byte ForegroundRed;
        public Byte ForegroundGreen;
        public Byte ForegroundBlue;
        public Byte BackgroundAlpha;
        public Byte BackgroundRed;
        public Byte BackgroundGreen;
        public Byte BackgroundBlue;

        #endregion
    }

    [StructLayout(
        LayoutKind.Sequential,
        Pack = 1
        )]
    public struct QLBFileUserInterface
    {
        #region Public Members

        public Byte Format;
        public Byte SelectedWell;

        #endregion
    }

    [StructLayout(
        LayoutKind.Sequential,
        Pack = 1
        )]
    public struct QLBFileAdaptiveWidthGatingBin
    {
        #region Public Members

        public Single AdaptiveMinWidthGate;
        public Single AdaptiveMaxWidthGate;
        public Single BinStartingAmplitude;
        #endregion
    }

    [StructLayout(
        LayoutKind.Sequential,
        Pack = 1
        )]
    public struct QLBFileUserQuality
    {
        #region Public Members
        /// <summary>
        /// One bit per warning, different bits have different meanings
        /// </summary>
        public UInt32 Flags;
        /// <summary>
        /// This is this experiment's quality score
        /// </summary>
        public UInt32 Score;
        #endregion
    }

    [StructLayout(
        LayoutKind.Sequential,
        Pack = 1
        )]
    public struct QLBFileProcessingParam
    {
        #region Public Members

        public Byte Parameters;
        public Byte Format;
        public Byte Details;
        public Byte AlgorithmMajor;
        public Byte AlgorithmMinor;
        public Byte NbChannels;
        #endregion
    }
    #endregion

    [StructLayout(
        LayoutKind.Sequential,
        Pack = 1
        )]
    public struct QLBFileDataAcqParam
    {
        #region Public Members

        public Byte Version;
        public Byte NbChannels;
        public Single SampleRate;
        public Byte Resolution;
        public Single InputUpperLimit;
        public Single InputLowerLimit;
        public Byte Format;
        #endregion
    }

    public enum QLBByteOrder : ushort
    {
        LittleEndian = 0x4949,  // "II"
        BigEndian = 0x4D4D,      // "MM"
    }

    public enum QLBFileError
    {
        Error = -1,				// Generic Error Message
        Unsupported = -2,     // Version of the file is not supported by the current application
        BadFormat = -3,       // File is Badly formatted/corrupted
        MemoryError = -4,     // Memory Allocation Error
        Success = 0,          // Function was successfully completed
    }

    public enum QLBFileTag : ushort
    {
        // Tags from Official Tag TIFF 6.0
        //
        // Tags used for description of the ImageSource
        DocumentName = 0x010D,
        FileDescription = 0x010E,
        EquipmentMake = 0x010f,     // Reader Name (ASCII)         
        EquipmentName = 0x0110,    // Software Name (ASCII)
        InstrumentSerial = 0xFE09,   // Serial Number
        Software = 0x0131,          // Desktop Software Name and version (ASCII)
        DateTime = 0x0132,          // Date of Scan data acqusition("YYYY:MM:DD hh:mm:ss")
        Person = 0x013B,
        Host = 0x013C,

        PackedParameters = 0xFDEB, // Data Acqusition Parameters
        ChannelMap = 0xFDEC,            // Data Mapping to the Channel
        FlowRate = 0xFDED,              // Flow Rate in uL/min

        // Tag Color Compensation Matrix 
        MachineQaMatrix = 0xFDEE,
        UserDefinedParameters = 0xFDEF,

        RawS16 = 0xFDF2,

        WellData = 0xFDFA,                         // Setup (device info, device parameters )
        PackedWell = 0xFDFB,                          // Setup Static Well Information
        PeakProcessingParams = 0xFDFC,          // Setup Static Peak Processing Parameters
        PackedPeakData = 0xFDFD,                // Offset to the Peak Data
        PeakProcessingDetails = 0xFDFE,         // Setup Static Peak Processing Details
        PeakProcessingParameters = 0xFDFF,    // Offset to the Setup Static Peak Processing Parameters


        // Quantitation
        QuantitationProcessingParams = 0xFE06,  // Setup Quantitation Processing Parameters
        PackedQuantitationData = 0xFE07,        // Offset to the Quantitation Data
        QuantitationProcessingDetails = 0xFE08, // Setup Static Quantitation Processing Details
        QuantitationProcessingParameters = 0xFE0A, // Offset to the Setup Static Quantitation Processing Parameters

        // General
        UserInterfaceState = 0xFE10,   // Setup the UserInterface Processing Information

        BaselineInfo = 0xFE11,    // Baseline Information

        ExperimentColors = 0xFE12,    // Experiment colors
        PackedUserQuality = 0xFE13,     // User Quality

        SignalProcessingDecisionTreeBitfields = 0xFE14, // full processing bitfield resulting from decision tree
        PlateDropletVolume = 0xFE15,
        ReferenceCopyCount = 0xFE16,   // Copy number of reference gene per reaction well
        PackedNonLinearPeakProcessingDetails = 0xFE17, // Setup Static Peak Processing minimum threshold
        NumberOfVerticalStreakEvents = 0xFE18,      // # vertical streak events detected, user specified
        EquipmentDropletVolume = 0xFE19,    //Volume in nanoliters of a generated droplet
        PointOrder = 0xFE1A,          //an ordered list of the channels, as they were acquired, still in channel map order, not color
        ConfigChecksum = 0xFE1B,            //for comparison with the config file
        RoutineChecksum = 0xFE1C,           //same compariable checksum for QAnalyze
        NumberOfVerticalStreaks = 0xFE1D,   //verticalStreak index that would have been plotted
        PackedGatingFlag = 0xFE1E,    // Setup Static EventGatingFlagsOffset Modes
        AdaptiveWidthGatingBins = 0xFE1F,// Setup Static Adaptive Width Gating bins
        PMTSoftwareGain = 0xFE20,         // Setup static PMT Software Gain configurations by well
        PackedClusterCall = 0xFE21,   // Number of events in each cluster
        NdClusterMode = 0xFE22,        // Setup Static cluster mode settings
        ReferenceCopyCountFloat = 0xFE23,
        TargetCopyCountFloat = 0xFE24,
        ReferenceAssayFloat = 0xFE25,
        TargetAssayFloat = 0xFE26,
        ReactionVolumeFloat = 0xFE27,
        DilutionFactorFloat = 0xFE28,
        NdCallConfidence = 0xFE29, // Number of events in each cluster Confidence Percentage
        PerfQaConfidence = 0xFE2A,  // Number of events in each cluster Confidence Percentage
        ExpertModeFlag = 0xFE2B,
        FirstQaMatrixMap = 0xFE2C,
        QaMatrixMask,
        PlateCompensationMatrixSelectedMask,
        PlateHolderId,
        EventLog,                           // addition of the EventLog tag to QLB as a Tag_Undefined contiguous memory chunk rather than text
        MD5Checksum,
        SwModuleVersion,
        QaMatrixIndex,
        DropletGeneratorCartridge,
        SuperMix,
        DropletVolume,
        QaMatrixSelectMask,
        SecondQaMatrixMap,
        ProductionGatingMask,
    }

    public enum QLBSampleFormat : byte
    {
        NonInterleaved = 0,
        Interleaved = 1,
    }

    public enum QLBDataFormatVersion : byte
    {
        Setup = 0x02,
        PeakProcessing = 0x01,
        QuantitationProcessing = 0x02,
        UserInterface = 0x01,
        AdaptiveWidthGatingBin = 0x01,
    }

    public enum QLBDataFormatVersionOffset : uint
    {
        Setup = 4,
        PeakProcessing = 1,
        QuantitationProcessing = 1,
        AdaptiveWidthGatingBin = 0,
    }

    public enum QLBParametersVersion : byte
    {
        PeakProcessing = 0x02,
        QuantitationProcessing = 0x02,
    }
    public enum QLBParametersVersionOffset : uint
    {
        PeakProcessing = 0,
        QuantitationProcessing = 0,
    }
    public enum QLBDetailsVersion : byte
    {
        PeakProcessing = 0x02,
        QuantitationProcessing = 0x02,
    }
    public enum QLBDetailsVersionOffset : uint
    {
        PeakProcessing = 2,
        QuantitationProcessing = 2,
    }

    public enum QLBAdaptiveWidthGatingBinOffset : uint
    {
        FirstBin = 1,
    }

    public enum QLBStructAddOffsetBytes: int
    {
        PeakProcessingDetail = 1,
        QuantitationData = 8 // 1 byte format, 1 byte version, 6 bytes of padding
    }

    public enum QLBFileType : ushort
    {
        Byte = 1,   // Unsigned Byte
        Ascii = 2,  // ASCII
        Short = 3,  // Unsigned Short
        Long = 4,   // Unsigned Long
        Rational = 5,   // Unsigned Rational
        SByte = 6,  // SByte 
        Undefined = 7,  // Undefined
        SShort = 8, // Signed Short
        SLong = 9,  // Signed Long
        SRational = 10, // Signed Rational
        Float = 11, // SIngle precision float
        Double = 12, // Double precision float
        LongLong = 13,          // Long Long precision
    }

    public enum QLBFixedStringSize: int
    {
        SoftwareNameAndVersion = 32,//(MAX_TIFF_SOFTWARE_SIZE_INCL_VERSION)
        DateTime = 20, //MAX_TIFF_DATETIME_SIZE, (20)
        PersonName = 32, //MAX_TIFF_PERSON_SIZE 32
        HostComputer = 32, // MAX_TIFF_HOSTCOMPUTER_SIZE 32,
        FileComments = 256, // MAX_TIFF_FILECOMMENT_SIZE 256
        EquipmentMake = 16, // MAX_TIFF_EQUIPMENT_MAKE_SIZE (16)
        EquipmentModel = 16, // MAX_TIFF_EQUIPMENT_MODEL_SIZE (16)
        EquipmentSerial = 16, // MAX_EQUIPMENT_SERIAL (16)
        ChannelMap = 32, // MAX_TIFF_CHANNELMAP_SIZE (32)
        Well = 4,//        MAX_WELL_SIZE  (4)
        SampleName = 256, //MAX_TIFF_SAMPLENAME_SIZE (256)
        ExperimentType = 32, //MAX_EXP_TYPE (32)
        ExperimentName = 256, //MAX_EXPTNAME_SIZE (256)
        ExperimentComment = 256, //MAX_TIFF_EXPCOMMENT_SIZE  (256)
        Type = 32,  //        MAX_TYPE_SIZE (32)
        Target = 256, // MAX_TARGET_SIZE (256)
        DropletGeneratorCartridgeMax = 256,
        SuperMixMax = 256,
    }

    public enum RectangleEdgeFilter
    {
        None        = 0,
        TopLeft     = 1 << 0,
        TopRight    = 1 << 1,
        BottomLeft  = 1 << 2,
        BottomRight = 1 << 3,
        All         = TopLeft | TopRight | BottomLeft | BottomRight,
    }

    /// final Status of this experiment, if it has been reported
    public enum SPStatus
    {
        OK,
        CHECK,
        MANUAL,   // this data is manually analyzed, either by toggling the threshold
        //    autocalculated or BOTH, which resulted in a different set of
        //    wells reporting positive
        MULTI     // (formerly UQ_MULTI) The unit's reading for this well was consistent with
        // those neighboring it and the overall "quant"tity of either channel is
        // too high to report a reliable concentration result with it, so use the
        // average concentration of the wells above and below it, which are
        // averaged together, unless one of them reports SP_STATUS_NO_CONC
    }
    /// reasons for final SP_STATUS
    public enum SPReason
    {
        NoReason,
        DropletCountLessThanN,
        ExperimentTypeDropletCountLessThanN,
        AutomaticAnalysisUnsuccessful,
        InvalidDropletMeasurements,
        DropletsAnalyzedManually,
        AutoAnalyzedAsPartOfAMultiWellSelection,
        DropletMaximumAmplitudeExceeded,
        DropletCountGreaterThanN
    }

    /// final report concentration field flag
    public enum SPReportConcentration
    {
        Report,
        DoNotReport,
        Blank
    }

    public enum SPMode
    {
        Init = 0,       //!< before anything happens
        Setup,          //!< controls are inactive
        Run,            //!< controls are inactive
        Analyze,        //!< the big switch
        SPModeCount,    //!< num modes
        NoSPMode = Init, ValidSPMode = SPModeCount, SETUP = Setup,
        MODE_LIVE = Run, SPMode_LIVE_DATA = Run, DataSimulator = Run, QLBasic = Run, WALK_THRU_TREE = Analyze
    }

    public enum SPAction
    {
        NoAction = 0,
        UseManualTools,
        AcquireNewData
    }
}

/*
 * Parses a little-endian .qlb file in two stages. The constructor reads the header at offset 0 and
 * walks the linked chain of directory blocks, storing into FileContent the inline values, the
 * small structs and, for bulky data, only the directory entry. Later calls use those stored
 * entries to seek to and read payloads on demand. Plate-wide and per-well values share one tag
 * space and are told apart by whether their block carries a PackedWell entry. The stream stays
 * open between calls, so the Read* methods work only until Close or Dispose, and since they share
 * one seek position they must not run concurrently.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using QLShared;

namespace ZenraBex
{
    /// <summary>
    /// Reader of the .qlb plate files: the processed files that ProcessedWriter writes and the
    /// per-well RAW files (a QLBFileBasic header with the raw samples). The constructor reads the
    /// header and every directory block into FileContent; the Read* methods fetch the bulky
    /// per-well payloads that the directory entries point at. A file that cannot be opened or
    /// parsed leaves IsFileOpen false and FileContent blank.
    /// </summary>
    public class QLBFileAccess : IDisposable
    {
        /// <summary>
        /// Sets the length of every per-well array in FileContent; ReadEntry treats a well index
        /// outside 0 to 95 as no well, so such a block's entries go to the plate-wide fields or are
        /// skipped.
        /// </summary>
        public const int MaxNumberOfWells = 96;

        /// <summary>
        /// Filled by the constructor and replaced by a blank instance when parsing fails, so
        /// callers get a non-null object even for an unreadable file.
        /// </summary>
        public QLBFileRead FileContent;

        /// <summary>
        /// Held open for the reader's lifetime; IsFileOpen and every Read* method test it, and all
        /// reads share its seek position.
        /// </summary>
        FileStream fs;
        BinaryReader br;
        /// <summary>
        /// Remembered during the directory walk so ValidateChecksum can find the checksum later; it
        /// stays default, with ValueOffset 0, when the file has no MD5 entry, which
        /// ValidateChecksum reads as no checksum.
        /// </summary>
        QLBFileDirectory checksumEntry;

        public QLBFileAccess(string path)
        {
            FileContent = new QLBFileRead(MaxNumberOfWells);
            try
            {
                // FileShare.ReadWrite lets the file be opened while another process still has it
                // open for writing.
                fs = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                br = new BinaryReader(fs);
                FileContent.Header = Read<QLBFileHeader>(0);
                // BinaryReader always reads little-endian, so other byte orders are refused; the
                // exception falls into the catch below like any other parse failure.
                if (FileContent.Header.ByteOrder != (ushort)QLBByteOrder.LittleEndian)
                {
                    throw new InvalidDataException("Unsupported byte order");
                }
                ReadDirectories(FileContent.Header.DirectoryOffset);
            }
            catch
            {
                // Any failure (missing file, short read, wrong byte order, non-advancing directory
                // chain) closes the stream and resets FileContent, so a half-read file shows no
                // partial values and IsFileOpen reports false.
                Close();
                FileContent = new QLBFileRead(MaxNumberOfWells);
            }
        }

        public bool IsFileOpen
        {
            // True from a successful construction until Close; false after a failed parse because
            // the constructor's catch calls Close.
            get { return fs != null; }
        }

        public void Close()
        {
            if (br != null)
            {
                br.Close(); // closes fs as well
                br = null;
            }
            // Reached with fs still set when br was never created; after br.Close this second
            // Close on an already closed stream has no further effect.
            if (fs != null)
            {
                fs.Close();
                fs = null;
            }
        }

        public void Dispose()
        {
            Close();
        }

        #region Directory blocks
        // Each block: UInt16 entry count, that many QLBFileDirectory entries, UInt32 offset of the
        // next block (0 ends the chain). A block that starts with a PackedWell entry belongs to
        // that well; the others are plate-wide.
        void ReadDirectories(uint offset)
        {
            // Marshalled size of one entry, used to slice each entry out of the stream.
            int entrySize = Marshal.SizeOf(typeof(QLBFileDirectory));
            // Stops at a zero link or at an offset at or past the end of the file, so a truncated
            // file ends the walk instead of reading beyond the end.
            while (offset != 0 && offset < fs.Length)
            {
                fs.Seek(offset, SeekOrigin.Begin);
                // A UInt16 count limits a block to 65535 entries.
                int count = br.ReadUInt16();
                QLBFileDirectory[] entries = new QLBFileDirectory[count];
                for (int i = 0; i < count; i++)
                {
                    entries[i] = ConvertFrom.BytesToObject<QLBFileDirectory>(br.ReadBytes(entrySize), 0);
                }
                uint next = br.ReadUInt32();
                // Requiring each link to point further into the file guarantees the walk ends; a
                // link back to an earlier block would otherwise loop forever. Example: a block at
                // 500 linking to 400 throws here and the constructor discards the file.
                if (next != 0 && next <= offset)
                {
                    throw new InvalidDataException("Directory chain does not advance");
                }

                // The well is found in a separate first pass because the PackedWell entry may sit
                // anywhere in the block and every other entry needs it; -1 marks a plate-wide
                // block, and if several PackedWell entries occur the last one wins.
                int well = -1;
                foreach (QLBFileDirectory e in entries)
                {
                    if (e.FieldTag == (uint)QLBFileTag.PackedWell)
                    {
                        // The well name is packed into ValueOffset itself; Well.ConvertToInt turns
                        // it into the array index used by ReadEntry.
                        well = Well.ConvertToInt(UnpackString(e.ValueOffset));
                    }
                }
                foreach (QLBFileDirectory e in entries)
                {
                    ReadEntry(e, well);
                }
                offset = next;
            }
        }

        void ReadEntry(QLBFileDirectory e, int w)
        {
            // A block with no PackedWell, or whose well name does not map into 0 to 95, is handled
            // as plate-wide.
            bool isWell = w >= 0 && w < MaxNumberOfWells;
            switch ((QLBFileTag)e.FieldTag)
            {
                case QLBFileTag.Software: FileContent.Software = ReadAscii(e); break;
                case QLBFileTag.DateTime: FileContent.DateTime = ReadAscii(e); break;
                case QLBFileTag.Person: FileContent.PersonName = ReadAscii(e); break;
                case QLBFileTag.Host: FileContent.HostComputer = ReadAscii(e); break;
                case QLBFileTag.FileDescription: FileContent.FileComments = ReadAscii(e); break;
                case QLBFileTag.ChannelMap: FileContent.ChannelMap = ReadAscii(e); break;
                // For this and several other tags ValueOffset holds the value itself rather than a
                // file offset.
                case QLBFileTag.PointOrder: FileContent.ColumnBasedAcquisitionOrder = e.ValueOffset == 1; break;
                // Bulky payloads keep only their directory entry here; ReadSetupData, ReadRawData
                // and the per-well Read* methods seek to it later.
                case QLBFileTag.WellData: FileContent.SetupData_Entry = e; break;
                case QLBFileTag.EquipmentMake: FileContent.EquipmentMake = ReadAscii(e); break;
                case QLBFileTag.EquipmentName: FileContent.EquipmentModel = ReadAscii(e); break;
                case QLBFileTag.InstrumentSerial: FileContent.EquipmentSerial = ReadAscii(e); break;
                // ValueCount is the number of floats; a zero offset leaves the matrix null because
                // ReadFloats returns null.
                case QLBFileTag.MachineQaMatrix: FileContent.ColorCompensationMatrix = ReadFloats(e.ValueOffset, (int)e.ValueCount); break;
                case QLBFileTag.EquipmentDropletVolume: FileContent.EquipmentDropletVolume = InlineFloat(e); break;
                // The guard keeps any earlier PMTSoftwareGain when the offset is zero, instead of
                // overwriting it with the null that ReadFloats would return.
                case QLBFileTag.PMTSoftwareGain: if (e.ValueOffset != 0) FileContent.PMTSoftwareGain = ReadFloats(e.ValueOffset, (int)e.ValueCount); break;
                case QLBFileTag.FirstQaMatrixMap: FileContent.FirstColorCompensationMatrices = ReadMatrices(e); break;
                case QLBFileTag.SecondQaMatrixMap: FileContent.SecondColorCompensationMatrices = ReadMatrices(e); break;
                case QLBFileTag.QaMatrixMask: FileContent.ColorCompensationMatrixMask = (ushort)e.ValueOffset; break;
                case QLBFileTag.PlateCompensationMatrixSelectedMask: FileContent.PlateColorCompensationSelectedMask = (ushort)e.ValueOffset; break;
                case QLBFileTag.PlateHolderId: FileContent.PlateHolderId = (byte)e.ValueOffset; break;
                case QLBFileTag.ConfigChecksum: FileContent.ConfigChecksum = e.ValueOffset; break;
                case QLBFileTag.RoutineChecksum: FileContent.RoutineChecksum = e.ValueOffset; break;
                case QLBFileTag.RawS16: FileContent.RawData_Entry = e; break;
                // Only remembered here; ValidateChecksum checks it when asked.
                case QLBFileTag.MD5Checksum: checksumEntry = e; break;
                case QLBFileTag.EventLog:
                    // The writer stores the log as UTF-8 bytes followed by a terminator.
                    FileContent.EventLog = Encoding.UTF8.GetString(ReadBytes(e.ValueOffset, (int)e.ValueCount - 1));
                    break;
                case QLBFileTag.FlowRate:
                    // The same tag fills the per-well array inside a well block and the plate-wide
                    // field elsewhere.
                    if (isWell) FileContent.WellFlowRate[w] = InlineFloat(e); else FileContent.FlowRate = InlineFloat(e);
                    break;
                case QLBFileTag.PackedParameters:
                    // Per-well parameters supply the channel count that Channels uses for peak
                    // data, gating flags and width-gating bins; the plate-wide copy is the one
                    // ReadRawData uses.
                    if (isWell) FileContent.WellDataAcquisitionParameters[w] = Read<QLBFileDataAcqParam>(e.ValueOffset);
                    else FileContent.DataAcquisitionParameters = Read<QLBFileDataAcqParam>(e.ValueOffset);
                    break;
                case QLBFileTag.SwModuleVersion:
                    if (isWell) FileContent.SystemVersion[w] = (ushort)e.ValueOffset;
                    else for (int i = 0; i < MaxNumberOfWells; i++) FileContent.SystemVersion[i] = (ushort)e.ValueOffset;
                    break;
                default:
                    // Tags not listed above are read only inside a well block; in a plate-wide
                    // block they are ignored.
                    if (isWell) ReadWellEntry(e, w);
                    break;
            }
        }

        void ReadWellEntry(QLBFileDirectory e, int w)
        {
            // Every index w reaching here has already been range-checked by ReadEntry.
            QLBFileRead c = FileContent;
            switch ((QLBFileTag)e.FieldTag)
            {
                case QLBFileTag.ExperimentColors: c.ExperimentColors[w] = Read<QLBFileColors>(e.ValueOffset); break;
                // This tag and ReferenceCopyCountFloat write the same slot: this one stores the
                // raw integer, the other reinterprets the same bits as a float, and whichever
                // comes later in the block wins.
                case QLBFileTag.ReferenceCopyCount: c.ReferenceCopyNumber[w] = e.ValueOffset; break;
                case QLBFileTag.ReferenceCopyCountFloat: c.ReferenceCopyNumber[w] = InlineFloat(e); break;
                case QLBFileTag.TargetCopyCountFloat: c.TargetCopyNumber[w] = InlineFloat(e); break;
                case QLBFileTag.ReferenceAssayFloat: c.ReferenceAssayNumber[w] = InlineFloat(e); break;
                case QLBFileTag.TargetAssayFloat: c.TargetAssayNumber[w] = InlineFloat(e); break;
                case QLBFileTag.ReactionVolumeFloat: c.ReactionVolume[w] = InlineFloat(e); break;
                case QLBFileTag.DilutionFactorFloat: c.DilutionFactor[w] = InlineFloat(e); break;
                case QLBFileTag.DropletGeneratorCartridge: c.DropletGeneratorCartridge[w] = ReadAscii(e); break;
                case QLBFileTag.SuperMix: c.SuperMix[w] = ReadAscii(e); break;
                case QLBFileTag.NumberOfVerticalStreakEvents: c.NumberOfVerticalStreakEvents[w] = e.ValueOffset; break;
                case QLBFileTag.NumberOfVerticalStreaks: c.NumberOfVerticalStreaks[w] = e.ValueOffset; break;
                case QLBFileTag.PeakProcessingParameters: c.PeakProcessingParameters[w] = Read<QLBFileProcessingParam>(e.ValueOffset); break;
                case QLBFileTag.QuantitationProcessingParameters: c.QuantitationProcessingParameters[w] = Read<QLBFileProcessingParam>(e.ValueOffset); break;
                // Details, peak data, flags, bins and cluster calls keep only their entries; the
                // matching public Read* method loads them for one well on request.
                case QLBFileTag.PeakProcessingDetails: c.PeakProcessingDetail_Entry[w] = e; break;
                case QLBFileTag.PackedNonLinearPeakProcessingDetails: c.PeakProcessingDetailMinAmplitude_Entry[w] = e; break;
                case QLBFileTag.QuantitationProcessingDetails: c.QuantitationProcessingDetail_Entry[w] = e; break;
                case QLBFileTag.PackedQuantitationData: c.QuantitationData_Entry[w] = e; break;
                case QLBFileTag.UserInterfaceState: c.UserInterface[w] = Read<QLBFileUserInterface>(e.ValueOffset); break;
                case QLBFileTag.BaselineInfo: c.BaselineInfo_Entry[w] = e; break;
                case QLBFileTag.PackedUserQuality: c.UserQuality_Entry[w] = e; break;
                case QLBFileTag.SignalProcessingDecisionTreeBitfields: c.SignalProcessingDecisionTreeBitfields_Entry[w] = e; break;
                case QLBFileTag.PackedPeakData: c.PeakData_Entry[w] = e; break;
                case QLBFileTag.PackedGatingFlag: c.EventGatingFlags_Entry[w] = e; break;
                case QLBFileTag.AdaptiveWidthGatingBins: c.AdaptiveWidthGatingBins_Entry[w] = e; break;
                case QLBFileTag.PackedClusterCall: c.EventClusterCalls_Entry[w] = e; break;
                case QLBFileTag.NdCallConfidence: c.ClusterEventsConfidence[w] = InlineFloat(e); break;
                case QLBFileTag.PerfQaConfidence: c.MultiWellClusterEventsConfidence[w] = InlineFloat(e); break;
                case QLBFileTag.ExpertModeFlag: c.WasThresholded[w] = e.ValueOffset != 0; break;
                case QLBFileTag.QaMatrixSelectMask: c.WellCompensationMatrixSelectedMask[w] = (ushort)e.ValueOffset; break;
                case QLBFileTag.QaMatrixIndex: c.ColorCompensationMatrixGroupIndex[w] = e.ValueOffset; break;
                case QLBFileTag.DropletVolume: c.DropletVolume[w] = InlineFloat(e); break;
                case QLBFileTag.ProductionGatingMask: c.ProductionGatingMask[w] = e.ValueOffset; break;
                case QLBFileTag.NdClusterMode:
                    byte[] modes = ReadBytes(e.ValueOffset, (int)e.ValueCount);
                    // At least two slots, so indices 0 and 1 are valid even when the file stores
                    // fewer bytes; a single stored byte 1 gives [true, false].
                    c.ClusterModes[w] = new bool[Math.Max(2, modes.Length)];
                    for (int i = 0; i < modes.Length; i++) c.ClusterModes[w][i] = modes[i] != 0;
                    break;
            }
        }
        #endregion

        #region Setup
        /// <summary>
        /// Appends one Well per setup record, in file order, with the well's setup strings, assays
        /// (back in FAM, VIC order whatever the channel map), and the additional setup and
        /// per-well values read from the directories.
        /// </summary>
        public bool ReadSetupData(ArrayList setup)
        {
            // Returns false without touching setup when the file is not open or no list is given;
            // a file without a WellData entry returns true with nothing added, since its count and
            // offset are 0.
            if (!IsFileOpen || setup == null)
            {
                return false;
            }
            uint count = FileContent.SetupData_Entry.ValueCount;
            uint offset = FileContent.SetupData_Entry.ValueOffset;
            // A file with no ChannelMap is read in the two-channel order Ch1,Ch2.
            string channelMap = FileContent.ChannelMap ?? "Ch1,Ch2";
            bool oneChannel = channelMap.Split(',').Length == 1;
            // Example: "Ch2,Ch1" gives oneChannel false and swapped true; "Ch1" gives oneChannel
            // true and swapped false.
            bool swapped = channelMap.StartsWith("Ch2");
            // A one-channel record is 288 bytes shorter than the two-channel struct, so only that
            // many bytes are read per record.
            int size = Marshal.SizeOf(typeof(QLBFile2ChannelSetupData)) - (oneChannel ? 288 : 0);

            // Records form a linked list through NextSetupDataOffset; count limits the walk and a
            // zero link ends it early.
            for (uint i = 0; i < count && offset != 0; i++)
            {
                // Each record is copied into a zeroed buffer of the full struct size, so in a
                // one-channel file the missing tail marshals as zeros.
                byte[] bytes = new byte[Marshal.SizeOf(typeof(QLBFile2ChannelSetupData))];
                Array.Copy(ReadBytes(offset, size), bytes, size);
                QLBFile2ChannelSetupData s = ConvertFrom.BytesToObject<QLBFile2ChannelSetupData>(bytes, 0);

                Well w = new Well(s.Well);
                w.SaveRawData = s.SaveRawData;
                w.SampleName = s.SampleName;
                w.ExperimentType = s.ExperimentType;
                w.ExperimentName = s.ExperimentName;
                w.ExperimentComments = s.ExperimentComment;
                // Stored slot 0 goes to the assay index of the channel it was recorded on: with a
                // swapped map Type0 lands in AssayType[1] and Type1 in AssayType[0].
                int first = swapped ? 1 : 0;
                w.AssayType[first] = s.Type0;
                w.AssayTarget[first] = s.Target0;
                if (!oneChannel)
                {
                    w.AssayType[1 - first] = s.Type1;
                    w.AssayTarget[1 - first] = s.Target1;
                }

                // Values gathered from the per-well directory blocks are merged only when the well
                // name maps to an index; otherwise the Well keeps its defaults.
                int n = Well.ConvertToInt(s.Well);
                if (n >= 0)
                {
                    QLBFileRead c = FileContent;
                    QLBFileColors cc = c.ExperimentColors[n];
                    w.ExperimentForegroundColor = System.Drawing.Color.FromArgb(cc.ForegroundAlpha, cc.ForegroundRed, cc.ForegroundGreen, cc.ForegroundBlue);
                    w.ExperimentBackgroundColor = System.Drawing.Color.FromArgb(cc.BackgroundAlpha, cc.BackgroundRed, cc.BackgroundGreen, cc.BackgroundBlue);
                    w.ReferenceCopyNumber = c.ReferenceCopyNumber[n];
                    w.TargetCopyNumber = c.TargetCopyNumber[n];
                    w.ReferenceAssayNumber = c.ReferenceAssayNumber[n];
                    w.TargetAssayNumber = c.TargetAssayNumber[n];
                    w.ReactionVolume = c.ReactionVolume[n];
                    w.DilutionFactor = c.DilutionFactor[n];
                    // Wells without these entries have null strings, which become empty strings.
                    w.DropletGeneratorCartridge = c.DropletGeneratorCartridge[n] ?? "";
                    w.SuperMix = c.SuperMix[n] ?? "";
                    w.SystemVersion = c.SystemVersion[n];
                    w.DropletVolume = c.DropletVolume[n];
                    w.ProductionGatingMask = c.ProductionGatingMask[n];
                    w.CompensationMatrixSelectedMask = c.WellCompensationMatrixSelectedMask[n];
                    w.ColorCompensationMatrixGroupIndex = c.ColorCompensationMatrixGroupIndex[n];
                    w.ClusterEventsConfidence = c.ClusterEventsConfidence[n];
                    w.MultiWellClusterEventsConfidence = c.MultiWellClusterEventsConfidence[n];
                    w.WasThresholded = c.WasThresholded[n];
                }
                setup.Add(w);
                offset = s.NextSetupDataOffset;
            }
            return true;
        }
        #endregion

        #region Per-well payloads
        int Channels(uint well)
        {
            // Channel count as recorded in the well's own acquisition parameters; it sizes the
            // per-channel reads below.
            return FileContent.WellDataAcquisitionParameters[well].NbChannels;
        }

        public bool ReadPeakProcessingDetail(uint well, ref QLBFilePeakProcessingDetail[] details, ref bool colorCompensationMatrixApplied)
        {
            QLBFileDirectory e = FileContent.PeakProcessingDetail_Entry[well];
            // A zero ValueOffset means the file holds no such payload for this well; on false the
            // ref outputs are left untouched.
            if (!IsFileOpen || e.ValueOffset == 0) return false;
            // The first byte of the block flags whether the color compensation matrix was applied;
            // the detail records start QLBDataFormatVersionOffset.PeakProcessing bytes into the
            // block.
            colorCompensationMatrixApplied = ReadBytes(e.ValueOffset, 1)[0] != 0;
            details = ReadArray<QLBFilePeakProcessingDetail>(e.ValueOffset + (uint)QLBDataFormatVersionOffset.PeakProcessing, (int)e.ValueCount);
            return true;
        }

        public bool ReadPeakProcessingDetailMinAmplitude(uint well, ref QLBFilePeakProcessingDetailMinAmplitude[] details)
        {
            return ReadEntryArray(FileContent.PeakProcessingDetailMinAmplitude_Entry[well], ref details);
        }

        public bool ReadQuantitationProcessingDetail(uint well, ref QLBFileQuantitationProcessingDetail[] details)
        {
            return ReadEntryArray(FileContent.QuantitationProcessingDetail_Entry[well], ref details);
        }

        /// <summary>The per-channel results, then the rejected and saturated event counts that follow them.</summary>
        public bool ReadQuantitationData(uint well, ref QLBFileQuantitationData[] data, ref uint numberOfRejectedEvents, ref uint numberOfSaturatedEvents)
        {
            QLBFileDirectory e = FileContent.QuantitationData_Entry[well];
            if (!ReadEntryArray(e, ref data)) return false;
            // The two counts follow directly after the ValueCount records; with 2 records of S
            // bytes at offset 1000 they are read at 1000 + 2S.
            fs.Seek(e.ValueOffset + e.ValueCount * Marshal.SizeOf(typeof(QLBFileQuantitationData)), SeekOrigin.Begin);
            numberOfRejectedEvents = br.ReadUInt32();
            numberOfSaturatedEvents = br.ReadUInt32();
            return true;
        }

        /// <summary>One record per channel plus one for the channels combined.</summary>
        public bool ReadBaselineInfo(uint well, ref QLBFileBaselineInfo[] baselineInfo)
        {
            return ReadEntryArray(FileContent.BaselineInfo_Entry[well], ref baselineInfo);
        }

        public bool ReadUserQuality(uint well, ref QLBFileUserQuality[] userQuality)
        {
            return ReadEntryArray(FileContent.UserQuality_Entry[well], ref userQuality);
        }

        public bool ReadSignalProcessingDecisionTreeBitfields(uint well, ref ulong[] bitfields)
        {
            return ReadEntryArray(FileContent.SignalProcessingDecisionTreeBitfields_Entry[well], ref bitfields);
        }

        /// <summary>
        /// The events of a well. Records are 12 bytes shorter or longer than ManagedQLEvent per
        /// channel below or above two; the channels the struct has no room for are skipped.
        /// </summary>
        public bool ReadPeakData(uint well, ref ManagedQLEvent[] events)
        {
            QLBFileDirectory e = FileContent.PeakData_Entry[well];
            if (!IsFileOpen || e.ValueOffset == 0) return false;
            int structSize = Marshal.SizeOf(typeof(ManagedQLEvent));
            // Each channel below two removes ChannelSize bytes from a record and each channel
            // above two adds them: with C bytes per channel and an S-byte struct, one channel
            // gives S - C and three give S + C.
            int recordSize = structSize - (2 - Channels(well)) * (int)ManagedQLEventConst.ChannelSize;
            byte[] bytes = ReadBytes(e.ValueOffset, (int)e.ValueCount * recordSize);
            // The scratch record is at least the struct size so a short record is zero-padded, and
            // at least the record size so a long one fits; BytesToObject reads only the first S
            // bytes, which drops the extra channels.
            byte[] record = new byte[Math.Max(structSize, recordSize)];
            events = new ManagedQLEvent[e.ValueCount];
            for (int i = 0; i < events.Length; i++)
            {
                // Cleared each time so a short record does not inherit the previous event's
                // trailing bytes.
                Array.Clear(record, 0, record.Length);
                Array.Copy(bytes, i * recordSize, record, 0, recordSize);
                events[i] = ConvertFrom.BytesToObject<ManagedQLEvent>(record, 0);
            }
            return true;
        }

        /// <summary>Flags of every event, channel by channel: flags[channel][event].</summary>
        public bool ReadEventGatingFlags(uint well, ref uint[][] flags)
        {
            QLBFileDirectory e = FileContent.EventGatingFlags_Entry[well];
            if (!IsFileOpen || e.ValueOffset == 0) return false;
            int channels = Channels(well);
            flags = new uint[channels][];
            for (int ch = 0; ch < channels; ch++)
            {
                // Channels are stored one after another with ValueCount flags each: with 1000
                // events, channel 1 starts 4000 bytes after ValueOffset.
                flags[ch] = ReadArray<uint>(e.ValueOffset + (uint)(ch * e.ValueCount * sizeof(uint)), (int)e.ValueCount);
            }
            return true;
        }

        public bool ReadEventClusterCalls(uint well, ref byte[] clusterCalls)
        {
            QLBFileDirectory e = FileContent.EventClusterCalls_Entry[well];
            if (!IsFileOpen || e.ValueOffset == 0) return false;
            clusterCalls = ReadBytes(e.ValueOffset, (int)e.ValueCount);
            return true;
        }

        /// <summary>bins[channel][bin]; the block starts with a one-byte format version.</summary>
        public bool ReadAdaptiveWidthGatingBins(uint well, ref QLBFileAdaptiveWidthGatingBin[][] bins)
        {
            QLBFileDirectory e = FileContent.AdaptiveWidthGatingBins_Entry[well];
            // A zero ValueCount is also treated as no data here.
            if (!IsFileOpen || e.ValueOffset == 0 || e.ValueCount == 0) return false;
            int channels = Channels(well);
            int binSize = Marshal.SizeOf(typeof(QLBFileAdaptiveWidthGatingBin));
            bins = new QLBFileAdaptiveWidthGatingBin[channels][];
            for (int ch = 0; ch < channels; ch++)
            {
                // Bins start FirstBin bytes into the block, after its leading version field, then
                // run channel by channel with ValueCount bins each.
                bins[ch] = ReadArray<QLBFileAdaptiveWidthGatingBin>(e.ValueOffset + (uint)QLBAdaptiveWidthGatingBinOffset.FirstBin + (uint)(ch * e.ValueCount * binSize), (int)e.ValueCount);
            }
            return true;
        }

        /// <summary>
        /// Raw samples of a RAW file. bufferSize and offset are in bytes of the sample block. Samples
        /// come back channel after channel (samplesPerChannel each); an interleaved file is
        /// de-interleaved.
        /// </summary>
        public bool ReadRawData(ushort[] buffer, uint bufferSize, uint offset, uint samplesPerChannel)
        {
            QLBFileDirectory e = FileContent.RawData_Entry;
            if (!IsFileOpen || buffer == null || e.ValueOffset == 0) return false;
            // Both offset and the entry size are in bytes; available is what remains after offset
            // and is clamped at zero below. Example: 1000 samples and offset 1800 leave 200 bytes,
            // so at most 100 samples are read even into a larger buffer.
            long available = (long)e.ValueCount * sizeof(ushort) - offset;
            // The read is limited to the smallest of the caller's bufferSize, the buffer's real
            // capacity in bytes and the data left.
            int bytes = (int)Math.Min(Math.Min(bufferSize, (long)buffer.Length * sizeof(ushort)), Math.Max(0, available));
            ushort[] data = ReadArray<ushort>(e.ValueOffset + offset, bytes / sizeof(ushort));
            // Channel count and sample format come from the plate-wide acquisition parameters.
            int channels = FileContent.DataAcquisitionParameters.NbChannels;
            if (FileContent.DataAcquisitionParameters.Format == (byte)QLBSampleFormat.Interleaved && channels > 1)
            {
                for (int i = 0; i < data.Length; i++)
                {
                    // Sample i belongs to channel i % channels at position i / channels within it.
                    // Example: two channels with samplesPerChannel 4 send samples 0, 1, 2, 3 to
                    // buffer positions 0, 4, 1, 5.
                    long target = (long)(i % channels) * samplesPerChannel + i / channels;
                    // Positions past the end of the buffer are dropped rather than written.
                    if (target < buffer.Length) buffer[target] = data[i];
                }
            }
            else
            {
                // Non-interleaved or single-channel data is copied in the order read.
                Array.Copy(data, buffer, data.Length);
            }
            return true;
        }
        #endregion

        /// <summary>
        /// True when the file carries an MD5 checksum entry and the checksum matches the MD5 of all
        /// bytes in front of it (the file as it was when the checksum was taken).
        /// </summary>
        public bool ValidateChecksum()
        {
            // The checksum needs room for 32 hex characters at ValueOffset; a missing entry
            // (offset 0) or one too near the end returns false.
            if (!IsFileOpen || checksumEntry.ValueOffset == 0 || checksumEntry.ValueOffset > fs.Length - 32) return false;
            string stored = ReadAscii(checksumEntry.ValueOffset, 32);
            // The hash covers bytes 0 up to but not including the checksum, so the bytes from the
            // checksum onward do not affect the result.
            byte[] content = ReadBytes(0, (int)checksumEntry.ValueOffset);
            using (var md5 = System.Security.Cryptography.MD5.Create())
            {
                StringBuilder sb = new StringBuilder();
                foreach (byte b in md5.ComputeHash(content)) sb.Append(b.ToString("x2"));
                // Case is ignored, so upper- or lower-case hex in the file both match.
                return string.Equals(sb.ToString(), stored, StringComparison.OrdinalIgnoreCase);
            }
        }

        public bool GetEventLog(ref string eventLog)
        {
            // EventLog stays null unless the file had an EventLog entry; an empty log still
            // returns true.
            if (FileContent.EventLog == null) return false;
            eventLog = FileContent.EventLog;
            return true;
        }

        #region Low level
        byte[] ReadBytes(uint offset, int count)
        {
            // Every payload read goes through here: the seek is absolute, so no call depends on an
            // earlier read's position, and a short read at end of file throws EndOfStreamException
            // instead of returning truncated data. A negative count reads nothing.
            fs.Seek(offset, SeekOrigin.Begin);
            byte[] bytes = br.ReadBytes(Math.Max(0, count));
            if (bytes.Length != Math.Max(0, count)) throw new EndOfStreamException();
            return bytes;
        }

        T Read<T>(uint offset) where T : struct
        {
            // Reads exactly the marshalled size of T at offset and converts it.
            return ConvertFrom.BytesToObject<T>(ReadBytes(offset, Marshal.SizeOf(typeof(T))), 0);
        }

        T[] ReadArray<T>(uint offset, int count) where T : struct
        {
            int size = Marshal.SizeOf(typeof(T));
            byte[] bytes = ReadBytes(offset, count * size);
            T[] result = new T[count];
            // Converted element by element from one block read; a count of 0 gives an empty array.
            for (int i = 0; i < count; i++) result[i] = ConvertFrom.BytesToObject<T>(bytes, i * size);
            return result;
        }

        bool ReadEntryArray<T>(QLBFileDirectory e, ref T[] result) where T : struct
        {
            // Shared by the simple per-well payloads: false when closed or absent, otherwise
            // ValueCount records starting at ValueOffset.
            if (!IsFileOpen || e.ValueOffset == 0) return false;
            result = ReadArray<T>(e.ValueOffset, (int)e.ValueCount);
            return true;
        }

        float[] ReadFloats(uint offset, int count)
        {
            // A zero offset means the value is absent and gives null.
            return offset == 0 ? null : ReadArray<float>(offset, count);
        }

        float[][] ReadMatrices(QLBFileDirectory e)
        {
            if (e.ValueOffset == 0 || e.ValueCount == 0) return null;
            float[] values = ReadFloats(e.ValueOffset, (int)e.ValueCount);
            // The floats are grouped by four into separate arrays: 8 floats give two matrices, and
            // with 10 floats the last two are not kept.
            float[][] matrices = new float[values.Length / 4][];
            for (int i = 0; i < matrices.Length; i++)
            {
                matrices[i] = new float[4];
                Array.Copy(values, i * 4, matrices[i], 0, 4);
            }
            return matrices;
        }

        /// <summary>An ASCII value stored at ValueOffset (ValueCount includes the terminator).</summary>
        string ReadAscii(QLBFileDirectory e)
        {
            return ReadAscii(e.ValueOffset, (int)e.ValueCount);
        }

        string ReadAscii(uint offset, int count)
        {
            string s = Encoding.ASCII.GetString(ReadBytes(offset, count));
            // Cuts at the first NUL, so the stored terminator and anything after it are dropped;
            // without a NUL the whole count is kept.
            int end = s.IndexOf('\0');
            return end >= 0 ? s.Substring(0, end) : s;
        }

        /// <summary>A float whose four bytes are kept in ValueOffset itself.</summary>
        static float InlineFloat(QLBFileDirectory e)
        {
            // The 32 bits of ValueOffset are reinterpreted as a float, not converted numerically:
            // 0x3F800000 gives 1.0.
            return BitConverter.ToSingle(BitConverter.GetBytes(e.ValueOffset), 0);
        }

        /// <summary>Up to four characters packed into ValueOffset, first character in the low byte.</summary>
        static string UnpackString(uint value)
        {
            // Example: 0x00003141 gives bytes 41 31 00 00, which read as "A1" once the trailing
            // NULs are trimmed.
            return Encoding.ASCII.GetString(BitConverter.GetBytes(value)).TrimEnd('\0');
        }
        #endregion
    }
}

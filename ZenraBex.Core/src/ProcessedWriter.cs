/*
 * Writes a processed-results file laid out as a TIFF-style chain of directory blocks. A fixed
 * header, which itself holds the first directory, is followed by blocks appended at the end of the
 * file. One constructor creates the file and writes the header; the other opens an existing file
 * and walks the chain to find its last link. Each Write method takes the mutex, appends a block
 * and its payload at the tail, patches the previous block's next-directory field to point at it,
 * and records where the new block's own link field lies. Failures are swallowed and reported as
 * false; Close appends an optional MD5 block before releasing the stream.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.Threading;
using System.Linq;

namespace ZenraBex {
    //##########################################################################################
    public class ProcessedWriter : IDisposable {
        //#######################################################################################
        public ProcessedWriter(string FileName, bool appendChecksum = false) {
            // The unnamed mutex belongs to this instance and serializes the Write methods within
            // the process. It is created before the try so the catch can close it. Once it is
            // nulled, every Write method sees FileMutex == null and returns without touching the
            // file.
            FileMutex = new Mutex();
            bChecksumReq = appendChecksum;

            try {
                // FileMode.Open requires the file to exist. ReadWrite access is needed because the
                // header and directory chain are read here, while later writes patch link fields
                // in place and WriteChecksum reads the file back. Any exception from here on lands
                // in the catch, which leaves the writer unusable rather than throwing.
                fs = File.Open(FileName, FileMode.Open, FileAccess.ReadWrite);
                br = new BinaryReader(fs);
                bw = new BinaryWriter(fs);

                // The header is read from offset 0 as one block of the marshaled size of
                // QLBFileProcessed and then unmarshaled, so its layout must match what the
                // creating constructor wrote.
                int l = Marshal.SizeOf(typeof(QLBFileProcessed));
                byte[] buff = new byte[l];

                br.Read(buff, 0, l);
                FileConstHeader = ConvertFrom.BytesToObject<QLBFileProcessed>(buff, 0);

                ChannelDescriptor = FileConstHeader.ChannelMap;

                // The channel count is the number of comma-separated names in the stored map; for
                // example "Ch2,Ch1" gives 2. WriteSetupData later uses this count to decide how
                // many assays each setup record carries and how long each record is.
                string[] s = ChannelDescriptor.Split(',');

                NumberOfChannels = (byte)s.Length;

                // Determine directory entry offset of the next directory offset for the last directory entry in the file.
                UInt16 directoryEntryCount;
                // Each directory block is a UInt16 entry count, then that many fixed-size entries,
                // then a UInt32 offset of the next block, where 0 ends the chain. This size lets
                // the loop skip over the entries without parsing them.
                long directoryEntrySize = Marshal.SizeOf(typeof(QLBFileDirectory));

                UInt32 nextDirectoryBlockOffset = FileConstHeader.NextDirectoryOffset;
                if (nextDirectoryBlockOffset == 0) {
                    // With no appended blocks, the link to patch is the NextDirectoryOffset field
                    // inside the header. Its file offset equals its struct offset because the
                    // header starts at byte 0.
                    SeekOffsetForPreviousDirectoryBlockNextDirectoryOffset = (uint)Marshal.OffsetOf(typeof(QLBFileProcessed), "NextDirectoryOffset").ToInt32();
                }
                else {
                    // Walks the chain to its end. For example, a block at 1000 with 3 entries of
                    // size S has its count read at 1000, then a skip to 1002 + 3S, where the next
                    // offset is read. When that value is 0 the stream sits 4 bytes past the final
                    // link field, which is why the field's position is taken as Position minus
                    // sizeof(UInt32).
                    while (nextDirectoryBlockOffset != 0) {
                        fs.Seek(nextDirectoryBlockOffset, SeekOrigin.Begin);
                        directoryEntryCount = br.ReadUInt16();
                        fs.Seek(directoryEntrySize * directoryEntryCount, SeekOrigin.Current);
                        nextDirectoryBlockOffset = br.ReadUInt32();
                    }

                    // Previous block offset
                    SeekOffsetForPreviousDirectoryBlockNextDirectoryOffset = (uint)fs.Position - sizeof(UInt32);
                }

                // Seek to end of file
                fs.Seek(0, SeekOrigin.End);
            }
            catch {
                // Any failure closes and nulls the writer, reader, stream and mutex in that order,
                // and the constructor returns normally. With a null mutex every later Write call
                // returns false, and Close neither hashes nor closes anything.
                if (bw != null) {
                    bw.Close();
                    bw = null;
                }

                if (br != null) {
                    br.Close();
                    br = null;
                }

                if (fs != null) {
                    fs.Close();
                    fs = null;
                }

                if (FileMutex != null) {
                    FileMutex.Close();
                    FileMutex = null;
                }
            }
        }
        //#######################################################################################
        public ProcessedWriter(string FileName, string ChannelDescriptor, bool ColumnBasedAcquisitionOrder, string FileComments = "", DateTime? dateTime = null, bool appendChecksum = false) {
            // A null file name or descriptor leaves the writer with no mutex or stream, so every
            // Write method returns false and Close has nothing to release.
            if (FileName == null || ChannelDescriptor == null) {
                return;
            }

            NumberOfChannels = (byte)ChannelDescriptor.Split(',').Length;
            // eChannelMap is 1 when the descriptor begins with "Ch2". It selects which of the two
            // channel orders is used for multi-channel descriptors below.
            int eChannelMap = ChannelDescriptor.StartsWith("Ch2", StringComparison.Ordinal) ? 1 : 0;

            bChecksumReq = appendChecksum;

            // A single-channel descriptor is reduced to its three-letter prefix; for example
            // "Ch1-A" becomes "Ch1". Any other prefix returns here with no file created, leaving
            // the writer unusable as described above.
            if (NumberOfChannels == 1) {
                if (ChannelDescriptor.Substring(0, "Ch1".Length) == "Ch1") {
                    ChannelDescriptor = "Ch1";
                }
                else if (ChannelDescriptor.Substring(0, "Ch2".Length) == "Ch2") {
                    ChannelDescriptor = "Ch2";
                }
                else {
                    return;
                }
            }
            else if (eChannelMap == 0) {
                // Any descriptor with two or more names is normalized to exactly two channels in
                // one of two orders; for example "Ch2,Ch1,Ch3" becomes "Ch2,Ch1". NumberOfChannels
                // is then recomputed from the normalized string, so it is 1 or 2 from here on.
                ChannelDescriptor = "Ch1,Ch2";
            }
            else {
                ChannelDescriptor = "Ch2,Ch1";
            }
            // The parameter shadows the field, so the normalized value is stored explicitly.
            // WriteSetupData reads the field to map assays to channel slots.
            this.ChannelDescriptor = ChannelDescriptor;

            string[] s = ChannelDescriptor.Split(',');

            NumberOfChannels = (byte)s.Length;

            // Packet_QLB3_40  FileConstHeader
            FileConstHeader = new QLBFileProcessed();

            FileConstHeader.Header.ByteOrder = 0x4949; // II TIFF Intel format
            FileConstHeader.Header.FileIdentifier = 0x514C; // proprietary file identifier
            // The first directory lives inside the header structure, so the directory offset is
            // the struct offset of NbDirectoryEntry. That equals its file offset because the
            // header is written at byte 0.
            FileConstHeader.Header.DirectoryOffset = (uint)Marshal.OffsetOf(typeof(QLBFileProcessed), "NbDirectoryEntry").ToInt32();

            // Seven entries follow in the header, all filled below: software, date/time, person,
            // host, comments, channel map and acquisition order.
            FileConstHeader.NbDirectoryEntry = 7;

            // Packet_QLB3_31
            FileConstHeader.SoftwareEntry.FieldTag = 0x131; // Software
            FileConstHeader.SoftwareEntry.FieldType = 2; // ASCII
            // The checksum variant inserts " SE " between the application name and version. This
            // marks files that will end with an MD5 block.
            string versionString = QSVersion.GetAppName() + " " + QSVersion.GetAppVersion(4);
            if (appendChecksum) {
                versionString = QSVersion.GetAppName() + " SE " + QSVersion.GetAppVersion(4);
            }
            int l = versionString.Length;

            // Strings stored in the header are cut to 31 characters, and their ValueCount includes
            // one terminator byte. A 12-character version string therefore gives ValueCount 13,
            // and the count never exceeds 32. An empty string still counts its terminator, as 1.
            if (l > 0) {
                if (l > 31) {
                    l = 31;
                }

                FileConstHeader.SoftwareName = versionString.Substring(0, l);
                FileConstHeader.SoftwareEntry.ValueCount = (UInt32)(Encoding.ASCII.GetByteCount(FileConstHeader.SoftwareName) + 1);
            }
            else {
                FileConstHeader.SoftwareName = "";
                FileConstHeader.SoftwareEntry.ValueCount = 1;
            }

            // Text longer than the four-byte value field is stored out of line, so ValueOffset
            // holds the struct offset of the string field. As with the directory offset, that is
            // also its file offset.
            FileConstHeader.SoftwareEntry.ValueOffset = (uint)Marshal.OffsetOf(typeof(QLBFileProcessed), "SoftwareName").ToInt32();

            FileConstHeader.DateEntry.FieldTag = 0x132; // Date/Time
            FileConstHeader.DateEntry.FieldType = 2; // ASCII
            // 20 is the 19 characters produced by the "yyyy:MM:dd HH:mm:ss" pattern below plus the
            // terminator.
            FileConstHeader.DateEntry.ValueCount = 20;
            FileConstHeader.DateEntry.ValueOffset = (uint)Marshal.OffsetOf(typeof(QLBFileProcessed), "DateTime").ToInt32();
            // When no time is supplied, the local clock at construction is stamped. A supplied
            // value is formatted as given, with no conversion between local time and UTC.
            if (dateTime == null) {
                FileConstHeader.DateTime = DateTime.Now.ToString("yyyy:MM:dd HH:mm:ss");
            }
            else {
                FileConstHeader.DateTime = dateTime.Value.ToString("yyyy:MM:dd HH:mm:ss");
            }

            FileConstHeader.PersonEntry.FieldTag = 0x013B; // artist, personName
            FileConstHeader.PersonEntry.FieldType = 2; // ASCII

            // Use current user as person name
            string currentUserName;
            // The user name follows the same truncation as the software name. Any exception while
            // reading Environment.UserName is caught and stored as an empty string with ValueCount
            // 1, so the header is still written.
            try {
                currentUserName = Environment.UserName;
                if (currentUserName != null) {
                    l = currentUserName.Length;

                    if (l > 0) {
                        if (l > 31) {
                            l = 31;
                        }

                        FileConstHeader.PersonName = currentUserName.Substring(0, l);
                        FileConstHeader.PersonEntry.ValueCount = (UInt32)(Encoding.ASCII.GetByteCount(FileConstHeader.PersonName) + 1);
                    }
                    else {
                        FileConstHeader.PersonName = "";
                        FileConstHeader.PersonEntry.ValueCount = 1;
                    }
                }
                else {
                    FileConstHeader.PersonName = "";
                    FileConstHeader.PersonEntry.ValueCount = 1;
                }
            }
            catch
            {
                FileConstHeader.PersonName = "";
                FileConstHeader.PersonEntry.ValueCount = 1;
            }

            FileConstHeader.PersonEntry.ValueOffset = (uint)Marshal.OffsetOf(typeof(QLBFileProcessed), "PersonName").ToInt32();

            // Packet_QLB3_32
            FileConstHeader.HostEntry.FieldTag = 0x013C; // host computer
            FileConstHeader.HostEntry.FieldType = 2; // ASCII

            // Use current machine name as host computer name
            string localMachineName;
            // The machine name is handled like the user name: cut to 31 characters, or stored
            // empty with count 1 when it is null, empty or cannot be read.
            try {
                localMachineName = Environment.MachineName;
                if (localMachineName != null) {
                    l = localMachineName.Length;

                    if (l > 0) {
                        if (l > 31) {
                            l = 31;
                        }

                        FileConstHeader.HostComputer = localMachineName.Substring(0, l);
                        FileConstHeader.HostEntry.ValueCount = (UInt32)(Encoding.ASCII.GetByteCount(FileConstHeader.HostComputer) + 1);
                    }
                    else {
                        FileConstHeader.HostComputer = "";
                        FileConstHeader.HostEntry.ValueCount = 1;
                    }
                }
                else {
                    FileConstHeader.HostComputer = "";
                    FileConstHeader.HostEntry.ValueCount = 1;
                }
            }
            catch
            {
                FileConstHeader.HostComputer = "";
                FileConstHeader.HostEntry.ValueCount = 1;
            }

            FileConstHeader.HostEntry.ValueOffset = (uint)Marshal.OffsetOf(typeof(QLBFileProcessed), "HostComputer").ToInt32();

            // Packet_QLB3_33
            FileConstHeader.FileCommentsEntry.FieldTag = 0x10E; // image description
            FileConstHeader.FileCommentsEntry.FieldType = 2; // ASCII
            // Comments allow up to 255 characters, giving a ValueCount of at most 256. Null and
            // empty comments both store an empty string with count 1.
            if (FileComments != null) {
                l = FileComments.Length;

                if (l > 0) {
                    if (l > 255) {
                        l = 255;
                    }

                    FileConstHeader.FileComments = FileComments.Substring(0, l);
                    FileConstHeader.FileCommentsEntry.ValueCount = (UInt32)(Encoding.ASCII.GetByteCount(FileConstHeader.FileComments) + 1);
                }
                else {
                    FileConstHeader.FileComments = "";
                    FileConstHeader.FileCommentsEntry.ValueCount = 1;
                }
            }
            else {
                FileConstHeader.FileComments = "";
                FileConstHeader.FileCommentsEntry.ValueCount = 1;
            }

            FileConstHeader.FileCommentsEntry.ValueOffset = (uint)Marshal.OffsetOf(typeof(QLBFileProcessed), "FileComments").ToInt32();

            // Packet_QLB3_34
            FileConstHeader.ChannelMapEntry.FieldTag = (uint)QLBFileTag.ChannelMap;
            FileConstHeader.ChannelMapEntry.FieldType = 2; // ASCII
            // After normalization the descriptor is one of "Ch1", "Ch2", "Ch1,Ch2" or "Ch2,Ch1".
            // The 31-character cut and the empty branch are therefore not reached here; for
            // example "Ch2,Ch1" gives ValueCount 8.
            l = ChannelDescriptor.Length;

            if (l > 0) {
                if (l > 31) {
                    l = 31;
                }

                FileConstHeader.ChannelMap = ChannelDescriptor.Substring(0, l);
                FileConstHeader.ChannelMapEntry.ValueCount = (UInt32)(Encoding.ASCII.GetByteCount(FileConstHeader.ChannelMap) + 1);
            }
            else {
                FileConstHeader.ChannelMapEntry.ValueCount = 1;
            }

            FileConstHeader.ChannelMapEntry.ValueOffset = (uint)Marshal.OffsetOf(typeof(QLBFileProcessed), "ChannelMap").ToInt32();

            // Packet_QLB3_35
            FileConstHeader.AcquisitionOrderEntry.FieldTag = (uint)QLBFileTag.PointOrder;
            FileConstHeader.AcquisitionOrderEntry.FieldType = 1; // Byte
            FileConstHeader.AcquisitionOrderEntry.ValueCount = 1;
            // A single byte fits in the four-byte value field, so the flag is stored inline in
            // ValueOffset rather than pointed to. It is 1 for column-based acquisition order and 0
            // otherwise.
            FileConstHeader.AcquisitionOrderEntry.ValueOffset = (uint)(ColumnBasedAcquisitionOrder ? 1 : 0);

            // Packet_QLB3_40  FileConstHeaderPart3
            FileConstHeader.NextDirectoryOffset = 0;

            // No blocks are appended yet, so the first Write call patches the header's own
            // NextDirectoryOffset. The line above set that field to 0 as the chain terminator.
            SeekOffsetForPreviousDirectoryBlockNextDirectoryOffset = (uint)Marshal.OffsetOf(typeof(QLBFileProcessed), "NextDirectoryOffset").ToInt32();

            FileMutex = new Mutex();

            try {
                // FileMode.Create truncates an existing file. Read access is requested only when a
                // checksum is wanted, because WriteChecksum reads the whole file back; this
                // constructor creates no BinaryReader.
                if (!appendChecksum) {
                    fs = File.Open(FileName, FileMode.Create, FileAccess.Write);
                }
                else {
                    fs = File.Open(FileName, FileMode.Create, FileAccess.ReadWrite);
                }
                
                bw = new BinaryWriter(fs);

                // Writing the header leaves the stream at its end. That is where the first
                // appended block goes, since every Write method uses the current position as the
                // new block's start.
                bw.Write(ConvertFrom.ObjectToBytes(FileConstHeader), 0, Marshal.SizeOf(typeof(QLBFileProcessed)));
            }
            catch {
                // On failure the writer, stream and mutex are closed and nulled as in the other
                // constructor, leaving an unusable writer instead of an exception.
                if (bw != null) {
                    bw.Close();
                    bw = null;
                }

                if (fs != null) {
                    fs.Close();
                    fs = null;
                }

                if (FileMutex != null) {
                    FileMutex.Close();
                    FileMutex = null;
                }
            }
        }
        //#######################################################################################
        public void Close() {

            // The checksum must be the last block, because its hash covers every byte before its
            // own payload. It is therefore appended here, before the stream is released.
            if (bChecksumReq) {
                WriteChecksum();
            }

            Dispose();
        }
        //#######################################################################################
        void Dispose(bool bDisposing) {

            // Only an explicit Dispose with a live mutex closes the stream. The finalizer path,
            // and a writer whose open failed, just mark themselves disposed. bDisposed turns any
            // second call into a no-op.
            if (!bDisposed) {
                if (bDisposing && FileMutex != null) {
                    try {
                        // go exclusive on the file
                        FileMutex.WaitOne();

                        // Closing the BinaryWriter also closes the FileStream, and closing an
                        // already closed FileStream has no further effect. The stream is therefore
                        // closed directly as well, which covers the case of no writer.
                        if (IsFileOpen) {
                            if (bw != null) {
                                bw.Close(); // closes underlying stream as well
                            }
                            fs.Close();
                        }
                    }
                    catch { }
                    finally {
                        FileMutex.ReleaseMutex();
                        FileMutex.Close();
                    }
                }

                bDisposed = true;
            }
        }
        //#######################################################################################
        public void Dispose() {
            Dispose(true);
            // SuppressFinalize skips the finalizer, whose Dispose(false) would only set the flag
            // anyway.
            GC.SuppressFinalize(this);
        }
        //#######################################################################################
        ~ProcessedWriter() {
            // The finalizer leaves the stream and mutex alone, since they may already have been
            // finalized; it only sets bDisposed.
            Dispose(false);
        }
        //#######################################################################################
        public bool IsFileOpen {
            // False before a successful open and after Close, because a closed FileStream reports
            // CanWrite as false. Every Write method checks this after taking the mutex.
            get { return (fs != null && fs.CanWrite); }
        }
        //#######################################################################################
        public bool WriteSetupData(ArrayList SetupList) {
            bool bSuccessful = false;

            // A null list, an empty list or a writer without a mutex returns false without
            // touching the file.
            if (SetupList == null || FileMutex == null) {
                return bSuccessful;
            }

            int l = SetupList.Count;
            if (l == 0) {
                return bSuccessful;
            }

            // One directory block with a single entry. Its ValueCount is the number of wells, and
            // its ValueOffset points at a chain of per-well setup records written right after the
            // block.
            QLBFileSingleDirectoryEntry SetupDataDirectoryEntries = new QLBFileSingleDirectoryEntry();

            SetupDataDirectoryEntries.NbDirectoryEntry = 1;
            SetupDataDirectoryEntries.DirectoryEntry.FieldTag = (uint)QLBFileTag.WellData;
            SetupDataDirectoryEntries.DirectoryEntry.FieldType = 7; // UInt32
            SetupDataDirectoryEntries.DirectoryEntry.ValueCount = (uint)SetupList.Count;

            try {
                // go exclusive on the file
                FileMutex.WaitOne();

                if (IsFileOpen) {
                    // The constructors and every Write method leave the stream at the end of the
                    // file, so this is where the new block begins.
                    long currentPosition = fs.Position; // current position is end of the file

                    // Count the directory entries and calc offset
                    SetupDataDirectoryEntries.DirectoryEntry.ValueOffset = (uint)currentPosition + (uint)Marshal.SizeOf(SetupDataDirectoryEntries);
                    SetupDataDirectoryEntries.NextDirectoryOffset = 0; // set the link list terminator for this directory

                    // The new block is written first. The previous block's link field is then
                    // overwritten with this block's start, appending it to the chain. The stored
                    // link position moves to this block's NextDirectoryOffset, which stays 0 until
                    // another block follows.
                    bw.Write(ConvertFrom.ObjectToBytes(SetupDataDirectoryEntries), 0, Marshal.SizeOf(typeof(QLBFileSingleDirectoryEntry)));

                    // update the link to the new directory entry
                    fs.Seek(SeekOffsetForPreviousDirectoryBlockNextDirectoryOffset, SeekOrigin.Begin);
                    bw.Write((UInt32)currentPosition);

                    // offset of this next to write next directory entry (for the next directory)
                    SeekOffsetForPreviousDirectoryBlockNextDirectoryOffset = (uint)currentPosition + (uint)Marshal.OffsetOf(typeof(QLBFileSingleDirectoryEntry), "NextDirectoryOffset").ToInt32();

                    // position for directory entries data
                    fs.Seek(SetupDataDirectoryEntries.DirectoryEntry.ValueOffset, SeekOrigin.Begin);

                    QLBFile2ChannelSetupData SetupStruct = new QLBFile2ChannelSetupData();
                    // For one channel, each record is written 288 bytes shorter and record spacing
                    // uses the reduced size. For example, if the struct marshals to S bytes,
                    // single-channel records sit S - 288 bytes apart.
                    uint SetupStructByteSize = (uint)Marshal.SizeOf(SetupStruct);

                    // Move Offset values from adjusted regions to the old CH2 region since the structure of the setup data does not have
                    // offsets for CH2. 
                    if (NumberOfChannels == 1) {
                        // Subtract 2 assays of 144 bytes from both CH1 and CH2 offsets
                        SetupStructByteSize -= 288;
                    }

                    Well WellData;
                    // Records form their own linked list through absolute file offsets. With the
                    // first record at P and record size S, record 0 points to P + S and record 1
                    // to P + 2S, and the last record stores 0.
                    for (int Var = 0; Var < l; Var++) {

                        currentPosition = fs.Position;
                        // Entries must be Well instances. A cast failure or a null entry throws,
                        // and the catch below turns that into a false result.
                        WellData = (Well)SetupList[Var];

                        if (Var != l - 1) {
                            SetupStruct.NextSetupDataOffset = (uint)(currentPosition + SetupStructByteSize); // absolute offset in file
                        }
                        else {
                            SetupStruct.NextSetupDataOffset = 0;
                        }
                        SetupStruct.Format = 2;
                        SetupStruct.SaveRawData = WellData.SaveRawData;
                        SetupStruct.Well = WellData.FixedLabel;
                        SetupStruct.SampleName = WellData.SampleName;
                        SetupStruct.ExperimentType = WellData.ExperimentType;
                        SetupStruct.ExperimentName = WellData.ExperimentName;
                        SetupStruct.ExperimentComment = WellData.ExperimentComments;

                        // Assay slots follow the normalized channel order: slot 0 takes the first
                        // channel named in ChannelDescriptor. For "Ch2,Ch1", slot 0 receives
                        // AssayType[1] and slot 1 receives AssayType[0]. For a single "Ch2"
                        // channel only slot 0 is filled, from index 1.
                        if(NumberOfChannels == 2) {
                            if (ChannelDescriptor.Substring(0, "Ch1".Length) == "Ch1") {
                                SetupStruct.Type0 = WellData.AssayType[0];
                                SetupStruct.Target0 = WellData.AssayTarget[0];

                                SetupStruct.Type1 = WellData.AssayType[1];
                                SetupStruct.Target1 = WellData.AssayTarget[1];
                            }
                            else {
                                SetupStruct.Type0 = WellData.AssayType[1];
                                SetupStruct.Target0 = WellData.AssayTarget[1];

                                SetupStruct.Type1 = WellData.AssayType[0];
                                SetupStruct.Target1 = WellData.AssayTarget[0];
                            }
                        }
                        else {
                            if (ChannelDescriptor.Substring(0, "Ch1".Length) == "Ch1") {
                                SetupStruct.Type0 = WellData.AssayType[0];
                                SetupStruct.Target0 = WellData.AssayTarget[0];
                            }
                            else {
                                SetupStruct.Type0 = WellData.AssayType[1];
                                SetupStruct.Target0 = WellData.AssayTarget[1];
                            }
                        }

                        // Only SetupStructByteSize bytes of the marshaled record are written, so
                        // the single-channel reduction drops the tail of each record.
                        bw.Write(ConvertFrom.ObjectToBytes(SetupStruct), 0, (int)SetupStructByteSize);
                    }

                    // The additional per-well blocks are appended while the mutex is still held,
                    // and their result becomes this method's result. A false here is returned even
                    // though the setup block is already linked into the chain.
                    bSuccessful = WriteAdditionalSetupInfo(SetupList);
                }
            }
            catch { }
            finally {
                FileMutex.ReleaseMutex();
            }
            return bSuccessful;
        }
        //#######################################################################################
        bool WriteAdditionalSetupInfo(ArrayList SetupList) {

            // This private method is reached from WriteSetupData while that method holds the
            // mutex. These guards repeat that method's checks.
            if (SetupList == null || FileMutex == null) {
                return false;
            }

            int l = SetupList.Count;
            if (l == 0) {
                return false;
            }

            QLBFileAdditionalSetupInfoEntry AdditionalSetupDirectoryEntries = new QLBFileAdditionalSetupInfoEntry();

            // The entries are packed well, colors, an integer reference copy number, six floats,
            // droplet generator cartridge and supermix. Values of four bytes or less are stored
            // inline in ValueOffset, while the colors and the two strings sit after the block.
            AdditionalSetupDirectoryEntries.NbDirectoryEntry = 11;

            AdditionalSetupDirectoryEntries.WellDescriptor.FieldTag = (uint)QLBFileTag.PackedWell;
            AdditionalSetupDirectoryEntries.WellDescriptor.FieldType = 2; // ASCII
            AdditionalSetupDirectoryEntries.WellDescriptor.ValueCount = 1;

            AdditionalSetupDirectoryEntries.ExperimentColorsOffset.FieldTag = (uint)QLBFileTag.ExperimentColors;
            AdditionalSetupDirectoryEntries.ExperimentColorsOffset.FieldType = 7;
            AdditionalSetupDirectoryEntries.ExperimentColorsOffset.ValueCount = 1;

            AdditionalSetupDirectoryEntries.ReferenceCopyNumberEntry.FieldTag = (uint)QLBFileTag.ReferenceCopyCount;
            AdditionalSetupDirectoryEntries.ReferenceCopyNumberEntry.FieldType = 4; // UInt32
            AdditionalSetupDirectoryEntries.ReferenceCopyNumberEntry.ValueCount = 1;

            AdditionalSetupDirectoryEntries.ReferenceCopyFloatEntry.FieldTag = (uint)QLBFileTag.ReferenceCopyCountFloat;
            AdditionalSetupDirectoryEntries.ReferenceCopyFloatEntry.FieldType = 11; // Float
            AdditionalSetupDirectoryEntries.ReferenceCopyFloatEntry.ValueCount = 1;

            AdditionalSetupDirectoryEntries.TargetCopyFloatEntry.FieldTag = (uint)QLBFileTag.TargetCopyCountFloat;
            AdditionalSetupDirectoryEntries.TargetCopyFloatEntry.FieldType = 11; // Float
            AdditionalSetupDirectoryEntries.TargetCopyFloatEntry.ValueCount = 1;

            AdditionalSetupDirectoryEntries.ReferenceAssayFloatEntry.FieldTag = (uint)QLBFileTag.ReferenceAssayFloat;
            AdditionalSetupDirectoryEntries.ReferenceAssayFloatEntry.FieldType = 11; // Float
            AdditionalSetupDirectoryEntries.ReferenceAssayFloatEntry.ValueCount = 1;

            AdditionalSetupDirectoryEntries.TargetAssayFloatEntry.FieldTag = (uint)QLBFileTag.TargetAssayFloat;
            AdditionalSetupDirectoryEntries.TargetAssayFloatEntry.FieldType = 11; // Float
            AdditionalSetupDirectoryEntries.TargetAssayFloatEntry.ValueCount = 1;

            AdditionalSetupDirectoryEntries.ReactionVolumeEntry.FieldTag = (uint)QLBFileTag.ReactionVolumeFloat;
            AdditionalSetupDirectoryEntries.ReactionVolumeEntry.FieldType = 11; // Float
            AdditionalSetupDirectoryEntries.ReactionVolumeEntry.ValueCount = 1;

            AdditionalSetupDirectoryEntries.DilutionFactorEntry.FieldTag = (uint)QLBFileTag.DilutionFactorFloat;
            AdditionalSetupDirectoryEntries.DilutionFactorEntry.FieldType = 11; // Float
            AdditionalSetupDirectoryEntries.DilutionFactorEntry.ValueCount = 1;

            AdditionalSetupDirectoryEntries.DropletGeneratorCartridgeEntry.FieldTag = (uint)QLBFileTag.DropletGeneratorCartridge;
            AdditionalSetupDirectoryEntries.DropletGeneratorCartridgeEntry.FieldType = 2; // ASCII

            AdditionalSetupDirectoryEntries.SuperMixEntry.FieldTag = (uint)QLBFileTag.SuperMix;
            AdditionalSetupDirectoryEntries.SuperMixEntry.FieldType = 2; // ASCII

            AdditionalSetupDirectoryEntries.NextDirectoryOffset = 0; // next directory offset

            byte[] wellBytes;
            int wellBytesLength;
            long currentPosition;
            Well WellData;

            QLBFileColors FileColors = new QLBFileColors();

            // One block plus its payload is appended per non-null well, each linked from the
            // previous block, so the chain gains up to SetupList.Count blocks.
            for (int L = 0; L < l; L++) {

                currentPosition = fs.Position; // at the end of the file
                WellData = (Well)SetupList[L];
                // Null entries are skipped and no block is written for them.
                if (WellData != null) {
                    // Pack the well information
                    wellBytes = ConvertFrom.StringToBytes(WellData.FixedLabel); 
                    // The well label is packed little-endian into the four-byte value field, so
                    // bytes b0, b1 and b2 become b0 | b1 << 8 | b2 << 16. A label over four bytes
                    // returns false at once, and wells already appended stay in the chain.
                    wellBytesLength = wellBytes.Length;
                    if (wellBytesLength > 4) {
                        return false;
                    }

                    AdditionalSetupDirectoryEntries.WellDescriptor.ValueOffset = 0;
                    for (int i = 0; i < wellBytesLength; i++) {
                        AdditionalSetupDirectoryEntries.WellDescriptor.ValueOffset += (uint)wellBytes[i] << (i * 8);
                    }

                    // Count the directory entries and calc offset
                    AdditionalSetupDirectoryEntries.ExperimentColorsOffset.ValueOffset = (uint)currentPosition + (uint)Marshal.SizeOf(AdditionalSetupDirectoryEntries);

                    // The integer copy number rounds half away from zero and is then raised to at
                    // least 1. For example, 2.5 gives 3, and 0.4 gives 0 and then 1.
                    uint copyNumber = (uint)Math.Round(WellData.ReferenceCopyNumber, MidpointRounding.AwayFromZero);
                    copyNumber = Math.Max(1, copyNumber); // force copy number to be at least 1
                    AdditionalSetupDirectoryEntries.ReferenceCopyNumberEntry.ValueOffset = copyNumber;

                    // Floats are stored inline by reinterpreting their four bytes as a UInt32, so
                    // the bit pattern is kept rather than converted; for example, 1.0f is stored
                    // as 0x3F800000.
                    byte[] valueBytes = ConvertFrom.ObjectToBytes<float>(WellData.ReferenceCopyNumber);
                    AdditionalSetupDirectoryEntries.ReferenceCopyFloatEntry.ValueOffset = ConvertFrom.BytesToObject<uint>(valueBytes, 0);

                    valueBytes = ConvertFrom.ObjectToBytes<float>(WellData.TargetCopyNumber);
                    AdditionalSetupDirectoryEntries.TargetCopyFloatEntry.ValueOffset = ConvertFrom.BytesToObject<uint>(valueBytes, 0);

                    valueBytes = ConvertFrom.ObjectToBytes<float>(WellData.ReferenceAssayNumber);
                    AdditionalSetupDirectoryEntries.ReferenceAssayFloatEntry.ValueOffset = ConvertFrom.BytesToObject<uint>(valueBytes, 0);

                    valueBytes = ConvertFrom.ObjectToBytes<float>(WellData.TargetAssayNumber);
                    AdditionalSetupDirectoryEntries.TargetAssayFloatEntry.ValueOffset = ConvertFrom.BytesToObject<uint>(valueBytes, 0);

                    // A missing reaction volume is stored as 1.0.
                    valueBytes = ConvertFrom.ObjectToBytes<float>(WellData.ReactionVolume ?? 1.0f);
                    AdditionalSetupDirectoryEntries.ReactionVolumeEntry.ValueOffset = ConvertFrom.BytesToObject<uint>(valueBytes, 0);

                    valueBytes = ConvertFrom.ObjectToBytes<float>(WellData.DilutionFactor);
                    AdditionalSetupDirectoryEntries.DilutionFactorEntry.ValueOffset = ConvertFrom.BytesToObject<uint>(valueBytes, 0);

                    byte[] dropletGeneratorBytes = ConvertFrom.StringToBytes(WellData.DropletGeneratorCartridge);
                    int dropletGeneratorBytesLength = dropletGeneratorBytes.Length;
                    // Strings are capped at 256 bytes, with the last byte forced to zero so a
                    // truncated value stays terminated. Shorter values are written exactly as
                    // StringToBytes returns them.
                    if (dropletGeneratorBytesLength > 256) {
                        dropletGeneratorBytesLength = 256;
                        dropletGeneratorBytes[dropletGeneratorBytesLength - 1] = 0x0; // null terminated
                    }

                    AdditionalSetupDirectoryEntries.DropletGeneratorCartridgeEntry.ValueCount = (uint)dropletGeneratorBytesLength;

                    int fileColorsLength = Marshal.SizeOf(typeof(QLBFileColors));
                    // After the block the payload is the colors structure, then the cartridge
                    // bytes, then the supermix bytes. Each ValueOffset is therefore the previous
                    // one plus the previous length.
                    AdditionalSetupDirectoryEntries.DropletGeneratorCartridgeEntry.ValueOffset = AdditionalSetupDirectoryEntries.ExperimentColorsOffset.ValueOffset + (uint)fileColorsLength;

                    byte[] superMixBytes = ConvertFrom.StringToBytes(WellData.SuperMix);
                    int superMixBytesLength = superMixBytes.Length;
                    if (superMixBytesLength > 256) {
                        superMixBytesLength = 256;
                        superMixBytes[superMixBytesLength - 1] = 0x0;  // null terminated
                    }

                    AdditionalSetupDirectoryEntries.SuperMixEntry.ValueCount = (uint)superMixBytesLength;
                    AdditionalSetupDirectoryEntries.SuperMixEntry.ValueOffset = AdditionalSetupDirectoryEntries.DropletGeneratorCartridgeEntry.ValueOffset + (uint)dropletGeneratorBytesLength;

                    // The block is written before its payload, and the payload offsets were
                    // computed from currentPosition, so the stream must not move in between.
                    bw.Write(ConvertFrom.ObjectToBytes(AdditionalSetupDirectoryEntries), 0, Marshal.SizeOf(typeof(QLBFileAdditionalSetupInfoEntry)));

                    // Experiment colors
                    FileColors.ForegroundAlpha = WellData.ExperimentForegroundColor.A;
                    FileColors.ForegroundRed = WellData.ExperimentForegroundColor.R;
                    FileColors.ForegroundGreen = WellData.ExperimentForegroundColor.G;
                    FileColors.ForegroundBlue = WellData.ExperimentForegroundColor.B;

                    FileColors.BackgroundAlpha = WellData.ExperimentBackgroundColor.A;
                    FileColors.BackgroundRed = WellData.ExperimentBackgroundColor.R;
                    FileColors.BackgroundGreen = WellData.ExperimentBackgroundColor.G;
                    FileColors.BackgroundBlue = WellData.ExperimentBackgroundColor.B;

                    // Colors, cartridge and supermix are written in the order their offsets
                    // assume.
                    bw.Write(ConvertFrom.ObjectToBytes(FileColors), 0, fileColorsLength);
                    bw.Write(dropletGeneratorBytes, 0, dropletGeneratorBytesLength);
                    bw.Write(superMixBytes, 0, superMixBytesLength);

                    // update the link to the new directory entry
                    fs.Seek(SeekOffsetForPreviousDirectoryBlockNextDirectoryOffset, SeekOrigin.Begin); // seek immediately to the previous block AddlWellDirEntry txn.Next Directory Offset
                    // Patching the previous link and then seeking to the end keeps the next well's
                    // block, and the next Write call, at the tail.
                    bw.Write((UInt32)currentPosition);

                    // offset of this next Nbdir in this block
                    SeekOffsetForPreviousDirectoryBlockNextDirectoryOffset = (uint)currentPosition + (uint)Marshal.OffsetOf(typeof(QLBFileAdditionalSetupInfoEntry), "NextDirectoryOffset").ToInt32();

                    // position to tail for the next block
                    fs.Seek(0, SeekOrigin.End);
                }
            }

            // Returns true when every non-null well was written, including the case where all
            // entries were null.
            return true;
        }
        //#######################################################################################
        void WriteChecksum() {

            // A file that failed to open has no mutex and nothing to hash.
            if (FileMutex == null) {
                return;
            }

            try {
                // go exclusive on the file
                FileMutex.WaitOne();

                if (IsFileOpen) {

                    // The checksum block goes at the current end of the file.
                    long currentPosition = fs.Seek(0, SeekOrigin.End);

                    QLBFileSingleDirectoryEntry txn = new QLBFileSingleDirectoryEntry();

                    // A one-entry block whose payload is the lowercase hex MD5 string plus its
                    // terminator.
                    txn.NbDirectoryEntry = 1;

                    txn.DirectoryEntry.FieldTag = (uint)QLBFileTag.MD5Checksum;
                    txn.DirectoryEntry.FieldType = 2; // ASCII
                    txn.DirectoryEntry.ValueCount = 33; // A 128-bit md5 value as a hex-encoded string requires 32 bytes, +1 for NULL char

                    // Count the directory entries and calc offset
                    txn.DirectoryEntry.ValueOffset = (uint)currentPosition + (uint)Marshal.SizeOf(txn);
                    txn.NextDirectoryOffset = 0; // set the link list terminator for this directory

                    // As in the other Write methods, the block is written and linked from the
                    // previous block. This happens before hashing, so the hash covers the
                    // completed chain including this block.
                    bw.Write(ConvertFrom.ObjectToBytes(txn), 0, Marshal.SizeOf(typeof(QLBFileSingleDirectoryEntry)));

                    // update the link to the new directory entry
                    fs.Seek(SeekOffsetForPreviousDirectoryBlockNextDirectoryOffset, SeekOrigin.Begin);
                    bw.Write((UInt32)currentPosition);

                    // offset of this next directory entry in the next block
                    SeekOffsetForPreviousDirectoryBlockNextDirectoryOffset = (uint)currentPosition + (uint)Marshal.OffsetOf(typeof(QLBFileSingleDirectoryEntry), "NextDirectoryOffset").ToInt32();

                    fs.Seek(txn.DirectoryEntry.ValueOffset, SeekOrigin.Begin);

                    // Cryptographically generate checksum for entire file prior to writing the checksum
                    currentPosition = fs.Seek(0, SeekOrigin.End);
                    long fileStartOffset = fs.Seek(0, SeekOrigin.Begin);

                    long bytesToRead = currentPosition - fileStartOffset;
                    byte[] inputBytes = new byte[bytesToRead];
                    bytesToRead = (long)fs.Read(inputBytes, (int)fileStartOffset, (int)bytesToRead);

                    string hashString = "";
                    if (inputBytes != null) {
                        var md5Provider = System.Security.Cryptography.MD5.Create();
                        try {
                            // The 16 hash bytes each become two lowercase hex digits through "x2",
                            // giving the 32 characters counted in ValueCount.
                            byte[] hash = md5Provider.ComputeHash(inputBytes);

                            System.Text.StringBuilder sBuilder = new System.Text.StringBuilder();

                            // Loop through each byte of the hashed data 
                            // and format each one as a hexadecimal string.
                            for (int i = 0; i < hash.Length; i++) {
                                sBuilder.Append(hash[i].ToString("x2"));
                            }

                            // convert hash byte array to hex string
                            hashString = sBuilder.ToString();
                        }
                        finally {
                            if (md5Provider != null) {
                                ((IDisposable)md5Provider).Dispose();
                            }
                        }
                    }

                    // Without a hash string, nothing is appended after the block.
                    if (hashString.Length == 0) {
                        return;
                    }

                    // BinaryWriter encodes chars with its encoding, UTF-8 by default, so the 32
                    // hex digits take 32 bytes and '\0' takes one more, matching the count of 33.
                    // After the full read, the stream sits at the end of the file, where
                    // ValueOffset points.
                    bw.Write(hashString.ToCharArray());
                    bw.Write('\0');

                    // seek back to the end of the file to append any additional go beyond the checksum directory entries
                    fs.Seek(0, SeekOrigin.End);
                }
            }
            catch (System.Exception) {
            }
            finally {
                FileMutex.ReleaseMutex();
            }
        }
        //#######################################################################################
        public bool WriteEventLog(string eventLog) {

            bool bSuccessful = false;

            // An empty log, or a writer without a mutex, returns false. Otherwise one single-entry
            // block is appended with the text as its payload.
            if(eventLog.Length == 0 || FileMutex == null) {
                return bSuccessful;
            }

            try {
                FileMutex.WaitOne();

                if (IsFileOpen) {

                    // directory entries header
                    QLBFileSingleDirectoryEntry eventLogDirectoryEntry = new QLBFileSingleDirectoryEntry();

                    eventLogDirectoryEntry.NbDirectoryEntry = 1;
                    eventLogDirectoryEntry.DirectoryEntry.FieldTag = (uint)QLBFileTag.EventLog;
                    eventLogDirectoryEntry.DirectoryEntry.FieldType = 2; // ASCII
                    // For example, "abc" gives 4, and a two-byte character such as "é" gives 3,
                    // even though the entry type is ASCII.
                    eventLogDirectoryEntry.DirectoryEntry.ValueCount = (uint)Encoding.UTF8.GetByteCount(eventLog) + 1;

                    long currentPosition = fs.Position;

                    // Count the directory entries and calc offset
                    eventLogDirectoryEntry.DirectoryEntry.ValueOffset = (uint)currentPosition + (uint)Marshal.SizeOf(eventLogDirectoryEntry);
                    eventLogDirectoryEntry.NextDirectoryOffset = 0; // set the link list terminator for this directory

                    // The block comes first. The previous link is then pointed at it, and this
                    // block's NextDirectoryOffset becomes the next field to patch; the text goes
                    // right after the block.
                    bw.Write(ConvertFrom.ObjectToBytes(eventLogDirectoryEntry), 0, Marshal.SizeOf(typeof(QLBFileSingleDirectoryEntry)));

                    // update the link to the new directory entry
                    fs.Seek(SeekOffsetForPreviousDirectoryBlockNextDirectoryOffset, SeekOrigin.Begin);
                    bw.Write((UInt32)currentPosition);

                    // offset of this next directory entry in the next block
                    SeekOffsetForPreviousDirectoryBlockNextDirectoryOffset = (uint)currentPosition + (uint)Marshal.OffsetOf(typeof(QLBFileSingleDirectoryEntry), "NextDirectoryOffset").ToInt32();

                    //write event log data

                    fs.Seek(eventLogDirectoryEntry.DirectoryEntry.ValueOffset, SeekOrigin.Begin);
                    // BinaryWriter writes UTF-8, so the count above is in encoded bytes plus the
                    // terminator written here.
                    bw.Write(eventLog.ToCharArray());
                    bw.Write('\0');

                    // seek back to the end of the file to append any additional go beyond the checksum directory entries
                    fs.Seek(0, SeekOrigin.End);

                    bSuccessful = true;
                }
            }
            catch { }
            finally {
                FileMutex.ReleaseMutex();
            }

            return bSuccessful;
        }
        //#######################################################################################
        public bool WriteEquipmentData(string equipmentMake, string equipmentModel, string equipmentSerial, ColorCompensationMatrix colorCompensationMatrix, float equipmentDropletVolume, float[] pmtSoftwareGain,
            Dictionary<string, ColorCompensationMatrix> firstColorCompensationMatrices, UInt16 colorCompensationMatrixMask, byte plateHolderId, Dictionary<string, ColorCompensationMatrix> secondColorCompensationMatrices) {

            bool bSuccessful = false;

            // Null strings, a null matrix, a null gain array or a writer without a mutex return
            // false before the mutex is taken. The two matrix dictionaries may be null.
            if(equipmentMake == null || equipmentModel == null || equipmentSerial == null || colorCompensationMatrix == null || pmtSoftwareGain == null || FileMutex == null) {
                return bSuccessful;
            }

            // The base matrix must hold at least 4 values and the gain array at least 2, the
            // counts recorded in their entries below.
            if (colorCompensationMatrix.Matrix.Length < 4) {
                return bSuccessful;
            }

            if(pmtSoftwareGain.Length < 2) {
                return bSuccessful;
            }

            try {
                // go exclusive on the file
                FileMutex.WaitOne();

                if (IsFileOpen) {

                    long currentPosition = fs.Position;

                    // Packet_QLB3_51
                    QLBFileEquipmentEntries equipmentEntries = new QLBFileEquipmentEntries();

                    // Make, model, serial, base matrix and gains are stored inside this block,
                    // after its entries. Their ValueOffset is therefore the block start plus the
                    // field's struct offset, unlike the header, whose base is 0.
                    equipmentEntries.NbDirectoryEntry = 11;
                    equipmentEntries.EquipmentMakeEntry.FieldTag = (uint)QLBFileTag.EquipmentMake;
                    equipmentEntries.EquipmentMakeEntry.FieldType = 2; // ASCII
                    // Make, model and serial are cut to 15 characters, giving a ValueCount of at
                    // most 16 with the terminator. An empty value counts 1.
                    int l = equipmentMake.Length;

                    if (l > 0) {
                        if (l > 15) {
                            l = 15;
                        }

                        equipmentEntries.EquipmentMake = equipmentMake.Substring(0, l);
                        equipmentEntries.EquipmentMakeEntry.ValueCount = (UInt32)(Encoding.ASCII.GetByteCount(equipmentEntries.EquipmentMake) + 1);
                    }
                    else {
                        equipmentEntries.EquipmentMakeEntry.ValueCount = 1;
                    }

                    equipmentEntries.EquipmentMakeEntry.ValueOffset = (uint)currentPosition + (uint)Marshal.OffsetOf(typeof(QLBFileEquipmentEntries), "EquipmentMake").ToInt32();

                    equipmentEntries.EquipmentModelEntry.FieldTag = (uint)QLBFileTag.EquipmentName;
                    equipmentEntries.EquipmentModelEntry.FieldType = 2; // ASCII
                    l = equipmentModel.Length;

                    if (l > 0) {
                        if (l > 15) {
                            l = 15;
                        }

                        equipmentEntries.EquipmentModel = equipmentModel.Substring(0, l);
                        equipmentEntries.EquipmentModelEntry.ValueCount = (UInt32)(Encoding.ASCII.GetByteCount(equipmentEntries.EquipmentModel) + 1);
                    }
                    else {
                        equipmentEntries.EquipmentModelEntry.ValueCount = 1;
                    }

                    equipmentEntries.EquipmentModelEntry.ValueOffset = (uint)currentPosition + (uint)Marshal.OffsetOf(typeof(QLBFileEquipmentEntries), "EquipmentModel").ToInt32();

                    equipmentEntries.EquipmentSerialEntry.FieldTag = (uint)QLBFileTag.InstrumentSerial;
                    equipmentEntries.EquipmentSerialEntry.FieldType = 2; // ASCII
                    l = equipmentSerial.Length;

                    if (l > 0) {
                        if (l > 15) {
                            l = 15;
                        }

                        equipmentEntries.EquipmentSerial = equipmentSerial.Substring(0, l);
                        equipmentEntries.EquipmentSerialEntry.ValueCount = (UInt32)(Encoding.ASCII.GetByteCount(equipmentEntries.EquipmentSerial) + 1);
                    }
                    else {
                        equipmentEntries.EquipmentSerialEntry.ValueCount = 1;
                    }

                    equipmentEntries.EquipmentSerialEntry.ValueOffset = (uint)currentPosition + (uint)Marshal.OffsetOf(typeof(QLBFileEquipmentEntries), "EquipmentSerial").ToInt32();

                    equipmentEntries.ColorCompensationMatrixEntry.FieldTag = (uint)QLBFileTag.MachineQaMatrix;
                    equipmentEntries.ColorCompensationMatrixEntry.FieldType = 11; // Float
                    //The color compensation matrix should be an (Float) array of 4 values
                    equipmentEntries.ColorCompensationMatrixEntry.ValueCount = 4;
                    equipmentEntries.ColorCompensationMatrixEntry.ValueOffset = (uint)currentPosition + (uint)Marshal.OffsetOf(typeof(QLBFileEquipmentEntries), "ColorCompensationMatrix").ToInt32();
                    //Set the value(s) of the color compensation matrix in the output structure - should be an (Float) array of 4 values.  
                    equipmentEntries.ColorCompensationMatrix = colorCompensationMatrix.Matrix;

                    equipmentEntries.EquipmentDropletVolumeEntry.FieldTag = (uint)QLBFileTag.EquipmentDropletVolume;
                    equipmentEntries.EquipmentDropletVolumeEntry.FieldType = 11; // Float
                    equipmentEntries.EquipmentDropletVolumeEntry.ValueCount = 1;
                    byte[] valueBytes = ConvertFrom.ObjectToBytes<float>(equipmentDropletVolume);
                    // The droplet volume is stored inline as its float bit pattern.
                    equipmentEntries.EquipmentDropletVolumeEntry.ValueOffset = ConvertFrom.BytesToObject<uint>(valueBytes, 0);
                    equipmentEntries.PMTSoftwareGainEntry.FieldTag = (uint)QLBFileTag.PMTSoftwareGain;
                    equipmentEntries.PMTSoftwareGainEntry.FieldType = 7; // UInt32
                    // ValueCount is 2 whatever the length of the gain array.
                    equipmentEntries.PMTSoftwareGainEntry.ValueCount = 2;
                    equipmentEntries.PMTSoftwareGainEntry.ValueOffset = (uint)currentPosition + (uint)Marshal.OffsetOf(typeof(QLBFileEquipmentEntries), "PMTSoftwareGain").ToInt32();
                    equipmentEntries.PMTSoftwareGain = pmtSoftwareGain;

                    equipmentEntries.FirstColorCompensationMatricesOffset.FieldTag = (uint)QLBFileTag.FirstQaMatrixMap;
                    equipmentEntries.FirstColorCompensationMatricesOffset.FieldType = (uint)QLBFileType.Float;

                    int firstQaMatrixCount = 0;
                    int firstMatrixSize = 0;
                    if (firstColorCompensationMatrices != null) {
                        firstQaMatrixCount = firstColorCompensationMatrices.Count;
                        firstMatrixSize = 4;
                        // Each first-map matrix contributes 4 floats, so three matrices give
                        // ValueCount 12. A non-empty map is placed immediately after the block; an
                        // empty or null map gets offset 0.
                        equipmentEntries.FirstColorCompensationMatricesOffset.ValueCount = (uint)(firstQaMatrixCount * firstMatrixSize);
                        if (equipmentEntries.FirstColorCompensationMatricesOffset.ValueCount != 0) {
                            equipmentEntries.FirstColorCompensationMatricesOffset.ValueOffset = (uint)currentPosition + (uint)Marshal.SizeOf(typeof(QLBFileEquipmentEntries));
                        }
                        else {
                            equipmentEntries.FirstColorCompensationMatricesOffset.ValueOffset = 0;
                        }
                    }
                    else {
                        equipmentEntries.FirstColorCompensationMatricesOffset.ValueCount = 0;
                        equipmentEntries.FirstColorCompensationMatricesOffset.ValueOffset = 0;
                    }

                    int secondQaMatrixCount = 0;
                    int secondMatrixSize = 0;
                    if (secondColorCompensationMatrices != null) {
                        secondQaMatrixCount = secondColorCompensationMatrices.Count;
                        secondMatrixSize = 4;
                        equipmentEntries.SecondColorCompensationMatricesOffset.ValueCount = (uint)(secondQaMatrixCount * secondMatrixSize);
                        equipmentEntries.SecondColorCompensationMatricesOffset.FieldTag = (uint)QLBFileTag.SecondQaMatrixMap;
                        equipmentEntries.SecondColorCompensationMatricesOffset.FieldType = (uint)QLBFileType.Float;
                        if (equipmentEntries.SecondColorCompensationMatricesOffset.ValueCount != 0) {
                            if (equipmentEntries.FirstColorCompensationMatricesOffset.ValueOffset != 0) {
                                // The second map follows the first at the first's offset plus 4
                                // bytes per float; for example, 12 floats move it 48 bytes on.
                                // With no first map it starts right after the block. A null second
                                // dictionary leaves this entry's tag and type at zero.
                                equipmentEntries.SecondColorCompensationMatricesOffset.ValueOffset = equipmentEntries.FirstColorCompensationMatricesOffset.ValueOffset + equipmentEntries.FirstColorCompensationMatricesOffset.ValueCount * 4;
                            }
                            else {
                                equipmentEntries.SecondColorCompensationMatricesOffset.ValueOffset = (uint)currentPosition + (uint)Marshal.SizeOf(typeof(QLBFileEquipmentEntries));
                            }
                        }
                        else {
                            equipmentEntries.SecondColorCompensationMatricesOffset.ValueOffset = 0;
                        }
                    }
                    else {
                        equipmentEntries.SecondColorCompensationMatricesOffset.ValueCount = 0;
                        equipmentEntries.SecondColorCompensationMatricesOffset.ValueOffset = 0;
                    }

                    equipmentEntries.ColorCompensationMatrixMaskEntry.FieldTag = (uint)QLBFileTag.QaMatrixMask;
                    equipmentEntries.ColorCompensationMatrixMaskEntry.FieldType = 3; // UInt16
                    equipmentEntries.ColorCompensationMatrixMaskEntry.ValueCount = 1;
                    // The 16-bit mask and the plate holder byte both fit the value field and are
                    // stored inline.
                    equipmentEntries.ColorCompensationMatrixMaskEntry.ValueOffset = colorCompensationMatrixMask;

                    equipmentEntries.PlateHolderIdEntry.FieldTag = (uint)QLBFileTag.PlateHolderId;
                    equipmentEntries.PlateHolderIdEntry.FieldType = 1; // Byte
                    equipmentEntries.PlateHolderIdEntry.ValueCount = 1;
                    equipmentEntries.PlateHolderIdEntry.ValueOffset = plateHolderId;

                    equipmentEntries.NextDirectoryOffset = 0; // directory terminator i.e. end of directory chain
                    bw.Write(ConvertFrom.ObjectToBytes(equipmentEntries), 0, Marshal.SizeOf(equipmentEntries));

                    // Payload directly follows directory entries
                    //
                    // First entry payload (optional): 
                    // - Channel 1 color compensation matrices
                    //            
                    // Second entry payload (optional): 
                    // - Channel 2 color compensation matrices
                    if (firstColorCompensationMatrices != null) {
                        // Matrices are written in DyeSet.Index order rather than dictionary order,
                        // four floats each, matching the ValueCount computed above. The first map
                        // precedes the second, as the offsets assume.
                        var sorted = firstColorCompensationMatrices.Values.OrderBy(m => m.DyeSet.Index);
                        foreach (var value in sorted) {
                            for (int i = 0; i < firstMatrixSize; i++) {
                                bw.Write(value.Matrix[i]);
                            }
                        }
                    }
                    if (secondColorCompensationMatrices != null) {
                        var sorted = secondColorCompensationMatrices.Values.OrderBy(m => m.DyeSet.Index);
                        foreach (var value in sorted) {
                            for (int i = 0; i < secondMatrixSize; i++) {
                                bw.Write(value.Matrix[i]);
                            }
                        }
                    }

                    // update the link to the new directory entry
                    fs.Seek(SeekOffsetForPreviousDirectoryBlockNextDirectoryOffset, SeekOrigin.Begin); // seek immediately to the previous block AddlWellDirEntry txn.Next Directory Offset
                    // Here the link is patched after the payload, but the value written is still
                    // the block start captured before any writing.
                    bw.Write((UInt32)currentPosition);

                    // offset of this Nbdir in this block
                    SeekOffsetForPreviousDirectoryBlockNextDirectoryOffset = (uint)currentPosition + (uint)Marshal.OffsetOf(typeof(QLBFileEquipmentEntries), "NextDirectoryOffset").ToInt32();

                    // position to tail for the next block
                    fs.Seek(0, SeekOrigin.End);

                    // indicate that this call succeeded in writing the equipment data
                    bSuccessful = true;
                }
            }
            catch { }
            finally {
                FileMutex.ReleaseMutex();
            }

            return bSuccessful;
        }
        //#######################################################################################
        public bool WriteWellData(uint WellNumber, byte NbChannels, float SampleRate, byte Resolution, float InputUpperLimit, float InputLowerLimit, byte Format,
            float FlowRate, QLShared.ManagedQLEvent[] Events, UInt32[][] EventGatingFlags, byte[] EventClusterCalls, float clusterEventsConfidence,
            float multiWellClusterEventsConfidence, bool wasThresholded,
            QLBFilePeakProcessingDetail[] PeakProcessingDetails, QLBFilePeakProcessingDetailMinAmplitude[] PeakProcessingDetailsMinAmplitude,
            QLBFileQuantitationProcessingDetail[] QuantitationProcessingDetail, QLBFileQuantitationData[] QuantitationData,
            bool ColorCompensationMatrixApplied, UInt32 NumberOfRejectedPeaks, UInt32 NumberOfSaturatedPeaks, UInt32 NumberOfVerticalStreakEvents, UInt32 NumberOfVerticalStreaks,
            byte PeakDetectionVersionMajor, byte PeakDetectionVersionMinor, byte PostAnalysisVersionMajor, byte PostAnalysisVersionMinor, byte SelectedWell,
            bool[] clusterModes, QLBFileBaselineInfo[] BaselineInfo, QLBFileUserQuality[] UserQuality, UInt64[] SignalProcessingDecisionTreeBitfields,
            QLBFileAdaptiveWidthGatingBin[][] AdaptiveWidthGatingBins, UInt16 systemVersion, UInt16 wellCompensationMatrixSelectedMask, UInt32 colorCompensationMatrixGroupIndex, float wellDropletVolume,
            uint productionGatingMask) {
  
            // Appends one block for a well's processed data, followed by its payload regions in a
            // fixed order. Each region's offset in the block is derived from the sizes of the
            // regions before it, so the write order further down must match that offset chain.
            bool bSuccessful = false;

            // Zero channels, or a file that failed to open, is rejected before any lock or write,
            // so nothing is appended.
            if (NbChannels == 0 || FileMutex == null) {
                return bSuccessful;
            }
            int l;
            // Check bounds on data
            int nbEvents = 0;
            if(Events != null) {
                nbEvents = Events.Length;
            }

            if(nbEvents > 0) {
                // With events present, gating flags need at least NbChannels rows of at least
                // nbEvents flags each, and cluster calls need at least nbEvents bytes. A null
                // Events array counts as zero events and skips these checks.
                if (EventGatingFlags == null || EventGatingFlags.GetUpperBound(0)+1 < NbChannels || EventClusterCalls == null || EventClusterCalls.Length < nbEvents) {
                    return bSuccessful;
                }

                for(l = 0; l < NbChannels; l++) {
                    if (EventGatingFlags[l] == null || EventGatingFlags[l].Length < nbEvents) {
                        return bSuccessful;
                    }
                }  
            }

            int nbAdaptiveGatingBins;
            // The bin count is taken from channel 0 and used for every channel. When
            // AdaptiveWidthGating.IsValid rejects the bins, the count is 0 and no bins are
            // written.
            if (AdaptiveWidthGating.IsValid(AdaptiveWidthGatingBins)) {
                nbAdaptiveGatingBins = AdaptiveWidthGatingBins[0].Length;
            }
            else {
                nbAdaptiveGatingBins = 0;
            }

            // Per-channel inputs must hold at least NbChannels items, and BaselineInfo one more
            // for the combined channels. Any shortfall returns false before the lock, so nothing
            // is written.
            if (PeakProcessingDetails == null || PeakProcessingDetails.Length < NbChannels || QuantitationData == null || QuantitationData.Length < NbChannels          ||
                                                 QuantitationProcessingDetail == null || QuantitationProcessingDetail.Length < NbChannels || BaselineInfo == null ||
                                                 BaselineInfo.Length < NbChannels + 1 || UserQuality == null || UserQuality.Length < NbChannels                   ||
                                                 SignalProcessingDecisionTreeBitfields == null || SignalProcessingDecisionTreeBitfields.Length < NbChannels       ||
                                                 clusterModes == null ||  clusterModes.Length < NbChannels) {
                return bSuccessful;
            }

            long currentPosition;
            // Setting Experiment Entries into Packing Structure to be Written
            // Packet_QLB3_58
            QLBFileEventAndQuantitationEntries txn = new QLBFileEventAndQuantitationEntries();

            // The fixed parameter blocks are embedded in this structure, while per-channel and
            // per-event data follow it as payload.
            txn.NbDirectoryEntry = 28;

            txn.WellDescriptor.FieldTag = (uint)QLBFileTag.PackedWell;
            txn.WellDescriptor.FieldType = 2; // ASCII
            txn.WellDescriptor.ValueCount = 1;

            // The well number is turned into its label and packed little-endian into four bytes,
            // as in WriteAdditionalSetupInfo. A label longer than four bytes returns false.
            byte[] wellBytes = ConvertFrom.StringToBytes(Well.ConvertToString((int)WellNumber));
            int wellBytesLength = wellBytes.Length;
            if (wellBytesLength > 4) {
                return bSuccessful;
            }

            txn.WellDescriptor.ValueOffset = 0;
            for (int i = 0; i < wellBytesLength; i++) {
                txn.WellDescriptor.ValueOffset += (uint)wellBytes[i] << (i * 8);
            }

            txn.FlowRateEntry.FieldTag = (uint)QLBFileTag.FlowRate;
            txn.FlowRateEntry.FieldType = 11; // Float
            txn.FlowRateEntry.ValueCount = 1;
            byte[] valueBytes = ConvertFrom.ObjectToBytes<float>(FlowRate);
            // Float-valued entries store their bit pattern inline.
            txn.FlowRateEntry.ValueOffset = ConvertFrom.BytesToObject<uint>(valueBytes, 0);

            txn.NumberOfVerticalStreakEventsEntry.FieldTag = (uint)QLBFileTag.NumberOfVerticalStreakEvents;
            txn.NumberOfVerticalStreakEventsEntry.FieldType = 4;
            txn.NumberOfVerticalStreakEventsEntry.ValueCount = 1;
            txn.NumberOfVerticalStreakEventsEntry.ValueOffset = NumberOfVerticalStreakEvents;

            txn.NumberOfVerticalStreaksEntry.FieldTag = (uint)QLBFileTag.NumberOfVerticalStreaks;
            txn.NumberOfVerticalStreaksEntry.FieldType = 4;
            txn.NumberOfVerticalStreaksEntry.ValueCount = 1;
            txn.NumberOfVerticalStreaksEntry.ValueOffset = NumberOfVerticalStreaks;

            // Packet_QLB3_1
            txn.DataAcquisitionParameters.Version = 1;
            // These parameter blocks are part of the block itself, so their entries below point at
            // the block start plus a struct offset.
            txn.DataAcquisitionParameters.NbChannels = NbChannels;

            txn.DataAcquisitionParameters.SampleRate = SampleRate;
            txn.DataAcquisitionParameters.Resolution = Resolution;
            txn.DataAcquisitionParameters.InputUpperLimit = InputUpperLimit;
            txn.DataAcquisitionParameters.InputLowerLimit = InputLowerLimit;
            txn.DataAcquisitionParameters.Format = Format;

            txn.PeakProcessingParameters.Parameters = 2;
            txn.PeakProcessingParameters.Format = 1; // array format of param blocks, only 1 here
            txn.PeakProcessingParameters.Details = 2;
            txn.PeakProcessingParameters.AlgorithmMajor = PeakDetectionVersionMajor;
            txn.PeakProcessingParameters.AlgorithmMinor = PeakDetectionVersionMinor;
            txn.PeakProcessingParameters.NbChannels = NbChannels;

            txn.QuantitationProcessingParameters.Parameters = 2;
            txn.QuantitationProcessingParameters.Format = 2; // array format of param blocks, only one applies here
            txn.QuantitationProcessingParameters.Details = 2;
            txn.QuantitationProcessingParameters.AlgorithmMajor = PostAnalysisVersionMajor;
            txn.QuantitationProcessingParameters.AlgorithmMinor = PostAnalysisVersionMinor;
            txn.QuantitationProcessingParameters.NbChannels = NbChannels;
            try {
                // go exclusive on the file
                FileMutex.WaitOne();

                if (IsFileOpen) {

                    // Offsets are absolute file positions, so they can only be computed once the
                    // block's start is known under the lock.
                    currentPosition = fs.Position;

                    // Packet_QLB3_1
                    txn.DataAcquisitionParametersOffset.FieldTag = (uint)QLBFileTag.PackedParameters;
                    txn.DataAcquisitionParametersOffset.FieldType = 7; // UInt32
                    txn.DataAcquisitionParametersOffset.ValueCount = 1;
                    txn.DataAcquisitionParametersOffset.ValueOffset = (uint)currentPosition + (uint)Marshal.OffsetOf(typeof(QLBFileEventAndQuantitationEntries), "DataAcquisitionParameters").ToInt32();

                    // Packet_QLB3_2
                    txn.PeakProcessingParamsOffset.FieldTag = (uint)QLBFileTag.PeakProcessingParameters;
                    txn.PeakProcessingParamsOffset.FieldType = 7; // UInt32
                    txn.PeakProcessingParamsOffset.ValueCount = 1;
                    txn.PeakProcessingParamsOffset.ValueOffset = (uint)currentPosition + (uint)Marshal.OffsetOf(typeof(QLBFileEventAndQuantitationEntries), "PeakProcessingParameters").ToInt32();

                    // Packet_QLB3_11
                    txn.PeakProcessingDetailsOffset.FieldTag = (uint)QLBFileTag.PeakProcessingDetails;
                    txn.PeakProcessingDetailsOffset.FieldType = 7; // UInt32
                    txn.PeakProcessingDetailsOffset.ValueCount = NbChannels;
                    // Payload begins right after the block, and its first byte is the
                    // color-compensation-applied flag, written before the peak details. With block
                    // start B, block size T and N channels of detail size D, the flag sits at B +
                    // T, the details at B + T + 1 and the min-amplitude data at B + T + 1 + N·D.
                    txn.PeakProcessingDetailsOffset.ValueOffset = (uint)currentPosition + (uint)Marshal.SizeOf(txn);

                    txn.PeakProcessingDetailsMinAmplitudeOffset.FieldTag = (uint)QLBFileTag.PackedNonLinearPeakProcessingDetails;
                    txn.PeakProcessingDetailsMinAmplitudeOffset.FieldType = 7; // UInt32
                    txn.PeakProcessingDetailsMinAmplitudeOffset.ValueCount = NbChannels;
                    txn.PeakProcessingDetailsMinAmplitudeOffset.ValueOffset = txn.PeakProcessingDetailsOffset.ValueOffset
                                                                            + (uint)(NbChannels * Marshal.SizeOf(typeof(QLBFilePeakProcessingDetail))) + 1;

                    txn.QuantitationProcessingParamsOffset.FieldTag = (uint)QLBFileTag.QuantitationProcessingParameters;
                    txn.QuantitationProcessingParamsOffset.FieldType = 7; // UInt32
                    txn.QuantitationProcessingParamsOffset.ValueCount = 1;
                    txn.QuantitationProcessingParamsOffset.ValueOffset = (uint)currentPosition + (uint)Marshal.OffsetOf(typeof(QLBFileEventAndQuantitationEntries), "QuantitationProcessingParameters").ToInt32();

                    // Packet_QLB3_13
                    txn.QuantitationProcessingDetailsOffset.FieldTag = (uint)QLBFileTag.QuantitationProcessingDetails;
                    txn.QuantitationProcessingDetailsOffset.FieldType = 7; // UInt32
                    txn.QuantitationProcessingDetailsOffset.ValueCount = NbChannels;
                    // Each following region starts where the previous one ends: quantitation
                    // details after N min-amplitude records, and quantitation data after N
                    // details.
                    txn.QuantitationProcessingDetailsOffset.ValueOffset = txn.PeakProcessingDetailsMinAmplitudeOffset.ValueOffset
                                                                        + (uint)(NbChannels * Marshal.SizeOf(typeof(QLBFilePeakProcessingDetailMinAmplitude)));

                    txn.QuantitationDataOffset.FieldTag = (uint)QLBFileTag.PackedQuantitationData;
                    txn.QuantitationDataOffset.FieldType = 7; // UInt32
                    txn.QuantitationDataOffset.ValueCount = NbChannels;
                    txn.QuantitationDataOffset.ValueOffset = txn.QuantitationProcessingDetailsOffset.ValueOffset
                                                           + (uint)(NbChannels * Marshal.SizeOf(typeof(QLBFileQuantitationProcessingDetail)));

                    txn.UserInterfaceOffset.FieldTag = (uint)QLBFileTag.UserInterfaceState;
                    txn.UserInterfaceOffset.FieldType = 7; // UInt32
                    txn.UserInterfaceOffset.ValueCount = 1;
                    // The UI state follows the quantitation data and the two UInt32 peak counts
                    // written after it, hence the extra 8 bytes.
                    txn.UserInterfaceOffset.ValueOffset = txn.QuantitationDataOffset.ValueOffset + (uint)(NbChannels * Marshal.SizeOf(typeof(QLBFileQuantitationData)))
                                                        + sizeof(UInt32) * 2 // NumberOfRejectedPeaks + NumberOfSaturatedPeaks
                                                        ;

                    txn.BaselineInfoOffset.FieldTag = (uint)QLBFileTag.BaselineInfo;
                    txn.BaselineInfoOffset.FieldType = 7; // UInt32
                    txn.BaselineInfoOffset.ValueCount = (uint)NbChannels + 1; // +1 for combined channels
                    // Baseline info holds N + 1 records, the extra one for the combined channels,
                    // and user quality follows all of them.
                    txn.BaselineInfoOffset.ValueOffset = txn.UserInterfaceOffset.ValueOffset + (uint)Marshal.SizeOf(typeof(QLBFileUserInterface));

                    txn.UserQualityOffset.FieldTag = (uint)QLBFileTag.PackedUserQuality;
                    txn.UserQualityOffset.FieldType = 7; // UInt32
                    txn.UserQualityOffset.ValueCount = NbChannels;
                    txn.UserQualityOffset.ValueOffset = txn.BaselineInfoOffset.ValueOffset + (uint)(NbChannels + 1) * (uint)Marshal.SizeOf(typeof(QLBFileBaselineInfo));

                    txn.SignalProcessingDecisionTreeBitfieldsOffset.FieldTag = (uint)QLBFileTag.SignalProcessingDecisionTreeBitfields;
                    txn.SignalProcessingDecisionTreeBitfieldsOffset.FieldType = 7; // UInt32
                    txn.SignalProcessingDecisionTreeBitfieldsOffset.ValueCount = NbChannels;
                    txn.SignalProcessingDecisionTreeBitfieldsOffset.ValueOffset = txn.UserQualityOffset.ValueOffset + (uint)(NbChannels * Marshal.SizeOf(typeof(QLBFileUserQuality)));

                    txn.PeakDataOffset.FieldTag = (uint)QLBFileTag.PackedPeakData;
                    txn.PeakDataOffset.FieldType = 7; // UInt32
                    txn.PeakDataOffset.ValueCount = (UInt32)nbEvents;

                    if (Events != null) {
                        // Decision-tree bitfields are one UInt64 per channel, so event records
                        // start 8·N bytes after them. With a null Events array, the peak and
                        // gating regions get offset 0.
                        txn.PeakDataOffset.ValueOffset = txn.SignalProcessingDecisionTreeBitfieldsOffset.ValueOffset + (uint)(NbChannels * Marshal.SizeOf(typeof(UInt64)));
                    }
                    else {
                        txn.PeakDataOffset.ValueOffset = 0; // no events
                    }

                    // Normalized size of ManagedQLEvent for 2, 3, 4 channels
                    int nEventSize = Marshal.SizeOf(typeof(QLShared.ManagedQLEvent));
                    // Each event record is sized from the marshaled ManagedQLEvent, adjusted by 12
                    // bytes per channel away from 2. With E bytes, one channel gives E − 12 and
                    // three channels give E + 12.
                    if (NbChannels != 2) nEventSize -= (2 - NbChannels)*12;
                    
                    txn.EventGatingFlagsOffset.FieldTag = (uint)QLBFileTag.PackedGatingFlag;
                    txn.EventGatingFlagsOffset.FieldType = 7; // UInt32
                    txn.EventGatingFlagsOffset.ValueCount = (uint)nbEvents;

                    if (Events != null) {
                        // Event records are followed by gating flags, one UInt32 per channel per
                        // event.
                        txn.EventGatingFlagsOffset.ValueOffset = txn.PeakDataOffset.ValueOffset + (uint)(nbEvents * nEventSize);
                    }
                    else {
                        txn.EventGatingFlagsOffset.ValueOffset = 0; // no events
                    }

                    txn.AdaptiveWidthGatingBinsOffset.FieldTag = (uint)QLBFileTag.AdaptiveWidthGatingBins;
                    txn.AdaptiveWidthGatingBinsOffset.FieldType = 7; // UInt32
                    txn.AdaptiveWidthGatingBinsOffset.ValueCount = (uint)nbAdaptiveGatingBins;

                    if (Events != null) {
                        // Offset to adaptive width gating bins, after the gating flags of each channel for each event
                        txn.AdaptiveWidthGatingBinsOffset.ValueOffset = txn.EventGatingFlagsOffset.ValueOffset + (uint)(NbChannels * nbEvents * Marshal.SizeOf(typeof(UInt32)));
                    }
                    else {
                        // Without events, the bins follow the decision-tree bitfields directly,
                        // since no event regions were reserved.
                        txn.AdaptiveWidthGatingBinsOffset.ValueOffset = txn.SignalProcessingDecisionTreeBitfieldsOffset.ValueOffset + (uint)(NbChannels * Marshal.SizeOf(typeof(UInt64)));
                    }

                    txn.EventClusterCallsOffset.FieldTag = (uint)QLBFileTag.PackedClusterCall;
                    txn.EventClusterCallsOffset.FieldType = 7; // UInt32
                    txn.EventClusterCallsOffset.ValueCount = (uint)nbEvents;

                    if (Events != null) {
                        // The + 1 skips the marker byte written just before the bins. Cluster
                        // calls then start after N times nbAdaptiveGatingBins bin records.
                        txn.EventClusterCallsOffset.ValueOffset = (txn.AdaptiveWidthGatingBinsOffset.ValueOffset + 1) + (uint)(NbChannels * nbAdaptiveGatingBins * Marshal.SizeOf(typeof(QLBFileAdaptiveWidthGatingBin)));
                    }
                    else {
                        txn.EventClusterCallsOffset.ValueOffset = 0; // no events
                    }

                    // Packet_QLB3_63
                    txn.EventClusterCallsConfidenceEntry.FieldTag = (uint)QLBFileTag.NdCallConfidence;
                    txn.EventClusterCallsConfidenceEntry.FieldType = 11; // Float
                    txn.EventClusterCallsConfidenceEntry.ValueCount = 1;
                    valueBytes = ConvertFrom.ObjectToBytes(clusterEventsConfidence);
                    txn.EventClusterCallsConfidenceEntry.ValueOffset = ConvertFrom.BytesToObject<uint>(valueBytes, 0);

                    // Packet_QLB3_64
                    txn.MultiWellEventClusterCallsConfidenceEntry.FieldTag = (uint)QLBFileTag.PerfQaConfidence;
                    txn.MultiWellEventClusterCallsConfidenceEntry.FieldType = 11; // Float
                    txn.MultiWellEventClusterCallsConfidenceEntry.ValueCount = 1;
                    byte[] mbytes = ConvertFrom.ObjectToBytes(multiWellClusterEventsConfidence);
                    txn.MultiWellEventClusterCallsConfidenceEntry.ValueOffset = ConvertFrom.BytesToObject<uint>(mbytes, 0);

                    // Packet_QLB3_62
                    txn.ClusterModesOffset.FieldTag = (uint)QLBFileTag.NdClusterMode;
                    txn.ClusterModesOffset.FieldType = 7; // UInt32
                    txn.ClusterModesOffset.ValueCount = (uint)NbChannels;

                    if (Events != null) {
                        // Cluster calls take one byte per event, so the modes start nbEvents bytes
                        // after them.
                        txn.ClusterModesOffset.ValueOffset = txn.EventClusterCallsOffset.ValueOffset + (uint)nbEvents;
                    }
                    else {
                        // Without events the modes follow the marker byte and the bins.
                        txn.ClusterModesOffset.ValueOffset = txn.AdaptiveWidthGatingBinsOffset.ValueOffset + 1 + (uint)(NbChannels * nbAdaptiveGatingBins * Marshal.SizeOf(typeof(QLBFileAdaptiveWidthGatingBin)));
                    }

                    txn.WasThresholdedEntry.FieldTag = (uint)QLBFileTag.ExpertModeFlag;
                    txn.WasThresholdedEntry.FieldType = 1; // bool
                    txn.WasThresholdedEntry.ValueCount = 1;
                    // Booleans and small integers are stored inline in ValueOffset.
                    txn.WasThresholdedEntry.ValueOffset = (wasThresholded ? (byte)1 : (byte)0);

                    txn.SystemVersionEntry.FieldTag = (uint)QLBFileTag.SwModuleVersion;
                    txn.SystemVersionEntry.FieldType = 3; // UInt16
                    txn.SystemVersionEntry.ValueCount = 1;
                    txn.SystemVersionEntry.ValueOffset = systemVersion;

                    txn.WellCompensationMatrixSelectedMaskEntry.FieldTag = (uint)QLBFileTag.QaMatrixSelectMask;
                    txn.WellCompensationMatrixSelectedMaskEntry.FieldType = 3; // UInt16
                    txn.WellCompensationMatrixSelectedMaskEntry.ValueCount = 1;
                    txn.WellCompensationMatrixSelectedMaskEntry.ValueOffset = wellCompensationMatrixSelectedMask;

                    txn.ColorCompensationMatrixGroupIndexEntry.FieldTag = (uint)QLBFileTag.QaMatrixIndex;
                    txn.ColorCompensationMatrixGroupIndexEntry.FieldType = 4;
                    txn.ColorCompensationMatrixGroupIndexEntry.ValueCount = 1;
                    txn.ColorCompensationMatrixGroupIndexEntry.ValueOffset = colorCompensationMatrixGroupIndex;

                    txn.DropletVolumeEntry.FieldTag = (uint)QLBFileTag.DropletVolume;
                    txn.DropletVolumeEntry.FieldType = 11; // float
                    txn.DropletVolumeEntry.ValueCount = 1;
                    byte[] dropletVolumeBytes = ConvertFrom.ObjectToBytes(wellDropletVolume);
                    txn.DropletVolumeEntry.ValueOffset = ConvertFrom.BytesToObject<uint>(dropletVolumeBytes, 0);

                    txn.ProductionGatingMaskEntry.FieldTag = (uint)QLBFileTag.ProductionGatingMask;
                    txn.ProductionGatingMaskEntry.FieldType = 4; // UInt32
                    txn.ProductionGatingMaskEntry.ValueCount = 1;
                    txn.ProductionGatingMaskEntry.ValueOffset = productionGatingMask;

                    txn.NextDirectoryOffset = 0; // directory terminator i.e. end of directory chain
                    // As in the other Write methods, the block is written, the previous link
                    // patched and this block's link field recorded. The payload is then written at
                    // the offsets computed above.
                    bw.Write(ConvertFrom.ObjectToBytes(txn), 0, Marshal.SizeOf(txn));

                    // update the link to the new directory entry
                    fs.Seek(SeekOffsetForPreviousDirectoryBlockNextDirectoryOffset, SeekOrigin.Begin);
                    bw.Write((UInt32)currentPosition);

                    // offset of this next directory entry in this block
                    SeekOffsetForPreviousDirectoryBlockNextDirectoryOffset = (uint)currentPosition + (uint)Marshal.OffsetOf(typeof(QLBFileEventAndQuantitationEntries), "NextDirectoryOffset").ToInt32();

                    // position for the payload data
                    fs.Seek(txn.PeakProcessingDetailsOffset.ValueOffset, SeekOrigin.Begin);

                    // Packet_QLB3_3
                    bw.Write(ColorCompensationMatrixApplied);

                    // The flag byte written just before this loop is what the + 1 in the
                    // min-amplitude offset accounts for. Each record is written at its marshaled
                    // size.
                    for (l = 0; l < NbChannels; l++) {
                        bw.Write(ConvertFrom.ObjectToBytes(PeakProcessingDetails[l]), 0, Marshal.SizeOf(typeof(QLBFilePeakProcessingDetail)));
                    }

                    for (l = 0; l < NbChannels; l++) {
                        bw.Write(ConvertFrom.ObjectToBytes(PeakProcessingDetailsMinAmplitude[l]), 0, Marshal.SizeOf(typeof(QLBFilePeakProcessingDetailMinAmplitude)));
                    }

                    // Packet_QLB3_4
                    for (l = 0; l < NbChannels; l++) {
                        bw.Write(ConvertFrom.ObjectToBytes(QuantitationProcessingDetail[l]), 0, Marshal.SizeOf(typeof(QLBFileQuantitationProcessingDetail)));
                    } 

                    // Packet_QLB3_5
                    for (l = 0; l < NbChannels; l++) {
                        bw.Write(ConvertFrom.ObjectToBytes(QuantitationData[l]), 0, Marshal.SizeOf(typeof(QLBFileQuantitationData)));
                    }
                    // These two UInt32 counts are the 8 bytes allowed for between the quantitation
                    // data and the UI state offset.
                    bw.Write(NumberOfRejectedPeaks);
                    bw.Write(NumberOfSaturatedPeaks);

                    // Packet_QLB3_52
                    QLBFileUserInterface uiState = new QLBFileUserInterface();

                    // The UI state records only a format and the selected well.
                    uiState.Format = 1;
                    uiState.SelectedWell = SelectedWell;

                    bw.Write(ConvertFrom.ObjectToBytes(uiState), 0, Marshal.SizeOf(typeof(QLBFileUserInterface)));

                    // The inclusive bound writes N + 1 baseline records, matching ValueCount and
                    // the length check.
                    for (l = 0; l <= NbChannels; l++) {
                        bw.Write(ConvertFrom.ObjectToBytes(BaselineInfo[l]), 0, Marshal.SizeOf(typeof(QLBFileBaselineInfo)));
                    } 
                    
                    // Packet_QLB3_10
                    for (l = 0; l < NbChannels; l++) {
                        bw.Write(ConvertFrom.ObjectToBytes(UserQuality[l]), 0, Marshal.SizeOf(typeof(QLBFileUserQuality)));
                    }

                    // Packet_QLB3_10a
                    for (l = 0; l < NbChannels; l++) {
                        // Each bitfield is written as 8 bytes, matching the UInt64 size used in
                        // the offsets.
                        bw.Write(SignalProcessingDecisionTreeBitfields[l]);
                    }

                    // Packet_QLB3_7
                    for (l = 0; l < nbEvents; l++) {
                        // Each event is written at the normalized size rather than the full
                        // marshaled size.
                        bw.Write(ConvertFrom.ObjectToBytes(Events[l]), 0, nEventSize);
                    }

                    // Packet_QLB3_8
                    for(l = 0; l < NbChannels; l++) {
                        // Flags are written channel by channel, all events for channel 0 and then
                        // all for channel 1, each as a UInt32.
                        for (int i = 0; i < nbEvents; i++) {
                            bw.Write(EventGatingFlags[l][i]);
                        }
                    }

                    // Packet_QLB3_8a
                    bw.Write((byte)1);
                    // The marker byte written just above precedes the bins, which are written
                    // channel by channel, nbAdaptiveGatingBins records per channel. When the count
                    // is zero, only the marker is written.
                    for (l = 0; l < NbChannels; l++) {
                        for (int j = 0; j < nbAdaptiveGatingBins; j++) {
                            bw.Write(ConvertFrom.ObjectToBytes(AdaptiveWidthGatingBins[l][j]), 0, Marshal.SizeOf(typeof(QLBFileAdaptiveWidthGatingBin)));
                        }
                    }

                    // Packet_QLB3_9
                    if (nbEvents > 0) {
                        // Only the first nbEvents bytes of cluster calls are written, one per
                        // event.
                        bw.Write(EventClusterCalls, 0, nbEvents);
                    }

                    // Packet_QLB3_8b
                    for(l = 0; l < NbChannels; l++) {
                        // BinaryWriter writes each bool as one byte, so the modes occupy N bytes
                        // after the cluster calls and end the payload.
                        bw.Write(clusterModes[l]);
                    }

                    // indicate that this call succeeded in writing the well data
                    bSuccessful = true;
                } // end if fileopen
            }
            catch { }
            finally {
                // Any exception during the write is swallowed and leaves the result false, and the
                // finally releases the mutex.
                FileMutex.ReleaseMutex();
            }

            return bSuccessful;
        }

        //#######################################################################################
        // PACKED version of PostLogHeaderEntry
        // Packet_QLB3_56
        //
        QLBFileProcessed FileConstHeader;
        //
        //#######################################################################################
        System.IO.FileStream fs;
        //#######################################################################################
        BinaryReader br;
        //#######################################################################################
        BinaryWriter bw;
        //#######################################################################################
        Mutex FileMutex;
        //#######################################################################################
        byte NumberOfChannels;
        //#######################################################################################
        bool bDisposed;
        //#######################################################################################
        uint SeekOffsetForPreviousDirectoryBlockNextDirectoryOffset;
        //#######################################################################################
        string ChannelDescriptor;
        //#######################################################################################
        bool bChecksumReq;
    }
}

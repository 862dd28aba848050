/*
 * Simulates a droplet reader's detector, fluidics and motion boards and two syringe pumps,
 * answering the CDBs routed from DeviceIoControlProxy. The constructor loads an XML settings file
 * or builds defaults, pushes its flash words and matrices into the boards and saves the result. It
 * then scans a QLB folder for matrices and a droplet volume, and settings are saved again at
 * process exit. Fluidics and motion traffic is two-phase: a Send call runs the inner command and
 * stores the reply in a field, and a later Get call returns it behind a three-byte header. When
 * the motion board reports a new well, that well's QLB file is loaded into the detector board.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using device_interop.platform;

namespace ZenraBex
{
    public partial class DropletReaderSimulator : IDeviceIoControl
    {
        private const string _settingsPath = @"C:\DrariRel\DropletReaderSimulatorSettings.xml";
        /// <summary>
        /// Detector flash addresses where each four-float matrix starts. A float spans two words,
        /// so the matrices occupy 174–181, 222–229 and 230–237, and address 182, used for the
        /// droplet volume, directly follows the first.
        /// </summary>
        private const byte _flashFamVicMatrixOffset = 174;
        private const byte _flashFamHexMatrixOffset = 222;
        private const byte _flashEvaMatrixOffset = 230;

        private DropletReaderSimulatorSettings _settings;

        // Key = part of Qid representing the 3-letter color combination.
        // Value = Tuple<qlbfilePath, colorCompensationMatrix, equipmentDropletVolume>
        private Dictionary<string, Tuple<string, float[], float>> _qlbInfo;

        /// <summary>
        /// Replies held between a Send call and its Get call; the pump reply waits until a fluidics
        /// UART command consumes it.
        /// </summary>
        private byte[] _fluidicsBoardResponse;
        private byte[] _motionBoardResponse;
        private byte[] _pumpRs485Response;

        /// <summary>
        /// Zero words are skipped, so they are never saved, and on reload an address missing from
        /// the list keeps the board's constructor default.
        /// </summary>
        private List<FlashValue> GetNonZeroFlashValues(ReaderBoardBase board)
        {
            var fvl = new List<FlashValue>();

            var fv = new ushort();
            for (int i = 0; i < 256; i++)
            {
                if ((fv = board.Params.Get((byte)i, 1)) != 0)
                {
                    fvl.Add(new FlashValue((byte)i, fv));
                }
            }
            return fvl;
        }

        private void CopySettingsToFlashParams()
        {
            // ToList forces the lazy Select to run; without it no Set would happen.
            _settings.DetectorBoardFlashValues.Select(fv => _detectorBoard.Params.Set(fv.Address, fv.Value, 1)).ToList();
            _settings.FluidicsBoardFlashValues.Select(fv => _fluidicsBoard.Params.Set(fv.Address, fv.Value, 1)).ToList();
            _settings.MotionBoardFlashValues.Select(fv => _motionBoard.Params.Set(fv.Address, fv.Value, 1)).ToList();
        }

        private void CopyFlashParamsToSettings()
        {
            _settings.DetectorBoardFlashValues = GetNonZeroFlashValues(_detectorBoard);
            _settings.FluidicsBoardFlashValues = GetNonZeroFlashValues(_fluidicsBoard);
            _settings.MotionBoardFlashValues = GetNonZeroFlashValues(_motionBoard);
        }

        /// <summary>
        /// Eight consecutive words starting at address form four floats, with the lower word of
        /// each pair going to UShort1; address + 7 must stay within the 256-entry array.
        /// </summary>
        private float[] GetMatrixFromParams(ushort[] array, byte address)
        {
            float[] matrix = new float[4];
            for (int i = 0; i < 4; i++)
            {
                FloatStruct flt = new FloatStruct();
                flt.Float = 0.0f;
                flt.UShort1 = array[address + 2 * i];
                flt.UShort2 = array[address + 2 * i + 1];
                matrix[i] = flt.Float;
            }
            return matrix;
        }

        private void SaveSettings(string path)
        {
            using (var saveTo = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                // Flash is captured first because the detector array is built from that list. The
                // matrices are then re-read from those words so the saved matrices match flash.
                CopyFlashParamsToSettings();
                var flashArray = _settings.GetDetectorBoardFlashArray();
                _settings.DrFlashMatrixOverrideForFamVic = GetMatrixFromParams(flashArray, _flashFamVicMatrixOffset);
                _settings.DrFlashMatrixOverrideForFamHex = GetMatrixFromParams(flashArray, _flashFamHexMatrixOffset);
                _settings.DrFlashMatrixOverrideForEva = GetMatrixFromParams(flashArray, _flashEvaMatrixOffset);
                _settings.Save(saveTo);
            }
        }

        private void ApplyOverrideIfNotNull(float[] matrix, byte address)
        {
            if (matrix != null)
            {
                SetFlashColorCompensationMatrix(address, matrix);
            }
        }

        private void LoadAndSaveSettings(string path)
        {
            FileInfo file = new FileInfo(path);

            if (!file.Exists)
            {
                // With no file, matrices default to {1, 0, 0, 1}, the boards' constructor-set
                // words are recorded, and the three detector-flash matrices are written into
                // flash.
                _settings = new DropletReaderSimulatorSettings();
                _settings.DrFlashMatrixOverrideForFamVic = new float[] { 1.0f, 0, 0, 1.0f };
                _settings.DrFlashMatrixOverrideForFamHex = new float[] { 1.0f, 0, 0, 1.0f };
                _settings.DrFlashMatrixOverrideForEva = new float[] { 1.0f, 0, 0, 1.0f };
                _settings.QlbFileMatrixOverrideForFamVic = new float[] { 1.0f, 0, 0, 1.0f };
                _settings.QlbFileMatrixOverrideForFamHex = new float[] { 1.0f, 0, 0, 1.0f };
                _settings.QlbFileMatrixOverrideForEva = new float[] { 1.0f, 0, 0, 1.0f };

                Func<ReaderBoardBase, List<FlashValue>> nonZero =
                    (b => Enumerable.Range(0, 256).Select(i => new FlashValue((byte)i, b.Params.Get((byte)i, 1))).Where(f => f.Value != 0).ToList());

                _settings.DetectorBoardFlashValues = nonZero(_detectorBoard);
                _settings.FluidicsBoardFlashValues = nonZero(_fluidicsBoard);
                _settings.MotionBoardFlashValues = nonZero(_motionBoard);

                SetFlashColorCompensationMatrix(_flashFamVicMatrixOffset, _settings.DrFlashMatrixOverrideForFamVic);
                SetFlashColorCompensationMatrix(_flashFamHexMatrixOffset, _settings.DrFlashMatrixOverrideForFamHex);
                SetFlashColorCompensationMatrix(_flashEvaMatrixOffset, _settings.DrFlashMatrixOverrideForEva);
            }
            else
            {
                using (var fs = new FileStream(file.FullName, FileMode.Open, FileAccess.Read))
                {
                    _settings = DropletReaderSimulatorSettings.Load(fs);
                }

                // Flash words are applied before the overrides, so a non-null override wins at the
                // matrix addresses.
                CopySettingsToFlashParams();

                ApplyOverrideIfNotNull(_settings.DrFlashMatrixOverrideForFamVic, _flashFamVicMatrixOffset);
                ApplyOverrideIfNotNull(_settings.DrFlashMatrixOverrideForFamHex, _flashFamHexMatrixOffset);
                ApplyOverrideIfNotNull(_settings.DrFlashMatrixOverrideForEva, _flashEvaMatrixOffset);
            }

            // Creating the directory lets the first save on a fresh machine succeed. Both branches
            // end by saving, so the file always reflects current flash.
            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(path)));
            SaveSettings(file.FullName);
        }

        private void SetFlashEquipmentDropletVolume(byte flashAddress, float equipmentDropletVolumeInNanoliters)
        {
            // Stored in hundredths of a nanoliter, so 0.85 nL becomes 85; the value must be at
            // most 655.35 nL to fit a word.
            ushort equipmentDropletVolumeInHectoNanoliters = (ushort)Math.Round(equipmentDropletVolumeInNanoliters * 100d);
            _detectorBoard.Params.Set(flashAddress, equipmentDropletVolumeInHectoNanoliters, 1);
        }

        public void LoadQlbInfo()
        {
            _qlbInfo = new Dictionary<string, Tuple<string, float[], float>>();
            string[] qlbFiles = Directory.GetFiles(_settings.QlbFolderPath, "*_???_RAW.qlb");
            foreach (string file in qlbFiles)
            {
                string wellIndex = file.Substring(file.Length - 10, 2).ToUpper();
                string colorCode = file[file.Length - 11].ToString().ToUpper();
                using (QLBFileAccess qlbFileAccess = new QLBFileAccess(file))
                {
                    // The key is the three characters before _RAW.qlb, upper-cased:
                    // Run_a05_RAW.qlb gives A05, the form MotionBoard_AtNewWell searches for. A
                    // later file with the same key replaces the earlier one.
                    _qlbInfo[file.Substring(file.Length - 11, 3).ToUpper()] =
                        new Tuple<string, float[], float>(file, qlbFileAccess.FileContent.ColorCompensationMatrix,
                            qlbFileAccess.FileContent.EquipmentDropletVolume);
                }
            }

            // A non-null settings override wins; otherwise the first QLB entry's matrix is used,
            // else the identity. Dictionary order is unspecified, so with several files the chosen
            // entry is not tied to name order.
            float[] famVic = _settings.DrFlashMatrixOverrideForFamVic;
            if (famVic == null)
            {
                famVic = _qlbInfo.Count > 0
                    ? _qlbInfo.First().Value.Item2
                    : ColorCompensationMatrix.IdentityMatrix;
            }

            float[] famHex = _settings.DrFlashMatrixOverrideForFamHex;
            if (famHex == null)
            {
                famHex = _qlbInfo.Count > 0
                    ? _qlbInfo.First().Value.Item2
                    : ColorCompensationMatrix.IdentityMatrix;                    
            }

            float[] eva = _settings.DrFlashMatrixOverrideForEva;
            if (eva == null)
            {
                eva = _qlbInfo.Count > 0
                    ? _qlbInfo.First().Value.Item2
                    : ColorCompensationMatrix.IdentityMatrix;                    
            }

            SetFlashColorCompensationMatrix(_flashFamVicMatrixOffset, famVic);
            SetFlashColorCompensationMatrix(_flashFamHexMatrixOffset, famHex);
            SetFlashColorCompensationMatrix(_flashEvaMatrixOffset, eva);

            // With no QLB files, address 182 keeps its previous value.
            if (_qlbInfo.Count > 0)
            {
                SetFlashEquipmentDropletVolume(182,
                    _qlbInfo.First().Value.Item3);
            }
        }

        /// <summary>
        /// Field initializers run before the constructor body, so these boards exist when settings
        /// are loaded into their flash.
        /// </summary>
        private DetectorBoard _detectorBoard = new DetectorBoard();
        private FluidicsBoard _fluidicsBoard = new FluidicsBoard();
        private MotionBoard _motionBoard = new MotionBoard();
        private ZenraBex.Pump.C24000 _syringePump1 = new Pump.C24000('1');
        private ZenraBex.Pump.C24000 _syringePump2 = new Pump.C24000('2');
        
        public DropletReaderSimulator()
        {
            System.AppDomain.CurrentDomain.ProcessExit += new EventHandler(CurrentDomain_ProcessExit);
            LoadAndSaveSettings(_settingsPath);
            // Must follow LoadAndSaveSettings, since it reads QlbFolderPath and the matrix
            // overrides from the loaded settings.
            LoadQlbInfo();
            _motionBoard.AtNewWell += MotionBoard_AtNewWell;
        }

        void CurrentDomain_ProcessExit(object sender, EventArgs e)
        {
            SaveSettings(_settingsPath);
        }

        private void MotionBoard_AtNewWell(int rowIndex, int colIndex)
        {
            // Indexes are zero-based: rowIndex 1 and colIndex 11 give *B12_RAW.qlb.
            string wellSearchPattern = string.Format("*{0}{1,2:D2}_RAW.qlb",
                (char)('A' + rowIndex), colIndex + 1);
            string[] filesMatchingWell = Directory.GetFiles(_settings.QlbFolderPath, wellSearchPattern);
            
            // Clearing first means a well with no file leaves no QLB data loaded; with several
            // matches, the first name returned is used.
            _detectorBoard.ClearQlb();
            if (filesMatchingWell.Length > 0)
            {
                _detectorBoard.LoadQlb(filesMatchingWell.First());
            }
        }

        public void IoCtlStorageQueryProperty(byte[] inBuffer, byte[] outBuffer, ref uint lpBytesReturned)
        {
            ProcessStorageQueryProperty(inBuffer, outBuffer, ref lpBytesReturned);            
        }

        public byte[] DoDetectorBoardCommand(byte[] cdb)
        {
            // Only command codes 1 to 5 reach the detector board; any other code returns null,
            // which the proxy turns into a zero-length transfer.
            byte opcode = cdb[2];
            byte[] result = null;
            switch (opcode)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                    result = _detectorBoard.ProcessCommand(cdb);
                    break;
                default:
                    break;
            }
            
            return result;
        }

        private byte[] ExtractRemoteCommand(byte[] cdb)
        {
            // Byte 4 is the inner length and the inner command starts at byte 5, so cdb[4] = 3
            // copies cdb[5..7].
            byte length = cdb[4];
            var remoteCdb = new byte[length];
            Buffer.BlockCopy(cdb, 5, remoteCdb, 0, length);
            return remoteCdb;
        }

        public byte[] SendFluidicsBoardCommand(byte[] cdb)
        {
            byte[] remoteCdb = ExtractRemoteCommand(cdb);

            if (remoteCdb[0] == (byte)ZenraBex.ReaderBoardBase.CommandCode.UART)
            {
                // The pump reply is returned behind one zero byte and then cleared, so
                // DoFluidicsBoardSendToPump must have stored a reply first.
                _fluidicsBoardResponse = new byte[_pumpRs485Response.Length + 1];
                Buffer.BlockCopy(_pumpRs485Response, 0, _fluidicsBoardResponse, 1, _pumpRs485Response.Length);
                _pumpRs485Response = null;
            }
            else
            {
                _fluidicsBoardResponse = _fluidicsBoard.ProcessCommand(remoteCdb);
            }
            // The acknowledgement echoes the sequence byte and command code; the third byte stays
            // zero.
            byte[] ret = new byte[3];
            ret[0] = cdb[1];
            ret[1] = cdb[2];
            return ret;
        }

        public byte[] SendMotionBoardCommand(byte[] cdb)
        {
            byte[] remoteCdb = ExtractRemoteCommand(cdb);
            _motionBoardResponse = _motionBoard.ProcessCommand(remoteCdb);
            byte[] ret = new byte[3];
            ret[0] = cdb[1];
            ret[1] = cdb[2];
            return ret;
        }

        public byte[] GetFluidicsBoardResponse(byte[] cdb)
        {
            // Layout is the sequence byte, the command code, a zero byte, then the stored reply; a
            // Send call must come first or the stored reply is null.
            byte[] ret = new byte[_fluidicsBoardResponse.Length + 3];
            Buffer.BlockCopy(_fluidicsBoardResponse, 0, ret, 3, _fluidicsBoardResponse.Length);
            ret[0] = cdb[1];
            ret[1] = cdb[2];
            ret[2] = 0;
            return ret;
        }

        public byte[] GetMotionBoardResponse(byte[] cdb)
        {
            byte[] ret = new byte[_motionBoardResponse.Length + 3];
            Buffer.BlockCopy(_motionBoardResponse, 0, ret, 3, _motionBoardResponse.Length);
            ret[0] = cdb[1];
            ret[1] = cdb[2];
            ret[2] = 0;
            return ret;            
        }

        public byte[] DoDetectorBoardGetData(byte[] cdb)
        {
            ushort[] srcData = _detectorBoard.GetData();
            byte[] destData = new byte[srcData.Length * 2];
            // Words are copied as raw bytes in the machine's byte order; the cdb is not consulted.
            Buffer.BlockCopy(srcData, 0, destData, 0, destData.Length);
            return destData;
        }

        public void DoFluidicsBoardSendToPump(byte[] data)
        {
            // Byte 1 names the pump by ASCII '1' or '2'; any other value leaves the previous pump
            // reply in place.
            var pumpAddress = data[1];
            switch (pumpAddress)
            {
                case (byte)'1':
                    _pumpRs485Response = _syringePump1.Transact(data);
                    break;
                case (byte)'2':
                    _pumpRs485Response = _syringePump2.Transact(data);
                    break;
                default:
                    break;
            }

        }

        public bool DeviceIoControl(uint dwIoControlCode, byte[] inBuffer, byte[] outBuffer, ref uint lpBytesReturned)
        {
            // Reports failure without reading or writing the buffers.
            return false;
        }
    }
}

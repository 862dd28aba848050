/*
 * Holds the simulator's persisted settings and converts them to and from XML with XmlSerializer.
 * Flash contents are kept as sparse lists of address/value pairs that can be expanded into
 * 256-word arrays. Each matrix override is a float array that may be null. The simulator fills
 * these fields from board flash before Save and applies them to the boards after Load.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace ZenraBex
{
    /// <summary>
    /// Serialized as two XML attributes on each list element.
    /// </summary>
    public struct FlashValue
    {
        [XmlAttribute]
        public byte Address;
        [XmlAttribute]
        public ushort Value;

        public FlashValue(byte address, ushort value)
        {
            Address = address;
            Value = value;
        }
    }
    public class DropletReaderSimulatorSettings
    {
        private float[] _drFlashMatrixOverrideForFamVic;
        private float[] _drFlashMatrixOverrideForFamHex;
        private float[] _drFlashMatrixOverrideForEva;
        private float[] _qlbFileMatrixOverrideForFamVic;
        private float[] _qlbFileMatrixOverrideForFamHex;
        private float[] _qlbFileMatrixOverrideForEva;

        public string QlbFolderPath { get; set; }

        public float[] DrFlashMatrixOverrideForFamVic {
            get { return _drFlashMatrixOverrideForFamVic; }
            set { _drFlashMatrixOverrideForFamVic = value; }
        }

        public float[] DrFlashMatrixOverrideForFamHex {
            get { return _drFlashMatrixOverrideForFamHex; }
            set { _drFlashMatrixOverrideForFamHex = value; }
        }

        public float[] DrFlashMatrixOverrideForEva {
            get { return _drFlashMatrixOverrideForEva; }
            set { _drFlashMatrixOverrideForEva = value; }
        }

        public float[] QlbFileMatrixOverrideForFamVic {
            get { return _qlbFileMatrixOverrideForFamVic; }
            set { _qlbFileMatrixOverrideForFamVic = value; }
        }

        public float[] QlbFileMatrixOverrideForFamHex {
            get { return _qlbFileMatrixOverrideForFamHex; }
            set { _qlbFileMatrixOverrideForFamHex = value; }
        }

        public float[] QlbFileMatrixOverrideForEva {
            get { return _qlbFileMatrixOverrideForEva; }
            set { _qlbFileMatrixOverrideForEva = value; }
        }

        public List<FlashValue> DetectorBoardFlashValues { get; set; }
        public List<FlashValue> FluidicsBoardFlashValues { get; set; }
        public List<FlashValue> MotionBoardFlashValues { get; set; }

        /// <summary>
        /// Addresses absent from the list stay 0, and if an address appears twice the later entry
        /// wins. A byte address always fits the 256-entry array.
        /// </summary>
        private ushort[] GetArray(List<FlashValue> list)
        {
            var ret = new ushort[256];
            foreach (var fv in list)
            {
                ret[fv.Address] = fv.Value;
            }
            return ret;
        }

        public ushort[] GetDetectorBoardFlashArray()
        {
            return GetArray(DetectorBoardFlashValues);
        }

        public ushort[] GetFluidicsBoardFlashArray()
        {
            return GetArray(FluidicsBoardFlashValues);
        }

        public ushort[] GetMotionBoardFlashArray()
        {
            return GetArray(MotionBoardFlashValues);
        }

        /// <summary>
        /// XmlSerializer builds the object through this constructor and then sets only members
        /// present in the XML. A file without QlbFolderPath therefore keeps this default, and a
        /// missing matrix element loads as null, which the simulator treats as no override.
        /// </summary>
        public DropletReaderSimulatorSettings()
        {
            QlbFolderPath = @"C:\DrariRel\Data";
            DetectorBoardFlashValues = new List<FlashValue>();
            FluidicsBoardFlashValues = new List<FlashValue>();
            MotionBoardFlashValues = new List<FlashValue>();
            // The fluidics and motion lists end up empty with an initial capacity of 4; capacity
            // does not limit how many values they hold.
            FluidicsBoardFlashValues = new List<FlashValue>(4);
            MotionBoardFlashValues = new List<FlashValue>(4);
        }

        public static DropletReaderSimulatorSettings Load(Stream stream)
        {
            var serializer = new XmlSerializer(typeof(DropletReaderSimulatorSettings));
            // DTD processing is prohibited and no resolver is set, so a document containing a DTD
            // fails to load rather than being expanded.
            var readerSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
            using (var reader = XmlReader.Create(stream, readerSettings))
            {
                return serializer.Deserialize(reader) as DropletReaderSimulatorSettings;
            }
        }

        public void Save(Stream stream)
        {
            var serializer = new XmlSerializer(typeof(DropletReaderSimulatorSettings));
            // Writes at the stream's current position; the simulator opens the file with
            // FileMode.Create so old content is replaced.
            serializer.Serialize(stream, this);
        }
    }
}

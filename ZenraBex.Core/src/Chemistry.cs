/*
 * Loads chemistry configuration rows from an encrypted XML settings file and exposes them through
 * one static facade. LoadEncryptedSettings resolves a path and passes it to
 * EncryptedSettings.LoadAndSave, which decrypts the file and deserializes it through the generic
 * XmlSettings helpers. The result is kept in a single static field that the Configurations and
 * DisplayCartridgePartNumberComboBox getters read; until a load succeeds, they return null and
 * false. Each ChemistryConfiguration carries parameters for one supermix, cartridge and system
 * revision, and the extension methods filter such a list by those keys or look up a row's display
 * color. SkinlessCalibrationFactorMatrixSet lays its two stored matrices out in DyeSet index
 * order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;

namespace ZenraBex
{
    /// <summary>
    /// Static holder, so one loaded settings object is shared by every caller in the process, and a
    /// later load replaces it for all of them.
    /// </summary>
    public static class Chemistry
    {
        /// <summary>
        /// Null until LoadEncryptedSettings finds and reads a file; a later call that points at a
        /// missing file sets it back to null.
        /// </summary>
        private static EncryptedSettings _encryptedSettings;

        /// <summary>
        /// Returns null rather than an empty list before settings are loaded, so callers must
        /// check. The read-only wrapper blocks Add and Remove through this property, but the
        /// ChemistryConfiguration objects inside are the live, mutable instances.
        /// </summary>
        public static IList<ChemistryConfiguration> Configurations
        {
            get
            {
                return _encryptedSettings == null ? null : _encryptedSettings.ChemistryConfigurations.AsReadOnly();
            }
        }

        /// <summary>
        /// Returns true only when the file existed and deserialized to an EncryptedSettings.
        /// Exceptions from decryption or XML parsing are not caught here and reach the caller.
        /// </summary>
        public static bool LoadEncryptedSettings(string path = null)
        {
            // A null argument falls back to PreRunSettings.xml in the application domain's base
            // directory, not the current working directory.
            path = path ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PreRunSettings.xml");
            _encryptedSettings = EncryptedSettings.LoadAndSave(path);

            return null != _encryptedSettings;
        }

        /// <summary>
        /// False both when the loaded settings say so and when nothing has been loaded yet.
        /// </summary>
        public static bool DisplayCartridgePartNumberComboBox
        {
            get
            {
                return _encryptedSettings == null ? false : _encryptedSettings.DisplayCartridgePartNumberComboBox;
            }
        }
    }

    /// <summary>
    /// Holds the calibration matrices for the two dye sets that are stored. It has a public
    /// parameterless constructor and public read/write properties, so XmlSerializer can round-trip
    /// it as part of ChemistryConfiguration.
    /// </summary>
    public class SkinlessCalibrationFactorMatrixSet
    {
        [System.Xml.Serialization.XmlAttribute]
        public float[] FamVic { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public float[] FamHex { get; set; }

        public SkinlessCalibrationFactorMatrixSet(float[] famVic, float[] famHex)
        {
            FamVic = famVic;
            FamHex = famHex;
        }

        /// <summary>
        /// Needed by XmlSerializer, which creates the object first and then sets FamVic and FamHex
        /// from the XML.
        /// </summary>
        public SkinlessCalibrationFactorMatrixSet() { }

        /// <summary>
        /// Builds one slot per DyeSet, placed at DyeSet.Index. With the three dye sets defined, the
        /// result has length 3: slot 0 is FamVic, slot 1 is FamHex, and slot 2 (Eva) is the same
        /// FamHex array. The arrays are stored by reference, so editing a returned slot changes
        /// this object's data. A dye set added without an assignment here would get a null slot.
        /// </summary>
        public float[][] GetAllMatrices()
        {
            int len = DyeSet.DyeSets.Count;
            var matrixSet = new float[len][];
            if (matrixSet != null)
            {
                matrixSet[DyeSet.FamVic.Index] = FamVic;
                matrixSet[DyeSet.FamHex.Index] = FamHex;
                matrixSet[DyeSet.Eva.Index] = FamHex;
            }

            return matrixSet;
        }
    }

    /// <summary>
    /// One row of the chemistry table, looked up by SuperMixName, CartridgePartNumber and
    /// SystemRevision. XmlSerializer writes the properties marked XmlAttribute as attributes of the
    /// row element and the other public properties as child elements. The constants are not
    /// instance state and never appear in the XML.
    /// </summary>
    public class ChemistryConfiguration
    {
        const string PCartridge = "186-4008";

        [System.Xml.Serialization.XmlIgnore]
        public const string ColorCalSuperMix = @"Color Calibration Supermix";

        [System.Xml.Serialization.XmlIgnore]
        public const string ColorCalCartridge = @"186-4008";

        [System.Xml.Serialization.XmlIgnore]
        public const string Probes = @"Probes";

        public const string Interc = @"Interc";

        public const string DD_SDB = @"DD-SDB";

        [System.Xml.Serialization.XmlAttribute]
        public int Id { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public string SuperMixName { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public string CartridgePartNumber { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public int SystemRevision { get; set; }
        public float DropletVolume { get; set; }
        public string RoutinesFolder { get; set; }
        public float OilVolume { get; set; }
        public SkinlessCalibrationFactorMatrixSet SkinlessCalibrationFactorMatrixSet { get; set; }
        public string ChemistryType { get; set; }
        public uint ProductionGatingMask { get; set; }
        /// <summary>
        /// HTML-style color string such as "#C4E5C5", parsed by GetSuperMixColor through
        /// ColorTranslator.FromHtml.
        /// </summary>
        public string SuperMixColor { get; set; }
        public bool Visible { get; set; }

    }

    public static class ChemistryConfigurationExtensionMethods
    {
        /// <summary>
        /// Exact, case-sensitive match on all three keys. The filter is lazy and runs again each
        /// time the result is enumerated. It can yield zero rows or several, so callers decide how
        /// to handle both; in the table PopulateDefaults builds, each key triple occurs once.
        /// </summary>
        public static IEnumerable<ChemistryConfiguration> GetConfigurations(this IEnumerable<ChemistryConfiguration> chemistryConfigurations,
            string superMixName, string cartridgePartNumber, int systemRevision)
        {
            return chemistryConfigurations.Where(cc =>
                cc.SuperMixName == superMixName &&
                cc.CartridgePartNumber == cartridgePartNumber &&
                cc.SystemRevision == systemRevision);
        }

        /// <summary>
        /// Takes the first row whose SuperMixName matches, ignoring cartridge and revision; in the
        /// default table every row of a given supermix has the same color string. No match gives
        /// Color.White, while a match holding "#C4E5C5" parses to RGB 196, 229, 197.
        /// </summary>
        public static Color GetSuperMixColor(this IEnumerable<ChemistryConfiguration> chemistryConfigurations, string superMixName)
        {
            var chemCfg = chemistryConfigurations.Where(cc => cc.SuperMixName == superMixName).FirstOrDefault();
            return chemCfg == null ? Color.White : ColorTranslator.FromHtml(chemCfg.SuperMixColor);
        }
    }

    /// <summary>
    /// Generic XML round-trip base used with a self-referencing type argument: a derived class
    /// passes itself as T, so the serializer Save builds for typeof(T) matches the runtime object.
    /// </summary>
    public class XmlSettings<T> where T : class
    {
        /// <summary>
        /// Builds a new serializer on each call. The as-cast yields null instead of throwing if the
        /// document deserializes to something other than T; malformed XML throws from Deserialize.
        /// </summary>
        public static T Load(Stream stream)
        {
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(T));
            return serializer.Deserialize(stream) as T;
        }

        /// <summary>
        /// Serializes this instance with a serializer for T, so it only works when this object is a
        /// T, as EncryptedSettings is. The stream is written to but left open.
        /// </summary>
        public void Save(Stream stream)
        {
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(T));
            serializer.Serialize(stream, this);
        }

        /// <summary>
        /// FileMode.Create truncates an existing file. streamChainer can wrap the file stream, for
        /// example in an encrypting stream, and all data is then written through that wrapper.
        /// </summary>
        public void Save(string path, Func<Stream, Stream> streamChainer = null)
        {
            using (FileStream stream = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                var encryptStream = streamChainer == null ? stream : streamChainer(stream);
                Save(encryptStream);
                // The wrapper is disposed while the file stream is still open, so any buffered or
                // final-block data reaches the file before the using block closes it. Without a
                // wrapper, the using block alone disposes the stream.
                if (encryptStream != stream) encryptStream.Dispose();
            }
        }
    }

    /// <summary>
    /// Root object of the settings file: a version number and the combo box flag beside the list of
    /// chemistry rows.
    /// </summary>
    public class EncryptedSettings : XmlSettings<EncryptedSettings>
    {
        public int Version { get; set; }
        public bool DisplayCartridgePartNumberComboBox { get; set; }
        public List<ChemistryConfiguration> ChemistryConfigurations { get; set; }

        /// <summary>
        /// XmlSerializer runs this constructor before reading, so any value missing from the file
        /// keeps these defaults.
        /// </summary>
        public EncryptedSettings()
        {
            Version = 1;
            DisplayCartridgePartNumberComboBox = false;
        }

        /// <summary>
        /// Returns null when the file does not exist. Otherwise, the decrypted content stream from
        /// the FileCryptor instance is deserialized and then disposed, and errors from either step
        /// propagate. This method only reads; it writes nothing to disk.
        /// </summary>
        public static EncryptedSettings LoadAndSave(string path)
        {
            EncryptedSettings settings = null;
            // FileInfo resolves a relative path against the current directory, and FullName passes
            // the absolute form to the decryptor.
            var fi = new FileInfo(path);
            if (fi.Exists)
            {
                using (var stream = FileCryptor.GetInstance.DecryptFileContentsToStream(fi.FullName))
                {
                    settings = Load(stream);
                }
            }

            return settings;
        }
        /// <summary>
        /// Replaces ChemistryConfigurations with a built-in table of 26 rows whose Ids follow
        /// revision × 1000 + position (revision 0 uses 1 to 7, revision 4 uses 4001 to 4005).
        /// Revisions 0, 1 and 2 each list three supermixes on both cartridge part numbers, plus a
        /// hidden color calibration row on 186-4008 only. Revision 4 has only 186-4008 rows and
        /// adds the single Interc row.
        /// </summary>
        private void PopulateDefaults()
        {
            // Uses the dye sets' own matrix arrays, not copies, so changing them here or through
            // DyeSet changes both. Only row 4004 uses this set.
            var famVicMatrix = new SkinlessCalibrationFactorMatrixSet(DyeSet.FamVic.SkinlessCalibrationFactorMatrix, DyeSet.FamHex.SkinlessCalibrationFactorMatrix);
            // A single instance shared by every other row, so changing its arrays or properties
            // changes all of those rows at once.
            var idmatrix = new SkinlessCalibrationFactorMatrixSet(ColorCompensationMatrix.IdentityMatrix, ColorCompensationMatrix.IdentityMatrix);

            // Copied into locals only to keep the row initializers short.
            string probes = ChemistryConfiguration.Probes;
            string interc = ChemistryConfiguration.Interc;

            // RoutinesFolder and OilVolume vary by revision: 0000 with 2.219 for revisions 0 and
            // 1, 0002 with 1.577 for revision 2, and 0004A with 1.071 for revision 4. Row 4004
            // differs, with 0004, 1.077, its own matrix set and gating mask 0x80000007. Color
            // calibration rows use droplet volume 0.91 instead of 0.85 and are not visible.
            ChemistryConfigurations = new List<ChemistryConfiguration>()
            {
                new ChemistryConfiguration{Id=1, SuperMixName="ddPCR Supermix for Probes", CartridgePartNumber="186-3008", SystemRevision=0, DropletVolume=0.85f, RoutinesFolder="0000", OilVolume=2.219f, SkinlessCalibrationFactorMatrixSet=idmatrix, ChemistryType=probes, ProductionGatingMask=0x8000000f, SuperMixColor="#C4E5C5", Visible = true},
                new ChemistryConfiguration{Id=2, SuperMixName="ddPCR Supermix for Probes", CartridgePartNumber="186-4008", SystemRevision=0, DropletVolume=0.85f, RoutinesFolder="0000", OilVolume=2.219f, SkinlessCalibrationFactorMatrixSet=idmatrix, ChemistryType=probes, ProductionGatingMask=0x8000000f, SuperMixColor="#C4E5C5", Visible = true},

                new ChemistryConfiguration{Id=3, SuperMixName="Droplet PCR Supermix", CartridgePartNumber="186-3008", SystemRevision=0, DropletVolume=0.85f, RoutinesFolder="0000", OilVolume=2.219f, SkinlessCalibrationFactorMatrixSet=idmatrix, ChemistryType=probes, ProductionGatingMask=0x8000000f, SuperMixColor="#EFE6C5", Visible = true},
                new ChemistryConfiguration{Id=4, SuperMixName="Droplet PCR Supermix", CartridgePartNumber="186-4008", SystemRevision=0, DropletVolume=0.85f, RoutinesFolder="0000", OilVolume=2.219f, SkinlessCalibrationFactorMatrixSet=idmatrix, ChemistryType=probes, ProductionGatingMask=0x8000000f, SuperMixColor="#EFE6C5", Visible = true},

                new ChemistryConfiguration{Id=5, SuperMixName="One-Step RT-ddPCR Kit for Probes", CartridgePartNumber="186-3008", SystemRevision=0, DropletVolume=0.85f, RoutinesFolder="0000", OilVolume=2.219f,                     SkinlessCalibrationFactorMatrixSet=idmatrix, ChemistryType=probes, ProductionGatingMask=0x8000000f, SuperMixColor="#C2D5F4", Visible = true},
                new ChemistryConfiguration{Id=6, SuperMixName="One-Step RT-ddPCR Kit for Probes", CartridgePartNumber="186-4008", SystemRevision=0, DropletVolume=0.85f, RoutinesFolder="0000", OilVolume=2.219f,                     SkinlessCalibrationFactorMatrixSet=idmatrix, ChemistryType=probes, ProductionGatingMask=0x8000000f, SuperMixColor="#C2D5F4", Visible = true},

                new ChemistryConfiguration{Id=7, SuperMixName="Color Calibration Supermix", CartridgePartNumber="186-4008", SystemRevision=0, DropletVolume=0.91f, RoutinesFolder="0000", OilVolume=2.219f,                     SkinlessCalibrationFactorMatrixSet=idmatrix, ChemistryType=probes, ProductionGatingMask=0x8000000f, SuperMixColor="#FFFFFF", Visible = false},

                new ChemistryConfiguration{Id=1001, SuperMixName="ddPCR Supermix for Probes", CartridgePartNumber="186-3008", SystemRevision=1, DropletVolume=0.85f, RoutinesFolder="0000", OilVolume=2.219f, SkinlessCalibrationFactorMatrixSet=idmatrix, ChemistryType=probes, ProductionGatingMask=0x8000000f, SuperMixColor="#C4E5C5", Visible = true},
                new ChemistryConfiguration{Id=1002, SuperMixName="ddPCR Supermix for Probes", CartridgePartNumber="186-4008", SystemRevision=1, DropletVolume=0.85f, RoutinesFolder="0000", OilVolume=2.219f, SkinlessCalibrationFactorMatrixSet=idmatrix, ChemistryType=probes, ProductionGatingMask=0x8000000f, SuperMixColor="#C4E5C5", Visible = true},

                new ChemistryConfiguration{Id=1003, SuperMixName="Droplet PCR Supermix", CartridgePartNumber="186-3008", SystemRevision=1, DropletVolume=0.85f, RoutinesFolder="0000", OilVolume=2.219f, SkinlessCalibrationFactorMatrixSet=idmatrix, ChemistryType=probes, ProductionGatingMask=0x8000000f, SuperMixColor="#EFE6C5", Visible = true},
                new ChemistryConfiguration{Id=1004, SuperMixName="Droplet PCR Supermix", CartridgePartNumber="186-4008", SystemRevision=1, DropletVolume=0.85f, RoutinesFolder="0000", OilVolume=2.219f, SkinlessCalibrationFactorMatrixSet=idmatrix, ChemistryType=probes, ProductionGatingMask=0x8000000f, SuperMixColor="#EFE6C5", Visible = true},

                new ChemistryConfiguration{Id=1005, SuperMixName="One-Step RT-ddPCR Kit for Probes", CartridgePartNumber="186-3008", SystemRevision=1, DropletVolume=0.85f, RoutinesFolder="0000", OilVolume=2.219f,                     SkinlessCalibrationFactorMatrixSet=idmatrix, ChemistryType=probes, ProductionGatingMask=0x8000000f, SuperMixColor="#C2D5F4", Visible = true},
                new ChemistryConfiguration{Id=1006, SuperMixName="One-Step RT-ddPCR Kit for Probes", CartridgePartNumber="186-4008", SystemRevision=1, DropletVolume=0.85f, RoutinesFolder="0000", OilVolume=2.219f,                     SkinlessCalibrationFactorMatrixSet=idmatrix, ChemistryType=probes, ProductionGatingMask=0x8000000f, SuperMixColor="#C2D5F4", Visible = true},

                new ChemistryConfiguration{Id=1007, SuperMixName="Color Calibration Supermix", CartridgePartNumber="186-4008", SystemRevision=1, DropletVolume=0.91f, RoutinesFolder="0000", OilVolume=2.219f,                     SkinlessCalibrationFactorMatrixSet=idmatrix, ChemistryType=probes, ProductionGatingMask=0x8000000f, SuperMixColor="#FFFFFF", Visible = false},

                new ChemistryConfiguration{Id=2001, SuperMixName="ddPCR Supermix for Probes", CartridgePartNumber="186-3008", SystemRevision=2, DropletVolume=0.85f, RoutinesFolder="0002", OilVolume=1.577f, SkinlessCalibrationFactorMatrixSet=idmatrix, ChemistryType=probes, ProductionGatingMask=0x8000000f, SuperMixColor="#C4E5C5", Visible = true},
                new ChemistryConfiguration{Id=2002, SuperMixName="ddPCR Supermix for Probes", CartridgePartNumber="186-4008", SystemRevision=2, DropletVolume=0.85f, RoutinesFolder="0002", OilVolume=1.577f, SkinlessCalibrationFactorMatrixSet=idmatrix, ChemistryType=probes, ProductionGatingMask=0x8000000f, SuperMixColor="#C4E5C5", Visible = true},

                new ChemistryConfiguration{Id=2003, SuperMixName="Droplet PCR Supermix", CartridgePartNumber="186-3008", SystemRevision=2, DropletVolume=0.85f, RoutinesFolder="0002", OilVolume=1.577f, SkinlessCalibrationFactorMatrixSet=idmatrix, ChemistryType=probes, ProductionGatingMask=0x8000000f, SuperMixColor="#EFE6C5", Visible = true},
                new ChemistryConfiguration{Id=2004, SuperMixName="Droplet PCR Supermix", CartridgePartNumber="186-4008", SystemRevision=2, DropletVolume=0.85f, RoutinesFolder="0002", OilVolume=1.577f, SkinlessCalibrationFactorMatrixSet=idmatrix, ChemistryType=probes, ProductionGatingMask=0x8000000f, SuperMixColor="#EFE6C5", Visible = true},

                new ChemistryConfiguration{Id=2005, SuperMixName="One-Step RT-ddPCR Kit for Probes", CartridgePartNumber="186-3008", SystemRevision=2, DropletVolume=0.85f, RoutinesFolder="0002", OilVolume=1.577f,                     SkinlessCalibrationFactorMatrixSet=idmatrix, ChemistryType=probes, ProductionGatingMask=0x8000000f, SuperMixColor="#C2D5F4", Visible = true},
                new ChemistryConfiguration{Id=2006, SuperMixName="One-Step RT-ddPCR Kit for Probes", CartridgePartNumber="186-4008", SystemRevision=2, DropletVolume=0.85f, RoutinesFolder="0002", OilVolume=1.577f,                     SkinlessCalibrationFactorMatrixSet=idmatrix, ChemistryType=probes, ProductionGatingMask=0x8000000f, SuperMixColor="#C2D5F4", Visible = true},

                new ChemistryConfiguration{Id=2007, SuperMixName="Color Calibration Supermix", CartridgePartNumber="186-4008", SystemRevision=2, DropletVolume=0.91f, RoutinesFolder="0002", OilVolume=1.577f,                     SkinlessCalibrationFactorMatrixSet=idmatrix, ChemistryType=probes, ProductionGatingMask=0x8000000f, SuperMixColor="#FFFFFF", Visible = false},

                new ChemistryConfiguration{Id=4001, SuperMixName="ddPCR Supermix for Probes", CartridgePartNumber="186-4008", SystemRevision=4, DropletVolume=0.85f, RoutinesFolder="0004A", OilVolume=1.071f, SkinlessCalibrationFactorMatrixSet=idmatrix, ChemistryType=probes, ProductionGatingMask=0x8000000f, SuperMixColor="#C4E5C5", Visible = true},
                new ChemistryConfiguration{Id=4002, SuperMixName="Droplet PCR Supermix", CartridgePartNumber="186-4008", SystemRevision=4, DropletVolume=0.85f, RoutinesFolder="0004A", OilVolume=1.071f, SkinlessCalibrationFactorMatrixSet=idmatrix, ChemistryType=probes, ProductionGatingMask=0x8000000f, SuperMixColor="#EFE6C5", Visible = true},
                new ChemistryConfiguration{Id=4003, SuperMixName="One-Step RT-ddPCR Kit for Probes", CartridgePartNumber="186-4008", SystemRevision=4, DropletVolume=0.85f, RoutinesFolder="0004A", OilVolume=1.071f,                     SkinlessCalibrationFactorMatrixSet=idmatrix, ChemistryType=probes, ProductionGatingMask=0x8000000f, SuperMixColor="#C2D5F4", Visible = true},
                new ChemistryConfiguration{Id=4004, SuperMixName="QX200 ddPCR EvaGreen Supermix", CartridgePartNumber="186-4008", SystemRevision=4, DropletVolume=0.85f, RoutinesFolder="0004",  OilVolume=1.077f, SkinlessCalibrationFactorMatrixSet=famVicMatrix, ChemistryType=interc, ProductionGatingMask=0x80000007, SuperMixColor="#D4ACCE", Visible = true},

                new ChemistryConfiguration{Id=4005, SuperMixName="Color Calibration Supermix", CartridgePartNumber="186-4008", SystemRevision=4, DropletVolume=0.91f, RoutinesFolder="0004A", OilVolume=1.071f,                     SkinlessCalibrationFactorMatrixSet=idmatrix, ChemistryType=probes, ProductionGatingMask=0x8000000f, SuperMixColor="#FFFFFF", Visible = false},
            };
        }
    }
}

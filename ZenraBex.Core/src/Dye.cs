/*
 * Defines the fixed set of dye identities and the two-dye sets built from them; each is reachable
 * by position, and dye sets also by a one-bit mask. Both classes have private constructors and
 * fill a static list once in their static constructors. The instances created there are therefore
 * the only ones, and they can be compared and used as dictionary keys by reference. The DyeSet
 * static constructor reads Dye properties, which triggers Dye's static constructor first.
 */
using System.Collections.Generic;
using System.Linq;

namespace ZenraBex
{
    public class Dye
    {
        private string _name;

        private Dye(string name)
        {
            _name = name;
        }

        public string Name
        {
            get { return _name; }
        }

        private static List<Dye> _dyes;

        static Dye()
        {
            // List order decides what each named accessor below returns, so inserting an entry
            // would shift them all.
            _dyes = new List<Dye>(new Dye[] { new Dye("FAM"), new Dye("VIC"), new Dye("HEX"), new Dye("CH1"), new Dye("CH2") });
        }

        public static Dye Fam { get { return _dyes[0]; } }
        public static Dye Vic { get { return _dyes[1]; } }
        public static Dye Hex { get { return _dyes[2]; } }
        public static Dye EG1 { get { return _dyes[3]; } }
        public static Dye EG2 { get { return _dyes[4]; } }

        public static IList<Dye> Dyes { get { return _dyes.AsReadOnly(); } }
    }

    public class DyeSet
    {
        private List<Dye> _dyes;
        private string _name;
        private string _fileFriendlyName;
        private object[] _calPlateColumns;
        private float[] _skinlessCalibrationFactorMatrix;
        private static List<DyeSet> _dyeSets;
        private DyeSet(Dye dye1, Dye dye2, string name, string fileFriendlyName, object[] calPlateColumns, float[] skinlessCalibrationFactorMatrix)
        {
            _dyes = new List<Dye>(new Dye[] { dye1, dye2 });
            _name = name;
            _fileFriendlyName = fileFriendlyName;
            _calPlateColumns = calPlateColumns;
            _skinlessCalibrationFactorMatrix = skinlessCalibrationFactorMatrix;
        }

        public static DyeSet FamVic { get { return _dyeSets[0]; } }
        public static DyeSet FamHex { get { return _dyeSets[1]; } }
        public static DyeSet Eva { get { return _dyeSets[2]; } }
        public const uint FamVicMask = 1, FamHexMask = 2, EvaMask = 4; // Mask of FamVic, FamHex, Eva (1 << Index)

        /// <summary>
        /// Position in the static list, found by linear search: FamVic is 0, FamHex 1 and Eva 2.
        /// </summary>
        public int Index { get { return _dyeSets.IndexOf(this); } }
        /// <summary>
        /// One bit per dye set; for example, Eva at index 2 gives 1 &lt;&lt; 2 = 4, matching
        /// EvaMask.
        /// </summary>
        public uint Mask { get { return (uint)(1 << Index); } }
        public string Name { get { return _name; } }
        public string FileFriendlyName { get { return _fileFriendlyName; } }

        public IList<Dye> Dyes { get { return _dyes.AsReadOnly(); } }

        public override string ToString()
        {
            return Name;
        }

        static DyeSet()
        {
            // The columns are boxed ints: FamVic gets the odd columns 1 to 11, while FamHex and
            // Eva get the even columns 2 to 12. Each matrix has four values, and Eva repeats
            // FamHex's numbers in a separate array.
            _dyeSets = new List<DyeSet>(new DyeSet[]
                {
                    new DyeSet(Dye.Fam, Dye.Vic, "FAM/VIC", "FAM_VIC", new object[] {1,3,5,7,9,11}, new float[] {1.155449f, -0.0302f, 0.050969f, 1.111429f}),
                    new DyeSet(Dye.Fam, Dye.Hex, "FAM/HEX", "FAM_HEX", new object[] {2,4,6,8,10,12}, new float[] {1.148889f, -0.03917f, 0.003962f, 1.147471f}),
                    new DyeSet(Dye.EG1, Dye.EG2, "EVA",     "EVA",     new object[] {2,4,6,8,10,12}, new float[] {1.148889f, -0.03917f, 0.003962f, 1.147471f})
                }
            );
        }

        public static IList<DyeSet> DyeSets { get { return _dyeSets.AsReadOnly(); } }

        /// <summary>
        /// Returns every set whose bit is present in mask, in list order. For example, mask 5 gives
        /// FamVic and Eva; bits above 4 match nothing.
        /// </summary>
        public static IList<DyeSet> GetDyeSets(uint mask)
        {
            return _dyeSets.Where(ds => (ds.Mask & mask) != 0).ToList();
        }

        public static uint GetMask(IEnumerable<DyeSet> dyeSets)
        {
            // ORs the masks together, so {FamVic, Eva} gives 5 and an empty sequence gives 0.
            return dyeSets.Aggregate((uint)0, (m, ds) => m |= ds.Mask);
        }

        /// <summary>
        /// Single throws unless exactly one known set matches. Mask 2 gives index 1, while 0, 8 or
        /// 3 throw InvalidOperationException.
        /// </summary>
        public static int Mask2Index(ushort mask)
        {
            return GetDyeSets(mask).Single().Index;
        }

        public object[] CalPlateColumns { get { return _calPlateColumns; } }
        public float[] SkinlessCalibrationFactorMatrix { get { return _skinlessCalibrationFactorMatrix; } }
    }
}

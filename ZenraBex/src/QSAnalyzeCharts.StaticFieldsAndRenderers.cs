/*
 * Holds static state shared by the QSAnalyzeCharts control: flags, intensity maps with their
 * counts and grid size, scale enums and default maximums. Also defines a helper that puts an
 * enhanced metafile on the Windows clipboard through user32 and gdi32 calls, and a color table
 * class whose static constructor builds every palette from four 30-entry base gradients. Two
 * ObjectListView renderers read WellView fields to choose a row background color or the font for a
 * concentration cell.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using ZedGraph;
using System.ComponentModel;

namespace ZenraBex
{
    public partial class QSAnalyzeCharts : UserControl
    {
        public static bool InSharedInitializeMethod = false;
        /// <summary>
        /// Two-entry array; both entries start false.
        /// </summary>
        public static bool[] ThresholdChanged = new bool[2];


        public static bool UpdateFAMvsVICSeriesDataAndTitlesFlag = true;


        #region heatmaps

        #region heatmaprendering helper class
        /// <summary>
        /// Works with native handles only, so ownership of each handle is tracked by hand in the
        /// method below.
        /// </summary>
        public class ClipboardMetafileHelper
        {
            [DllImport("user32.dll")]
            static extern bool OpenClipboard(IntPtr hWndNewOwner);

            [DllImport("user32.dll")]
            static extern bool EmptyClipboard();

            [DllImport("user32.dll")]
            static extern IntPtr SetClipboardData(uint uFormat, IntPtr hMem);

            [DllImport("user32.dll")]
            static extern bool CloseClipboard();

            [DllImport("gdi32.dll")]
            static extern IntPtr CopyEnhMetaFile(IntPtr hemfSrc, IntPtr hNULL);

            [DllImport("gdi32.dll")]
            static extern bool DeleteEnhMetaFile(IntPtr hemf);

            // Metafile mf is set to an invalid state inside this function
            public static bool PutEnhMetafileOnClipboard(IntPtr hWnd, Metafile mf)
            {
                // Stays false unless every step succeeds and SetClipboardData returns the same
                // handle it was given.
                bool bResult = false;
                IntPtr hEMF, hEMF2;
                // After this call the handle belongs to this method, so the caller should not use
                // mf again.
                hEMF = mf.GetHenhmetafile(); // invalidates mf
                if (!hEMF.Equals(new IntPtr(0)))
                {
                    // The copy is what goes to the clipboard, which lets the first handle always
                    // be freed below.
                    hEMF2 = CopyEnhMetaFile(hEMF, new IntPtr(0));
                    if (!hEMF2.Equals(new IntPtr(0)))
                    {
                        // If the clipboard can't be opened, bResult stays false and the copy is
                        // deleted just after.
                        if (OpenClipboard(hWnd))
                        {
                            if (EmptyClipboard())
                            {
                                // Success is judged by the returned handle matching hEMF2, not by
                                // a nonzero result.
                                IntPtr hRes = SetClipboardData(14 /*CF_ENHMETAFILE*/, hEMF2);
                                bResult = hRes.Equals(hEMF2);
                                CloseClipboard();
                            }
                        }
                        // On failure the clipboard never took the copy, so this method must free
                        // it.
                        if (!bResult)
                            DeleteEnhMetaFile(hEMF2);
                    }
                    // Runs whether or not the clipboard steps succeeded, because hEMF belongs to
                    // this method after GetHenhmetafile. hEMF2 is deleted only on failure, since
                    // on success the clipboard owns it.
                    DeleteEnhMetaFile(hEMF);
                }
                return bResult;
            }
        }
        #endregion

        /// <summary>
        /// Palettes are built once, in the static constructor, the first time any member of this
        /// class is used.
        /// </summary>
        internal static class HardCodedColorMap
        {
            /// <summary>
            /// Each base gradient has 30 entries. Entries 1 to 15 form a darker ramp and 16 to 29 a
            /// brighter ramp. Entry 0 sits outside these ramps in every array except negNeg, where
            /// it is black.
            /// </summary>
            private static Color[] negNeg;
            private static Color[] negPos;
            private static Color[] posNeg;
            private static Color[] posPos;

            public static Color[] DeëmphasisNegNeg;
            public static Color[] DeëmphasisNegPos;
            public static Color[] DeëmphasisPosNeg;
            public static Color[] DeëmphasisPosPos;

            public static Color[] HiContrastNegNeg;
            public static Color[] HiContrastNegPos;
            public static Color[] HiContrastPosNeg;
            public static Color[] HiContrastPosPos;
            public static Color[] HiContrastHeatMap;

            static HardCodedColorMap()
            {
                negNeg = new Color[]
                {
			        Color.FromArgb(255, 000, 000, 000), //000
			        Color.FromArgb(255, 000, 000, 000), //001
			        Color.FromArgb(255, 008, 008, 008), //002
			        Color.FromArgb(255, 016, 016, 016), //003
			        Color.FromArgb(255, 024, 024, 024), //004
			        Color.FromArgb(255, 032, 032, 032), //005
			        Color.FromArgb(255, 040, 040, 040), //006
			        Color.FromArgb(255, 048, 048, 048), //007
			        Color.FromArgb(255, 056, 056, 056), //008
			        Color.FromArgb(255, 064, 064, 064), //009
			        Color.FromArgb(255, 072, 072, 072), //010
			        Color.FromArgb(255, 080, 080, 080), //011
			        Color.FromArgb(255, 088, 088, 088), //012
			        Color.FromArgb(255, 096, 096, 096), //013
			        Color.FromArgb(255, 104, 104, 104), //014
			        Color.FromArgb(255, 112, 112, 112), //015
			        Color.FromArgb(255, 120, 120, 120), //016
			        Color.FromArgb(255, 128, 128, 128), //017
			        Color.FromArgb(255, 135, 135, 135), //018
			        Color.FromArgb(255, 143, 143, 143), //019
			        Color.FromArgb(255, 150, 150, 150), //020
			        Color.FromArgb(255, 158, 158, 158), //021
			        Color.FromArgb(255, 165, 165, 165), //022
			        Color.FromArgb(255, 173, 173, 173), //023
			        Color.FromArgb(255, 180, 180, 180), //024
			        Color.FromArgb(255, 188, 188, 188), //025
			        Color.FromArgb(255, 195, 195, 195), //026
			        Color.FromArgb(255, 203, 203, 203), //027
			        Color.FromArgb(255, 210, 210, 210), //028
			        Color.FromArgb(255, 218, 218, 218)  //029
                };

                negPos = new Color[]
                {
			        Color.FromArgb(255, 000, 158, 000), //000
			        Color.FromArgb(255, 000, 087, 000), //001
			        Color.FromArgb(255, 000, 095, 000), //002
			        Color.FromArgb(255, 000, 104, 000), //003
			        Color.FromArgb(255, 000, 112, 000), //004
			        Color.FromArgb(255, 000, 121, 000), //005
			        Color.FromArgb(255, 000, 129, 000), //006
			        Color.FromArgb(255, 000, 138, 000), //007
			        Color.FromArgb(255, 000, 146, 000), //008
			        Color.FromArgb(255, 000, 155, 000), //009
			        Color.FromArgb(255, 000, 163, 000), //010
			        Color.FromArgb(255, 000, 172, 000), //011
			        Color.FromArgb(255, 000, 180, 000), //012
			        Color.FromArgb(255, 000, 189, 000), //013
			        Color.FromArgb(255, 000, 197, 000), //014
			        Color.FromArgb(255, 000, 206, 000), //015
			        Color.FromArgb(255, 017, 255, 013), //016
			        Color.FromArgb(255, 029, 255, 025), //017
			        Color.FromArgb(255, 042, 255, 038), //018
			        Color.FromArgb(255, 054, 255, 051), //019
			        Color.FromArgb(255, 067, 255, 064), //020
			        Color.FromArgb(255, 079, 255, 076), //021
			        Color.FromArgb(255, 092, 255, 089), //022
			        Color.FromArgb(255, 104, 255, 102), //023
			        Color.FromArgb(255, 117, 255, 115), //024
			        Color.FromArgb(255, 129, 255, 127), //025
			        Color.FromArgb(255, 142, 255, 140), //026
			        Color.FromArgb(255, 154, 255, 153), //027
			        Color.FromArgb(255, 167, 255, 166), //028
			        Color.FromArgb(255, 179, 255, 178)  //029

                };

                posNeg = new Color[]
                {
			        Color.FromArgb(255, 000, 086, 172), //000
			        Color.FromArgb(255, 000, 051, 102), //001
			        Color.FromArgb(255, 000, 055, 110), //002
			        Color.FromArgb(255, 000, 059, 118), //003
			        Color.FromArgb(255, 000, 063, 126), //004
			        Color.FromArgb(255, 000, 067, 134), //005
			        Color.FromArgb(255, 000, 071, 142), //006
			        Color.FromArgb(255, 000, 075, 150), //007
			        Color.FromArgb(255, 000, 079, 158), //008
			        Color.FromArgb(255, 000, 083, 166), //009
			        Color.FromArgb(255, 000, 087, 174), //010
			        Color.FromArgb(255, 000, 091, 182), //011
			        Color.FromArgb(255, 000, 095, 190), //012
			        Color.FromArgb(255, 000, 099, 198), //013
			        Color.FromArgb(255, 000, 103, 206), //014
			        Color.FromArgb(255, 000, 107, 214), //015
			        Color.FromArgb(255, 013, 134, 255), //016
			        Color.FromArgb(255, 026, 141, 255), //017
			        Color.FromArgb(255, 039, 148, 255), //018
			        Color.FromArgb(255, 052, 155, 255), //019
			        Color.FromArgb(255, 065, 162, 255), //020
			        Color.FromArgb(255, 078, 169, 255), //021
			        Color.FromArgb(255, 091, 176, 255), //022
			        Color.FromArgb(255, 104, 183, 255), //023
			        Color.FromArgb(255, 117, 190, 255), //024
			        Color.FromArgb(255, 130, 197, 255), //025
			        Color.FromArgb(255, 143, 204, 255), //026
			        Color.FromArgb(255, 156, 211, 255), //027
			        Color.FromArgb(255, 169, 216, 255), //028
			        Color.FromArgb(255, 178, 216, 255)  //029
                };

                posPos = new Color[]
                {
			        Color.FromArgb(255, 200, 094, 000), //000
			        Color.FromArgb(255, 128, 060, 000), //001
			        Color.FromArgb(255, 135, 063, 000), //002
			        Color.FromArgb(255, 142, 066, 000), //003
			        Color.FromArgb(255, 149, 069, 000), //004
			        Color.FromArgb(255, 156, 072, 000), //005
			        Color.FromArgb(255, 163, 075, 000), //006
			        Color.FromArgb(255, 170, 078, 000), //007
			        Color.FromArgb(255, 177, 081, 000), //008
			        Color.FromArgb(255, 184, 084, 000), //009
			        Color.FromArgb(255, 191, 087, 000), //010
			        Color.FromArgb(255, 198, 090, 000), //011
			        Color.FromArgb(255, 205, 093, 000), //012
			        Color.FromArgb(255, 212, 096, 000), //013
			        Color.FromArgb(255, 219, 099, 000), //014
			        Color.FromArgb(255, 226, 102, 000), //015
			        Color.FromArgb(255, 255, 128, 014), //016
			        Color.FromArgb(255, 255, 135, 027), //017
			        Color.FromArgb(255, 255, 142, 040), //018
			        Color.FromArgb(255, 255, 149, 053), //019
			        Color.FromArgb(255, 255, 156, 066), //020
			        Color.FromArgb(255, 255, 163, 079), //021
			        Color.FromArgb(255, 255, 170, 092), //022
			        Color.FromArgb(255, 255, 177, 105), //023
			        Color.FromArgb(255, 255, 184, 118), //024
			        Color.FromArgb(255, 255, 191, 131), //025
			        Color.FromArgb(255, 255, 198, 144), //026
			        Color.FromArgb(255, 255, 205, 157), //027
			        Color.FromArgb(255, 255, 212, 170), //028
			        Color.FromArgb(255, 255, 214, 178)  //029
                };

                // This uses the indexed overload of Where, so it keeps indices 1, 3, …, 29, which
                // gives 15 colors. Reversing puts the brightest first: DeëmphasisNegNeg[0] is
                // negNeg[29] (218,218,218) and its last entry is negNeg[1], which is black.
                Func<Color, int, bool> oddFilter = (Color c, int i) => ((i % 2) == 1);
                DeëmphasisNegNeg = negNeg.Where(oddFilter).Reverse().ToArray();
                DeëmphasisNegPos = negPos.Where(oddFilter).Reverse().ToArray();
                DeëmphasisPosNeg = posNeg.Where(oddFilter).Reverse().ToArray();
                DeëmphasisPosPos = posPos.Where(oddFilter).Reverse().ToArray();

                // Keeps indices 1 to 15, the darker ramp, and reverses it. For example
                // HiContrastPosPos[0] is posPos[15] (226,102,0) and HiContrastPosPos[14] is
                // posPos[1] (128,60,0). Each result has 15 entries.
                HiContrastNegNeg = negNeg.Skip(1).Take(15).Reverse().ToArray();
                HiContrastNegPos = negPos.Skip(1).Take(15).Reverse().ToArray();
                HiContrastPosNeg = posNeg.Skip(1).Take(15).Reverse().ToArray();
                HiContrastPosPos = posPos.Skip(1).Take(15).Reverse().ToArray();

                // Calls back into QSAnalyzeCharts during static setup and asks for 15 steps, the
                // same count as the other HiContrast palettes.
                HiContrastHeatMap = QSAnalyzeCharts.SetColorGradientsHeatMap(MainForm.AnalyzeSeriesType.FAMvsVIC, 15, false);

                // Repeats each of the 30 base colors 5 times, giving 150 entries, then reverses
                // the result. So entries 0 to 4 are posNeg[29] and entries 145 to 149 are
                // posNeg[0].
                Deëmphasis1DChannel1 = posNeg.Select(c => Enumerable.Repeat(c, 5)).SelectMany(x => x).Reverse().ToArray();
                Deëmphasis1DChannel2 = negPos.Select(c => Enumerable.Repeat(c, 5)).SelectMany(x => x).Reverse().ToArray();
                Deëmphasis1DNegative = negNeg.Select(c => Enumerable.Repeat(c, 5)).SelectMany(x => x).Reverse().ToArray();

                // Repeats each of the 15 HiContrast colors 10 times, also giving 150 entries, so
                // index i uses color i/10. There is no second Reverse because the source arrays
                // are already reversed.
                HiContrast1DChannel1 = HiContrastPosNeg.Select(c => Enumerable.Repeat(c, 10)).SelectMany(x => x).ToArray();
                HiContrast1DChannel2 = HiContrastNegPos.Select(c => Enumerable.Repeat(c, 10)).SelectMany(x => x).ToArray();
                HiContrast1DNegative = HiContrastNegNeg.Select(c => Enumerable.Repeat(c, 10)).SelectMany(x => x).ToArray();
            }

            /// <summary>
            /// These fields are declared after the constructor but have no initializers, so the
            /// constructor's assignments are their only values.
            /// </summary>
            public static Color[] Deëmphasis1DChannel1;
            public static Color[] Deëmphasis1DChannel2;
            public static Color[] Deëmphasis1DNegative;

            public static Color[] HiContrast1DChannel1;
            public static Color[] HiContrast1DChannel2;
            public static Color[] HiContrast1DNegative;
        };

        #endregion

        /// <summary>
        /// Each value names a channel or channel pair together with which event counts are shown.
        /// NONE is last.
        /// </summary>
        public enum ChartEventMode
        {
            FAM_POSITIVES,
            FAM_POSITIVES_AND_NEGATIVES,
            FAM_POSITIVES_AND_NEGATIVES_AND_TOTAL,
            FAM_POSITIVES_AND_TOTAL,
            FAM_NEGATIVES,
            FAM_NEGATIVES_AND_TOTAL,
            VIC_POSITIVES,
            VIC_POSITIVES_AND_NEGATIVES,
            VIC_POSITIVES_AND_NEGATIVES_AND_TOTAL,
            VIC_POSITIVES_AND_TOTAL,
            VIC_NEGATIVES,
            VIC_NEGATIVES_AND_TOTAL,
            FAM_VIC_POSITIVES,
            FAM_VIC_POSITIVES_AND_TOTAL,
            FAM_VIC_NEGATIVES,
            FAM_VIC_NEGATIVES_AND_TOTAL,
            FAM_VIC_POSITIVES_AND_NEGATIVES,
            FAM_VIC_POSITIVES_AND_NEGATIVES_AND_TOTAL,
            TOTALS,
            NONE
        }
        /// <summary>
        /// Stays null until filled elsewhere. PosNegTotalCounts always has 12 slots, starting at
        /// zero.
        /// </summary>
        public static int[][,] IntensityMaps = null;
        public static int[] PosNegTotalCounts = new int[12];
        public static int[] maxIntensityLevels = null;

        /// <summary>
        /// One extra array level compared with the fields above. The two outer slots of
        /// OneChannelPosNegTotalCounts start null.
        /// </summary>
        public static int[][][,] OneChannelIntensityMaps = null;
        public static int[][] OneChannelPosNegTotalCounts = new int[2][];
        public static int[][] maxOneChannelIntensityLevels = null;

        /// <summary>
        /// Used as a pair of grid sizes held in X and Y. All three fields start at zero.
        /// </summary>
        public static Point IntensityMapRowsColumns = new Point(0, 0);
        public static double IntensityMapXInterval = 0;
        public static double IntensityMapYInterval = 0;


        /// <summary>
        /// Private, so it is visible only inside QSAnalyzeCharts.
        /// </summary>
        private enum ScaleType
        {
            CNV,
            RATIO,
            CONCENTRATION,
            NONE
        }

        public enum ScaleMode
        {
            AUTO_LINEAR,
            AUTO_LOGARITHMIC,
            MANUAL_LINEAR,
            /// <summary>
            /// The explicit 2 equals the implicit value of MANUAL_LINEAR. Numbering continues from
            /// here, so FIXED_LINEAR is 3 and FIXED_LOGARITHMIC is 4.
            /// </summary>
            MANUAL_LOGARITHMIC = 2,
            FIXED_LINEAR,
            FIXED_LOGARITHMIC,
        }

        public enum Y2ScaleMode
        {
            VIC_CONCENTRATION,
            CNV,
            RATIO,
        }

        /// <summary>
        /// These are public static fields rather than constants, so their values can be changed at
        /// run time.
        /// </summary>
        public static double DEFAULTQUANTITATION_MAXCONCENTRATION = 1000000;
        public static double DEFAULTQUANTITATION_MAXCOPYNUMBERVARIATION = 10000;
        public static double DEFAULTQUANTITATION_MAXRATIO = 10000;
        public static bool SkipReclustering = false;
    }

    /// <summary>
    /// Sets the background of a status cell from the WellView of its row.
    /// </summary>
    [ToolboxItem(true)]
    [System.ComponentModel.Browsable(true)]
    public class StatusRendererWellView : BrightIdeasSoftware.BaseRenderer
    {
        protected override Color GetBackgroundColor()
        {
            // A disabled list shows the control color and skips every row check below.
            if (!this.ListView.Enabled)
                return SystemColors.Control;

            if (this.RowObject != null && this.RowObject is WellView)
            {
                WellView rowDataWellView = this.RowObject as WellView;
                // Wells whose name starts with "M" get no status color and fall through to the
                // base color.
                if (!rowDataWellView.Well.StartsWith("M"))
                {
                    // Any nonzero status bit gives violet when Status is exactly "CHECK" and
                    // yellow otherwise. Zero bits give light green.
                    if (rowDataWellView.StatusBits != 0)
                    {
                        if (rowDataWellView.Status == "CHECK")
                            return Color.Violet;
                        else
                            return Color.Yellow; // error condition
                    }
                    else
                    {
                        return Color.LightGreen;
                    }
                }
            }
            // Reached for null rows, rows that are not WellView, and wells whose name starts with
            // "M".
            return base.GetBackgroundColor();
        }

        /// <summary>
        /// Text color is fixed and does not depend on the row or on the enabled state.
        /// </summary>
        protected override Color GetForegroundColor()
        {
            return SystemColors.WindowText;
        }
    }

    [ToolboxItem(true)]
    [System.ComponentModel.Browsable(true)]
    public class ConcentrationRendererWellView : BrightIdeasSoftware.BaseRenderer
    {
        /// <summary>
        /// The background is always drawn. The text is drawn only when Conc holds something other
        /// than whitespace, so an empty value leaves a blank cell.
        /// </summary>
        public override void Render(Graphics g, Rectangle r)
        {
            DrawBackground(g, r);
            if (this.RowObject != null && this.RowObject is WellView)
            {
                WellView rowDataWellView = this.RowObject as WellView;
                if (!string.IsNullOrWhiteSpace(rowDataWellView.Conc))
                {
                    using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap))
                    {
                    format.LineAlignment = StringAlignment.Center;
                    format.Trimming = StringTrimming.EllipsisCharacter;
                    format.Alignment = StringAlignment.Near;
                    // The two literal labels are drawn in a regular font, and any other value is
                    // drawn bold.
                    if ((rowDataWellView.Conc == "No Call") || (rowDataWellView.Conc == "Blank"))
                    {
                        // The size scales with MainForm.scaleRatioY, so a ratio of 1.25 gives 15
                        // points. The font and the StringFormat are disposed by their using
                        // blocks.
                        using (Font font = new Font("Arial", 12 * MainForm.scaleRatioY, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))))
                        {
                            g.DrawString(rowDataWellView.Conc, font, this.TextBrush, r, format);
                        }
                    }
                    else
                    {
                        // Regular has the value 0, so an auto-classified value is plain bold and
                        // any other value is bold italic.
                        using (Font font = new Font("Arial", 12 * MainForm.scaleRatioY, FontStyle.Bold | (rowDataWellView.IsAutoClassified ? FontStyle.Regular : FontStyle.Italic), GraphicsUnit.Point, ((byte)(0))))
                        {
                            g.DrawString(rowDataWellView.Conc, font, this.TextBrush, r, format);
                        }
                    }
                    }
                }
            }
        }
    }
}

/*
 * Describes one experiment: its type, name, display colours, a small icon image, assay numbers and
 * a set of parallel per-well lists. The icon is a 15-pixel square showing one character for the
 * type; the instance CreateExperimentBitmap maps Type to that character, the string overload maps
 * it back to a type, and the type overload draws it. AddWellInfoToExperiment appends one entry to
 * each per-well list for a well of this experiment, so index i in every list describes the same
 * well. Both constructors leave those lists null, so they must be assigned before wells are added.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ZenraBex {
    /// <summary>
    /// Create an experiment with the below attributes for BusinessEntities module
    /// </summary>
    public class Experiment
    {
        /// <summary>
        /// None is -1, so AbsoluteQuantitation is 0 and the remaining members count up from there.
        /// </summary>
        public enum ExperimentType
        {
            None=-1,
            AbsoluteQuantitation,
            CopyNumberVariation,
            RareEventDetection,
            Ratio,
            Ratio2,
            ColorCalibration,
            ControlCell,
            NoTemplateControl,
            Phenotype
        }
        public ExperimentType Type;
        public string Name;
        public Color ForegroundColor;
        public Color BackgroundColor;
        public Image Image;
        public string Comments;
        /// <summary>
        /// Wells and every list declared below it through Negatives are filled in step by
        /// AddWellInfoToExperiment, one entry per accepted well.
        /// </summary>
        public List<Well> Wells;
        public List<Point> WellPositions;
        public List<string> WellNamePositions;
        public List<string> FAMTargetTypes;
        public List<string> VICTargetTypes;
        public List<string> TargetNames;
        public List<string> Dyes;
        public List<string> SampleNames;
        public List<string> Concentrations;
        public List<string> Positives;
        public List<string> Negatives;
        /// <summary>
        /// Stays null unless a volume is passed to the constructor.
        /// </summary>
        public float? ReactionVolume;
        public float DilutionFactor;
        public float ReferenceCopyNumber;
        public float TargetCopyNumber;
        public float ReferenceAssayNumber;
        public float TargetAssayNumber;
        /// <summary>
        /// Returns the KnownColor names whose enum value is above 27, in the order Enum.GetNames
        /// gives them.
        /// </summary>
        List<string> GetColors()
        {
            List<string> colors = new List<string>();
            string[] names = Enum.GetNames( typeof( KnownColor ) );
            foreach( string name in names )
            {
                KnownColor kc = (KnownColor)Enum.Parse( typeof( KnownColor ), name );
                if( (int)kc > 27 )
                {
                    colors.Add( name );
                }
            }
            return colors;
        }
        /// <summary>
        /// A fixed palette of dark colours; ContrastingForegroundColors below lists light ones.
        /// </summary>
        public static List<Color> ContrastingBackgroundColors = new List<Color>()
        {    Color.Maroon ,    Color.Indigo,    Color.Navy,    Color.DimGray,
             Color.SaddleBrown,  Color.DarkGreen,  Color.Blue,    Color.Purple,
             Color.Firebrick,     Color.DarkSlateBlue,  Color.Brown,   Color.Green ,
             Color.OrangeRed ,   Color.Olive,   Color.SlateBlue,   Color.Crimson,
              Color.Peru,     Color.SeaGreen,   Color.BlueViolet,   Color.Teal,
               Color.MediumVioletRed,  Color.Sienna, Color.DarkSlateGray ,  Color.DarkGoldenrod,
               Color.SteelBlue,      Color.DarkKhaki,    Color.SlateBlue,   Color.MediumOrchid,
             Color.PaleVioletRed,  Color.Gray,   Color.Chocolate,   Color.ForestGreen,
            Color.CadetBlue,     Color.Orchid,   Color.RoyalBlue
        };
        public static List<Color> ContrastingForegroundColors = new List<Color>()
        {
            Color.White,   Color.Yellow,   Color.Gold,  Color.PaleGoldenrod,
        };
        static List<Experiment> AllExperiments = new List<Experiment>();
        /// <summary>
        /// Copy and assay numbers default to 2, 1, 1 and 1 and the dilution factor to 1. Image is
        /// built last, after Type and both colours are set, because the icon is drawn from them.
        /// </summary>
        public Experiment(string name,
            Experiment.ExperimentType type, string comment, Color foreColor, Color backColor,
            float referenceCopyNumber = 2f, float targetCopyNumber = 1f,
            float referenceAssayNumber = 1f, float targetAssayNumber = 1f,
            float? reactionVolume = null, float dilutionFactor = 1)
        {
            Name = name;
            Type = type;
            Comments = comment;
            ForegroundColor = foreColor;
            BackgroundColor = backColor;
            Wells = null;
            WellPositions = null;
            WellNamePositions = null;
            FAMTargetTypes = null;
            VICTargetTypes = null;
            TargetNames = null;
            Dyes = null;
            Concentrations = null;
            ReactionVolume = reactionVolume;
            DilutionFactor = dilutionFactor;
            ReferenceCopyNumber = referenceCopyNumber;
            TargetCopyNumber = targetCopyNumber;
            ReferenceAssayNumber = referenceAssayNumber;
            TargetAssayNumber = targetAssayNumber;
            Image = CreateExperimentBitmap();
        }
        /// <summary>
        /// Sets the same numeric defaults as the other constructor but builds no Image; call
        /// UpdateExperimentBitmap once Type and the colours are set.
        /// </summary>
        public Experiment()
        {
            ReferenceCopyNumber = 2f;
            TargetCopyNumber = 1f;
            ReferenceAssayNumber = 1f;
            TargetAssayNumber = 1f;
            DilutionFactor = 1f;
            ReactionVolume = null;
        }
        /// <summary>
        /// Redraws Image from the current Type and colours; needed after changing either, since
        /// assigning those fields does not refresh Image.
        /// </summary>
        public void UpdateExperimentBitmap()
        {
            Image = CreateExperimentBitmap();
        }
      /// <summary>
      /// Draws b stretched onto a new nWidth by nHeight bitmap; b is not disposed, and the caller
      /// owns both bitmaps.
      /// </summary>
      public static Bitmap ResizeBitmap(Bitmap b, int nWidth, int nHeight)
        {
            Bitmap result = new Bitmap( nWidth, nHeight );
            using( Graphics g = Graphics.FromImage( result ) )
            {
                g.DrawImage( b, 0, 0, nWidth, nHeight );
            }
            return result;
        }
      /// <summary>
      /// Accepts either the one-character code or the long label; any other string yields the
      /// AbsoluteQuantitation icon. "%" and "Percentage" map to Ratio, while "P" and "Ratio" map to
      /// Ratio2.
      /// </summary>
      public static Bitmap CreateExperimentBitmap( string s, Color fgColor, Color bgColor, int Opacity=255 )
      {
          Experiment.ExperimentType type = Experiment.ExperimentType.AbsoluteQuantitation;
          switch( s )
          {
              case "A":
              case "Absolute Quantification":
                  type = Experiment.ExperimentType.AbsoluteQuantitation;
                  break;
              case "C":
              case "Copy Number Variation":
                  type = Experiment.ExperimentType.CopyNumberVariation;
                  break;
              case "R":
              case "Rare Event Detection":
                  type = Experiment.ExperimentType.RareEventDetection;
                  break;
              case "%":
              case "Percentage":
                  type = Experiment.ExperimentType.Ratio;
                  break;
              case "P":
              case "Ratio":
                  type = Experiment.ExperimentType.Ratio2;
                  break;
          }
          return( CreateExperimentBitmap( type, fgColor, bgColor, Opacity ) );
      }
      /// <summary>
      /// None and the types after Ratio2 have no case of their own and are drawn as "A". The
      /// character is drawn in bold Microsoft Sans Serif at 10 points times the main form's
      /// ScaleRatioY.
      /// </summary>
      public static Bitmap CreateExperimentBitmap( Experiment.ExperimentType type, Color fgColor, Color bgColor, int opacityValue = 255 )
        {
            string s = "A";
            switch (type)
            {
                case Experiment.ExperimentType.None:
                case Experiment.ExperimentType.AbsoluteQuantitation:
                    s = "A";
                    break;
                case Experiment.ExperimentType.CopyNumberVariation:
                    s = "C";
                    break;
                case Experiment.ExperimentType.RareEventDetection:
                    s = "R";
                    break;
                case Experiment.ExperimentType.Ratio:
                    s = "%";
                    break;
                case Experiment.ExperimentType.Ratio2:
                    s = "P";
                    break;
            }
            float width = 15;
            float height = 15;
            float fontSize = 10;
            Bitmap b = new Bitmap( (int)width, (int)height );
            Graphics g = Graphics.FromImage( b );
            g.CompositingQuality = CompositingQuality.HighQuality;
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            // Clears with bgColor before its alpha is replaced below, so this uses the caller's
            // original alpha.
            g.Clear( bgColor );
            Font f = new Font( "Microsoft Sans Serif", AmbientContext.MainForm.QSMainForm.ScaleRatioY * fontSize, FontStyle.Bold );
            byte g1, b1, r1, a1;
            g1 = fgColor.G; b1 = fgColor.B; r1 = fgColor.R; a1 = fgColor.A;
            // Both colours keep their RGB but take opacityValue as alpha, e.g. 128 makes them half
            // transparent.
            fgColor = Color.FromArgb(opacityValue, r1, g1, b1);
            g1 = bgColor.G; b1 = bgColor.B; r1 = bgColor.R; a1 = bgColor.A;
            bgColor = Color.FromArgb( opacityValue, r1, g1, b1 );
            SolidBrush fgSB = new SolidBrush( fgColor );
            SolidBrush bgSB = new SolidBrush( bgColor );
            float x = 0f;
            float y = 0f;
            StringFormat sf = new StringFormat();
            sf.FormatFlags = StringFormatFlags.FitBlackBox;
            RectangleF r = new RectangleF( x, y, width, height );
            // The gradient runs from white to white, so this first fill paints the square plain
            // white; the background fill then blends over it, so an opacity below 255 lightens the
            // background toward white.
            LinearGradientBrush lgb = new LinearGradientBrush( r, Color.White, Color.White,
                                                  LinearGradientMode.ForwardDiagonal );
            g.FillRectangle( lgb, r );
            g.FillRectangle( bgSB, r );
            g.DrawString( s, f, fgSB, r, sf );
            // Every GDI object made here is disposed except the bitmap, which the caller receives
            // and owns.
            f.Dispose();
            fgSB.Dispose();
            lgb.Dispose();
            bgSB.Dispose();
            sf.Dispose();
            g.Dispose();
            return( b );
        }
      /// <summary>
      /// None and the types after Ratio2 keep "A"; the string overload then maps the character back
      /// to a type and draws at full opacity.
      /// </summary>
      public Bitmap CreateExperimentBitmap()
      {
          string s = "A";
          switch( Type )
          {
              case Experiment.ExperimentType.None:
              case Experiment.ExperimentType.AbsoluteQuantitation:
                  s = "A";
                  break;
              case Experiment.ExperimentType.CopyNumberVariation:
                  s = "C";
                  break;
              case Experiment.ExperimentType.RareEventDetection:
                  s = "R";
                  break;
              case Experiment.ExperimentType.Ratio:
                  s = "%";
                  break;
              case Experiment.ExperimentType.Ratio2:
                  s = "P";
                  break;
          }
          return( CreateExperimentBitmap( s, ForegroundColor, BackgroundColor ) );
      }
      /// <summary>
      /// Only a well whose ExperimentName equals Name is added; its two assay types are indexed 0
      /// for FAM and 1 for VIC, matching the Dyes entries. The well is taken when either type is
      /// negative control, positive control, reference or unknown; if neither is, nothing is
      /// appended.
      /// </summary>
      public void AddWellInfoToExperiment(Well w)
        {
            if (w.ExperimentName == Name)
            {
                // FixedLabel is turned into an integer and then into a row and column Point for
                // WellPositions.
                int wellPosition = Well.ConvertToInt(w.FixedLabel);
                // Both dyes recognised: Positives, Negatives, TargetNames and Concentrations hold
                // the two values joined by a comma, FAM first, e.g. positives 12 and 7 give
                // "12,7".
                if ((w.AssayType[0] == Well.Type_NegativeControl || w.AssayType[0] == Well.Type_PositiveControl ||
                    w.AssayType[0] == Well.Type_Reference || w.AssayType[0] == Well.Type_Unknown) &&
                    (w.AssayType[1] == Well.Type_NegativeControl || w.AssayType[1] == Well.Type_PositiveControl ||
                    w.AssayType[1] == Well.Type_Reference || w.AssayType[1] == Well.Type_Unknown))
                {
                    // Each branch appends exactly one entry to every per-well list, keeping the
                    // lists index-aligned; a branch that skipped one would put later wells out of
                    // step.
                    Wells.Add(w);
                    WellNamePositions.Add(w.FixedLabel);
                    WellPositions.Add(Well.ConvertToRowColumn(wellPosition));
                    FAMTargetTypes.Add(w.AssayType[0]);
                    VICTargetTypes.Add(w.AssayType[1]);
                    Dyes.Add("FAM,VIC");
                    SampleNames.Add(w.SampleName);
                    Positives.Add(w.Positives[0].ToString()+","+w.Positives[1].ToString());
                    Negatives.Add(w.Negatives[0].ToString()+","+w.Negatives[1].ToString());
                    TargetNames.Add(w.AssayTarget[0]+","+w.AssayTarget[1]);
                    // Values are cast to float and printed with at most two decimals, e.g. 1.25
                    // gives "1.25" and 2.0 gives "2"; when only one dye has a value it stands
                    // alone, and with neither the entry is "none".
                    if (w.Concentration[0].HasValue && w.Concentration[1].HasValue)
                    {
                        Concentrations.Add(((float)w.Concentration[0].Value).ToString("0.##")+","+((float)w.Concentration[1].Value).ToString("0.##"));
                    }
                    else if (w.Concentration[0].HasValue)
                    {
                        Concentrations.Add(((float)w.Concentration[0].Value).ToString("0.##"));
                    }
                    else if (w.Concentration[1].HasValue)
                    {
                        Concentrations.Add(((float)w.Concentration[1].Value).ToString("0.##"));
                    }
                    else
                    {
                        Concentrations.Add("none");
                    }
                    // Overwritten by every accepted well, so the last well added sets the
                    // experiment's ReferenceCopyNumber.
                    ReferenceCopyNumber = w.ReferenceCopyNumber;
                }
                else if (w.AssayType[0] == Well.Type_NegativeControl || w.AssayType[0] == Well.Type_PositiveControl ||
                    w.AssayType[0] == Well.Type_Reference || w.AssayType[0] == Well.Type_Unknown)
                {
                    // Only FAM recognised: just the index-0 values are stored, though
                    // VICTargetTypes still records the VIC type.
                    Wells.Add(w);
                    WellNamePositions.Add(w.FixedLabel);
                    WellPositions.Add(Well.ConvertToRowColumn(wellPosition));
                    FAMTargetTypes.Add(w.AssayType[0]);
                    VICTargetTypes.Add(w.AssayType[1]);
                    Dyes.Add("FAM");
                    SampleNames.Add(w.SampleName);
                    Positives.Add(w.Positives[0].ToString());
                    Negatives.Add(w.Negatives[0].ToString());
                    if (w.Concentration[0].HasValue)
                    {
                        Concentrations.Add(((float)w.Concentration[0].Value).ToString("0.##"));
                    }
                    else
                    {
                        Concentrations.Add("none");
                    }
                    TargetNames.Add(w.AssayTarget[0]);
                    ReferenceCopyNumber = w.ReferenceCopyNumber;
                }
                else if (w.AssayType[1] == Well.Type_NegativeControl || w.AssayType[1] == Well.Type_PositiveControl ||
                    w.AssayType[1] == Well.Type_Reference || w.AssayType[1] == Well.Type_Unknown)
                {
                    // Only VIC recognised: the index-1 values are stored and Dyes records "VIC".
                    Wells.Add(w);
                    WellNamePositions.Add(w.FixedLabel);
                    WellPositions.Add(Well.ConvertToRowColumn(wellPosition));
                    FAMTargetTypes.Add(w.AssayType[0]);
                    VICTargetTypes.Add(w.AssayType[1]);
                    SampleNames.Add(w.SampleName);
                    Positives.Add(w.Positives[1].ToString());
                    Negatives.Add(w.Negatives[1].ToString());
                    Dyes.Add("VIC");
                    if (w.Concentration[1].HasValue)
                    {
                        Concentrations.Add(((float)w.Concentration[1].Value).ToString("0.##"));
                    }
                    else
                    {
                        Concentrations.Add("none");
                    }
                    TargetNames.Add(w.AssayTarget[1]);
                    ReferenceCopyNumber = w.ReferenceCopyNumber;
                }
            }
        }
    }
}

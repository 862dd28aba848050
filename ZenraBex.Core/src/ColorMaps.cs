using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;



namespace ZenraBex
{
    public class ColorMaps
    {
        public enum ClusterType { NegNeg, NegPos, PosNeg, PosPos };
        public enum ColorMapType { RainDeëmphasis1D, RainDeëmphasis2D, OldHiContrast1D, OldHiContrast2D, OldHeatMap1D, OldHeatMap2D };

        Dictionary<ColorMapType, ColorScheme> colorMapDictionary = new Dictionary<ColorMapType, ColorScheme>();

        /// <summary>
        /// This nested type holds Color values. The XML-serialised scheme in ColorSchemeIO.cs is a
        /// separate type that stores colours as strings.
        /// </summary>
        public class ColorScheme
        {
            public Color BackgroundColor { get; set; }
            public Color[] NegNegMap { get; set; }
            public Color[] NegPosMap { get; set; }
            public Color[] PosNegMap { get; set; }
            public Color[] PosPosMap { get; set; }

            /// <summary>
            /// Generates a map (gradient) from one color to another.
            /// </summary>
            /// <param name="numberOfGradations">The number of gradations to create that will be allocated in an array. Minimum 1.</param>
            /// <param name="color0">The beginning color in the map array.</param>
            /// <param name="colorN">The end color in the map array.</param>
            /// <param name="aScaler">A function that scales the alpha value.</param>
            /// <param name="rScaler">A function that scales the red value.</param>
            /// <param name="gScaler">A function that scales the green value.</param>
            /// <param name="bScaler">A function that scales the blue value.</param>
            /// <returns>An array of colors, from color0 to colorN, with number of elements as defined by numberOfGradations.</returns>
            public static Color[] GenerateMap(int numberOfGradations, Color color0, Color colorN, Func<int, int> aScaler, Func<int, int> rScaler, Func<int, int> gScaler, Func<int, int> bScaler)
            {
                // At least one element is required, because element 0 is always color0.
                if (numberOfGradations < 1)
                    throw new ArgumentOutOfRangeException();
                Color[] result = new Color[numberOfGradations];

                result[0] = color0;

                // Returns a clamp to the range between the two endpoints, whichever is larger.
                // With endpoints 200 and 50, 250 becomes 200 and 10 becomes 50.
                Func<int, int, Func<int, int>> boundProducer = (p, q) =>
                {
                    if (p > q)
                        return x => Math.Min(Math.Max(x, q), p);
                    else
                        return x => Math.Min(Math.Max(x, p), q);
                };

                Func<int, int> aBounder = boundProducer((int)color0.A, (int)colorN.A);
                Func<int, int> rBounder = boundProducer((int)color0.R, (int)colorN.R);
                Func<int, int> gBounder = boundProducer((int)color0.G, (int)colorN.G);
                Func<int, int> bBounder = boundProducer((int)color0.B, (int)colorN.B);

                // Each channel is scaled, then clamped between color0 and colorN. This also keeps
                // values within 0–255, so Color.FromArgb does not throw.
                Func<int, int> aChain = x => aBounder(aScaler(x));
                Func<int, int> rChain = x => rBounder(rScaler(x));
                Func<int, int> gChain = x => gBounder(gScaler(x));
                Func<int, int> bChain = x => bBounder(bScaler(x));

                // Each scaler receives the previous element's channel. With r => r + 10 from R 0
                // to R 50 over 8 gradations, the reds are 0, 10, 20, 30, 40, 50, 50, 50. A channel
                // that reaches the end value stays there, and colorN is reached only if the
                // scalers get there in time.
                Func<Color, Func<int, int>, Func<int, int>, Func<int, int>, Func<int, int>, Color> scalerHelper = (c, a, r, g, b) =>
                    Color.FromArgb(a(c.A), r(c.R), g(c.G), b(c.B));

                // Generate nth element as the incremented or decremented value of the
                // predecessor element.
                for (int i = 1; i < numberOfGradations; ++i)
                    result[i] = scalerHelper(result[i - 1], aChain, rChain, gChain, bChain);

                return result;
            }
        }
    }
}

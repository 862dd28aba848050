using System;

namespace ZenraBex
{
    public static class MathHelper
    {
        /// <summary>value rounded to the given number of significant figures (0 and non-finite values unchanged).</summary>
        public static double RoundToSignificantFigures(double value, int digits)
        {
            if (value == 0 || double.IsNaN(value) || double.IsInfinity(value))
                return value;
            double scale = Math.Pow(10, Math.Floor(Math.Log10(Math.Abs(value))) + 1 - digits);
            return Math.Round(value / scale, MidpointRounding.AwayFromZero) * scale;
        }

        /// <summary>
        /// Row-major product of a (aRows x aCols) and b (bRows x bCols); rows and cols give the
        /// result's shape. Returns null when the inner sizes differ.
        /// </summary>
        public static float[] MatrixMultiply(float[] a, int aRows, int aCols, float[] b, int bRows, int bCols, out int rows, out int cols)
        {
            rows = aRows;
            cols = bCols;
            if (aCols != bRows)
                return null;
            float[] r = new float[aRows * bCols];
            for (int i = 0; i < aRows; i++)
                for (int j = 0; j < bCols; j++)
                    for (int k = 0; k < aCols; k++)
                        r[i * bCols + j] += a[i * aCols + k] * b[k * bCols + j];
            return r;
        }
    }

    public static class DisplayHelper
    {
        /// <summary>
        /// Text of value rounded to the given significant figures, in fixed-point notation with no
        /// more decimals than those figures need; "" for no value or NaN.
        /// </summary>
        public static string RoundToSignificantFiguresForDisplay(double? value, int digits)
        {
            if (!value.HasValue || double.IsNaN(value.Value))
                return string.Empty;
            double v = MathHelper.RoundToSignificantFigures(value.Value, digits);
            if (v == 0 || double.IsInfinity(v))
                return v.ToString();
            int decimals = Math.Max(0, digits - 1 - (int)Math.Floor(Math.Log10(Math.Abs(v))));
            // No trailing zeros: whole numbers read back as whole numbers (the setup CSV import parses them as such).
            return v.ToString("0." + new string('#', Math.Min(decimals, 15)));
        }
    }
}

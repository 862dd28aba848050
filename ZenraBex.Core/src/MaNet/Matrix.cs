/*
 * Holds a rectangular matrix as an array of row arrays and offers scaling and matrix
 * multiplication. Each operation allocates fresh rows and returns a new Matrix, so neither operand
 * is changed.
 */
namespace ZenraBex.MaNet
{
    /// <summary>
    /// Dense matrix of doubles held as rows (Array[row][column]).
    /// </summary>
    public class Matrix
    {
        public double[][] Array { get; private set; }
        public int RowCount { get { return Array.Length; } }
        /// <summary>
        /// The column count comes from the first row only, so every row is expected to have the
        /// same length; an empty matrix has 0 columns.
        /// </summary>
        public int ColumnCount { get { return Array.Length == 0 ? 0 : Array[0].Length; } }

        public Matrix(double[][] array)
        {
            // The row arrays are kept by reference as passed in, so later changes to them show
            // through this Matrix.
            Array = array;
        }

        /// <summary>Each element multiplied by s.</summary>
        public Matrix Times(double s)
        {
            var c = new double[RowCount][];
            for (int i = 0; i < RowCount; i++)
            {
                c[i] = new double[ColumnCount];
                for (int j = 0; j < ColumnCount; j++) c[i][j] = Array[i][j] * s;
            }
            return new Matrix(c);
        }

        /// <summary>Matrix product this * b.</summary>
        public Matrix Times(Matrix b)
        {
            // Example: a 2x3 times a 3x4 passes this check and gives a 2x4; a 2x3 times a 2x3
            // throws.
            if (b.RowCount != ColumnCount) throw new System.ArgumentException("Matrix inner dimensions must agree.");
            var c = new double[RowCount][];
            for (int i = 0; i < RowCount; i++)
            {
                c[i] = new double[b.ColumnCount];
                for (int j = 0; j < b.ColumnCount; j++)
                {
                    double s = 0;
                    // Element (i, j) is the dot product of row i of this matrix with column j of
                    // b.
                    for (int k = 0; k < ColumnCount; k++) s += Array[i][k] * b.Array[k][j];
                    c[i][j] = s;
                }
            }
            return new Matrix(c);
        }
    }
}

/*
 * Wraps a 2x2 color compensation matrix, stored as four floats in row-major order, together with
 * an optional dye set. The constructor either copies the caller's array or replaces it with the
 * product of that array and the dye set's calibration factor matrix. Derived values (determinant,
 * validity, selection mask) are computed from the stored array on each read. Equality and hashing
 * combine the dye set with an element-wise comparison of the four entries.
 */
using System;
using System.Collections.Generic;

namespace ZenraBex
{
    public class ColorCompensationMatrix : IEquatable<ColorCompensationMatrix>
    {
        #region Private variables

        /// <summary>
        /// Row-major layout: [0]=a, [1]=b, [2]=c, [3]=d for the matrix [[a,b],[c,d]].
        /// </summary>
        private float[] _matrix = new float[4];
        private DyeSet _dyeSet;

        private static float[] _identityMatrix;

        #endregion

        /// <summary>
        /// The index i*2+i selects the diagonal, positions 0 and 3, giving the identity matrix
        /// [1,0,0,1].
        /// </summary>
        static ColorCompensationMatrix() {
            _identityMatrix = new float[4];

            for (int i = 0; i < 2; ++i)
                _identityMatrix[i * 2 + i] = 1f;
        }

        /// <summary>
        /// The matrix argument must be non-null and have exactly 4 elements. With scaleMatrix set,
        /// dyeSet is dereferenced, so it must be non-null in that case.
        /// </summary>
        public ColorCompensationMatrix(DyeSet dyeSet, float[] matrix, bool scaleMatrix = false)
        {
            if (matrix == null)
                throw new ArgumentNullException("matrix");

            if (matrix.Length != _matrix.Length)
                throw new ArgumentException(string.Format("The length of the array must be {0}.", _matrix.Length), "matrix");

            if (scaleMatrix)
            {
                int temp1, temp2;
                // Multiplies the caller's 2x2 matrix by the dye set's 2x2 factor matrix. The
                // output dimension values are not used.
                _matrix = MathHelper.MatrixMultiply(matrix, 2, 2, dyeSet.SkinlessCalibrationFactorMatrix, 2, 2, out temp1, out temp2);
            }
            else
            {
                // Copies the values so that later changes to the caller's array do not affect this
                // instance.
                Array.Copy(matrix, _matrix, _matrix.Length);
            }

            _dyeSet = dyeSet;
        }

        /// <summary>
        /// Passes both equality and hashing to the instance overrides. A null x or obj causes a
        /// method call on null.
        /// </summary>
        public class MatricesMatch : EqualityComparer<ColorCompensationMatrix>
        {
            public override bool Equals(ColorCompensationMatrix x, ColorCompensationMatrix y)
            {
                return x.Equals(y);
            }

            public override int GetHashCode(ColorCompensationMatrix obj)
            {
                return obj.GetHashCode();
            }
        }

        /// <summary>
        /// The getter returns the internal array itself, and the setter stores the given reference
        /// without copying. Any edits made through either reference change this instance.
        /// </summary>
        public float[] Matrix { 
            get { return _matrix; }
            set {
                if (value == null)
                    throw new ArgumentNullException();
                _matrix = value; 
            }
        }

        public DyeSet DyeSet { get { return _dyeSet; } set { _dyeSet = value; } }

        /// <summary>
        /// A dye set's mask takes precedence. Without a dye set, the result is 16384 when all four
        /// entries equal the identity matrix exactly, and 32768 otherwise.
        /// </summary>
        public uint SelectedMask { 
            get {
                if (_dyeSet != null)
                    return _dyeSet.Mask;

                int i;

                for (i = 0; i < 4; ++i)
                {
                    if (_matrix[i] != _identityMatrix[i])
                        break;
                }

                if (i == 4)
                    return 16384u;

                return 32768u;
            }
        }

        /// <summary>
        /// Returns a new copy on each call, so callers cannot change the shared identity matrix
        /// used by SelectedMask.
        /// </summary>
        public static float[] IdentityMatrix
        {
            get
            {
                float[] temp = new float[_identityMatrix.Length];
                Array.Copy(_identityMatrix, temp, _identityMatrix.Length);
                return temp;
            }
        }

        /// <summary>
        /// Computed as ad − bc. For example, the identity matrix gives 1·1 − 0·0 = 1.
        /// </summary>
        public float Determinant { get { return _matrix[0] * _matrix[3] - _matrix[1] * _matrix[2]; } }

        /// <summary>
        /// The determinant must be strictly positive. For example, [0,1,1,0] has a determinant of
        /// −1 and is invalid, and a singular matrix (determinant 0) is also invalid.
        /// </summary>
        public bool IsValid { get { return Determinant > 0; } }

        #region Object overrides

        public static bool MatrixArraysMatch(float[] a, float[] b)
        {

            if (a.Length != 4 || b.Length != 4)
                throw new ArgumentException();
            return a[0] == b[0] && a[1] == b[1] && a[2] == b[2] && a[3] == b[3];

        }

        public bool Equals(ColorCompensationMatrix other)
        {
            // Compares dye sets with ==. Matrices are equal only if both are null, or if both are
            // non-null and all four floats are exactly equal.
            return this.DyeSet == other.DyeSet && ((Matrix == null && other.Matrix == null) ||
                (Matrix != null && other.Matrix != null && MatrixArraysMatch(this.Matrix, other.Matrix)));

        }

        public override bool Equals(object obj)
        {
            return obj is ColorCompensationMatrix && Equals(obj as ColorCompensationMatrix);
        }

        /// <summary>
        /// XORs the four element hashes. Equal matrices therefore always produce equal hashes,
        /// although reordered entries can collide.
        /// </summary>
        private int MatrixHashCode {
            get {
                if (Matrix != null)
                {
                    return Matrix[0].GetHashCode() ^ Matrix[1].GetHashCode() ^
                           Matrix[2].GetHashCode() ^ Matrix[3].GetHashCode();
                }
                return 0;
            }
        }

        private int DyeSetHashCode {
            get {
                if (this.DyeSet != null)
                {
                    return this.DyeSet.GetHashCode();
                }
                return 0;
            }
        }

        public override int GetHashCode()
        {
            // Combines the matrix and dye set hashes with XOR. A null dye set or null matrix
            // contributes 0.
            return MatrixHashCode ^ DyeSetHashCode;
        }



        #endregion
    }
}

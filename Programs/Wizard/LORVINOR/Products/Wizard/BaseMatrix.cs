/*
 * Holds a fixed-size grid of doubles, addressed column first, and checks the bounds of every read
 * and write made through At and Set.
 */
using System;

namespace LORVINOR.Products.Wizard
{
    public class BaseMatrix
    {
        protected double[,] storage;
        private int _rowCount;
        private int _coloumCount;

        public BaseMatrix(int column, int row)
        {
            this._rowCount = row;
            this._coloumCount = column;
            // The array is indexed [column, row] like the accessors, and every entry starts at 0.
            storage = new double[column, row];
        }

        /// <summary>
        /// Throws IndexOutOfRangeException for a negative index or for one at or beyond the count
        /// given to the constructor. For a 3-by-3 matrix, column 3 or row -1 throws, while (2, 2)
        /// passes.
        /// </summary>
        private void validyCheck(int column, int row)
        {
            if (row < 0 || column < 0)
                throw new IndexOutOfRangeException("PFMatrix, indices smaller 0");

            if (row >= _rowCount || column >= _coloumCount)
                throw new IndexOutOfRangeException("PFMatrix3x3, indices greater 2");
        }

        public double At(int column, int row)
        {
            validyCheck(column, row);
            return storage[column, row];
        }

        public void Set(int column, int row, double value)
        {
            validyCheck(column, row);
            storage[column, row] = value;
        }

        public int ColumnCount { get { return _coloumCount; } }
        public int RowCount { get { return _rowCount; } }

        /// <summary>
        /// Returns a new zero-filled matrix with the same column and row counts; the values are not
        /// copied. Subclasses may override it.
        /// </summary>
        public virtual BaseMatrix Create()
        {
            return new BaseMatrix(_coloumCount, _rowCount);
        }
    }
}

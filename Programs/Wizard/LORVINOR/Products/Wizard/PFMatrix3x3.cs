namespace LORVINOR.Products.Wizard
{
    //3x3 matrix
    public class PFMatrix3x3 : BaseMatrix
    {
        private const int _rowCount = 3;
        private const int _coloumCount = 3;

        //default constructor initializes a 3x3 matrix
        public PFMatrix3x3()
            : base(_rowCount, _coloumCount)
        { 
        }

        //access operator to access the matrix
        public double this[int column, int row]
        {
            get
            {
                return this.At(column, row);
            }
            set
            {
                this.Set(column, row, value);
            }
        }

        //matrix multiplication. A must be of the same type as matrix
        //B is a 3x3 matrix
        public T Multiply<T>(T matrix) where T : BaseMatrix
        {
            T returnMatrix = matrix.Create() as T;
            double storedValue;
            for (int ac = 0; ac < matrix.ColumnCount; ac++ )
            for (int i = 0; i < matrix.RowCount; i++)
            {
                for (int j = 0; j < this.ColumnCount; j++)
                {
                    // Accumulates into the new result, which relies on Create() returning zeros.
                    storedValue = returnMatrix.At(ac, i);
                    storedValue += this[j, i] * matrix.At(ac, j);
                    returnMatrix.Set(ac, i, storedValue);
                }
            }
            return returnMatrix;
        }

        //abstract class implementation of create for matrix...
        public override BaseMatrix Create()
        {
            return new PFMatrix3x3();
        }
    }
}

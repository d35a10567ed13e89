using System.Linq;
using System.Drawing;
using LORVINOR.Types;

namespace LORVINOR.Products.Wizard
{
    //matrix building a 2d point
    public class PFVector3x1 : BaseMatrix
    {
        private const int _rowCount = 3;
        private const int _coloumCount = 1;

        //default constructor
        public PFVector3x1()
            : base(_coloumCount, _rowCount)
        { }

        //constructor for building a vectro using 2d point
        public PFVector3x1(PointF input)
            :base(_coloumCount, _rowCount)
        {
            // Homogeneous vector (x, y, 1) so the 3x3 matrix can apply translation.
            storage[0, 0] = input.X;
            storage[0, 1] = input.Y;
            storage[0, 2] = 1;
        }

        //constructor for building a vector using a 3d point
        public PFVector3x1(Point3D input)
            : base(_coloumCount, _rowCount)
        {
            storage[0, 0] = input.X;
            // World Z goes into the second slot, so the vector lives in the X/Z plane.
            storage[0, 1] = input.Z;
            storage[0, 2] = 1;
        }

        //obtain a point value from vector
        public double this[int row]
        {
            get
            {
                return this.At(0, row);
            }
            set
            {
                this.Set(0, row, value);
            }
        }

        //get the 2d point from the vector. May be different between setting and getting 
        //point.. 
        public PointF Point2D
        {
            get
            {
                //get the ommogene part of the vector
                float ommogenePart=(float)storage[0, 2];

                //convert the other values to the full part
                return new PointF((float)(storage[0, 0]/ommogenePart),(float)(storage[0, 1]/ommogenePart));
            }
            set
            {
                //build matrix with ommogene coordinate 1
                storage[0, 0] = value.X;
                storage[0, 1] = value.Y;
                storage[0, 2] = 1;
            }
        }
        public override BaseMatrix Create()
        {
            //return ne instance of a 2D vector matrix
            return new PFVector3x1();
        }
    }
}

using System;
using System.Linq;
using LORVINOR.Foundation.Controls.Xml;
using LORVINOR.Foundation.Protocol.Xml;
using LORVINOR.Foundation.Protocol.Xml.Vsx;
using System.Drawing;
using LORVINOR.Types;

namespace LORVINOR.Products.Wizard
{
	/// <summary>
	/// Rates how much of a detected line lies inside the teach ROI, as a whole percentage.
	/// </summary>
	public class LineCompletnessCalculator
	{
		private PFMatrix3x3 _transformMatrix;
		private ControlDiagramROI _teachROI;
		/// <summary>
		/// Upper bound for image Y rows; the ROI's image span is clamped to this.
		/// </summary>
		private const int _maxPixelCount = 480;

		//initialize identity matrix an the ROI with max values
		private void initIdentityMatrix(out PFMatrix3x3 mat)
		{
			mat = new PFMatrix3x3();
			mat[0, 0] = 1;
			mat[1, 1] = 1;
			mat[2, 2] = 1;
			// Default ROI spans the widest world range but is hidden, so calcMaxPointCount falls
			// back to the full 0..480 range until a visible ROI is assigned.
			_teachROI = new ControlDiagramROI(ElementFactory.createElement(ParameterTypes.SET_DIAGRAMROI) as ElementDiagramRoi);
			_teachROI.SetWorldCoordinate(0, new PointF(-int.MaxValue, (int.MaxValue)));
			_teachROI.SetWorldCoordinate(2, new PointF(int.MaxValue, 0));
			_teachROI.Visible = false;
		}
		
		//default constructor
		public LineCompletnessCalculator()
		{
			initIdentityMatrix(out _transformMatrix);
		}

		//constructor with istance of transformation matrix. If it is null, the identity matrix is used.
		public LineCompletnessCalculator(PFMatrix3x3 transformationMatrix)
		{
			// Identity is set first so a null argument still leaves a usable matrix and default
			// ROI.
			initIdentityMatrix(out _transformMatrix);
			if (transformationMatrix != null)
			{
				_transformMatrix = transformationMatrix;
			}
		}

		public ControlDiagramROI TeachROI
		{
			set
			{
				// Null is ignored, keeping the previous ROI rather than clearing it.
				if (value != null)
				{
					_teachROI = value;
				}
			}
		}

		/// <summary>
		/// Projects the ROI corners into image space to find the Y rows they cover, clamped to [0,
		/// 480].
		/// </summary>
		private void calcMaxPointCount(ControlDiagramROI roi,out int minOut,out int maxOut)
		{
			double smallestImageY=float.MaxValue ;
			double biggestImageY=float.MinValue;

			PFVector3x1 worldVector, imageVector;
			if (roi != null && roi.Visible)
			{
				// Iterates the stored _teachROI, not the roi argument; the argument only decides
				// visibility.
				foreach (PointF PKLeftUpper in _teachROI.WorldCoordinates)
				{
					worldVector = new PFVector3x1(PKLeftUpper);

					imageVector = _transformMatrix.Multiply(worldVector);
					//get image coordinates from absolute coordinates
					if (imageVector.Point2D.Y < smallestImageY)
					{
                        smallestImageY = imageVector.Point2D.Y;
					}
					if (imageVector.Point2D.Y > biggestImageY)
					{
						biggestImageY = imageVector.Point2D.Y;
					}
                }
				
				// Rounds to nearest, e.g. 12.6 becomes 13.
				minOut = Math.Max((int)(smallestImageY + 0.5f), 0);
                maxOut = Math.Min((int)(biggestImageY + 0.5f), _maxPixelCount);
			}
			else
			{
				//use max value
				minOut = 0;
				maxOut = _maxPixelCount;
			}
		}

		//returns the teach quality in percent [0;100]
		public int calculateLineQuality(LineMulti lines)
		{
			int maxPixelCount = 0;
			LineSingle lineSingle;
			int maxPixelInY;
			int minPiexelInY;
			int maximalPixelPossible=1;
			
			//calculate possible pixel count inside the ROI
			calcMaxPointCount(_teachROI, out minPiexelInY, out maxPixelInY);

			//calc the possible (maxmal) pixelcount. In this case the lenght of the roiline is needed.
			maximalPixelPossible = maxPixelInY - minPiexelInY;

			//Check to avoid division by zero in error statements
			if (maximalPixelPossible == 0)
			{
				maximalPixelPossible = 1;
			}

			//calculate real pixel count inside the ROI
			for (int r = 0; r < lines.Lines.Count; r++)
			{
				lineSingle = lines.Lines[r];
				for (int k = 0; k < lineSingle.Points.Count; k++)
				{
					//check if the y value of the Image coordinate is inside possible range. Only this pixels are validated.					
					if (lineSingle.Points[k].ImageCoordinate.Y >= minPiexelInY
						&& lineSingle.Points[k].ImageCoordinate.Y < maxPixelInY)
					{
						//is the pixel inside ROI?
						//check if world coordinate Z is bigger than the right lower Y
						if (lineSingle.Points[k].WorldCoordinate.Z > _teachROI.RightLowerCorner.Y)
						{
							//check if world coordinate Z is smaller than the left upper Y
							if (lineSingle.Points[k].WorldCoordinate.Z < _teachROI.LeftUpperCorner.Y)
							{
								//check if the point is valid...
								if (lineSingle.Points[k].Valid)
								{
									maxPixelCount++;
								}
							}
						}
					}
				}
			}
			//bound to maximal possible pixelcount
			maxPixelCount = Math.Min(maxPixelCount, maximalPixelPossible);

			//calculate and bound the percent value to [0;100]
			return maxPixelCount * 100 / maximalPixelPossible;
		}
	}
}

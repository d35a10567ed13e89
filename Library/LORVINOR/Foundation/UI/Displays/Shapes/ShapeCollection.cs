namespace LORVINOR.Foundation.UI.Displays.Shapes
{
    using System;
    using System.Collections;
    using System.Drawing;


    /// <summary>
    ///  Collection of Shape
    /// </summary>
    [Serializable()]
    public class ShapeCollection :  CollectionBase
    {
        /// <summary>
        /// Comparer For Shape
        /// </summary>
        [NonSerialized()]
        private IComparer ReverseComparer = new ReverseZOrderComparer();

        /// <summary>
        ///  Add a new shape to the collection
        /// </summary>
        /// <param name="shapeToAdd">A Shape to add</param>
        public void Add(ControlShapeBase shapeToAdd)
        {
            foreach (ControlShapeBase shape in this.List)
            {
                // New shapes take ZOrder 0 and everything already present moves back by one, so
                // the newest shape comes first after Sort and wins hit tests.
                ++shape.ZOrder;
            }
            shapeToAdd.ZOrder = 0;
            List.Add(shapeToAdd);
        }

        /// <summary>
        /// Remove a shape from the collection
        /// </summary>
        /// <param name="shapeToRemove">A shape to remove</param>
        public void Remove(ControlShapeBase shapeToRemove)
        {
            if (List.Contains(shapeToRemove) == true)
            {
                // Removing leaves a gap in the Z orders of the remaining shapes; ordering still
                // works because only relative values are compared.
                List.Remove(shapeToRemove);
            }
        }

        /// <summary>
        /// Clear List
        /// </summary>
        public void RemoveAll()
        {
            this.List.Clear();
        }

        /// <summary>
        /// Returns the ControlShapeBase object stored at the specified location.
        /// </summary>
        public ControlShapeBase this[int index]
        {
            get { return (ControlShapeBase)(List[index]); }
        }

        /// <summary>
        /// Determines if a shape is hit by the mouse pointer.
        /// </summary>
        /// <param name="point">The point at which the mouse has been clicked.</param>
        /// <returns>The shape that is hit, or null</returns>
        public ControlShapeBase HitTest(Point point, ControlShapeBase currentShape)
        {
            // The current shape is tested first, so it keeps the pointer even when another shape
            // lies above it at the same point.
            if (currentShape != null && currentShape.Visible)
            {
                bool hit = currentShape.HitTest(point);
                bool hitborder = currentShape.HitTestBorder(point);
                if (hit || hitborder)
                {
                    return currentShape;
                }
            }

            // Sort puts ascending ZOrder first, so the scan returns the shape with the lowest
            // value at the point.
            Sort();
            foreach (ControlShapeBase shape in List)
            {
                if (shape.Visible)
                {
                    // This only returns true if the mouse is over the shape.
                    // Otherwise it returns false.
                    bool hit = shape.HitTest(point);
                    bool hitborder = shape.HitTestBorder(point);

                    if (hit || hitborder)
                    {
                        return shape;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Always returns the lowest Z order shape (the default behavior), unless shapes overlayed at that point are selected
        /// </summary>
        /// <param name="point">Point</param>
        /// <returns>Control Shape</returns>
        public ControlShapeBase HitTestMulti(Point point, ControlShapeBase currentShape)
        {
            Sort();

            int startZIndex = 0;
            if (currentShape != null && List.Contains(currentShape))
            {
                // The scan starts at the current shape and wraps around, so repeated calls at one
                // point can step through overlapping shapes instead of always taking the front
                // one.
                startZIndex = List.IndexOf(currentShape);
            }
            ControlShapeBase result = null;
            for (int i = startZIndex; i < List.Count; i++)
            {
                if ((List[i] as ControlShapeBase).Visible)
                {
                    if ((List[i] as ControlShapeBase).HitTest(point) || (List[i] as ControlShapeBase).HitTestBorder(point))
                    {
                        // Selected shapes are kept as a fallback, and the first non-selected hit
                        // is returned, so clicking a selected shape reaches the one beneath it.
                        result = List[i] as ControlShapeBase;
                        if (!(List[i] as ControlShapeBase).Selected)
                        {
                            return List[i] as ControlShapeBase; //return the first non-selected shape at the given point
                        }
                    }
                }
            }
            for (int i = 0; i < startZIndex; i++)
            {
                if ((List[i] as ControlShapeBase).Visible)
                {
                    if ((List[i] as ControlShapeBase).HitTest(point) || (List[i] as ControlShapeBase).HitTestBorder(point))
                    {
                        result = List[i] as ControlShapeBase;
                        if (!(List[i] as ControlShapeBase).Selected)
                        {
                            return List[i] as ControlShapeBase; //return the first non-selected shape at the given point
                        }
                    }
                }
            }
            //all shapes at the point are selected, return the last one hit
            return result;
        }

        /// <summary>
        /// Sorts shapes according to their z-order.
        /// </summary>
        public void Sort()
        {
            InnerList.Sort();
        }

        /// <summary>
        /// Sorts shapes into reverse z-order, that is
        /// topmost shapes first.
        /// </summary>
        public void ReverseSort()
        {
            // The comparer swaps its arguments, putting the highest ZOrder first, so iterating
            // after this visits shapes in drawing order reversed.
            InnerList.Sort(ReverseComparer);
        }

        /// <summary>
        /// Brings shapes to front
        /// </summary>
        /// <param name="frontShape">Shape to bring</param>
        public void BringShapeToFront(ControlShapeBase frontShape)
        {
            foreach (ControlShapeBase shape in this.List)
            {
                // The target is incremented along with the others and then reset to 0, so only it
                // moves to the front, even when it is not in the collection.
                ++shape.ZOrder;
            }
            frontShape.ZOrder = 0;
        }

        /// <summary>
        /// Sends a shape to back.
        /// </summary>
        /// <param name="backShape">Shape to send to back</param>
        public void SendShapeToBack(ControlShapeBase backShape)
        {
            int highestZOrder = 0;
            foreach (ControlShapeBase shape in this.List)
            {
                if (shape.ZOrder > highestZOrder)
                {
                    highestZOrder = shape.ZOrder;
                }
            }
            // One above the current maximum puts the shape strictly behind all others, even if it
            // already held the maximum; an empty collection gives 1.
            ++highestZOrder;
            backShape.ZOrder = highestZOrder;
        }
    }

    /// <summary>
    /// A reverse z order comparer. Sends objects with higher z order towards the front.
    /// Used for hit testing.
    /// </summary>
    public class ReverseZOrderComparer : IComparer
    {
        /// <summary>
        /// Initialize a new instance of <see cref="ReverseZOrderComparer"/> class.
        /// </summary>
        public ReverseZOrderComparer()
        {
        }

        /// <summary>
        /// Compares shapes
        /// </summary>
        /// <param name="shapeA">Shape A</param>
        /// <param name="shapeB">Shape B</param>
        /// <returns>Integer</returns>
        public int Compare(object shapeA, object shapeB)
        {
            // Swapping the arguments reverses ZOrder, so the larger value sorts first.
            return ((ControlShapeBase)shapeB).CompareTo((ControlShapeBase)shapeA);
        }
    }
}

namespace LORVINOR.Foundation.UI.Displays
{
    using System;
    using System.Drawing;

    /// <summary>
    ///  Event argument passed by control to listeners when and image location is hit
    /// </summary>
    public class ImagePositionEventArgs : EventArgs
    {        
        /// <summary>
        /// Color
        /// </summary>
        private Color _color;

        /// <summary>
        /// Location
        /// </summary>
        private PointF _location;

        /// <summary>
        /// Initialize a new instance of <see cref="ImagePositionEventArgs"/> class
        /// </summary>
        /// <param name="location">Current Location</param>
        /// <param name="color">Color</param>
        public ImagePositionEventArgs(PointF location, Color color)
        {
            // The color is stored as given and only read back through the property; nothing here
            // checks that the location lies inside the image.
            _color = color;
            _location = location;
        }

        /// <summary>
        /// Gets Color
        /// </summary>
        public Color Color
        {
            get { return _color; }
        }

        /// <summary>
        /// Gets Location
        /// </summary>
        public PointF Location
        {
            // Location is a floating-point image position, so sub-pixel positions pass to
            // listeners without rounding.
            get { return _location; }
        }
    }
}

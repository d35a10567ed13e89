using System;
using System.Drawing;

using LORVINOR.Foundation.Localization;
using LORVINOR.Foundation.Protocol.Xml;

using LORVINOR.Types;
using LORVINOR.Types.Vsx;
using LORVINOR.Types.Vse;
using LORVINOR.Foundation.Protocol.Xml.Vsx;

namespace LORVINOR.Foundation.Controls.Xml
{
    /// <summary>
    /// Interface of all controls
    /// </summary>
    public interface IViewControl
    {
        /// <summary>
        /// Gets or sets the model for the control
        /// </summary>
        IElement Model { get; set; }
        /// <summary>
        /// Gets or sets if the control is enabled
        /// </summary>
        bool Enabled { get; set; }
        /// <summary>
        /// Gets and sets the name of the control
        /// </summary>
        string Name { get; set; }
        /// <summary>
        /// Gets and sets if the control is visible
        /// </summary>
        bool Visible { get; set; }
        /// <summary>
        /// Sets the color of the control
        /// </summary>
        Color Color { set; }
        /// <summary>
        /// Sets the help of the control
        /// </summary>
        string Help { set; }
        /// <summary>
        /// Sets the suffix of the control
        /// </summary>
        string ValueType { set; }
        /// <summary>
        /// The factory clears this flag before an update and sets it on every control whose element
        /// is still present; controls left false are stale.
        /// </summary>
        bool Hit { get; set; }
        /// <summary>
        /// Updates the value on the model
        /// </summary>
        void UpdateValue();
    }
}

namespace LORVINOR.Foundation.UI.ToolboxControls
{
    /// <summary>
    /// Sharpness view: the parameter controls of the sharpness measurement, its start and stop
    /// controls and its result labels.
    /// </summary>
    public class Sharpness : MeasurementViewControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Sharpness"/> class.
        /// </summary>
        public Sharpness()
        {
            this.Name = "Sharpness";
        }
    }
}

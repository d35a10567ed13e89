/*
 * Shows a 3x3 grid of labels: eight edge cells frame a centre label that holds text. Setting
 * ShowOrientation repaints the edge cells, and setting ControlText writes the centre text and
 * shrinks its font until it fits. ShowPosition is only stored and changes nothing on screen. The
 * constructor runs InitializeComponent first, because both setters use the labels it creates.
 */
using System.Drawing;
using System.Windows.Forms;

namespace LORVINOR.Foundation.UI.ToolboxControls
{
    public partial class OrientationControl : UserControl
    {
        public enum Orientation
        {
             DOWN_LEFT = 0,
             UP_LEFT,
             DOWN_RIGHT,
             UP_RIGHT,
             NONE
        }

        public enum Position
        {
            LEFT = 0,
            DOWN,
            RIGHT,
            NONE 
        }

        public OrientationControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Write-only: the chosen orientation is not stored, so it can only be seen through the
        /// label colours.
        /// </summary>
        public Orientation ShowOrientation
        {
            set
            {
                // Every edge cell is reset to white first so the previous pattern does not linger;
                // NONE, or any value with no case below, therefore leaves the whole frame white.
                label_UpLeft.BackColor = Color.White;
                label_Up.BackColor = Color.White;
                label_UpRight.BackColor = Color.White;
                label_Left.BackColor = Color.White;
                label_Right.BackColor = Color.White;
                label_DownLeft.BackColor = Color.White;
                label_Down.BackColor = Color.White;
                label_DownRight.BackColor = Color.White;

                // Each corner value blacks out the two sides that meet at that corner, five cells
                // in all; for example UP_RIGHT blacks the top row and the right column.
                switch (value)
                {
                    case Orientation.DOWN_LEFT:
                        label_UpLeft.BackColor = Color.Black;
                        label_Left.BackColor = Color.Black;
                        label_DownLeft.BackColor = Color.Black;
                        label_Down.BackColor = Color.Black;
                        label_DownRight.BackColor = Color.Black;
                        break;
                    case Orientation.UP_LEFT:
                        label_UpLeft.BackColor = Color.Black;
                        label_Left.BackColor = Color.Black;
                        label_DownLeft.BackColor = Color.Black;
                        label_Up.BackColor = Color.Black;
                        label_UpRight.BackColor = Color.Black;
                        break;
                    case Orientation.DOWN_RIGHT:
                        label_UpRight.BackColor = Color.Black;
                        label_Right.BackColor = Color.Black;
                        label_DownLeft.BackColor = Color.Black;
                        label_Down.BackColor = Color.Black;
                        label_DownRight.BackColor = Color.Black;
                        break;
                    case Orientation.UP_RIGHT:
                        label_UpRight.BackColor = Color.Black;
                        label_Right.BackColor = Color.Black;
                        label_UpLeft.BackColor = Color.Black;
                        label_Up.BackColor = Color.Black;
                        label_DownRight.BackColor = Color.Black;
                        break;
                    case Orientation.NONE:
                        break;
                }            
            }
        }
        /// <summary>
        /// Plain stored value; nothing in this class reads it or repaints when it changes.
        /// </summary>
        public Position ShowPosition
        {
            get;
            set;
        }

        public string ControlText
        {
            set
            {
                label_Center.Text = value;

                // Shrinks the font 0.5 pt per pass until the measured text width fits the centre
                // cell or the size cannot be reduced further. The font is never enlarged again, so
                // shorter text set later keeps the reduced size.
                while (label_Center.Font.Size > 0.5f && label_Center.Width < TextRenderer.MeasureText(label_Center.Text, new Font(label_Center.Font.FontFamily, label_Center.Font.Size, label_Center.Font.Style )).Width)
                {
                    // A 9.75 pt font steps 9.25, 8.75 and so on; if the text still does not fit,
                    // it ends at 0.25 pt, the first size not above 0.5.
                    label_Center.Font = new System.Drawing.Font(label_Center.Font.FontFamily,
                        label_Center.Font.Size - 0.5f, label_Center.Font.Style);
                }
            }
        }
    }
}

namespace LORVINOR.Foundation.UI.ToolboxControls.OmniPanel
{
    // Represents a panel that flows not just horizontally or vertically, but in both directions.
    // It docks itself to fill its container.  You can add controls by either using
    // the designer or writing code.
    public class OmniPanel : System.Windows.Forms.Panel
    {
        /// <summary>
        /// Null until the LayoutEngine getter first asks for it; after that one instance serves
        /// this panel.
        /// </summary>
        private OmniPanelLayout layoutEngine;

        // This is an invisible button that is always the first child of the panel
        // and that has TabStop = true.  Its purpose is to serve as a place to
        // set the focus (when you click on the OmniPanel) so that the OmniPanel
        // itself doesn't get focus and result in the rightmost tab child getting
        // focus instead (that behavior is quite irritating when you are using
        // the OmniPanel to lay out tabs, so we avoid it with this trick).
        private System.Windows.Forms.Button clickButton = new System.Windows.Forms.Button();

        public OmniPanel()
        {
            this.DoubleBuffered = true;
            this.Dock = System.Windows.Forms.DockStyle.Fill;

            // Position the button off screen and give it a tab index of 0.
            clickButton.Location = new System.Drawing.Point(-20, -20);
            clickButton.TabStop = true;
            clickButton.TabIndex = 0;

            // Added before any other child so it sits at Controls[0], which OmniPanelLayout.Layout
            // relies on to skip it.
            this.Controls.Add(clickButton);

            this.Click += new System.EventHandler(OmniPanel_Click);
        }

        // Handles a click on this panel by forwarding it to clickButton.
        private void OmniPanel_Click(object sender, System.EventArgs e)
        {
            // The focus ends up here because the OmniPanel can't focus itself.
            // So forward the focus to the button instead.  The tab index for
            // the button is lower than any of our child controls, so focusing
            // the child ensures that the first control in the tab index list
            // (that can be focused) will end up actually getting focus.
            clickButton.Focus();
        }

        /// <summary>
        /// Returning a custom engine makes Windows Forms route every layout pass of this panel
        /// through OmniPanelLayout.
        /// </summary>
        public override System.Windows.Forms.Layout.LayoutEngine LayoutEngine
        {
            get
            {
                if (layoutEngine == null)
                {
                    layoutEngine = new OmniPanelLayout();
                }
                return layoutEngine;
            }
        }
    }

    // The layout engine for the OmniPanel class.  It lays out its children horizontally, but when
    // running out of horizontal space it continues on a new row.  A control whose type differs from
    // the previous visible control also starts a new row, unless the previous control already wrapped.
    public class OmniPanelLayout : System.Windows.Forms.Layout.LayoutEngine
    {
        // Aligns the given container's children and sets the container's height to fit them.
        // Always returns false.
        public override bool Layout(object container, System.Windows.Forms.LayoutEventArgs layoutEventArgs)
        {
            // The container must be a Control; anything else leaves parentControl null and the
            // next line throws.
            System.Windows.Forms.Control parentControl = container as System.Windows.Forms.Control;
            parentControl.SuspendLayout();
            
            System.Drawing.Rectangle parentRect = parentControl.DisplayRectangle;
            System.Drawing.Point nextControlLocation = parentRect.Location;
            string prevControlName = System.String.Empty;
            bool verticalOnly = false;

            // Skip the clickButton, which is always the first control in the Controls
            // collection and serves as part of the OmniPanel trickery.
            int firstIndex = 1;
            if (parentControl.Controls.Count > 0)
            {
                // Any Button at index 0 is taken as the hidden click button and moved off screen
                // instead of being laid out.
                if (parentControl.Controls[0] is System.Windows.Forms.Button)
                {
                    parentControl.Controls[0].Location = new System.Drawing.Point(-20, -20);
                }
                else
                {
                    firstIndex = 0; // OmniPanel was initialized by something other than its constructor.
                }
            }

            // Give the initial type name (assuming there is at least one child control) to compare against.
            if (parentControl.Controls.Count > firstIndex)
            {
                // Seeding with the first candidate's own type means the first visible control
                // never starts a type-change row.
                prevControlName = parentControl.Controls[firstIndex].GetType().Name;
            }

            for (int itemIndex = firstIndex; itemIndex < parentControl.Controls.Count; itemIndex++)
            {
                System.Windows.Forms.Control childControl = parentControl.Controls[itemIndex];

                // Skip invisible controls.
                if (!childControl.Visible)
                {
                    // Update the comparison name to the type of the next control in the list.
                    if (itemIndex + 1 < parentControl.Controls.Count)
                    {
                        // Keeps the seed equal to the next control's type while leading controls
                        // are hidden.
                        prevControlName = parentControl.Controls[itemIndex + 1].GetType().Name;
                    }
                    continue;
                }

                // Get the type name of the previous visible control, used in the comparison below.
                for (int tmpIndex = itemIndex - 1; tmpIndex >= firstIndex; tmpIndex--)
                {
                    if (parentControl.Controls[tmpIndex].Visible)
                    {
                        prevControlName = parentControl.Controls[tmpIndex].GetType().Name;
                        break;
                    }
                }
				
				// Initial offset for the first control.
				if (nextControlLocation == parentRect.Location)
                {
                    // Applies to the first visible control, which gets a 5-pixel indent and its
                    // own top margin.
                    nextControlLocation.Y = nextControlLocation.Y + childControl.Margin.Top;
                    nextControlLocation.X += 5;
                }


                // Sync to top if we are at the next item.
                childControl.Location = nextControlLocation;

                // Start a new row if the control type changes.
                if (!verticalOnly && childControl.GetType().Name != prevControlName)
                {
                    prevControlName = childControl.GetType().Name;
                    // Row starts use the display rectangle's X, so a row starts 5 pixels in
                    // from the panel's client area.
                    nextControlLocation.X = parentRect.X + 5;

                    int prevControlHeight = childControl.Height;
                    int prevControlVertMargin = childControl.Margin.Top;

                    for (int tmpIndex = itemIndex; tmpIndex > 0; tmpIndex--)
                    {
                         if (parentControl.Controls[tmpIndex-1].Visible)
                         {

                            prevControlHeight = parentControl.Controls[tmpIndex - 1].Height;
                            prevControlVertMargin = parentControl.Controls[tmpIndex - 1].Margin.Top;
                            break;
                         }
                    }

                    // The new row sits below the previous visible control. For example, height 23
                    // and top margin 3 move Y down by 26.
                    nextControlLocation.Offset(0, prevControlHeight + prevControlVertMargin);

                    childControl.Location = nextControlLocation;
                }
                
                // Move to the right for the next loop iteration.
                if (childControl.Location.X + childControl.Width + 20 <= parentControl.Width- childControl.Width - 20)
                {
                    nextControlLocation.Offset(childControl.Width + 20, 0);
                    verticalOnly = false;
                }
                else
                {
                    nextControlLocation.X = parentRect.X + 5;
                    // The wrap distance comes from this control alone, not from the tallest
                    // control in the row.
                    nextControlLocation.Offset(0, childControl.Height + childControl.Margin.Top);
                    verticalOnly = true;
                }
            }
			
			// Manually set the height of the panel to wrap around the contents nicely
			// because the automatic charade was not working correctly.
			if (parentControl.Controls.Count > 0)
			{
				// Height follows the last visible child in collection order. For example, Y 60,
				// height 23 and top margin 3 give 60 + 23 + 3 + 5 = 91.
				for (int itemIndex2 = parentControl.Controls.Count - 1; itemIndex2 >= 0; itemIndex2--)
				{
					System.Windows.Forms.Control lastVisibleControl = parentControl.Controls[itemIndex2];
					if (lastVisibleControl.Visible)
					{
						parentControl.Height = lastVisibleControl.Location.Y + 
						                       lastVisibleControl.Height +
						                       lastVisibleControl.Margin.Top +
						                       5;
						break;
					}
				}
			}
            parentControl.ResumeLayout();

            // False means the parent container is not asked to lay out again.
            return false;
        }
    }
}

/*
 * Wraps a ColorSlider that works in whole numbers in a user control that shows and accepts decimal
 * values. Value, Minimum, Maximum and the change and step sizes are scaled by 10 to the power of
 * DecimalPlaces on the way in and out. A clickable label holds a default value. A text box mirrors
 * the slider and also accepts typed values, which a BackgroundWorker commits once typing pauses.
 * Slider events are re-raised as this control's own events, and key-up and wheel input are held
 * until the next slider value change, so they can be reported along with ValueChangeCommitted.
 * Optional MaxValue and MinValue limits draw bracket markers in OnPaint and turn the slider's
 * elapsed part red when Value lies outside them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Color = System.Drawing.Color;
using Size = System.Drawing.Size;

namespace LORVINOR.Foundation.UI.ToolboxControls {
    public partial class OmniColoredSliderDefaultTextbox : UserControl, ISupportInitialize {

        /// <summary>
        /// Upper limit in user units for the marker and the red colouring; -1 turns both off, and
        /// the MaxValue setter stores -1 while the control is disabled or hidden.
        /// </summary>
        int maxValue;
        /// <summary>
        /// Lower-limit counterpart of maxValue, with the same meaning for -1.
        /// </summary>
        int minValue;
        /// <summary>
        /// Three-pixel pen that OnPaint uses for both limit markers.
        /// </summary>
        Pen minMaxValue;
        /// <summary>
        /// Key-up args from the slider, held until the next slider ValueChanged, which raises KeyUp
        /// and ValueChangeCommitted with them and clears the field so each key-up is reported once.
        /// </summary>
        KeyEventArgs keyEventArgs;
        /// <summary>
        /// Mouse-wheel args, held and consumed the same way as keyEventArgs.
        /// </summary>
        MouseEventArgs mouseEventArgs;
         /// <summary>
         /// Runs the idle wait after typing in the text box; its RunWorkerCompleted handler then
         /// applies the typed value.
         /// </summary>
         BackgroundWorker backgroundWorker;
        /// <summary>
        /// Count of 25 ms ticks since the last text box key-up. The worker stops at 100, so a
        /// commit comes about 2.5 s after the last key. Key-up resets the count to 0, and leaving
        /// the box sets it to 100 to end the wait.
        /// </summary>
        int _sendDelay;

        // Size of rectangle for the corners of the thumb.
        private Size thumbRoundRectSize = new Size(8, 8);
        // Size of rectangle for the corners of the border.
        private Size borderRoundRectSize = new Size(8, 8);

        Color thumbOuterColor = Color.White;
        Color thumbInnerColor = Color.Gainsboro;
        Color thumbPenColor = Color.Silver;

        Color barOuterColor = Color.SkyBlue;
        Color barInnerColor = Color.DarkSlateBlue;
        Color barPenColor = Color.Gainsboro;

        Color elapsedOuterColor = Color.DarkGreen;
        Color elapsedInnerColor = Color.Chartreuse;


        /// <summary>
        /// Event fires when the Value property changes
        /// </summary>
        [System.ComponentModel.Description("Event fires when the Value property changes")]
        [Category("Action")]
        public event EventHandler ValueChanged;

        /// <summary>
        /// Event fires when the Slider position is changed
        /// </summary>
        [Category("Behavior")]
        [Description("Event fires when the Slider position is changed")]
        public event ScrollEventHandler Scroll;

        /// <summary>
        /// Event fires when the mouse button is released
        /// </summary>
        [Category("Behavior"),
        Description("Event fires when the mouse button is released")]
        public event MouseEventHandler MouseUp;

        /// <summary>
        /// Event fires when the mouse wheel is scrolled
        /// </summary>
        [Category("Behavior"),
        Description("Event fires when the mouse wheel is scrolled")]
        public event MouseEventHandler MouseWheel;

        /// <summary>
        /// Event fires when the mouse button is pressed and mouse is moved
        /// </summary>
        [Category("Behavior"),
        Description("Event fires when the mouse button is pressed and mouse is moved")]
        public event MouseEventHandler MouseMove;

        /// <summary>
        /// Event fires when the mouse button is pressed
        /// </summary>
        [Category("Behavior"),
        Description("Event fires when the mouse button is pressed")]
        public event MouseEventHandler MouseDown;

        /// <summary>
        /// Event fires when a button is released
        /// </summary>
        [Category("Behavior"),
        Description("Event fires when a button is released")]
        public event KeyEventHandler KeyUp;

        /// <summary>
        /// Event fires when default is clicked
        /// </summary>
        [Category("Behavior"),
        Description("Event fires when default is clicked")]
        public event EventHandler DefaultClicked;

        /// <summary>
        /// Event fires when some value change is committed: default clicked, mouse wheel, text box key up, key up, mouse up
        /// </summary>
        [Category("Behavior"),
        Description("Event fires when some value change is committed: default clicked, mouse wheel, text box key up, key up, mouse up")]
        public event EventHandler ValueChangeCommitted;



        /// <summary>
        /// InitializeComponent must run first because every later step uses the child controls it
        /// creates. The control subscribes to its own ValueChanged, so drawSliderColors runs on
        /// each forwarded change. That also means ValueChanged has a subscriber until Disposed, so
        /// colorSlider_ValueChanged refreshes the text box on every slider change.
        /// </summary>
        public OmniColoredSliderDefaultTextbox() {
            InitializeComponent();

            backgroundWorker = new BackgroundWorker();
            backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
            backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);

            minMaxValue = new Pen(DefaultColors.pfDarkGray, 3);

            colorSlider.BarInnerColor = DefaultColors.pfLightGray;
            colorSlider.BarOuterColor = DefaultColors.pfMiddleGray;
            colorSlider.BarPenColor = DefaultColors.pfDarkGray;

            colorSlider.ElapsedInnerColor = DefaultColors.pfLightGreen;
            colorSlider.ElapsedOuterColor = DefaultColors.pfDarkGreen;

            this.ValueChanged += new EventHandler(OmniColoredSlider_ValueChanged);
            colorSlider.ValueChanged += new EventHandler(colorSlider_ValueChanged);
            colorSlider.Scroll += new ScrollEventHandler(colorSlider_Scroll);
            colorSlider.MouseDown += new MouseEventHandler(colorSlider_MouseDown);
            colorSlider.MouseMove += new MouseEventHandler(colorSlider_MouseMove);
            colorSlider.MouseUp += new MouseEventHandler(colorSlider_MouseUp);
            colorSlider.MouseWheel += new MouseEventHandler(colorSlider_MouseWheel);

            label_Default.Click += new EventHandler(label_Defaultwert_Click);
            this.Disposed += new EventHandler(OmniColoredSliderDefaultTextbox_Disposed);

            // These go through the scaling setters; with DecimalPlaces still 0 the slider receives
            // raw 0, 100 and 0, and limits of -1 start with no markers.
            Minimum = 0;
            Maximum = 100;
            Value = 0;
            MaxValue = -1;
            MinValue = -1;
            DefaultValue = 0;

            label_Default.BackColor = DefaultColors.pfMiddleGray;
            label_Default.BorderStyle = BorderStyle.FixedSingle;

            mouseEventArgs = null;
            keyEventArgs = null;
        }

        /// <summary>
        /// Turns the text box contents into a candidate Value. Empty or unparsable text keeps the
        /// current Value, and numbers outside Minimum..Maximum are clamped to the nearer end. With
        /// StepSize above 1 the number is floored to a multiple of the integer step, but not below
        /// Minimum. With StepSize 5 and Minimum 12, "23" gives 23 - 3 = 20, while "13" gives 10,
        /// which is raised to 12. Parsing uses the current culture, as the formatting elsewhere
        /// does.
        /// </summary>
        double GetValidValue() {
            if (textBox_Value.Text == string.Empty) return Value;

            double newVal = -1;
            if (!double.TryParse(textBox_Value.Text, out newVal)) return Value;

            if (newVal < Minimum) return Minimum;
            if (newVal > Maximum) return Maximum;

            if (StepSize > 1) return Math.Max(newVal - newVal % ((int) StepSize), Minimum);

            return newVal;
        }

        /// <summary>
        /// Runs on a worker thread and only waits, sleeping in 25 ms ticks until _sendDelay reaches
        /// 100. Because key-up can reset the counter to 0 while this loop runs, a burst of typing
        /// keeps one run alive instead of queuing several.
        /// </summary>
        void backgroundWorker_DoWork(object sender, DoWorkEventArgs e) {

            while (_sendDelay < 100) {
                System.Threading.Thread.Sleep(25);
                System.Threading.Interlocked.Increment(ref _sendDelay);
            }
        }

        /// <summary>
        /// Raised back on the UI thread that started the worker, so it can touch the text box and
        /// slider directly. It writes the checked text into Value and reports a commit with the
        /// worker as sender. It then rewrites the text box in the normalised format; with Maximum
        /// 100, a typed "150" becomes "100".
        /// </summary>
        void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {

            Value = GetValidValue();

            if (ValueChangeCommitted != null) ValueChangeCommitted(sender, e);

            textBox_Value.Text = string.Format("{0:F" + _decimalPlaces + "}", Value);
        }

        /// <summary>
        /// Every key-up, including navigation keys, restarts the wait. A new run starts only when
        /// none is in progress, because RunWorkerAsync throws on a busy worker.
        /// </summary>
        void textBox_Value_KeyUp(object sender, KeyEventArgs e) {

            _sendDelay = 0;
            if (!backgroundWorker.IsBusy) backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Setting the counter to its limit makes a running worker finish at its next check, so the
        /// typed value is committed within about 25 ms of focus leaving. With no run in progress
        /// this has no effect.
        /// </summary>
        void textBox_Value_Leave(object sender, EventArgs e) {
            _sendDelay = 100;
        }

        /// <summary>
        /// Removes the handlers added in the constructor; a new delegate with the same target and
        /// method compares equal, so -= removes the earlier subscription.
        /// </summary>
        void OmniColoredSliderDefaultTextbox_Disposed(object sender, EventArgs e) {

            this.ValueChanged -= new EventHandler(OmniColoredSlider_ValueChanged);
            colorSlider.ValueChanged -= new EventHandler(colorSlider_ValueChanged);
            colorSlider.Scroll -= new ScrollEventHandler(colorSlider_Scroll);
            colorSlider.MouseDown -= new MouseEventHandler(colorSlider_MouseDown);
            colorSlider.MouseMove -= new MouseEventHandler(colorSlider_MouseMove);
            colorSlider.MouseUp -= new MouseEventHandler(colorSlider_MouseUp);
            colorSlider.MouseWheel -= new MouseEventHandler(colorSlider_MouseWheel);

            label_Default.Click -= new EventHandler(label_Defaultwert_Click);
        }


        /// <summary>
        /// Only records the args; the next slider ValueChanged raises MouseWheel and
        /// ValueChangeCommitted with them.
        /// </summary>
        void colorSlider_MouseWheel(object sender, MouseEventArgs e) {
            mouseEventArgs = e;
        }

        /// <summary>
        /// Forwards the release and also counts it as a commit. The text box is rewritten after
        /// each handler, so it shows Value as the handlers left it.
        /// </summary>
        void colorSlider_MouseUp(object sender, MouseEventArgs e) {
            if (MouseUp != null) {
                MouseUp(sender, e);
                textBox_Value.Text = string.Format("{0:F" + _decimalPlaces + "}", Value);
            }
            if (ValueChangeCommitted != null) {
                ValueChangeCommitted(sender, e);
                textBox_Value.Text = string.Format("{0:F" + _decimalPlaces + "}", Value);
            }
        }

        void colorSlider_MouseMove(object sender, MouseEventArgs e) {
            if (MouseMove != null) {
                MouseMove(sender, e);
                textBox_Value.Text = string.Format("{0:F" + _decimalPlaces + "}", Value);
            }
        }

        void colorSlider_MouseDown(object sender, MouseEventArgs e) {
            if (MouseDown != null) {
                MouseDown(sender, e);
                textBox_Value.Text = string.Format("{0:F" + _decimalPlaces + "}", Value);
            }
        }

        /// <summary>
        /// e.NewValue is passed on as the slider gave it, not divided by 10^DecimalPlaces as Value
        /// is.
        /// </summary>
        void colorSlider_Scroll(object sender, ScrollEventArgs e) {
            if (Scroll != null) {
                Scroll(sender, new ScrollEventArgs(e.Type, e.NewValue));
                textBox_Value.Text = string.Format("{0:F" + _decimalPlaces + "}", Value);
            }
        }

        /// <summary>
        /// The central point where slider value changes reach outside code. ValueChanged is
        /// forwarded with the inner slider as sender, and then any pending key-up or wheel input is
        /// reported as a commit. Each pending field is copied and cleared before its handlers run,
        /// so a re-entry from a handler that changes Value finds it empty.
        /// </summary>
        void colorSlider_ValueChanged(object sender, EventArgs e) {
            if (ValueChanged != null) {
                ValueChanged(sender, new EventArgs());
                textBox_Value.Text = string.Format("{0:F" + _decimalPlaces + "}", Value);
            }

            if (keyEventArgs != null) {
                KeyEventArgs keyArgs = keyEventArgs;
                keyEventArgs = null;              //Keyboard arrows
                if (KeyUp != null) KeyUp(this, keyArgs);

                if (ValueChangeCommitted != null) ValueChangeCommitted(sender, e);
            }

            if (mouseEventArgs != null) {
                MouseEventArgs mouseArgs = mouseEventArgs;
                mouseEventArgs = null;              //MouseWheel
                if (MouseWheel != null) MouseWheel(sender, mouseArgs);

                if (ValueChangeCommitted != null) ValueChangeCommitted(sender, e);
            }
        }

        /// <summary>
        /// The red or green choice depends on Value, so it is redone on every change.
        /// </summary>
        void OmniColoredSlider_ValueChanged(object sender, EventArgs e) {
            drawSliderColors();
        }

        /// <summary>
        /// Only records the args; the next slider ValueChanged raises KeyUp, with this control as
        /// sender, and a commit.
        /// </summary>
        void colorSlider_KeyUp(object sender, KeyEventArgs e) {
            keyEventArgs = e;
        }

        /// <summary>
        /// Set Slider thumb size
        /// </summary>
        [Category("ColorSlider")]
        [DefaultValue(15)]
        [Description("Set Slider thumb size")]
        public int ThumbSize {
            // This and the other non-numeric properties pass straight to the slider; they are not
            // scaled by DecimalPlaces.
            get {
                return colorSlider.ThumbSize;
            }
            set {
                colorSlider.ThumbSize = value;
            }
        }

        /// <summary>
        /// Set Slider's thumb round rect size
        /// </summary>
        [Category("ColorSlider")]
        [DefaultValue(typeof(Size), "8; 8")]
        [Description("Set Slider's thumb round rect size")]
        public Size ThumbRoundRectSize {
            get {
                return colorSlider.ThumbRoundRectSize;
            }
            set {
                colorSlider.ThumbRoundRectSize = value;
            }
        }

        /// <summary>
        /// Set Slider's border round rect size
        /// </summary>
        [Category("ColorSlider")]
        [DefaultValue(typeof(Size), "8; 8")]
        [Description("Set Slider's border round rect size")]
        public Size BorderRoundRectSize {
            get {
                return colorSlider.BorderRoundRectSize;
            }
            set {
                colorSlider.BorderRoundRectSize = value;
            }
        }

        /// <summary>
        /// Set Slider orientation
        /// </summary>
        [Category("ColorSlider")]
        [DefaultValue(Orientation.Horizontal)]
        [Description("Set Slider orientation")]
        public Orientation Orientation {
            get {
                return colorSlider.Orientation;
            }
            set {
                colorSlider.Orientation = value;
            }
        }

        /// <summary>
        /// Set Slider value
        /// </summary>
        [Category("ColorSlider")]
        [DefaultValue(0)]
        [Description("Set Slider value")]
        public double Value {
            get {
                // Divides the raw integer by 10^DecimalPlaces and rounds through the F format; at
                // two places, raw 1235 reads back as 12.35.
                double value = colorSlider.Value / Math.Pow(10, _decimalPlaces);
                return Convert.ToDouble(string.Format("{0:F" + _decimalPlaces + "}", value));
            }
            set {
                // Rounding happens in the format step; Math.Round only removes binary error from
                // the scaling. At two places 12.347 becomes "12.35" and is stored as 1235.
                value = Convert.ToDouble(string.Format("{0:F" + _decimalPlaces + "}", value));
                colorSlider.Value = (int) Math.Round(value * Math.Pow(10, _decimalPlaces));
            }
        }

        /// <summary>
        /// Number of decimals shown, and the power of ten between user values and the slider's
        /// integers.
        /// </summary>
        int _decimalPlaces = 0;

        /// <summary>
        /// Set Slider decimal places
        /// </summary>
        [Category("ColorSlider")]
        [DefaultValue(0)]
        [Description("Set Slider decimal places")]
        public int DecimalPlaces {
            get {
                return _decimalPlaces;
            }
            // Only stores the count; raw slider numbers are not rescaled, so existing Minimum,
            // Maximum and Value are read with the new scale. A raw Maximum of 100 reads 100 at
            // zero places and 10 after switching to one place, so DecimalPlaces has to be set
            // before the other numeric properties.
            set {
                _decimalPlaces = value;
            }
        }

        /// <summary>
        /// Gets or sets the sliders shown default value
        /// </summary>
        [Category("ColorSlider")]
        [DefaultValue(0)]
        [Description("Gets or sets the sliders shown default value")]
        public double DefaultValue {
            // The default exists only as the label's text; text that does not convert reads as 0.
            get {
                double value = 0;
                try {
                    value = Convert.ToDouble(label_Default.Text);
                } catch { }
                return value;
            }
            // Formatted with the DecimalPlaces in effect at this moment; a later change of
            // DecimalPlaces does not reformat the label.
            set {
                label_Default.Text = string.Format("{0:F" + _decimalPlaces + "}", value);
            }
        }

        /// <summary>
        /// Set Slider minimal point
        /// </summary>
        [Category("ColorSlider")]
        [DefaultValue(0)]
        [Description("Set Slider minimal point")]
        public double Minimum {
            get {
                double value = colorSlider.Minimum / Math.Pow(10, _decimalPlaces);
                return Convert.ToDouble(string.Format("{0:F" + _decimalPlaces + "}", value));
            }
            // Same round-then-scale steps as Value: at one place, 2.26 becomes "2.3" and then raw
            // 23.
            set {
                value = Convert.ToDouble(string.Format("{0:F" + _decimalPlaces + "}", value));
                colorSlider.Minimum = (int) Math.Round(value * Math.Pow(10, _decimalPlaces));
            }
        }

        /// <summary>
        /// Set Slider maximal point
        /// </summary>
        [Category("ColorSlider")]
        [DefaultValue(100)]
        [Description("Set Slider maximal point")]
        public double Maximum {
            get {
                double value = colorSlider.Maximum / Math.Pow(10, _decimalPlaces);
                return Convert.ToDouble(string.Format("{0:F" + _decimalPlaces + "}", value));
            }
            set {
                value = Convert.ToDouble(string.Format("{0:F" + _decimalPlaces + "}", value));
                colorSlider.Maximum = (int) Math.Round(value * Math.Pow(10, _decimalPlaces));
            }
        }

        /// <summary>
        /// Set trackbar's small change
        /// </summary>
        [Category("ColorSlider")]
        [DefaultValue(1)]
        [Description("Set trackbar's small change")]
        public double SmallChange {
            get {
                double value = colorSlider.SmallChange / Math.Pow(10, _decimalPlaces);
                return Convert.ToDouble(string.Format("{0:F" + _decimalPlaces + "}", value));
            }
            // A value that rounds to 0 at the current precision is replaced by one raw unit, so
            // the change never becomes zero; at two places, 0.001 becomes 0.01, which is raw 1.
            set {
                value = Convert.ToDouble(string.Format("{0:F" + _decimalPlaces + "}", value));
                if (value == 0) {
                    value = 1 / Math.Pow(10, _decimalPlaces);
                }
                colorSlider.SmallChange = (uint) Math.Round(value * Math.Pow(10, _decimalPlaces));
            }
        }

        /// <summary>
        /// Set trackbar's large change
        /// </summary>
        [Category("ColorSlider")]
        [DefaultValue(5)]
        [Description("Set trackbar's large change")]
        public double LargeChange {
            get {
                double value = colorSlider.LargeChange / Math.Pow(10, _decimalPlaces);
                return Convert.ToDouble(string.Format("{0:F" + _decimalPlaces + "}", value));
            }
            // A zero after rounding becomes five raw units, for example 0.05 at two places.
            set {
                value = Convert.ToDouble(string.Format("{0:F" + _decimalPlaces + "}", value));
                if (value == 0) {
                    value = 5 / Math.Pow(10, _decimalPlaces);
                }
                colorSlider.LargeChange = (uint) Math.Round(value * Math.Pow(10, _decimalPlaces));
            }
        }


        /// <summary>
        /// Set trackbar's step value when moved
        /// </summary>
        [Category("ColorSlider")]
        [DefaultValue(1)]
        [Description("Set trackbar's step value when moved")]
        public double StepSize {
            get {
                double value = colorSlider.StepSize / Math.Pow(10, _decimalPlaces);
                return Convert.ToDouble(string.Format("{0:F" + _decimalPlaces + "}", value));
            }
            // Same zero rule as SmallChange. GetValidValue snaps typed input to the step only when
            // this value is above 1.
            set {
                value = Convert.ToDouble(string.Format("{0:F" + _decimalPlaces + "}", value));
                if (value == 0) {
                    value = 1 / Math.Pow(10, _decimalPlaces);
                }
                colorSlider.StepSize = (int) Math.Round(value * Math.Pow(10, _decimalPlaces));
            }
        }

        /// <summary>
        /// Set if slider should change logarithmic
        /// </summary>
        [Category("ColorSlider")]
        [DefaultValue(false)]
        [Description("Set if slider should change logarithmic")]
        public bool ChangeLogarithmic {
            get {
                return colorSlider.ChangeLogarithmic;
            }
            set {
                colorSlider.ChangeLogarithmic = value;
            }
        }


        /// <summary>
        /// Set whether to draw focus rectangle
        /// </summary>
        [Category("ColorSlider")]
        [DefaultValue(true)]
        [Description("Set whether to draw focus rectangle")]
        public bool DrawFocusRectangle {
            get {
                return colorSlider.DrawFocusRectangle;
            }
            set {
                colorSlider.DrawFocusRectangle = value;
            }
        }

        /// <summary>
        /// Set whether to draw semitransparent thumb
        /// </summary>
        [Category("ColorSlider")]
        [DefaultValue(true)]
        [Description("Set whether to draw semitransparent thumb")]
        public bool DrawSemitransparentThumb {
            get {
                return colorSlider.DrawSemitransparentThumb;
            }
            set {
                colorSlider.DrawSemitransparentThumb = value;
            }
        }

        /// <summary>
        /// Set whether mouse entry and exit actions have impact on how control look
        /// </summary>
        [Category("ColorSlider")]
        [DefaultValue(true)]
        [Description("Set whether mouse entry and exit actions have impact on how control look")]
        public bool MouseEffects {
            get {
                return colorSlider.MouseEffects;
            }
            set {
                colorSlider.MouseEffects = value;
            }
        }

        /// <summary>
        /// Set to how many parts is bar divided when using mouse wheel
        /// </summary>
        [Category("ColorSlider")]
        [DefaultValue(10)]
        [Description("Set to how many parts is bar divided when using mouse wheel")]
        public int MouseWheelBarPartitions {
            get {
                return colorSlider.MouseWheelBarPartitions;
            }
            set {
                colorSlider.MouseWheelBarPartitions = value;
            }
        }


        /// <summary>
        /// Set Slider thumb outer color
        /// </summary>
        [Category("ColorSlider")]
        [DefaultValue(typeof(Color), "White")]
        [Description("Set Slider thumb outer color")]
        public Color ThumbOuterColor {
            get {
                return colorSlider.ThumbOuterColor;
            }
            set {
                colorSlider.ThumbOuterColor = value;
            }
        }

        /// <summary>
        /// Set Slider thumb inner color
        /// </summary>
        [Category("ColorSlider")]
        [DefaultValue(typeof(Color), "Gainsboro")]
        [Description("Set Slider thumb inner color")]
        public Color ThumbInnerColor {
            get {
                return colorSlider.ThumbInnerColor;
            }
            set {
                colorSlider.ThumbInnerColor = value;
            }
        }

        /// <summary>
        /// Set Slider thumb pen color
        /// </summary>
        [Category("ColorSlider")]
        [DefaultValue(typeof(Color), "Silver")]
        [Description("Set Slider thumb pen color")]
        public Color ThumbPenColor {
            get {
                return colorSlider.ThumbPenColor;
            }
            set {
                colorSlider.ThumbPenColor = value;
            }
        }

        /// <summary>
        /// Set Slider bar outer color
        /// </summary>
        [Category("ColorSlider")]
        [DefaultValue(typeof(Color), "SkyBlue")]
        [Description("Set Slider bar outer color")]
        public Color BarOuterColor {
            get {
                return colorSlider.BarOuterColor;
            }
            set {
                colorSlider.BarOuterColor = value;
            }
        }

        /// <summary>
        /// Set Slider bar inner color
        /// </summary>
        [Category("ColorSlider")]
        [DefaultValue(typeof(Color), "DarkSlateBlue")]
        [Description("Set Slider bar inner color")]
        public Color BarInnerColor {
            get {
                return colorSlider.BarInnerColor;
            }
            set {
                colorSlider.BarInnerColor = value;
            }
        }

        /// <summary>
        /// Set Slider bar pen color
        /// </summary>
        [Category("ColorSlider")]
        [DefaultValue(typeof(Color), "Gainsboro")]
        [Description("Set Slider bar pen color")]
        public Color BarPenColor {
            get {
                return colorSlider.BarPenColor;
            }
            set {
                colorSlider.BarPenColor = value;
            }
        }

        /// <summary>
        /// Set Slider's elapsed part outer color
        /// </summary>
        [Category("ColorSlider")]
        [DefaultValue(typeof(Color), "DarkGreen")]
        [Description("Set Slider's elapsed part outer color")]
        public Color ElapsedOuterColor {
            get {
                return colorSlider.ElapsedOuterColor;
            }
            set {
                colorSlider.ElapsedOuterColor = value;
            }
        }

        /// <summary>
        /// Set Slider's elapsed part inner color
        /// </summary>
        [Category("ColorSlider")]
        [DefaultValue(typeof(Color), "Chartreuse")]
        [Description("Set Slider's elapsed part inner color")]
        public Color ElapsedInnerColor {
            get {
                return colorSlider.ElapsedInnerColor;
            }
            set {
                colorSlider.ElapsedInnerColor = value;
            }
        }

        /// <summary>
        /// Paints the elapsed part red when an active limit (above -1) is passed by Value, and back
        /// to the green defaults otherwise. Value is in user units and is compared directly with
        /// the integer limits, so MaxValue 80 with Value 80.5 turns the bar red.
        /// </summary>
        void drawSliderColors() {
            if ((maxValue > -1 && Value > maxValue) || (minValue > -1 && Value < minValue)) {
                colorSlider.ElapsedInnerColor = Color.Red;
                colorSlider.ElapsedOuterColor = Color.DarkRed;
            } else {
                colorSlider.ElapsedInnerColor = DefaultColors.pfLightGreen;
                colorSlider.ElapsedOuterColor = DefaultColors.pfDarkGreen;
            }
        }

        /// <summary>
        /// The upper limit is accepted only while the control is enabled and visible; otherwise it
        /// is stored as -1, which hides the marker. Each set recolours the bar and repaints so the
        /// marker moves.
        /// </summary>
        public int MaxValue {
            get {
                return maxValue;
            }
            set {
                if (Enabled && Visible) maxValue = value;
                else maxValue = -1;

                drawSliderColors();
                Invalidate();
            }
        }

        /// <summary>
        /// Lower limit, with the same enabled and visible rule as MaxValue.
        /// </summary>
        public int MinValue {
            get {
                return minValue;
            }
            set {
                if (Enabled && Visible) minValue = value;
                else minValue = -1;

                drawSliderColors();
                Invalidate();
            }
        }

        /// <summary>
        /// Draws a marker for each active limit. The limit is scaled to a raw slider number and
        /// mapped onto a 0..Maximum scale, either logarithmically or linearly. That position is
        /// then converted to pixels across the slider width less 14.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            if (maxValue > -1) {
                int max = (int) Math.Round(maxValue * Math.Pow(10, _decimalPlaces));

                // Logarithmic mapping: position = log2(raw / minimum) / (log2(maximum / minimum) /
                // maximum), plus one and capped at Maximum. Both ends are held at 1 or more. With
                // a raw range of 1..1000 and limit 10, d = 9.966 / 1000 and r = 3.322 / d, which
                // is about 333, giving 334.
                if (colorSlider.ChangeLogarithmic && maxValue > 0) {
                    double maximum = Math.Max(colorSlider.Maximum, 1);
                    double minimum = Math.Max(colorSlider.Minimum, 1);

                    double d = Math.Log(maximum / minimum, 2) / maximum;
                    double r = Math.Log(max / minimum, 2) / d;
                    max = Math.Min(((int) r) + 1, colorSlider.Maximum);
                } else if (!colorSlider.ChangeLogarithmic && colorSlider.Maximum > colorSlider.Minimum) {
                    max = (int) Math.Round((max - colorSlider.Minimum) * (double) colorSlider.Maximum / (colorSlider.Maximum - colorSlider.Minimum));
                }

                // Pixels per unit are (slider width - 14) / Maximum. With the laid-out width 147,
                // Maximum 120 and position 30, this gives 133 / 120 * 30 = 33.25, drawn at 33.
                int markerX = (int) Math.Round(((colorSlider.Width - 14F) / colorSlider.Maximum) * max, 0);
                // When the raw step is above 1, the marker moves left by half the thumb size,
                // which is 7 pixels for a thumb of 15.
                if (colorSlider.StepSize > 1) {
                    markerX -= colorSlider.ThumbSize >> 1;
                }

                // Three strokes form a bracket with a short top arm pointing left, a full-height
                // vertical at 36 + markerX and a bottom arm. The offsets are in this control's
                // coordinates, where the slider starts at x 37 after the default label column.
                e.Graphics.DrawLine(minMaxValue, 32 + markerX, 0, 36 + markerX, 0);
                e.Graphics.DrawLine(minMaxValue, 36 + markerX, 0, 36 + markerX, 18);
                e.Graphics.DrawLine(minMaxValue, 32 + markerX, 18, 38 + markerX, 18);
            }
            // The lower limit goes through the same scaling, mapping and step shift as the upper
            // one.
            if (minValue > -1) {
                int min = (int) Math.Round(minValue * Math.Pow(10, _decimalPlaces));

                if (colorSlider.ChangeLogarithmic && minValue > 0) {
                    double maximum = Math.Max(colorSlider.Maximum, 1);
                    double minimum = Math.Max(colorSlider.Minimum, 1);

                    double d = Math.Log(maximum / minimum, 2) / maximum;
                    double r = Math.Log(min / minimum, 2) / d;
                    min = Math.Min(((int) r) + 1, colorSlider.Maximum);
                } else if (!colorSlider.ChangeLogarithmic && colorSlider.Maximum > colorSlider.Minimum) {
                    min = (int) Math.Round((min - colorSlider.Minimum) * (double) colorSlider.Maximum / (colorSlider.Maximum - colorSlider.Minimum));
                }

                int markerX = (int) Math.Round(((colorSlider.Width - 14F) / colorSlider.Maximum) * min, 0);
                if (colorSlider.StepSize > 1) {
                    markerX -= colorSlider.ThumbSize >> 1;
                }

                // Mirror of the upper marker: both arms point right, giving an opening bracket.
                e.Graphics.DrawLine(minMaxValue, 36 + markerX, 1, 40 + markerX, 1);
                e.Graphics.DrawLine(minMaxValue, 36 + markerX, 0, 36 + markerX, 18);
                e.Graphics.DrawLine(minMaxValue, 35 + markerX, 18, 40 + markerX, 18);
            }
        }

        /// <summary>
        /// Disabling clears both limits through their setters, which hides the markers and turns
        /// the elapsed part green again.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e) {
            base.OnEnabledChanged(e);
            if (!Enabled) {
                MinValue = -1;
                MaxValue = -1;
                Invalidate();
            }
        }

        /// <summary>
        /// Applies the default only when it lies within Minimum..Maximum; otherwise the click does
        /// nothing. On success it raises ValueChanged with this control as sender and refreshes the
        /// text box and colours. It then raises DefaultClicked and ValueChangeCommitted in that
        /// order, both with the label as sender.
        /// </summary>
        void label_Defaultwert_Click(object sender, EventArgs e) {
            if (DefaultValue >= Minimum && DefaultValue <= Maximum) {
                Value = DefaultValue;
                if (ValueChanged != null) {
                    ValueChanged(this, new EventArgs());
                }
                textBox_Value.Text = string.Format("{0:F" + _decimalPlaces + "}", Value);

                drawSliderColors();

                if (DefaultClicked != null) {
                    DefaultClicked(sender, e);
                }

                if (ValueChangeCommitted != null) {
                    ValueChangeCommitted(sender, e);
                }
            }
        }

        #region ISupportInitialize members

        /// <summary>
        /// Nothing needs to be held back at the start of designer initialisation.
        /// </summary>
        public void BeginInit() {
        }

        /// <summary>
        /// Runs after the designer has set all properties, so the label's default is checked
        /// against the final Minimum and Maximum. Unlike the DefaultValue getter, this does not
        /// catch a label text that fails to convert.
        /// </summary>
        public void EndInit() {
            float defaultValue = (float) Convert.ToDouble(label_Default.Text);
            if (defaultValue < Minimum || defaultValue > Maximum) {
                throw new ArgumentOutOfRangeException("Default value is not between minimum and maximum");
            }
        }

        #endregion
    }
}

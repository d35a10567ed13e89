/*
 * Opens one window that puts an Omni slider, an orientation view, a label and two language buttons
 * into an OmniPanel inside a group box. The first argument sets the starting language. Moving the
 * slider rewrites the orientation text, and each button switches the thread's UI culture and the
 * Omni language together.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using LORVINOR.Foundation.Localization;
using LORVINOR.Foundation.UI.ToolboxControls;
using LORVINOR.Foundation.UI.ToolboxControls.OmniPanel;

namespace LORVINOR.Examples
{
    /// <summary>
    /// Shows the toolbox controls that no program of the suite hosts: the coloured slider with
    /// its default value and limits, the orientation view and the OmniPanel layout, with a
    /// language switch for the Omni controls.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            // Without arguments the start language is "en"; only the Language setting is made
            // here, not the thread culture.
            Language.CurrentThreadLanguage = args.Length > 0 ? args[0] : "en";
            Application.EnableVisualStyles();

            Form form = new Form();
            form.Text = "Toolbox controls";
            form.Width = 480;
            form.Height = 420;

            OmniGroupBox group = new OmniGroupBox();
            group.DefaultText = "sensordaten";
            group.Dock = DockStyle.Fill;
            group.BackColor = DefaultColors.pfLightGray;

            OmniPanel panel = new OmniPanel();
            OmniColoredSliderDefaultTextbox slider = new OmniColoredSliderDefaultTextbox();
            slider.DecimalPlaces = 1;
            slider.Maximum = 50;
            // With Maximum 50 and one decimal place, both the default 20 and the starting Value 35
            // lie inside the range.
            slider.DefaultValue = 20;
            slider.Value = 35;
            OrientationControl orientation = new OrientationControl();
            orientation.ShowOrientation = OrientationControl.Orientation.UP_LEFT;
            orientation.ControlText = "12.5 mm";
            // Each change writes the slider value followed by " mm", replacing the initial "12.5
            // mm" on the first move.
            slider.ValueChanged += delegate { orientation.ControlText = slider.Value + " mm"; };

            OmniButton german = new OmniButton();
            german.Text = "Deutsch";
            german.Click += delegate { SwitchLanguage("de"); };
            OmniButton english = new OmniButton();
            english.Text = "English";
            english.Click += delegate { SwitchLanguage("en"); };
            OmniLabel label = new OmniLabel();
            label.DefaultText = "aktueller_wert";
            label.AutoSize = true;

            panel.Controls.AddRange(new Control[] { german, english, label, slider, orientation });
            group.Controls.Add(panel);
            form.Controls.Add(group);
            // MaxValue is set to 40 only once the form is on screen, after Value 35 was already
            // set.
            form.Shown += delegate { slider.MaxValue = 40; };
            Application.Run(form);
        }

        /// <summary>
        /// Sets the calling thread's UI culture first, then the Omni language, both to the same
        /// code.
        /// </summary>
        static void SwitchLanguage(string language)
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(language);
            Language.changeLanguage(language);
        }
    }
}

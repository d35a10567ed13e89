using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Resources;
using System.Linq;
using System.Windows.Forms;

using LORVINOR.Foundation.Protocol.Xml;
using LORVINOR.Foundation.Localization;
using LORVINOR.Foundation.UI.ToolboxControls;
using LORVINOR.Foundation.Controls.Xml;
using LORVINOR.Products.Wizard;
using LORVINOR.Types;

namespace LORVINOR.Foundation.UI
{
    public class WPBaseXML : WizardPage
    {
        /// <summary>
        /// This maps each control's Tag string to its control. Keys must be unique, because
        /// Hashtable.Add throws on a duplicate tag.
        /// </summary>
        private Hashtable _omniControlList;
        private List<DiagramViewControl> _diagramms;
        private List<PictureResultViewControl> _pictures;
        private List<OmniRichTextBox> _texts = new List<OmniRichTextBox>();
        protected bool _isWin7;

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="WPBaseXML"/> class.
        /// </summary>
        public WPBaseXML()
        {
            _omniControlList = new Hashtable();
            _diagramms = new List<DiagramViewControl>();
            _pictures = new List<PictureResultViewControl>();
            // The parameterless constructor only sets the title and subtitle once. It does not
            // subscribe to language changes or page changes.
            Language_languageChangedEvent(new LanguageChangedEventArgs());
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WPBaseXML"/> class.
        /// </summary>
        /// <param name="parent">  The parent.</param>
        /// <param name="type">    The type.</param>
        public WPBaseXML(WizardFormBase parent, WizardPageType type)
            : base(parent, type)
        {
            _omniControlList = new Hashtable();
            _diagramms = new List<DiagramViewControl>();
            _pictures = new List<PictureResultViewControl>();
            Language_languageChangedEvent(new LanguageChangedEventArgs());
            parent.WizardPageChangeEvent += new WizardPageChangeHandler(this.WizardPageChangeEvent);
            Language.languageChangedEvent += new LanguageChangedEventHandler(Language_languageChangedEvent);
            // This treats major versions below 10 with a minor version of 0 or 1 as Windows 7 or
            // older. For example, 6.1 is true, while 6.2 and 10.0 are false.
            _isWin7 = Environment.OSVersion.Version.Major < 10 && Environment.OSVersion.Version.Minor < 2;
        }

        #endregion Constructors and Destructors

        public static String DeviceName { get; set; }

        public event EventHandler<ElementChangedEventHandlerArg> ElmentChanged;

        #region Methods

        private void Language_languageChangedEvent(LanguageChangedEventArgs LCEA)
        {
            Title = Language.getTranslation("smartrunner_setup");
            Subtitle = DeviceName;
            // The texts are read again from the folder of the new language.
            foreach (OmniRichTextBox text in _texts)
            {
                text.Clear();
                loadText(text);
            }
        }

        /// <summary>
        /// Loads the page's text of the current language into the box.
        /// </summary>
        private void loadText(OmniRichTextBox txtlbl)
        {
            // The file path is built as language folder, then page type name and control
            // name, then ".rtf". For example, "en\WPFooinfoText.rtf".
            txtlbl.FilePath = Language.CurrentThreadLanguage + @"\" + GetType().Name + txtlbl.Name + ".rtf";
        }

        /// <summary>
        /// Creates the omni control hash table.
        /// </summary>
        /// <param name="controls">The controls.</param>
        protected virtual void createOmniControlHashTable(Control.ControlCollection controls)
        {
            // create Hashtable <Control.Tag,Control>
            foreach (Control control in controls)
            {
                // Recursion goes into child controls first, so controls nested in panels and group
                // boxes are also registered.
                createOmniControlHashTable(control.Controls);
                var controlBase = control as ControlBase;
                if (controlBase != null && controlBase.Tag != null)
                {
                    _omniControlList.Add(controlBase.Tag.ToString(), controlBase);
                }
                else if (control is DiagramViewControl)
                {
                    _diagramms.Add(control as DiagramViewControl);
                }
                else if (control is PictureResultViewControl)
                {
                    _pictures.Add(control as PictureResultViewControl);
                }

                if (control is OmniRichTextBox)
                {
                    var txtlbl = control as OmniRichTextBox;
                    txtlbl.InfoPointClicked += txtlbl_InfoPointClicked;
                    _texts.Add(txtlbl);
                    loadText(txtlbl);
                }
            }
        }

        void txtlbl_InfoPointClicked(object sender, InfoPointHitEventArgs e)
        {
            // A temporary button carries the clicked word as its text, so the info-point click is
            // reported like a wizard button click.
            OmniButton ob = new OmniButton();
            ob.Text = e.InfoPointWord;
            Raise_WizardButtonClickedEvent(new WizardButtonClickedArgs(PageIndex, ob));
        }

        /// <summary>
        /// Binds the elements of the configuration to the matching controls.
        /// </summary>
        /// <param name="settingConfiguration">The setting configuration.</param>
        public virtual void updateControls(IConfiguration settingConfiguration)
        {
            // configure Values and Constraints
            foreach (IElement element in settingConfiguration.ElementList)
            {
                // using Hashtable
                var PFControl = _omniControlList[element.Id] as ControlBase;
                if (PFControl != null)
                {
                    // Removed first, so binding the same configuration again keeps one handler.
                    element.ValueChanged -= Raise_ElementValueChanged;
                    element.ValueChanged += Raise_ElementValueChanged;
                    PFControl.Model = element;
                }
            }
        }

        /// <summary>
        /// Shows the image in the picture controls.
        /// </summary>
        /// <param name="image">The image.</param>
        public virtual void updateControls(Bitmap image)
        {
            foreach (var picture in _pictures)
            {
                // Each control turns its own copy, so the image every page gets stays as it came.
                Bitmap rotated = (Bitmap)image.Clone();
                rotated.RotateFlip(RotateFlipType.Rotate90FlipX);
                picture.Image = rotated;
            }
        }

        public virtual void updateControls(LineMulti lines)
        {
            if (lines.Lines.Count > 0)
            {
                // check for empty and fatal data
                if (lines.Lines[0].Points.Count < 470 || lines.Lines[0].Points[469].ImageCoordinate.Y != 469)
                {
                    foreach (var dc in _diagramms)
                    {
                        dc.DisplayLine(lines);
                    }
                }
            }
            else
            {
                // An empty line set clears every diagram.
                foreach (var m_dc in _diagramms)
                {
                    m_dc.clearLine();
                }
            }
        }

        /// <summary>
        /// Raises the ElmentChanged event.
        /// </summary>
        /// <param name="changedElement">The changed element.</param>
        protected void Raise_ElementValueChanged(IElement changedElement)
        {
            // If no listener is attached, the change is dropped silently.
            if (ElmentChanged != null)
                ElmentChanged(this, new ElementChangedEventHandlerArg(changedElement));
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MinimumSize = new System.Drawing.Size(1280, 681);
            this.Name = "WPBaseXML";
            this.Size = new System.Drawing.Size(1278, 679);
            this.ResumeLayout(false);
        }

        protected virtual void WizardPageChangeEvent(object sender, WizardPageChangeArgs e)
        {
        }

        #endregion Methods
    }
}

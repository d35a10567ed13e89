using System.Windows.Forms;

namespace LORVINOR.Foundation.UI.ToolboxControls
{
    /// <summary>
    /// One page of a wizard. It puts itself into its wizard's page panel and page chain when it
    /// is created; the wizard shows it, and the page hands the clicks of its own buttons to the
    /// wizard through WizardButtonClickedEvent.
    /// </summary>
    public class WizardPage : UserControl
    {
        private WizardPage _nextPage;
        private WizardButtonState _buttonStateNext = WizardButtonState.Enabled;

        /// <summary>
        /// Raised when the wizard shows this page
        /// </summary>
        public event WizardPageActivateHandler WizardPageActivated;

        /// <summary>
        /// Raised when a button of this page is clicked
        /// </summary>
        public event WizardButtonClickedHandler WizardButtonClickedEvent;

        /// <summary>
        /// A Normal page of no wizard yet (for the designer)
        /// </summary>
        public WizardPage()
        {
            WizardPageType = WizardPageType.Normal;
            Title = string.Empty;
            Subtitle = string.Empty;
        }

        /// <summary>
        /// A Normal page of the given wizard
        /// </summary>
        public WizardPage(WizardFormBase parent)
            : this(parent, WizardPageType.Normal)
        {
        }

        /// <summary>
        /// A page of the given kind of the given wizard
        /// </summary>
        public WizardPage(WizardFormBase parent, WizardPageType type)
        {
            ParentWizardForm = parent;
            WizardPageType = type;
            Title = string.Empty;
            Subtitle = string.Empty;
            parent.AddPage(this);
        }

        /// <summary>
        /// The wizard the page belongs to
        /// </summary>
        public WizardFormBase ParentWizardForm { get; private set; }

        /// <summary>
        /// Kind of the page; a wizard marks its first page StartPage and its last StopPage once
        /// it has put them in order
        /// </summary>
        public WizardPageType WizardPageType { get; set; }

        /// <summary>
        /// Title the wizard shows above the page
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Line the wizard shows below the title
        /// </summary>
        public string Subtitle { get; set; }

        /// <summary>
        /// Position of the page in its wizard, counted from 0
        /// </summary>
        public int PageIndex { get; set; }

        /// <summary>
        /// How the page was reached when it was last shown
        /// </summary>
        public WizardStepType WpStepType { get; private set; }

        /// <summary>
        /// State of the wizard's Next button while this page is shown; the wizard applies it when
        /// it shows the page and on UpdateWizardForm
        /// </summary>
        public WizardButtonState ButtonStateNext
        {
            get { return _buttonStateNext; }
            set { _buttonStateNext = value; }
        }

        /// <summary>
        /// Sets the page that Next leads to
        /// </summary>
        public void AddNextPage(WizardPage nextPage)
        {
            _nextPage = nextPage;
        }

        /// <summary>
        /// The page that Next leads to, or null
        /// </summary>
        public WizardPage GetNextPage()
        {
            return _nextPage;
        }

        /// <summary>
        /// Hands a click of one of the page's buttons to the page's subscribers
        /// </summary>
        protected void Raise_WizardButtonClickedEvent(WizardButtonClickedArgs e)
        {
            if (WizardButtonClickedEvent != null)
                WizardButtonClickedEvent(this, e);
        }

        /// <summary>
        /// Tells the page and its subscribers that the wizard shows it now
        /// </summary>
        internal void Raise_WizardPageActivated(WizardStepType stepType)
        {
            WpStepType = stepType;
            if (WizardPageActivated != null)
                WizardPageActivated(this, new WizardPageActivateArgs(this, stepType));
        }
    }
}

using System.Collections.Generic;

namespace LORVINOR.Foundation.UI.ToolboxControls
{
    /// <summary>
    /// The pages of a wizard in the order they were created, the page shown now and the way
    /// back to the pages shown before it
    /// </summary>
    public class PageChain
    {
        private readonly List<WizardPage> _pages = new List<WizardPage>();
        private readonly Stack<WizardPage> _history = new Stack<WizardPage>();
        private WizardPage _current;

        /// <summary>
        /// Takes a page into the chain; the first page taken is the first page of the wizard
        /// </summary>
        internal void Add(WizardPage page)
        {
            _pages.Add(page);
        }

        /// <summary>
        /// Goes to the first page and forgets the way back
        /// </summary>
        /// <returns>the first page, or null when there is none</returns>
        public WizardPage GoFirst()
        {
            _history.Clear();
            _current = _pages.Count > 0 ? _pages[0] : null;
            return _current;
        }

        /// <summary>
        /// Goes on to the given page; the page shown until now is the way back
        /// </summary>
        /// <returns>the page now shown</returns>
        public WizardPage GoNext(WizardPage page)
        {
            if (_current != null)
                _history.Push(_current);
            _current = page;
            return _current;
        }

        /// <summary>
        /// Goes back to the page shown before; stays on the page when there is none
        /// </summary>
        /// <returns>the page now shown</returns>
        public WizardPage GoBack()
        {
            if (_history.Count > 0)
                _current = _history.Pop();
            return _current;
        }

        /// <summary>
        /// The page shown now
        /// </summary>
        public WizardPage GetCurrentPage()
        {
            return _current;
        }

        /// <summary>
        /// The page that follows the page shown now, or null
        /// </summary>
        public WizardPage GetNextPage()
        {
            return _current != null ? _current.GetNextPage() : null;
        }
    }
}

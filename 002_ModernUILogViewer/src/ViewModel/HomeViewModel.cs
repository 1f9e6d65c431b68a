namespace ModernUILogViewer.ViewModel
{
    /// <summary>
    /// View model of the home page: the search options.
    /// </summary>
    public class HomeViewModel : BaseViewModel
    {
        #region Private Members

        private bool matchWholeWord;
        private bool matchIgnoreCase;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="mainVM"> The main view model, still being built.</param>
        public HomeViewModel(MainViewModel mainVM)
        {
        }

        #endregion

        #region Public Properties

        public bool MatchWholeWord
        {
            get { return this.matchWholeWord; }
            set { this.matchWholeWord = value; RaisePropertyChanged(() => MatchWholeWord); }
        }

        public bool MatchIgnoreCase
        {
            get { return this.matchIgnoreCase; }
            set { this.matchIgnoreCase = value; RaisePropertyChanged(() => MatchIgnoreCase); }
        }

        #endregion
    }
}

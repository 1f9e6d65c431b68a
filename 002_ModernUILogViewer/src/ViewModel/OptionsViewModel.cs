/*
 * Holds the regex settings as bindable values: the patterns that mark where an entry begins and
 * find its date and level, the date's format and culture, the capture group numbers, and the two
 * include switches. The constructor takes the main view model but keeps nothing of it, so the
 * fields start at their defaults: null for the strings and the culture, 0 for both group numbers,
 * and false for both switches. Each setter stores the value and then raises PropertyChanged,
 * whether or not the value changed.
 */
using System.Globalization;

namespace ModernUILogViewer.ViewModel
{
    /// <summary>
    /// View model of the regex settings: the patterns that split a log into entries and pull out
    /// each entry's date and level.
    /// </summary>
    public class OptionsViewModel : BaseViewModel
    {
        #region Private Members

        private string lineBeginningRegExp;
        private string dateRegExp;
        private string dateFormat;
        private string levelRegExp;
        private int levelGroupMatch;
        private int dateGroupMatch;
        private bool includeDateMatch;
        private bool includeLevelMatch;
        private CultureInfo selectedCultureInfo;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="mainVM"> The main view model, still being built.</param>
        public OptionsViewModel(MainViewModel mainVM)
        {
        }

        #endregion

        #region Public Properties

        public string LineBeginningRegExp
        {
            get { return this.lineBeginningRegExp; }
            // The pattern is kept as text; nothing here compiles or checks it, so an invalid
            // pattern is accepted as is.
            set { this.lineBeginningRegExp = value; RaisePropertyChanged(() => LineBeginningRegExp); }
        }

        public string DateRegExp
        {
            get { return this.dateRegExp; }
            set { this.dateRegExp = value; RaisePropertyChanged(() => DateRegExp); }
        }

        /// <summary>
        /// DateFormat is stored as text beside SelectedCultureInfo; the two are set independently
        /// of each other.
        /// </summary>
        public string DateFormat
        {
            get { return this.dateFormat; }
            set { this.dateFormat = value; RaisePropertyChanged(() => DateFormat); }
        }

        public string LevelRegExp
        {
            get { return this.levelRegExp; }
            set { this.levelRegExp = value; RaisePropertyChanged(() => LevelRegExp); }
        }

        public int LevelGroupMatch
        {
            get { return this.levelGroupMatch; }
            // Group numbers are stored without a range check. The default 0 would name the whole
            // match in a Regex Groups lookup.
            set { this.levelGroupMatch = value; RaisePropertyChanged(() => LevelGroupMatch); }
        }

        public int DateGroupMatch
        {
            get { return this.dateGroupMatch; }
            set { this.dateGroupMatch = value; RaisePropertyChanged(() => DateGroupMatch); }
        }

        public bool IncludeDateMatch
        {
            get { return this.includeDateMatch; }
            set { this.includeDateMatch = value; RaisePropertyChanged(() => IncludeDateMatch); }
        }

        public bool IncludeLevelMatch
        {
            get { return this.includeLevelMatch; }
            set { this.includeLevelMatch = value; RaisePropertyChanged(() => IncludeLevelMatch); }
        }

        public CultureInfo SelectedCultureInfo
        {
            get { return this.selectedCultureInfo; }
            set { this.selectedCultureInfo = value; RaisePropertyChanged(() => SelectedCultureInfo); }
        }

        #endregion
    }
}

/*
 * Builds one root view model that creates each page's child view model once and exposes them as
 * read-only properties, along with the application version string. Five children receive this
 * instance so they can reach their siblings through it; the network, file watcher options and
 * external editor models are created without it.
 */
using FirstFloor.ModernUI.Presentation;
using ModernUILogViewer.Business;
using ModernUILogViewer.ViewModel;

namespace ModernUILogViewer.ViewModel {
    public class MainViewModel : BaseViewModel {
        private string appVersion;
        private ExternalEditorViewModel externalEditorVM;
        private TestFileResultViewModel testFileResultVM;
        private HomeViewModel homeVM;
        private TailLogViewModel tailLogVM;
        private OptionsViewModel optionsVM;
        private NetworkViewModel networkVM;
        private FileWatcherOptionsViewModel fileWatcherOptionsVM;
        private StatisticsViewModel statisticsVM;

        #region Constructors
        /// <summary>
        /// Children are created in this order, so a child that reads a sibling through the passed
        /// instance inside its own constructor sees null for every sibling created after it; for
        /// example, HomeVM is built while TailLogVM is still null.
        /// </summary>
        public MainViewModel() {
            this.AppVersion = Utility.GetProductVersion().ToString();
            this.HomeVM = new HomeViewModel(this);
            this.TailLogVM = new TailLogViewModel(this);
            this.OptionsVM = new OptionsViewModel(this);
            this.NetworkVM = new NetworkViewModel();
            this.FileWatcherOptionsVM = new FileWatcherOptionsViewModel();
            this.TestFileResultVM = new TestFileResultViewModel(this);
            this.StatisticsVM = new StatisticsViewModel(this);
            this.ExternalEditorVM = new ExternalEditorViewModel(); }
        #endregion
        #region Properties
        /// <summary>
        /// The child properties are set only by this constructor and raise no change notification,
        /// so replacing one later would not update existing bindings.
        /// </summary>
        public ExternalEditorViewModel ExternalEditorVM { get { return this.externalEditorVM; } private set { this.externalEditorVM = value; } }

        public TestFileResultViewModel TestFileResultVM { get { return this.testFileResultVM; } private set { this.testFileResultVM = value; } }

        public HomeViewModel HomeVM { get { return this.homeVM; } private set { this.homeVM = value; } }

        public TailLogViewModel TailLogVM { get { return this.tailLogVM; } private set { this.tailLogVM = value; } }

        public OptionsViewModel OptionsVM { get { return this.optionsVM; } private set { this.optionsVM = value; } }

        public NetworkViewModel NetworkVM { get { return this.networkVM; } private set { this.networkVM = value; } }

        public FileWatcherOptionsViewModel FileWatcherOptionsVM { get { return this.fileWatcherOptionsVM; } private set { this.fileWatcherOptionsVM = value; } }

        public StatisticsViewModel StatisticsVM { get { return this.statisticsVM; } private set { this.statisticsVM = value; } }

        public string AppVersion
        {
            get { return this.appVersion; }
            // Unlike the child properties, this setter raises change notification, so bindings to
            // AppVersion refresh if it is set after construction.
            set { this.appVersion = value; this.RaisePropertyChanged(() => this.AppVersion); }
        }
        #endregion
    }
}

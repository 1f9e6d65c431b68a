using FirstFloor.ModernUI.Presentation;
using ModernUILogViewer.Business;
using ModernUILogViewer.ViewModel;

namespace ModernUILogViewer.ViewModel {
    public class MainViewModel : ModernUILogViewer.ViewModel.BaseViewModel {
        private System.String appVersion;
        private ModernUILogViewer.ViewModel.ExternalEditorViewModel externalEditorVM;
        private ModernUILogViewer.ViewModel.TestFileResultViewModel testFileResultVM;
        private ModernUILogViewer.ViewModel.HomeViewModel homeVM;
        private ModernUILogViewer.ViewModel.TailLogViewModel tailLogVM;
        private ModernUILogViewer.ViewModel.OptionsViewModel optionsVM;
        private ModernUILogViewer.ViewModel.NetworkViewModel networkVM;
        private ModernUILogViewer.ViewModel.FileWatcherOptionsViewModel fileWatcherOptionsVM;
        private ModernUILogViewer.ViewModel.StatisticsViewModel statisticsVM;

        #region Constructors
        /// <summary>
        /// Each screen given this receives it mid-construction and sees only the properties
        /// assigned above its own line, so HomeVM's constructor would find TailLogVM and later
        /// screens still null. Keep that in mind before reordering or reading a sibling screen from
        /// a constructor.
        /// </summary>
        public MainViewModel() {
            this.AppVersion = ModernUILogViewer.Business.Utility.GetProductVersion().ToString();
            this.HomeVM = new ModernUILogViewer.ViewModel.HomeViewModel(this);
            this.TailLogVM = new ModernUILogViewer.ViewModel.TailLogViewModel(this);
            this.OptionsVM = new ModernUILogViewer.ViewModel.OptionsViewModel(this);
            // NetworkVM, FileWatcherOptionsVM and ExternalEditorVM take no reference back to this
            // screen.
            this.NetworkVM = new ModernUILogViewer.ViewModel.NetworkViewModel();
            this.FileWatcherOptionsVM = new ModernUILogViewer.ViewModel.FileWatcherOptionsViewModel();
            this.TestFileResultVM = new ModernUILogViewer.ViewModel.TestFileResultViewModel(this);
            this.StatisticsVM = new ModernUILogViewer.ViewModel.StatisticsViewModel(this);
            this.ExternalEditorVM = new ModernUILogViewer.ViewModel.ExternalEditorViewModel(); }
        #endregion
        #region Properties
        /// <summary>
        /// These setters raise no change notification; they are assigned only in the constructor,
        /// so the screens never change afterwards.
        /// </summary>
        public ModernUILogViewer.ViewModel.ExternalEditorViewModel ExternalEditorVM { get { return this.externalEditorVM; } private set { this.externalEditorVM = value; } }

        public ModernUILogViewer.ViewModel.TestFileResultViewModel TestFileResultVM { get { return this.testFileResultVM; } private set { this.testFileResultVM = value; } }

        public ModernUILogViewer.ViewModel.HomeViewModel HomeVM { get { return this.homeVM; } private set { this.homeVM = value; } }

        public ModernUILogViewer.ViewModel.TailLogViewModel TailLogVM { get { return this.tailLogVM; } private set { this.tailLogVM = value; } }

        public ModernUILogViewer.ViewModel.OptionsViewModel OptionsVM { get { return this.optionsVM; } private set { this.optionsVM = value; } }

        public ModernUILogViewer.ViewModel.NetworkViewModel NetworkVM { get { return this.networkVM; } private set { this.networkVM = value; } }

        public ModernUILogViewer.ViewModel.FileWatcherOptionsViewModel FileWatcherOptionsVM { get { return this.fileWatcherOptionsVM; } private set { this.fileWatcherOptionsVM = value; } }

        public ModernUILogViewer.ViewModel.StatisticsViewModel StatisticsVM { get { return this.statisticsVM; } private set { this.statisticsVM = value; } }

        public System.String AppVersion
        {
            get { return this.appVersion; }
            // The lambda names the property for the notification, so renaming AppVersion keeps the
            // raised name in step.
            set { this.appVersion = value; this.RaisePropertyChanged<System.String>(() => this.AppVersion); }
        }
        #endregion
    }
}

/*
 * Moves settings between the persisted settings objects and the view models, exposing each
 * transfer as an ICommand whose parameter is the view model, or for the generic pair the settings
 * object itself. Every handler fetches its settings instance from the application's resource
 * dictionary by key, so those resources must exist before a command runs. Save handlers copy
 * view-model values into the settings and call Save, and most then raise SettingsSaved; load
 * handlers copy the other way and raise SettingsReloaded. LoadInitialSettings fills the main view
 * model and its child view models in one pass, and RaiseEventInvoker delivers every notification
 * on the UI dispatcher's thread.
 */
using System;
using System.Windows;
using ModernUILogViewer.ViewModel;
using MvvmFoundation.Wpf;
using System.Configuration;
using System.Windows.Input;

namespace ModernUILogViewer.Settings
{
    class SettingsManager
    {
        /// <summary>
        /// Raised after a save handler has persisted values; SaveAppSettingsExecute raises neither
        /// event, so only the network, file-watcher, external-editor, regex and generic saves
        /// notify listeners.
        /// </summary>
        public event EventHandler SettingsSaved;
        /// <summary>
        /// Raised after values have been pushed into a view model or reloaded from storage; one
        /// LoadInitialSettings run raises it four times, once per nested load call.
        /// </summary>
        public event EventHandler SettingsReloaded;
        #region Commands

        /// <summary>
        /// Gets the SaveRegexSettings command.
        /// </summary>
        public ICommand SaveRegexSettings { get { return new RelayCommand<OptionsViewModel>(SaveRegexSettingsExecute); } }

        /// <summary>
        /// Gets the ReloadRegexSettings command.
        /// </summary>
        public ICommand ReloadRegexSettings { get { return new RelayCommand<OptionsViewModel>(LoadRegexSettingsExecute); } }

        /// <summary>
        /// Gets the SaveNetworkSettings command.
        /// </summary>
        public ICommand SaveNetworkSettings { get { return new RelayCommand<NetworkViewModel>(SaveNetworkSettingsExecute); } }

        /// <summary>
        /// Gets the SaveFileWatcherSettings command.
        /// </summary>
        public ICommand SaveFileWatcherSettings { get { return new RelayCommand<FileWatcherOptionsViewModel>(SaveFileWatcherSettingsExecute); } }

        /// <summary>
        /// Gets the ReloadFileWatcherSettings command.
        /// </summary>
        public ICommand ReloadFileWatcherSettings { get { return new RelayCommand<FileWatcherOptionsViewModel>(LoadFileWatcherSettingsExecute); } }

        /// <summary>
        /// Gets the ReloadNetworkSettings command.
        /// </summary>
        public ICommand ReloadNetworkSettings { get { return new RelayCommand<NetworkViewModel>(LoadNetworkSettingsExecute); } }

        /// <summary>
        /// Gets the SaveExtEditorSettings command.
        /// </summary>
        public ICommand SaveExtEditorSettings { get { return new RelayCommand<ExternalEditorViewModel>(SaveExtEditorExecute); } }

        /// <summary>
        /// Gets the ReloadExtEditorSettings command.
        /// </summary>
        public ICommand ReloadExtEditorSettings { get { return new RelayCommand<ExternalEditorViewModel>(LoadExtEditorExecute); } }

        /// <summary>
        /// Gets the LoadInitialSettings command.
        /// </summary>
        public ICommand LoadInitialSettings { get { return new RelayCommand<MainViewModel>(LoadInitialSettingsExecute); } }

        /// <summary>
        /// Gets the SaveAppSettings command.
        /// </summary>
        public ICommand SaveAppSettings { get { return new RelayCommand<MainViewModel>(SaveAppSettingsExecute); } }

        /// <summary>
        /// Gets the ReloadSettings command.
        /// </summary>
        public ICommand ReloadSettings { get { return new RelayCommand<ApplicationSettingsBase>(ReloadSettingsExecute); } }

        /// <summary>
        /// Gets the SaveSettings command.
        /// </summary>
        public ICommand SaveSettings { get { return new RelayCommand<ApplicationSettingsBase>(SaveSettingsExecute); } }

        /// <summary>
        /// Copies all eight file-watcher fields from the view model into the shared settings
        /// instance, then persists them; the assignments must precede Save, or the previous values
        /// would be written.
        /// </summary>
        private void SaveFileWatcherSettingsExecute(FileWatcherOptionsViewModel fileWatcherOptionsVM)
        {
            // FindResource throws if the key is absent, and the cast throws if the resource under
            // that key is of another type.
            var fwsettings = (FileWatcherSettings)Application.Current.FindResource("fileWatcherOptionsVM");

            fwsettings.EnableCredentials = fileWatcherOptionsVM.EnableCredentials;
            fwsettings.EnableProxy = fileWatcherOptionsVM.EnableProxy;
            fwsettings.InitialLimit = fileWatcherOptionsVM.InitialLimit;
            fwsettings.Host = fileWatcherOptionsVM.Host;
            fwsettings.Port = fileWatcherOptionsVM.Port;
            fwsettings.User = fileWatcherOptionsVM.User;
            fwsettings.Password = fileWatcherOptionsVM.Password;
            fwsettings.Domain = fileWatcherOptionsVM.Domain;
            fwsettings.Save();

            // Raised only after Save returns, so listeners that read the settings see the
            // persisted values.
            RaiseEventInvoker(SettingsSaved);
        }

        /// <summary>
        /// Copies the settings instance's current in-memory values into the view model; it does not
        /// call Reload, so unsaved changes made directly on the settings object are what the view
        /// model receives.
        /// </summary>
        private void LoadFileWatcherSettingsExecute(FileWatcherOptionsViewModel fileWatcherOptionsVM)
        {
            var fwsettings = (FileWatcherSettings)Application.Current.FindResource("fileWatcherOptionsVM");

            fileWatcherOptionsVM.EnableCredentials = fwsettings.EnableCredentials;
            fileWatcherOptionsVM.EnableProxy = fwsettings.EnableProxy;
            fileWatcherOptionsVM.InitialLimit = fwsettings.InitialLimit;
            fileWatcherOptionsVM.Host = fwsettings.Host;
            fileWatcherOptionsVM.Port = fwsettings.Port;
            fileWatcherOptionsVM.User = fwsettings.User;
            fileWatcherOptionsVM.Password = fwsettings.Password;
            fileWatcherOptionsVM.Domain = fwsettings.Domain;

            RaiseEventInvoker(SettingsReloaded);
        }

        /// <summary>
        /// Stores the editor executable path and its argument string, persists them and notifies
        /// SettingsSaved listeners.
        /// </summary>
        private void SaveExtEditorExecute(ExternalEditorViewModel exteditVM)
        {
            var exeditsettings = (ExtEditorSettings)Application.Current.FindResource("exteditsettings");
            exeditsettings.ExePath = exteditVM.ExePath;
            exeditsettings.CommandArgs = exteditVM.CommandArgs;
            exeditsettings.Save();

            RaiseEventInvoker(SettingsSaved);
        }

        /// <summary>
        /// Pushes the in-memory editor path and arguments into the view model; both are null if
        /// never saved.
        /// </summary>
        private void LoadExtEditorExecute(ExternalEditorViewModel exteditVM)
        {
            var exeditsettings = (ExtEditorSettings)Application.Current.FindResource("exteditsettings");
            exteditVM.ExePath = exeditsettings.ExePath;
            exteditVM.CommandArgs = exeditsettings.CommandArgs;
            RaiseEventInvoker(SettingsReloaded);
        }

        /// <summary>
        /// Static and raises no event: it collects search flags from the home view model and accent
        /// color, theme position and font size from the appearance view model, then saves
        /// AppSettings.
        /// </summary>
        private static void SaveAppSettingsExecute(MainViewModel mainVM)
        {
            var settings = (AppSettings)Application.Current.FindResource("settings");
            var homeVM = mainVM.HomeVM;
            settings.MatchWholeWord = homeVM.MatchWholeWord;
            settings.MatchIgnoreCase = homeVM.MatchIgnoreCase;

            var settingsAppearanceVM = (SettingsAppearanceViewModel)Application.Current.FindResource("settingsAppearanceVM");
            settings.SelectedAccentColor = settingsAppearanceVM.SelectedAccentColor;
            // IndexOf returns the theme's position, e.g. 2 when SelectedTheme is the third entry;
            // LoadInitialSettingsExecute turns that number back into a theme with the Themes
            // indexer.
            settings.SelectedThemeIndex = settingsAppearanceVM.Themes.IndexOf(settingsAppearanceVM.SelectedTheme);
            settings.SelectedFontSize = settingsAppearanceVM.SelectedFontSize;

            settings.Save();
        }

        /// <summary>
        /// Copies the six proxy fields from the in-memory network settings into the view model
        /// without re-reading storage.
        /// </summary>
        private void LoadNetworkSettingsExecute(NetworkViewModel networkVM)
        {
            var netsettings = (NetworkSettings)Application.Current.FindResource("networksettings");
            networkVM.EnableProxy = netsettings.EnableProxy;
            networkVM.Host = netsettings.Host;
            networkVM.Port = netsettings.Port;
            networkVM.User = netsettings.User;
            networkVM.Password = netsettings.Password;
            networkVM.Domain = netsettings.Domain;
            RaiseEventInvoker(SettingsReloaded);
        }

        /// <summary>
        /// Writes the six proxy fields into the network settings, persists them, then raises
        /// SettingsSaved.
        /// </summary>
        private void SaveNetworkSettingsExecute(NetworkViewModel networkVM)
        {
            var netsettings = (NetworkSettings)Application.Current.FindResource("networksettings");
            netsettings.EnableProxy = networkVM.EnableProxy;
            netsettings.Host = networkVM.Host;
            netsettings.Port = networkVM.Port;
            netsettings.User = networkVM.User;
            netsettings.Password = networkVM.Password;
            netsettings.Domain = networkVM.Domain;
            netsettings.Save();

            RaiseEventInvoker(SettingsSaved);
        }

        /// <summary>
        /// Copies all nine regex and culture values from the options view model, then persists;
        /// every field is overwritten, so a blank view-model value replaces the stored one.
        /// </summary>
        private void SaveRegexSettingsExecute(OptionsViewModel optionsVM)
        {
            var regsettings = (RegexSettings)Application.Current.FindResource("regexsettings");
            regsettings.DateFormat = optionsVM.DateFormat;
            regsettings.DateGroupMatch = optionsVM.DateGroupMatch;
            regsettings.DateRegExp = optionsVM.DateRegExp;
            regsettings.LevelGroupMatch = optionsVM.LevelGroupMatch;
            regsettings.LevelRegExp = optionsVM.LevelRegExp;
            regsettings.LineBeginningRegExp = optionsVM.LineBeginningRegExp;
            regsettings.IncludeDateMatch = optionsVM.IncludeDateMatch;
            regsettings.IncludeLevelMatch = optionsVM.IncludeLevelMatch;
            regsettings.SelectedCultureInfo = optionsVM.SelectedCultureInfo;
            regsettings.Save();

            RaiseEventInvoker(SettingsSaved);
        }

        /// <summary>
        /// Mirror of the save above: the same nine values flow from the in-memory settings into the
        /// options view model.
        /// </summary>
        private void LoadRegexSettingsExecute(OptionsViewModel optionsVM)
        {
            var regsettings = (RegexSettings)Application.Current.FindResource("regexsettings");
            optionsVM.DateFormat = regsettings.DateFormat;
            optionsVM.DateGroupMatch = regsettings.DateGroupMatch;
            optionsVM.DateRegExp = regsettings.DateRegExp;
            optionsVM.LevelGroupMatch = regsettings.LevelGroupMatch;
            optionsVM.LevelRegExp = regsettings.LevelRegExp;
            optionsVM.LineBeginningRegExp = regsettings.LineBeginningRegExp;
            optionsVM.IncludeDateMatch = regsettings.IncludeDateMatch;
            optionsVM.IncludeLevelMatch = regsettings.IncludeLevelMatch;
            optionsVM.SelectedCultureInfo = regsettings.SelectedCultureInfo;

            RaiseEventInvoker(SettingsReloaded);
        }

        /// <summary>
        /// Persists any settings group passed as the command parameter; unlike the typed handlers
        /// it copies nothing from a view model first.
        /// </summary>
        private void SaveSettingsExecute(ApplicationSettingsBase settings)
        {
            settings.Save();
            RaiseEventInvoker(SettingsSaved);
        }

        /// <summary>
        /// Reload discards unsaved in-memory changes and re-reads stored values, but nothing here
        /// pushes them into a view model; a typed reload command is still needed for the UI to show
        /// them.
        /// </summary>
        private void ReloadSettingsExecute(ApplicationSettingsBase settings)
        {
            settings.Reload();
            RaiseEventInvoker(SettingsReloaded);
        }

        #endregion

        /// <summary>
        /// The handler is passed as a parameter, so the subscriber list is fixed when the call is
        /// made; the null check covers an event with no subscribers.
        /// </summary>
        protected void RaiseEventInvoker(EventHandler eve)
        {
            // CheckAccess is true on the dispatcher's own thread, where handlers are called
            // directly.
            if (Application.Current.Dispatcher.CheckAccess())
            {
                if (eve != null)
                    eve(this, EventArgs.Empty);
            }
            else
            {
                // Invoke marshals the call onto the UI thread and blocks the calling thread until
                // all handlers have returned.
                Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    if (eve != null)
                        eve(this, EventArgs.Empty);
                }));
            }
        }

        /// <summary>
        /// App-wide values go first, then the four nested loads fill the options, network,
        /// file-watcher and external-editor view models, each raising SettingsReloaded.
        /// </summary>
        private void LoadInitialSettingsExecute(MainViewModel mainVM)
        {
            var settings = (AppSettings)Application.Current.FindResource("settings");
            var homeVM = mainVM.HomeVM;
            homeVM.MatchWholeWord = settings.MatchWholeWord;
            homeVM.MatchIgnoreCase = settings.MatchIgnoreCase;

            var settingsAppearanceVM = (SettingsAppearanceViewModel)Application.Current.FindResource("settingsAppearanceVM");
            settingsAppearanceVM.SelectedAccentColor = settings.SelectedAccentColor;
            // The stored index must lie within Themes, or the indexer throws; the default 1 needs
            // at least two themes.
            settingsAppearanceVM.SelectedTheme = settingsAppearanceVM.Themes[settings.SelectedThemeIndex];
            settingsAppearanceVM.SelectedFontSize = settings.SelectedFontSize;

            LoadRegexSettingsExecute(mainVM.OptionsVM);
            LoadNetworkSettingsExecute(mainVM.NetworkVM);
            LoadFileWatcherSettingsExecute(mainVM.FileWatcherOptionsVM);
            LoadExtEditorExecute(mainVM.ExternalEditorVM);
        }
    }
}

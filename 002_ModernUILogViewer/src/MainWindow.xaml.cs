using FirstFloor.ModernUI.Windows.Controls;
using ModernUILogViewer.Business;
using ModernUILogViewer.Business.ServiceUpdater;
using ModernUILogViewer.Settings;
using ModernUILogViewer.View;
using ModernUILogViewer.ViewModel;
using Unity;
using System;
using System.Net;
using System.Threading.Tasks;
using System.Windows;

namespace ModernUILogViewer
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : ModernWindow
    {
        public MainWindow()
        {
            // Builds the window from MainWindow.xaml; named elements stay null until this runs.
            InitializeComponent();            

            // The start: dialogs, the update server's address, then the saved settings, which are
            // saved again when the window closes.
            var mainVM = (MainViewModel)FindResource("mainVM");
            var settingsManager = (SettingsManager)FindResource("settingsManager");
            ViewCommands.InitContainer.Execute(null);
            ViewCommands.InitViewModel.Execute(mainVM);
            settingsManager.LoadInitialSettings.Execute(mainVM);
            this.Closing += (sender, e) => settingsManager.SaveAppSettings.Execute(mainVM);

            // The update check runs once, off the UI thread; a newer version is offered on it.
            var updateChecker = new UpdateChecker();
            updateChecker.NewVersionAvailable += (sender, e) =>
                Dispatcher.Invoke(new Action(() => ViewCommands.MessageOutOfDateVersion.Execute(e)));
            var networkVM = mainVM.NetworkVM;
            Task.Run(() => updateChecker.Check(networkVM.AppUri, mainVM.AppVersion, networkVM.EnableProxy
                ? new WebProxy(networkVM.Host, networkVM.Port) { Credentials = new NetworkCredential(networkVM.User, networkVM.Password, networkVM.Domain) }
                : null));
        }
    }
}

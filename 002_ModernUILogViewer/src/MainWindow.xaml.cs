using FirstFloor.ModernUI.Windows.Controls;
using ModernUILogViewer.Business;
using ModernUILogViewer.Settings;
using ModernUILogViewer.View;
using ModernUILogViewer.ViewModel;
using Unity;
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
        }
    }
}

/*
 * Starts the WPF application from a hand-written entry point: a splash image is shown and closes
 * by itself, then App.xaml is loaded and the dispatcher loop runs.
 */
using System;
using System.Windows;

namespace ModernUILogViewer
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        [STAThreadAttribute()]
        public static void Main()
        {
            SplashScreen splash = new SplashScreen("assets/logo_text_small.png");
            splash.Show(true);
            App app = new App();
            app.InitializeComponent();
            app.Run();
        }
    }
}

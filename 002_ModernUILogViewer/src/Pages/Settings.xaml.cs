using System.Windows;
using System.Windows.Controls;

namespace ModernUILogViewer.Pages
{
    /// <summary>
    /// Logica di interazione per Settings.xaml
    /// </summary>
    public partial class Settings : UserControl
    {
        public Settings()
        {
            // Loads Settings.xaml; named elements exist only after this call.
            InitializeComponent();
        }
    }
}

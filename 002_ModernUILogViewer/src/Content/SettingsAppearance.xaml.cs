using System.Windows;
using System.Windows.Controls;

namespace ModernUILogViewer.Content
{
    /// <summary>
    /// Logica di interazione per SettingsAppearance.xaml
    /// </summary>
    public partial class SettingsAppearance : UserControl
    {
        public SettingsAppearance()
        {
            // Loads SettingsAppearance.xaml; named elements exist only after this call.
            InitializeComponent();
        }
    }
}

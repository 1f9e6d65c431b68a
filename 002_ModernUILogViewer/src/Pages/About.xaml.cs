using System.Windows;
using System.Windows.Controls;

namespace ModernUILogViewer.Pages
{
    /// <summary>
    /// Logica di interazione per About.xaml
    /// </summary>
    public partial class About : UserControl
    {
        public About()
        {
            // Loads About.xaml; named elements exist only after this call.
            InitializeComponent();
        }
    }
}

using FirstFloor.ModernUI.Windows.Controls;
using ModernUILogViewer.Business;
using Microsoft.Practices.Unity;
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
        }
    }
}

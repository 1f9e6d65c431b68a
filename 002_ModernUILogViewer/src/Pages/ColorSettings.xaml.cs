/*
 * Code-behind for a user control whose constructor only builds the XAML-defined content, adding no
 * behaviour.
 */
using System.Windows;
using System.Windows.Controls;
using ModernUILogViewer.ViewModel;

namespace ModernUILogViewer.Pages
{
    /// <summary>
    /// Interaction logic for ColorSettings.xaml
    /// </summary>
    public partial class ColorSettings : UserControl
    {
        public ColorSettings()
        {
            InitializeComponent();
        }
    }
}

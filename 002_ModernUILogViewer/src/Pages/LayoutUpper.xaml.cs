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
    /// Interaction logic for LayoutUpper.xaml
    /// </summary>
    public partial class LayoutUpper : UserControl
    {
        public LayoutUpper()
        {
            InitializeComponent();
        }
    }
}

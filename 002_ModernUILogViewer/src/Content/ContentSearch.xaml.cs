/*
 * Shows the filter panel when the mouse is pressed on this control and collapses it again once the
 * mouse leaves.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ModernUILogViewer.Content
{
    /// <summary>
    /// Logica di interazione per ContentSearch.xaml
    /// </summary>
    public partial class ContentSearch : UserControl
    {
        public ContentSearch()
        {
            InitializeComponent();
        }

        private void OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            filterPanel.Visibility = Visibility.Visible;
            // Leaving the event unhandled lets it keep routing, so other handlers for the same
            // press still run.
            e.Handled = false;
        }

        void OnMouseLeft(object sender, MouseEventArgs e)
        {
            filterPanel.Visibility = Visibility.Collapsed;
            e.Handled = false;
        }
    }
}

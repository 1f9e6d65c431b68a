using System.Windows.Controls;

namespace ModernUILogViewer.Content
{
    /// <summary>
    /// Logica di interazione per ContentFileWatcherOptions.xaml
    /// </summary>
    public partial class ContentFileWatcherOptions : UserControl
    {
        /// <summary>
        /// The code-behind only loads the XAML; behaviour lives in markup.
        /// </summary>
        public ContentFileWatcherOptions()
        {
            InitializeComponent();
        }
    }
}

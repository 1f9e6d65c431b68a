using System.Windows.Controls;

namespace ModernUILogViewer.Content
{
    /// <summary>
    /// Logica di interazione per ContentStatistics.xaml
    /// </summary>
    public partial class ContentStatistics : UserControl
    {
        /// <summary>
        /// The code-behind only loads the XAML; behaviour lives in markup.
        /// </summary>
        public ContentStatistics()
        {
            InitializeComponent();
        }
    }
}

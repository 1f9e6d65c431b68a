using System.Windows.Controls;

namespace ModernUILogViewer.Content
{
    /// <summary>
    /// Logica di interazione per ContentStatisticsInterval.xaml
    /// </summary>
    public partial class ContentStatisticsInterval : UserControl
    {
        /// <summary>
        /// The code-behind only loads the XAML; behaviour lives in markup.
        /// </summary>
        public ContentStatisticsInterval()
        {
            InitializeComponent();
        }
    }
}

using System.Windows.Controls;

namespace ModernUILogViewer.Content
{
    /// <summary>
    /// Logica di interazione per ContentLoadLog.xaml
    /// </summary>
    public partial class ContentLoadLog : UserControl
    {
        /// <summary>
        /// The code-behind only loads the XAML; behaviour lives in markup.
        /// </summary>
        public ContentLoadLog()
        {
            InitializeComponent();
        }
    }
}

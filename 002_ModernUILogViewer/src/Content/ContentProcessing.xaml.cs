using System.Windows.Controls;

namespace ModernUILogViewer.Content
{
    /// <summary>
    /// Interaction logic for ContentProcessing.xaml
    /// </summary>
    public partial class ContentProcessing : UserControl
    {
        /// <summary>
        /// The code-behind only loads the XAML; behaviour lives in markup.
        /// </summary>
        public ContentProcessing()
        {
            InitializeComponent();
        }
    }
}

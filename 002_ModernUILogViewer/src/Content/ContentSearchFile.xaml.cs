using System.Windows.Controls;

namespace ModernUILogViewer.Content
{
    /// <summary>
    /// Logica di interazione per ContentSearchFile.xaml
    /// </summary>
    public partial class ContentSearchFile : UserControl
    {
        /// <summary>
        /// The code-behind only loads the XAML; behaviour lives in markup.
        /// </summary>
        public ContentSearchFile()
        {
            InitializeComponent();
        }
    }
}

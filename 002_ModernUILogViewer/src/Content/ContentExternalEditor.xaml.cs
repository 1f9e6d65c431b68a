using System.Windows.Controls;

namespace ModernUILogViewer.Content
{
    /// <summary>
    /// Logica di interazione per ContentExternalEditor.xaml
    /// </summary>
    public partial class ContentExternalEditor : UserControl
    {
        /// <summary>
        /// The code-behind only loads the XAML; behaviour lives in markup.
        /// </summary>
        public ContentExternalEditor()
        {
            InitializeComponent();
        }
    }
}

using ModernUILogViewer.View;

namespace ModernUILogViewer.Content
{
    /// <summary>
    /// Logica di interazione per ContentLogTail.xaml
    /// </summary>
    public partial class ContentLogTail : BaseView
    {
        /// <summary>
        /// Derives from BaseView so its view model receives the file dialogs.
        /// </summary>
        public ContentLogTail()
        {
            InitializeComponent();
        }
    }
}

using ModernUILogViewer.View;
using ModernUILogViewer.ViewModel;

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

            // The view model asks for the editor to be cleared through ClearTextRequestedEvent.
            this.DataContextChanged += (sender, e) =>
            {
                var tailLogVM = e.NewValue as TailLogViewModel;
                if (tailLogVM != null)
                    tailLogVM.ClearTextRequestedEvent += (vm, args) => textEditor.Clear();
            };
        }
    }
}

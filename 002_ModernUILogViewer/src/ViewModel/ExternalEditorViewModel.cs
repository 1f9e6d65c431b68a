/*
 * Holds the external editor's program path and argument string for binding. Each setter stores the
 * value and then raises PropertyChanged through BaseViewModel.
 */
namespace ModernUILogViewer.ViewModel
{
    /// <summary>
    /// View model of the external editor settings.
    /// </summary>
    public class ExternalEditorViewModel : BaseViewModel
    {
        #region Private Members

        private string exePath;
        private string commandArgs;

        #endregion

        #region Public Properties

        public string ExePath
        {
            get { return this.exePath; }
            // This raises even when the new value equals the old one, so bound views refresh on
            // every set.
            set { this.exePath = value; RaisePropertyChanged(() => ExePath); }
        }

        public string CommandArgs
        {
            get { return this.commandArgs; }
            set { this.commandArgs = value; RaisePropertyChanged(() => CommandArgs); }
        }

        #endregion
    }
}

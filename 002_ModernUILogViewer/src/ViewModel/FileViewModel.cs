namespace ModernUILogViewer.ViewModel
{
    /// <summary>
    /// One file of a list, shown by its name.
    /// </summary>
    public class FileViewModel : BaseViewModel
    {
        #region Private Members

        private string filename;

        #endregion

        #region Public Properties

        public string Filename
        {
            get { return this.filename; }
            set { this.filename = value; RaisePropertyChanged(() => Filename); }
        }

        #endregion
    }
}

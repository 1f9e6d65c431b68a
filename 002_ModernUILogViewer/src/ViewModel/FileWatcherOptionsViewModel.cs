/*
 * Holds the file watcher options as bindable values: two switches, the first poll's limit, and a
 * proxy host, port and credentials. Each setter stores its field first and then raises
 * PropertyChanged with the name taken from its lambda, so handlers read the new value. The
 * switches and the fields beside them are stored apart, so turning a switch off leaves Host, User
 * and the rest as they were.
 */
namespace ModernUILogViewer.ViewModel
{
    /// <summary>
    /// View model of the file watcher options: the credentials and proxy of remote logs, and the
    /// first poll's limit.
    /// </summary>
    public class FileWatcherOptionsViewModel : BaseViewModel
    {
        #region Private Members

        private bool enableCredentials;
        private bool enableProxy;
        private int initialLimit;
        private string host;
        /// <summary>
        /// Port has no range check: any int, negative or above 65535, is stored and raised as
        /// given.
        /// </summary>
        private int port;
        private string user;
        private string password;
        private string domain;

        #endregion

        #region Public Properties

        public bool EnableCredentials
        {
            get { return this.enableCredentials; }
            // Setting EnableCredentials leaves User, Password and Domain untouched; they are kept
            // whichever way it is set.
            set { this.enableCredentials = value; RaisePropertyChanged(() => EnableCredentials); }
        }

        public bool EnableProxy
        {
            get { return this.enableProxy; }
            set { this.enableProxy = value; RaisePropertyChanged(() => EnableProxy); }
        }

        /// <summary>
        /// Gets and sets the first poll's limit, in thousands of bytes; 0 reads the whole log.
        /// </summary>
        public int InitialLimit
        {
            get { return this.initialLimit; }
            set { this.initialLimit = value; RaisePropertyChanged(() => InitialLimit); }
        }

        public string Host
        {
            get { return this.host; }
            set { this.host = value; RaisePropertyChanged(() => Host); }
        }

        public int Port
        {
            get { return this.port; }
            set { this.port = value; RaisePropertyChanged(() => Port); }
        }

        public string User
        {
            get { return this.user; }
            set { this.user = value; RaisePropertyChanged(() => User); }
        }

        public string Password
        {
            get { return this.password; }
            set { this.password = value; RaisePropertyChanged(() => Password); }
        }

        public string Domain
        {
            get { return this.domain; }
            set { this.domain = value; RaisePropertyChanged(() => Domain); }
        }

        #endregion
    }
}

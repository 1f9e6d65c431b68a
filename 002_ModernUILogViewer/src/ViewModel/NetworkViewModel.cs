/*
 * Holds the program's own proxy settings and the update server's address for binding. The proxy
 * fields have the same names as those of FileWatcherOptionsViewModel but belong to this class, so
 * editing one set leaves the other unchanged. Each setter stores the value, then raises
 * PropertyChanged under the property's own name.
 */
namespace ModernUILogViewer.ViewModel
{
    /// <summary>
    /// View model of the program's own network settings: the proxy and the update server.
    /// </summary>
    public class NetworkViewModel : BaseViewModel
    {
        #region Private Members

        private bool enableProxy;
        private string host;
        private int port;
        private string user;
        private string password;
        private string domain;
        private string appUri;

        #endregion

        #region Public Properties

        public bool EnableProxy
        {
            get { return this.enableProxy; }
            // EnableProxy is stored apart from Host, Port and the credentials, so turning it off
            // keeps them for when it is turned on again.
            set { this.enableProxy = value; RaisePropertyChanged(() => EnableProxy); }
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

        /// <summary>
        /// Gets and sets the address of the update server.
        /// </summary>
        public string AppUri
        {
            get { return this.appUri; }
            // AppUri is stored unchecked; an empty value or one that is not an address is accepted
            // as is.
            set { this.appUri = value; RaisePropertyChanged(() => AppUri); }
        }

        #endregion
    }
}

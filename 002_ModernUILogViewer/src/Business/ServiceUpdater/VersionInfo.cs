namespace ModernUILogViewer.Business.ServiceUpdater
{
    /// <summary>
    /// What the update server says of the latest version.
    /// </summary>
    public class VersionInfo
    {
        #region Private Members

        private string latestVersion;
        private string latestVersionUrl;

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets and sets the latest version, as major.minor[.build[.revision]].
        /// </summary>
        public string LatestVersion
        {
            get { return this.latestVersion; }
            set { this.latestVersion = value; }
        }

        /// <summary>
        /// Gets and sets the address of the homepage that offers it.
        /// </summary>
        public string LatestVersionUrl
        {
            get { return this.latestVersionUrl; }
            set { this.latestVersionUrl = value; }
        }

        #endregion
    }
}

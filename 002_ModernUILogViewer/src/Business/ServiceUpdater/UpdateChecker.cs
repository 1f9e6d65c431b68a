using System;
using System.Net;
using System.Xml.Serialization;

namespace ModernUILogViewer.Business.ServiceUpdater
{
    /// <summary>
    /// Asks the update server for the latest version and tells when it is newer than the running
    /// one.
    /// </summary>
    public class UpdateChecker
    {
        /// <summary>
        /// Raised with the VersionInfo as ObjArg when the latest version is newer.
        /// </summary>
        public event EventHandler<DefaultEventArgs> NewVersionAvailable;

        #region Public Methods

        /// <summary>
        /// Downloads the VersionInfo XML from the address and compares its LatestVersion with the
        /// running version. A server that cannot be reached raises nothing.
        /// </summary>
        /// <param name="uri"> The address of the version information.</param>
        /// <param name="runningVersion"> The running version, as major.minor[.build[.revision]].</param>
        /// <param name="proxy"> The proxy to go through, or null for none given.</param>
        public void Check(string uri, string runningVersion, IWebProxy proxy)
        {
            VersionInfo versionInfo;
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(uri);
                if (proxy != null)
                    request.Proxy = proxy;

                using (var response = request.GetResponse())
                using (var stream = response.GetResponseStream())
                    versionInfo = (VersionInfo)new XmlSerializer(typeof(VersionInfo)).Deserialize(stream);
            }
            catch (WebException)
            {
                return;
            }

            EventHandler<DefaultEventArgs> handler = this.NewVersionAvailable;
            if (handler != null && new Version(versionInfo.LatestVersion) > new Version(runningVersion))
                handler(this, new DefaultEventArgs { ObjArg = versionInfo });
        }

        #endregion
    }
}

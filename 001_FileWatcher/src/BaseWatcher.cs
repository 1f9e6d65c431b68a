using System;
using System.IO;

namespace FileWatcher
{
    /// <summary>
    /// Enumeration to say the Uri type.
    /// </summary>
    public enum UriType
    {
        LOCAL,
        REMOTE
    }

    /// <summary>
    /// An abstract class for the watchers.
    /// </summary>
    public abstract class BaseWatcher : IFileWatcher
    {
        #region Protected Members

        /// <summary>
        /// Byte offset already consumed; the next read starts here. LocalWatcher sets it to the
        /// file length after each read, while RemoteWatcher moves it past each response's bytes.
        /// </summary>
        protected long ContentLength = 0;

        #endregion

        #region Private Members

        private string fileLocation;
        private DateTime lastModifiedSince;
        private UriType uriType;
        /// <summary>
        /// Zero or less means no limit; a positive value keeps only the newest Limit bytes of each
        /// new chunk.
        /// </summary>
        private long limit;
        /// <summary>
        /// Running total of bytes handed out across all calls; it is never reset.
        /// </summary>
        private long downloadedContentLength;

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets and sets the file name on the local machine or on a remote server.
        /// </summary>
        public string FileLocation
        {
            get { return fileLocation; }
            protected set { fileLocation = value; }
        }

        /// <summary>
        /// Gets the last modified date.
        /// </summary>
        public DateTime LastModifiedSince
        {
            get { return lastModifiedSince; }
            protected set { lastModifiedSince = value; }
        }

        /// <summary>
        /// Says if the Uri is remote or local.
        /// </summary>
        public UriType UriType
        {
            get { return uriType; }
            protected set { uriType = value; }
        }

        /// <summary>
        /// Gets and sets the limit in bytes.
        /// </summary>
        public long Limit
        {
            get { return limit; }
            set { limit = value; }
        }

        /// <summary>
        /// Gets the downloaded content length in bytes.
        /// </summary>
        public long DownloadedContentLength
        {
            get { return downloadedContentLength; }
            protected set { downloadedContentLength = value; }
        }

        #endregion

        #region	Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="fileLocation"> The onject we need to be watching.</param>
        protected BaseWatcher(string fileLocation)
        {
            FileLocation = fileLocation;
            // DateTime.MinValue, so the first check always counts as changed and reads from the
            // start.
            LastModifiedSince = new DateTime();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// This will get the latest
        /// </summary>
        /// <returns></returns>
        public abstract Stream GetLatest();

        #endregion
    }
}

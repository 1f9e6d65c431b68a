using System;
using System.IO;

namespace FileWatcher
{
    /// <summary>
    /// A watcher that handles local files.
    /// </summary>
    public class LocalWatcher : BaseWatcher
    {
        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="location"> The local file to watch.</param>
        public LocalWatcher(string location) : base(location)
        {
            this.UriType = UriType.LOCAL;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// This method returns the last modified time of the file being watched
        /// </summary>
        /// <returns>Last Modified Date</returns>
        public DateTime GetLastModified()
        {
            return LastModifiedSince;
        }

        /// <summary>
        /// Overriden Get latest.
        /// </summary>
        /// <returns> A stram.</returns>
        public override Stream GetLatest()
        {
            Stream stream = null;
            try
            {
                // Change is detected by write time alone; a write that leaves the timestamp
                // unchanged returns null.
                DateTime LatestDateTime = new FileInfo(FileLocation).LastWriteTime;

                if (LatestDateTime != LastModifiedSince)
                {
                    LastModifiedSince = LatestDateTime;
                    // FileShare.ReadWrite lets the file be opened while another process is still
                    // writing to it.
                    stream = new FileStream(FileLocation, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

                    // With Limit 100, ContentLength 0 and a 1000-byte file, the offset moves to
                    // 900, so only the last 100 bytes are returned.
                    if (Limit > 0 && stream.Length - ContentLength > Limit)
                    {
                        ContentLength = stream.Length - Limit;
                    }

                    // If the file has shrunk below ContentLength, this seeks past the end and the
                    // stream yields no bytes.
                    stream.Seek(ContentLength, SeekOrigin.Begin);
                    ContentLength = stream.Length;
                    // Counts only bytes from the seek position to the end, i.e. what the caller
                    // can read.
                    DownloadedContentLength += stream.Length - stream.Position;
                }
            }
            catch (Exception)
            {
                throw;
            }

            // Null when the write time is unchanged; otherwise the caller owns the open stream and
            // must dispose it.
            return stream;
        }

        #endregion
    }
}

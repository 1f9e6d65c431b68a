using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Reactive.Linq;

namespace ModernUILogViewer.Business
{
    /// <summary>
    /// Segmented download helper to get the remaining part of a file.
    /// </summary>
    public class SegmentedDownloader
    {
        /// <summary>
        /// Location of the file to download.
        /// </summary>
        protected Uri FileLocation;

        /// <summary>
        /// Length of the original file.
        /// </summary>
        protected long ContentLength = 0;

        /// <summary>
        /// Timestamp since last time was modified.
        /// We latch this on each GetLatest(), then the next call
        /// fetches the last modified timestamp. If they differ,
        /// then the file was modified since.
        /// </summary>
        protected DateTime LastModifiedSince = new System.DateTime();

        /// <summary>
        /// Credentials sent to the server; null sends none.
        /// </summary>
        private ICredentials credentials;

        public SegmentedDownloader(string URL) : this(new Uri(URL)) { }
        public SegmentedDownloader(Uri URL)
        {
            this.FileLocation = URL;
        }

        /// <summary>
        /// Gets and sets the credentials.
        /// </summary>
        public ICredentials Credentials
        {
            get { return credentials; }
            set { credentials = value; }
        }

        /// <summary>
        /// Downloads the part of the file added since the last call.
        /// </summary>
        /// <returns></returns>
        public Stream GetLatest()
        {
            // Returns null when nothing new arrived or the request failed.
            Stream stream = null;

            try
            {
                // do request
                var request = (HttpWebRequest) HttpWebRequest.Create(this.FileLocation);
                request.Credentials = this.Credentials;
                // Requests only the bytes after those already received. For example, after 1000
                // bytes the range starts at offset 1000. The first call, with length 0, fetches
                // the whole file.
                if (ContentLength > 0)
                    request.AddRange(ContentLength);
                // On the first call this is DateTime's default, so any remote timestamp counts as
                // newer. A Not Modified answer makes GetResponse throw a WebException, which
                // yields null.
                request.IfModifiedSince = LastModifiedSince;
                
                var response = (HttpWebResponse) request.GetResponse();

                // This is the length of this response only, the ranged part. It is added to the
                // running offset below, so the next range continues where this one ended.
                long rLength = response.ContentLength;
                // A missing Last-Modified header converts to DateTime.MinValue.
                DateTime rModifiedDate = Convert.ToDateTime(response.Headers["Last-Modified"], CultureInfo.InvariantCulture);

                // the content was modified if length > 0 or the remote timestamp
                // is greater that the latest one.
                if (rLength > 0 || rModifiedDate.CompareTo(LastModifiedSince) > 0)
                {
                    //read the result
                    stream = response.GetResponseStream();

                    //store in the latest values
                    this.ContentLength += rLength;
                    this.LastModifiedSince = rModifiedDate;
                }
                else
                    response.Close();
            }
            catch(WebException)
            {
            }
            catch (Exception)
            {
                stream = null;
            }

            return stream;
        }
    }
}

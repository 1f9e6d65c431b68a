using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;

namespace FileWatcher
{
    /// <summary>
    /// A watcher that handles remote files.
    /// </summary>
    public class RemoteWatcher : BaseWatcher
    {
        #region Private Memebrs

        private IWebProxy proxy;
        private ICredentials credentials;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="url"> The url to be watched.</param>
        public RemoteWatcher(string url) : base(url)
        {
            this.UriType = UriType.REMOTE;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets and sets the proxy.
        /// </summary>
        public IWebProxy Proxy
        {
            get { return proxy; }
            set { proxy = value; }
        }

        /// <summary>
        /// Gets and sets the credentials.
        /// </summary>
        public ICredentials Credentials
        {
            get { return credentials; }
            set { credentials = value; }
        }
       
        #endregion

        #region Private Methods

        /// <summary>
        /// This function sets the webrequest's credentials and proxy.
        /// </summary>
        /// <param name="webRequest"> A webrequest.</param>
        private void SetWebRequestProxyCredentials(HttpWebRequest webRequest)
        {
            if (Credentials != null)
                webRequest.Credentials = Credentials;

            if (Proxy != null)
                webRequest.Proxy = Proxy;
        }

        #endregion

        #region Public methods
        
        /// <summary>
        /// Overriden get latest.
        /// </summary>
        /// <returns> A stream.</returns>
        public override Stream GetLatest()
        {
            Stream stream = null;
            try
            {
                long startContentLength = 0;
                long endContentLength = 0;

                // With a limit, a HEAD request learns the size first so the range can cover just
                // the tail.
                if (Limit > 0)
                {
                    HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(FileLocation);
                    webRequest.Method = WebRequestMethods.Http.Head;

                    this.SetWebRequestProxyCredentials(webRequest);

                    HttpWebResponse headResponse = webRequest.GetResponse() as HttpWebResponse;
                    startContentLength = headResponse.ContentLength;
                    headResponse.Close();

                    // Only the bytes after ContentLength are new, as in LocalWatcher.
                    if (startContentLength - ContentLength > Limit)
                    {
                        // With Limit 100, nothing read yet and a 1000-byte resource, this is 900
                        // and bytes 900 to 999 are requested.
                        endContentLength = startContentLength - Limit;
                    }
                }

                HttpWebRequest getWebRequest = (HttpWebRequest)WebRequest.Create(FileLocation);
                // Lets the server answer 304 Not Modified, which arrives as a WebException and is
                // caught below.
                getWebRequest.IfModifiedSince = LastModifiedSince;
                this.SetWebRequestProxyCredentials(getWebRequest);

                // The limited range wins over resuming from ContentLength; otherwise a range
                // starting at ContentLength asks only for new bytes.
                if (endContentLength > 0)
                    getWebRequest.AddRange(endContentLength, startContentLength - 1);
                else if (ContentLength > 0)
                    getWebRequest.AddRange(ContentLength);

                HttpWebResponse getResponse = (HttpWebResponse)getWebRequest.GetResponse();

                // Without a limited range, the body length stands in as the number of new bytes;
                // with one, the offset moves on to the end of the resource.
                if (endContentLength == 0)
                    startContentLength = getResponse.ContentLength;
                else
                    startContentLength -= ContentLength;

                // A missing header gives null, which Convert turns into DateTime.MinValue.
                DateTime dt = Convert.ToDateTime(getResponse.Headers["Last-Modified"], CultureInfo.InvariantCulture);

                // Data is returned if bytes arrived or the server reports a newer modification
                // time.
                if (startContentLength > 0 || dt.CompareTo(LastModifiedSince) > 0)
                {
                    stream = getResponse.GetResponseStream();
                    // Added rather than assigned, so the offset advances past each response's
                    // bytes.
                    ContentLength += startContentLength;
                    LastModifiedSince = dt;
                    DownloadedContentLength += getResponse.ContentLength;
                }
                else
                    getResponse.Close();
            }
            catch (WebException ex)
            {
                HttpWebResponse errorResponse = ex.Response as HttpWebResponse;

                if (errorResponse == null)
                    throw;

                HttpStatusCode statusCode = errorResponse.StatusCode;

                // Only 304 is treated as "nothing new" and yields null; other HTTP errors
                // propagate.
                if (statusCode != HttpStatusCode.NotModified)
                    throw ex;
            }
            catch (Exception)
            {
                throw;
            }
            return stream;
        }

        #endregion
    }
}

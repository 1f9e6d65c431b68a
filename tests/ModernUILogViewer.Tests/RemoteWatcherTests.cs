/*
 * Runs RemoteWatcher against TestServer over loopback HTTP and checks how it reads in steps. The
 * first request returns the whole body, the next asks for a Range starting after the bytes already
 * held, and an unchanged resource answered with 304 yields null. It also checks that Limit trims
 * each new chunk to its tail, that a server error surfaces as WebException, and that Credentials
 * reach a server requiring Basic login.
 */
using System.Net;
using FileWatcher;
using Xunit;

namespace ModernUILogViewer.Tests
{
    public class RemoteWatcherTests
    {
        [Fact]
        public void GetLatestReturnsWholeBodyThenAsksRangeForNewBytesThenNullOn304()
        {
            using (var server = new TestServer("first\n"))
            {
                var watcher = new RemoteWatcher(server.Url);
                Assert.Equal("first\n", TestServer.ReadAll(watcher.GetLatest()));

                server.Append("second\n");
                Assert.Equal("second\n", TestServer.ReadAll(watcher.GetLatest()));
                // 6 is the length of "first\n", so the requested range starts right after what was
                // already downloaded.
                Assert.Equal("bytes=6-", server.LastRange);

                Assert.Null(watcher.GetLatest());
                Assert.Equal(13, watcher.DownloadedContentLength);
            }
        }

        [Fact]
        public void GetLatestWithLimitReturnsOnlyTheTailOfEachNewChunk()
        {
            using (var server = new TestServer("0123456789"))
            {
                var watcher = new RemoteWatcher(server.Url) { Limit = 4 };

                Assert.Equal("6789", TestServer.ReadAll(watcher.GetLatest()));

                server.Append("abc");
                Assert.Equal("abc", TestServer.ReadAll(watcher.GetLatest()));

                server.Append("defghij");
                // Seven new bytes exceed Limit 4, so only the last four come back, while the
                // 3-byte "abc" and the 1-byte "k" fit whole.
                Assert.Equal("ghij", TestServer.ReadAll(watcher.GetLatest()));

                server.Append("k");
                Assert.Equal("k", TestServer.ReadAll(watcher.GetLatest()));
            }
        }

        [Fact]
        public void GetLatestPropagatesServerError()
        {
            using (var server = new TestServer("x") { ForcedStatus = HttpStatusCode.InternalServerError })
            {
                var error = Assert.Throws<WebException>(() => new RemoteWatcher(server.Url).GetLatest());
                // The exception's Response still carries the status the server sent.
                Assert.Equal(HttpStatusCode.InternalServerError, ((HttpWebResponse)error.Response).StatusCode);
            }
        }

        [Fact]
        public void CredentialsReachTheServer()
        {
            using (var server = new TestServer("secret\n") { RequiredLogin = "user:pass" })
            {
                var watcher = new RemoteWatcher(server.Url) { Credentials = new NetworkCredential("user", "pass") };

                Assert.Equal("secret\n", TestServer.ReadAll(watcher.GetLatest()));
            }
        }
    }
}

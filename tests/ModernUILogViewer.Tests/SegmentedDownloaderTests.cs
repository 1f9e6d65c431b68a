/*
 * Checks SegmentedDownloader against TestServer. The first call returns the whole file and the
 * next returns only what was appended. Credentials reach a server requiring Basic login, and an
 * address where nothing listens gives null instead of an exception.
 */
using System.Net;
using ModernUILogViewer.Business;
using Xunit;

namespace ModernUILogViewer.Tests
{
    public class SegmentedDownloaderTests
    {
        [Fact]
        public void GetLatestReturnsWholeFileThenOnlyTheNewPart()
        {
            using (var server = new TestServer("first\n"))
            {
                var downloader = new SegmentedDownloader(server.Url);
                Assert.Equal("first\n", TestServer.ReadAll(downloader.GetLatest()));

                server.Append("second\n");
                Assert.Equal("second\n", TestServer.ReadAll(downloader.GetLatest()));
            }
        }

        [Fact]
        public void CredentialsReachTheServer()
        {
            using (var server = new TestServer("secret\n") { RequiredLogin = "user:pass" })
            {
                var downloader = new SegmentedDownloader(server.Url) { Credentials = new NetworkCredential("user", "pass") };

                Assert.Equal("secret\n", TestServer.ReadAll(downloader.GetLatest()));
            }
        }

        [Fact]
        public void GetLatestFromUnreachableAddressReturnsNull()
        {
            // FreePort stops its probe listener before returning, so nothing accepts connections
            // on this port.
            var downloader = new SegmentedDownloader("http://127.0.0.1:" + TestServer.FreePort() + "/app.log");

            Assert.Null(downloader.GetLatest());
        }
    }
}

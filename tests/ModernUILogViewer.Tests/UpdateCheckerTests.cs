/*
 * Serves a version XML from TestServer and checks when UpdateChecker raises NewVersionAvailable.
 * The tests expect the event with the parsed VersionInfo when the served version is newer than the
 * running one. They expect no event when the versions are equal, and neither an event nor an
 * exception when the server cannot be reached.
 */
using ModernUILogViewer.Business.ServiceUpdater;
using Xunit;

namespace ModernUILogViewer.Tests
{
    public class UpdateCheckerTests
    {
        private const string VERSION_XML =
            "<VersionInfo><LatestVersion>1.2.0</LatestVersion><LatestVersionUrl>http://127.0.0.1/home</LatestVersionUrl></VersionInfo>";

        /// <summary>
        /// Returns null when the event never fired during Check.
        /// </summary>
        private static VersionInfo Check(string uri, string runningVersion)
        {
            VersionInfo raised = null;
            var checker = new UpdateChecker();
            checker.NewVersionAvailable += (sender, e) => raised = (VersionInfo)e.ObjArg;
            // raised is read right after this call, so these tests rely on the event firing before
            // Check returns.
            checker.Check(uri, runningVersion, null);
            return raised;
        }

        [Fact]
        public void NewerVersionRaisesTheEventWithItsInfo()
        {
            using (var server = new TestServer(VERSION_XML))
            {
                VersionInfo raised = Check(server.Url, "1.0.0");

                Assert.Equal("1.2.0", raised.LatestVersion);
                Assert.Equal("http://127.0.0.1/home", raised.LatestVersionUrl);
            }
        }

        [Fact]
        public void SameVersionRaisesNothing()
        {
            using (var server = new TestServer(VERSION_XML))
                Assert.Null(Check(server.Url, "1.2.0"));
        }

        [Fact]
        public void UnreachableServerRaisesNothingAndThrowsNothing()
        {
            Assert.Null(Check("http://127.0.0.1:" + TestServer.FreePort() + "/version.xml", "1.0.0"));
        }
    }
}

/*
 * Checks that FileWatcherFactory.Create picks the watcher from the form of its argument. An http
 * URL gives a RemoteWatcher marked REMOTE, while a Windows path, a slash path or a bare file name
 * gives a LocalWatcher marked LOCAL.
 */
using FileWatcher;
using Xunit;

namespace ModernUILogViewer.Tests
{
    public class FileWatcherFactoryTests
    {
        [Fact]
        public void CreateGivesRemoteWatcherForUrlAndLocalWatcherForPathOrPlainName()
        {
            BaseWatcher remote = FileWatcherFactory.Create("http://127.0.0.1/app.log");
            BaseWatcher local = FileWatcherFactory.Create(@"C:\logs\app.log");

            // Neither string has a scheme, and both must still map to LocalWatcher, even the one
            // written with forward slashes.
            Assert.IsType<LocalWatcher>(FileWatcherFactory.Create("app.log"));
            Assert.IsType<LocalWatcher>(FileWatcherFactory.Create("/var/log/app.log"));

            Assert.IsType<RemoteWatcher>(remote);
            Assert.Equal(UriType.REMOTE, remote.UriType);
            Assert.IsType<LocalWatcher>(local);
            Assert.Equal(UriType.LOCAL, local.UriType);
        }
    }
}

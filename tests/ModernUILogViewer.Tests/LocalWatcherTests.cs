/*
 * Tests LocalWatcher against a real temporary file. The first read returns the whole file and
 * later reads return only appended bytes. An unchanged file yields null, Limit keeps only the
 * tail, and a missing file throws. Each test instance gets its own temp file, which Dispose
 * deletes.
 */
using System;
using System.IO;
using FileWatcher;
using Xunit;

namespace ModernUILogViewer.Tests
{
    public class LocalWatcherTests : IDisposable
    {
        private readonly string path = Path.GetTempFileName();

        [Fact]
        public void GetLatestReturnsWholeFileThenOnlyAppendedBytesThenNullWhenUnchanged()
        {
            File.WriteAllText(path, "first\n");
            var watcher = new LocalWatcher(path);

            Assert.Equal("first\n", TestServer.ReadAll(watcher.GetLatest()));

            File.AppendAllText(path, "second\n");
            File.SetLastWriteTime(path, DateTime.Now.AddMinutes(1));
            Assert.Equal("second\n", TestServer.ReadAll(watcher.GetLatest()));

            Assert.Null(watcher.GetLatest());
            // 13 is the 6 bytes of "first\n" plus the 7 bytes of "second\n": the running total of
            // everything returned.
            Assert.Equal(13, watcher.DownloadedContentLength);
        }

        [Fact]
        public void GetLatestWithLimitReturnsOnlyTheLastBytes()
        {
            File.WriteAllText(path, "0123456789");
            var watcher = new LocalWatcher(path) { Limit = 4 };

            // With Limit 4, only the last four of the ten bytes come back, and
            // DownloadedContentLength counts just those 4.
            Assert.Equal("6789", TestServer.ReadAll(watcher.GetLatest()));
            Assert.Equal(4, watcher.DownloadedContentLength);
        }

        [Fact]
        public void GetLatestOnMissingFileThrows()
        {
            File.Delete(path);

            Assert.Throws<FileNotFoundException>(() => new LocalWatcher(path).GetLatest());
        }

        public void Dispose()
        {
            // File.Delete does not throw when the file is already gone, so this also runs cleanly
            // after the missing-file test.
            File.Delete(path);
        }
    }
}

using System;

namespace FileWatcher
{
    /// <summary>
    /// A factory to create watchers.
    /// </summary>
    public class FileWatcherFactory
    {
        /// <summary>
        /// This will return a watcher.
        /// </summary>
        /// <param name="file"> The file to be watch.</param>
        /// <returns> A IFileWatcher to watch.</returns>
        public static BaseWatcher Create(string file)
        {
            BaseWatcher fileWatcher;
            // Only an absolute URI such as "http://host/log.txt" gets a RemoteWatcher; a plain name
            // like "log.txt" or a file path becomes local.
            if (Uri.IsWellFormedUriString(file, UriKind.Absolute))
            {
                fileWatcher = new RemoteWatcher(file);
            }
            else
            {
                fileWatcher = new LocalWatcher(file);
            }
            return fileWatcher;
        }
    }
}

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
            // Relative strings are accepted too, so a plain name like "log.txt" can pass and get a
            // RemoteWatcher; only strings that fail this check become local.
            if (Uri.IsWellFormedUriString(file, UriKind.RelativeOrAbsolute))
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

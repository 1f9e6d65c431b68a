using System.IO;

namespace FileWatcher
{
    /// <summary>
    /// Interface defining the file watcher.
    /// </summary>
    public interface IFileWatcher
    {
        #region Public Methods

        /// <summary>
        /// Gets the latest.
        /// </summary>
        /// <returns> The latest stream.</returns>
        Stream GetLatest();

        #endregion
    }
}

using System;
using System.IO;
using System.Threading;
using FileWatcher;

namespace Tail
{
    /// <summary>
    /// Prints what a file path or URL gained on a few polls a second apart.
    /// Usage: Tail LOCATION [LIMIT_IN_BYTES]
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            BaseWatcher watcher = FileWatcherFactory.Create(args[0]);
            if (args.Length > 1)
                watcher.Limit = long.Parse(args[1]);

            for (int poll = 0; poll < 5; poll++)
            {
                Stream stream = watcher.GetLatest();
                if (stream != null)
                    using (var reader = new StreamReader(stream))
                        Console.Write(reader.ReadToEnd());
                Thread.Sleep(1000);
            }
        }
    }
}

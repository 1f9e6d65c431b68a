/*
 * Drives a tail view of a local or remote log. A start command builds a watcher for Filename,
 * applies credential and proxy options to remote sources, and launches a background loop. That
 * loop polls the watcher about once a second and hands new text to AppendTextAction on the
 * dispatcher thread. Status, IsProcessing, LastModified and DownloadedContentLength report
 * progress to bindings. Each start cancels the previous run's token source and creates a new one;
 * stop cancels the current one, and the loop checks it once per pass.
 */
using System;
using System.IO;
using System.Linq.Expressions;
using System.Net;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using FileWatcher;
using ModernUILogViewer.Business;
using MvvmFoundation.Wpf;

namespace ModernUILogViewer.ViewModel
{
    public class TailLogViewModel : BaseViewModel
    {
        /// <summary>
        /// Milliseconds slept between polls, also used to scale the first poll's limit, so
        /// InitialLimit 5 gives 5000.
        /// </summary>
        private const int WATCH_TAIL_EXECUTING_DELAY = 1000;

        /// <summary>
        /// Replaced on every start, and stop cancels whichever source is current, which ends only
        /// the run holding it.
        /// </summary>
        private CancellationTokenSource tokenSource = new CancellationTokenSource();
        private MainViewModel mainVM;
        /// <summary>
        /// Set by StartTailExecute from Filename; each run keeps its own reference.
        /// </summary>
        private BaseWatcher watcher;

        public event EventHandler ClearTextRequestedEvent;
        private String status;
        private long downloadedContentLength;
        private DateTime lastModified;
        private bool isProcessing;
        private string filename;
        private bool autoScrollLastLine;
        private string text;
        /// <summary>
        /// Receives each polled chunk on the dispatcher thread. The view must set it before a run
        /// reads anything, since the loop calls it without a null check.
        /// </summary>
        private Action<string> appendTextAction;

        /// <summary>
        /// Auto-scroll starts on, and no watcher exists until a start command runs.
        /// </summary>
        public TailLogViewModel(MainViewModel mainVM)
        {
            this.mainVM = mainVM;
            AutoScrollLastLine = true;
            Status = "Idle";
        }

        public Action<string> AppendTextAction
        {
            get
            {
                return appendTextAction;
            }

            set
            {
                appendTextAction = value;
            }
        }

        public string Status
        {
            get
            {
                return status;
            }

            set
            {
                status = value;
                RaisePropertyChanged(() => Status);
            }
        }

        public Int64 DownloadedContentLength
        {
            get
            {
                return downloadedContentLength;
            }

            set
            {
                downloadedContentLength = value;
                RaisePropertyChanged(() => DownloadedContentLength);
            }
        }

        public DateTime LastModified
        {
            get
            {
                return lastModified;
            }

            set
            {
                lastModified = value;
                RaisePropertyChanged(() => LastModified);
            }
        }

        public bool IsProcessing
        {
            get
            {
                return isProcessing;
            }

            set
            {
                isProcessing = value;
                RaisePropertyChanged(() => IsProcessing);
            }
        }

        public string Filename
        {
            get
            {
                return filename;
            }

            set
            {
                filename = value;
                RaisePropertyChanged(() => Filename);
            }
        }

        public bool AutoScrollLastLine
        {
            get
            {
                return autoScrollLastLine;
            }

            set
            {
                autoScrollLastLine = value;
                RaisePropertyChanged(() => AutoScrollLastLine);
            }
        }

        public string Text
        {
            get
            {
                return text;
            }

            set
            {
                text = value;
                RaisePropertyChanged(() => Text);
            }
        }

        private void ToggleAutoScrollLastLineExecute()
        {
            AutoScrollLastLine = !autoScrollLastLine;
        }

        private void OpenLogFileDialogExecute()
        {
            string[] filenames = ShowOpenFilesDlg(false);
            // Only the first selected name is used; an empty selection leaves Filename as it was.
            string filename = filenames.Length > 0 ? filenames[0] : null;

            if (filename != null)
            {
                this.filename = filename;
                RaisePropertyChanged(() => Filename);
            }
        }

        private void StopTailExecute()
        {
            Status = "Stop requested";
            // This only requests the stop. The loop notices on its next pass, up to one delay
            // later, and then sets Status to Idle.
            tokenSource.Cancel();
        }

        private void TailFile()
        {
            // True only for this run's first poll, when the watcher gets the scaled initial limit.
            bool isFirstTime = true;
            // This run's own token source and watcher: a later start replaces the fields, and this
            // loop still stops on its own token.
            CancellationTokenSource tokenSource = this.tokenSource;
            BaseWatcher watcher = this.watcher;

            // The loop runs on a pool task. The continuation is tied to this run's token, so it is
            // skipped when the loop returns after cancellation, and it runs when the task ends
            // with the token uncancelled, such as when an exception escapes the loop.
            Task.Factory
                .StartNew(() =>
                {
                    this.isProcessing = true;
                    RaisePropertyChanged(() => IsProcessing);

                    StringBuilder sb = new StringBuilder();

                    while (true)
                    {
                        // Checked once per pass, before any polling.
                        if (tokenSource.IsCancellationRequested)
                        {
                            // After a new start, its run owns these values.
                            if (tokenSource == this.tokenSource)
                            {
                                IsProcessing = false;
                                Status = "Idle";
                            }
                            return;
                        }

                        Status = "Running...";

                        Stream stream = null;

                        try
                        {
                            if (isFirstTime)
                            {
                                // Scaled by the delay, so InitialLimit 3 gives 3000; a negative
                                // product, including one that wrapped on overflow, becomes 0.
                                int initialLimit = mainVM.FileWatcherOptionsVM.InitialLimit * WATCH_TAIL_EXECUTING_DELAY;
                                if (initialLimit < 0) initialLimit = 0;
                                watcher.Limit = initialLimit;
                                isFirstTime = false;
                            }
                            else
                                watcher.Limit = 0;

                            // Polls after the first one run with a limit of 0.
                            stream = watcher.GetLatest();
                        }
                        catch (Exception exc)
                        {
                            // Cancelling this run's own token makes the next pass exit after the
                            // delay. If the run is still current, that exit sets Status back to
                            // Idle, replacing this message.
                            Status = exc.Message;
                            tokenSource.Cancel();
                        }

                        if (stream != null)
                        {
                            // Progress values are read from the watcher only when it returned a
                            // stream.
                            LastModified = watcher.LastModifiedSince;
                            DownloadedContentLength = watcher.DownloadedContentLength;
                            Status = "Updating...";
                            // Peek gives -1 at end of stream, so an empty chunk adds nothing. Each
                            // line read gets a NewLine, so a chunk "a\nb" becomes "a", NewLine,
                            // "b", NewLine.
                            using (var sr = new StreamReader(stream))
                                if (sr.Peek() > 0)
                                {
                                    do
                                    {
                                        sb.Append(sr.ReadLine());
                                        sb.Append(Environment.NewLine);
                                    } while (!sr.EndOfStream);
                                }

                            // The callback runs directly when already on the dispatcher thread,
                            // otherwise through Invoke. Invoke waits for it to finish, so the
                            // sb.Clear below never empties the builder before the text is taken.
                            if (RootDispatcher.CheckAccess())
                            {
                                AppendTextAction(sb.ToString());
                            }
                            else
                            {
                                RootDispatcher
                                    .Invoke(new Action(() =>
                                    {
                                        AppendTextAction(sb.ToString());
                                    }));
                            }

                            sb.Clear();
                        }

                        // The sleep happens even after a failure or a cancel request, so exit can
                        // lag by one delay.
                        Thread.Sleep(WATCH_TAIL_EXECUTING_DELAY);
                    }
                })
                .ContinueWith(result =>
                {
                    IsProcessing = false;
                    Status = "Idle";
                }, tokenSource.Token);
        }

        private void StartTailExecute()
        {
            // A run still going stops, so only one loop appends.
            tokenSource.Cancel();
            // Later stop commands cancel this new source, and TailFile captures it for its loop.
            tokenSource = new CancellationTokenSource();
            CancellationToken token = tokenSource.Token;
            token.ThrowIfCancellationRequested();
            token.Register(() => { });

            try
            {
                // The view is cleared through the event, and Text and LastModified are reset
                // before the new watcher exists.
                RaiseEventInvoker(ClearTextRequestedEvent);
                Text = string.Empty;
                LastModified = default(DateTime);

                // FileWatcherFactory chooses the watcher from filename. A remote one then takes
                // optional credentials and proxy settings from the options view model.
                watcher = FileWatcherFactory.Create(filename);

                if (watcher.UriType == UriType.REMOTE)
                {
                    var options = mainVM.FileWatcherOptionsVM;
                    var remoteWatcher = (RemoteWatcher)watcher;
                    NetworkCredential credentials = null;
                    WebProxy proxy = null;
                    if (options.EnableCredentials)
                    {
                        credentials = new NetworkCredential(options.User, options.Password, options.Domain);
                        remoteWatcher.Credentials = credentials;
                    }
                    if (options.EnableProxy)
                    {
                        proxy = new WebProxy(options.Host, options.Port);
                        // With both options on, the same credentials serve the proxy and the
                        // remote source.
                        if (credentials != null)
                            proxy.Credentials = credentials;
                        remoteWatcher.Proxy = proxy;
                    }
                }

                TailFile();
            }
            catch (Exception exc)
            {
                // A setup failure shows its message and starts no loop, while the fresh token
                // source stays in place.
                Status = exc.Message;
            }
        }

        private void ClearContentExecute()
        {
            RaiseEventInvoker(ClearTextRequestedEvent);
        }

        /// <summary>
        /// Each command getter returns a new RelayCommand, so every read gets a distinct instance.
        /// </summary>
        public ICommand OpenLogFileDialogCommand
        {
            get
            {
                return new RelayCommand(OpenLogFileDialogExecute);
            }
        }

        public ICommand ToggleAutoScrollLastLineCommand
        {
            get
            {
                return new RelayCommand(ToggleAutoScrollLastLineExecute);
            }
        }

        public ICommand StartTailCommand
        {
            get
            {
                return new RelayCommand(StartTailExecute);
            }
        }

        public ICommand StopTailCommand
        {
            get
            {
                return new RelayCommand(StopTailExecute);
            }
        }

        public ICommand ClearContentCommand
        {
            get
            {
                return new RelayCommand(ClearContentExecute);
            }
        }
    }
}

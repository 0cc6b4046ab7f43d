/*
 * Drives a search-and-replace dialog over object properties. Edits to the find text, scope or
 * match options restart a half-second timer; when it fires, a background worker feeds FindTheText
 * results into ReplaceableItems. ReplaceText changes only rebuild previews. Replace runs a second
 * worker over the selected items, and ApplyReplace applies each one on the UI thread. Both workers
 * buffer results in a local queue, report them in batches, then block until IsDispatcherBusy, fed
 * by the window's dispatcher hooks, turns false. CanFind and CanReplace follow the selection and
 * the workers' busy state.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Threading;
using TALDEZA.LanviNix;
using TALDEZA.LanviNix.Annotations;
using TALDEZA.LanviNix.Design;
using TALDEZA.LanviNix.Util;
using TALDEZA.LanviNix.Util.Selection;

namespace Designer.Modules
{
    public partial class SearchAndReplaceViewModel: ISearchAndReplaceViewModel, INotifyPropertyChanged
    {
        private IObjectCache _objectCache;

        /// <summary>
        /// CleanUp sets both workers to null. UpdateCanReplace reads them through ?., so after
        /// close it yields CanReplace false instead of reading a null worker.
        /// </summary>
        private BackgroundWorker _findBackgroundWorker = new BackgroundWorker();
        private BackgroundWorker _replaceBackgroundWorker = new BackgroundWorker();
        private int _progress;
        private string _ProgressMessage = "Ready";
        private string _FindText = "";
        private string _ReplaceText = "";
        private SearchType _searchBy;
        private bool _CanReplace;
        private bool _MatchCase;
        private bool _MatchWholeWord;
        private bool _UseRegularExpressions;
        private bool _WorkerRunning;

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Debounce timer: each FindChanged restarts it, so a search starts only after 0.5 s
        /// without further edits. A DispatcherTimer ticks on the dispatcher thread that created it.
        /// </summary>
        private DispatcherTimer FindChangedTimer = new DispatcherTimer();
        private bool _IsDispatcherBusy;
        private bool _CanFind = true;
        /// <summary>
        /// Counts status-only find reports since the last one shown. The progress handler shows one
        /// only once the count passes 500 or the report reaches 100, and DoWork resets the count on
        /// each run.
        /// </summary>
        private int _findUpdateCount;

        public ObservableCollection<ReplaceItem> ReplaceableItems { get; set; }

        public SearchAndReplaceViewModel(IObjectCache objectCache)
        {
            ReplaceableItems = new ObservableCollection<ReplaceItem>();
            // Any add, remove or clear recomputes CanReplace, including the removals ApplyReplace
            // makes during a replace.
            ReplaceableItems.CollectionChanged += (s, e) => UpdateCanReplace();
            _objectCache = objectCache;

            // Everywhere is the field's default value (0), so that branch raises no change and
            // calls no FindChanged. The Selection branch starts the debounce timer; its tick with
            // empty FindText only clears the list.
            if (Global.Count > 0)
            {
                SearchBy = SearchType.Selection;
            }
            else
            {
                SearchBy = SearchType.Everywhere;
            }

            // Both workers accept CancelAsync and report progress. ReportProgress on a worker
            // without WorkerReportsProgress throws InvalidOperationException.
            _findBackgroundWorker.WorkerSupportsCancellation = true;
            _findBackgroundWorker.DoWork += _findBackgroundWorker_DoWork;
            _findBackgroundWorker.RunWorkerCompleted += _findBackgroundWorker_RunWorkerCompleted;
            _findBackgroundWorker.ProgressChanged += _findBackgroundWorker_ProgressChanged;
            _findBackgroundWorker.WorkerReportsProgress = true;

            _replaceBackgroundWorker.WorkerSupportsCancellation = true;
            _replaceBackgroundWorker.DoWork += _replaceBackgroundWorker_DoWork;
            _replaceBackgroundWorker.RunWorkerCompleted += _replaceBackgroundWorker_RunWorkerCompleted;
            _replaceBackgroundWorker.ProgressChanged += _replaceBackgroundWorker_ProgressChanged;
            _replaceBackgroundWorker.WorkerReportsProgress = true;

            FindChangedTimer.Tick += FindChangedTimer_Tick;
            FindChangedTimer.Interval = TimeSpan.FromSeconds(.5);
        }

        /// <summary>
        /// Called when the window closes: a running find is cancelled and the workers are set to
        /// null; a worker still running keeps its own worker and queue.
        /// </summary>
        public void CleanUp()
        {
            // The timer stops first, so a pending Tick cannot call Find on a worker that is about
            // to be disposed and nulled.
            FindChangedTimer.Stop();
            _findBackgroundWorker.CancelAsync();
            // The window's hooks no longer report the dispatcher, so a worker must not wait on it.
            IsDispatcherBusy = false;
            _replaceBackgroundWorker.Dispose();
            _findBackgroundWorker.Dispose();
            _replaceBackgroundWorker = null;
            _findBackgroundWorker = null;
        }

        /// <summary>
        /// While a cancelled find is still winding down, IsBusy stays true and the timer keeps
        /// ticking, retrying every 0.5 s. RunWorkerAsync on a busy worker throws
        /// InvalidOperationException.
        /// </summary>
        private void FindChangedTimer_Tick(object sender, EventArgs e)
        {
            //if the time has elapsed and the worker is not busy, we can do the find
            if (!_findBackgroundWorker.IsBusy)
            {
                FindChangedTimer.Stop();
                Find();
            }
        }

        public void Find()
        {
            // Results and progress are reset even when nothing is searched. With empty FindText
            // the list stays empty, no worker starts and WorkerRunning is left unchanged.
            CanReplace = false;
            ReplaceableItems.Clear();
            ProgressMessage = "Ready";
            Progress = 0;
            if (!string.IsNullOrEmpty(FindText))
            {
                // The text is captured at start. The match options are instead read from the
                // properties inside DoWork.
                FindArgs args = new FindArgs() { Find = FindText };
                WorkerRunning = true;
                _findBackgroundWorker.RunWorkerAsync(args);
            }
        }

        /// <summary>
        /// Called by every setter whose change alters the search. It only requests cancellation and
        /// does not wait for the workers to stop; Tick deals with that by checking IsBusy.
        /// </summary>
        public void FindChanged()
        {
            FindChangedTimer.Stop();
            if (_findBackgroundWorker.IsBusy)
            {
                _findBackgroundWorker.CancelAsync();
            }

            if (_replaceBackgroundWorker.IsBusy)
            {
                _replaceBackgroundWorker.CancelAsync();
            }

            //Restarts the timer.  Find will be called once the timer elapses
            FindChangedTimer.Start();
        }

        /// <summary>
        /// Element yielded by FindTheText: a non-null Item is a match to list, and a null Item is a
        /// status update carrying only Progress and Message.
        /// </summary>
        public class ReplacableitemsProgress
        {
            public ReplaceItem Item { get; set; }
            public int Progress { get; set; }
            public string Message { get; set; }
        }

        public void UpdateCanReplace()
        {
            // Example: one selected item with both workers idle gives true. After CleanUp,
            // ?.IsBusy yields null, null == false is false, and CanReplace goes false.
            CanReplace = ReplaceableItems.Any(x => x.Selected) && _findBackgroundWorker?.IsBusy == false && _replaceBackgroundWorker?.IsBusy == false;
        }

        public void Replace()
        {
            // CanFind stays false until the replace worker's RunWorkerCompleted restores it. The
            // Replace button is reachable only through CanReplace, which UpdateCanReplace sets
            // true only with both workers idle.
            CanFind = false;
            CanReplace = false;
            WorkerRunning = true;
            _replaceBackgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Rebuilds the preview for every listed item with the same pattern that the find used,
        /// so the preview is the value that Replace writes.
        /// </summary>
        public void ReplaceTextChanged()
        {
            Regex regex = FindRegex(FindText, MatchCase, MatchWholeWord, UseRegularExpressions);

            foreach (var item in ReplaceableItems)
            {
                // Each preview is rebuilt from Original, not from the previous Replaced, so
                // successive edits of the replace text do not compound. The Replaced setter
                // notifies only when the text differs.
                item.Replaced = regex.Replace(item.Original, ReplaceText);
            }
        }

        /// <summary>
        /// Yields the items selected in ReplaceableItems with their progress (0-100)
        /// </summary>
        private IEnumerable<ReplaceItem> ReplaceTheText()
        {
            // ToList snapshots the selection when the worker first pulls from this iterator.
            // ApplyReplace removes items from ReplaceableItems on the UI thread, and iterating
            // that live collection while it changes would break the loop.
            var itemsToReplace = ReplaceableItems.Where(x => x.Selected).ToList();
            var total = (double)itemsToReplace.Count;
            int progress = 0;

            foreach (var item in itemsToReplace)
            {
                var message = $"Replacing {progress} out of {total} items.";

                item.Message = message;
                // Progress is the share done before this item. With 4 selected items the messages
                // run "Replacing 0 out of 4 items." to "Replacing 3 out of 4 items.", with values
                // 0, 25, 50 and 75.
                item.Progress = (int)((progress / total) * 100);
                progress++;
                yield return item;
            }

            var doneMessage = $"Ready.  Replaced {total} items.";
            // The summary item has no Object, so the replace progress handler shows its message
            // and 100 but calls no ApplyReplace. With no selected items, this is the only item
            // yielded, saying 0 items replaced.
            yield return new ReplaceItem() { Progress = 100, Message = doneMessage };
        }

        public int Progress
        {
            get { return _progress; }
            set
            {
                if (_progress != value)
                {
                    _progress = value;
                    OnPropertyChanged("Progress");
                }
            }
        }
        
        public string ProgressMessage
        {
            get { return _ProgressMessage; }
            set
            {
                if (_ProgressMessage != value)
                {
                    _ProgressMessage = value;
                    OnPropertyChanged("ProgressMessage");
                }
            }
        }


        public string FindText
        {
            get { return _FindText; }
            set
            {
                if (_FindText != value)
                {
                    _FindText = value;
                    OnPropertyChanged("FindText");
                    // Setting the same text does nothing; a changed value restarts the debounce
                    // timer.
                    FindChanged();
                }
            }
        }

        public string ReplaceText
        {
            get { return _ReplaceText; }
            set
            {
                if (_ReplaceText != value)
                {
                    _ReplaceText = value;
                    OnPropertyChanged("ReplaceText");
                    // Only the previews are rebuilt; no new search starts.
                    ReplaceTextChanged();
                }
            }
        }

        public SearchType SearchBy
        {
            get { return _searchBy; }
            set
            {
                if (_searchBy != value)
                {
                    _searchBy = value;
                    OnPropertyChanged("SearchBy");
                    // Changing the scope restarts the search the same way the find text does.
                    FindChanged();
                }
            }
        }

        public bool CanReplace
        {
            get { return _CanReplace; }
            set
            {
                if (_CanReplace != value)
                {
                    _CanReplace = value;
                    OnPropertyChanged("CanReplace");
                }
            }
        }

        public bool CanFind
        {
            get { return _CanFind; }
            set
            {
                if (_CanFind != value)
                {
                    _CanFind = value;
                    OnPropertyChanged("CanFind");
                }
            }
        }

        public bool MatchCase
        {
            get
            {
                return _MatchCase;
            }
            set
            {
                if (_MatchCase != value)
                {
                    _MatchCase = value;
                    OnPropertyChanged("MatchCase");
                    // Each of the three match options restarts the search when changed, since both
                    // the find and the preview regex read them.
                    FindChanged();
                }
            }
        }
        public bool MatchWholeWord
        {
            get
            {
                return _MatchWholeWord;
            }
            set
            {
                if (_MatchWholeWord != value)
                {
                    _MatchWholeWord = value;
                    OnPropertyChanged("MatchWholeWord");
                    FindChanged();
                }
            }
        }
        public bool UseRegularExpressions
        {
            get
            {
                return _UseRegularExpressions;
            }
            set
            {
                if (_UseRegularExpressions != value)
                {
                    _UseRegularExpressions = value;
                    OnPropertyChanged("UseRegularExpressions");
                    FindChanged();
                }
            }
        }

        /// <summary>
        /// True from the start of a find or replace until its RunWorkerCompleted.
        /// </summary>
        public bool WorkerRunning
        {
            get { return _WorkerRunning; }
            set
            {
                if (_WorkerRunning != value)
                {
                    _WorkerRunning = value;
                    OnPropertyChanged("WorkerRunning");
                }
            }
        }

        /// <summary>
        /// Set by the window's dispatcher hooks and cleared by CleanUp. WaitForDispatcher polls it
        /// from worker threads to hold back the next batch.
        /// </summary>
        public bool IsDispatcherBusy
        {
            get { return _IsDispatcherBusy; }
            set
            {
                if (_IsDispatcherBusy != value)
                {
                    _IsDispatcherBusy = value;
                    OnPropertyChanged("IsDispatcherBusy");
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread for each queued report. A match is added and shown at once and
        /// resets the counter. Status-only reports are shown only once more than 500 have passed or
        /// one reaches 100. Example: 600 status reports with no match show only the 501st, then any
        /// later one at 100.
        /// </summary>
        private void _findBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.UserState != null)
            {
                if (e.UserState is ReplacableitemsProgress item)
                {
                    _findUpdateCount++;
                    if(item.Item != null)
                    {
                        Progress = e.ProgressPercentage;
                        ReplaceableItems.Add(item.Item);
                        ProgressMessage = item.Message ?? "";
                        _findUpdateCount = 0;   
                    }
                    else
                    {
                        if(_findUpdateCount > 500 || item.Progress >= 100)
                        {
                            Progress = e.ProgressPercentage;
                            ProgressMessage = item.Message ?? "";
                            _findUpdateCount = 0;
                        }    
                    }
                }
            }            
        }

        private void _findBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            WorkerRunning = false;
            // IsBusy is already false when RunWorkerCompleted runs, so CanReplace can turn true
            // here. This also runs after a cancelled find.
            UpdateCanReplace();
        }

        private void _findBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Find results are buffered here on the worker thread and only handed to ReportProgress
            // in batches, so the search loop is not paced by the UI. Each run keeps its own worker
            // and queue, as CleanUp nulls the worker fields when the window closes.
            var worker = (BackgroundWorker)sender;
            var findQueue = new Queue<ReplacableitemsProgress>();
            // The counter is shared with the progress handler on the UI thread; it is reset here
            // for the new run.
            _findUpdateCount = 0;

            FindArgs args = e.Argument as FindArgs;
            //FindTheText returns an IEnumarable where the progress is % done looking for the replaceable items and the message is the status.
            //I figured it was better to have the algorithm not be locked into reportProgress from the worker and instead be deferred by the UI. 
            //So we are enqueueing the results and once the queue reaches a certian amount, we are waiting for the worker to report progress before going back to the algorithm.
            foreach (var a in FindTheText(args.Find, MatchCase, MatchWholeWord, UseRegularExpressions))
            {
                // Cancellation is checked between yielded results. Entries still queued are then
                // dropped, because ProcessFindQueue stops reporting once cancellation is pending.
                if (worker.CancellationPending)
                {
                    break;
                }
                findQueue.Enqueue(a);
                // Flushes when the 201st entry is queued: every entry is reported, then the worker
                // blocks until the dispatcher goes idle.
                if (findQueue.Count > 200)
                {
                    ProcessFindQueue(worker, findQueue).Wait();
                }
            }

            // Flushes the remainder of fewer than 201 entries after the loop ends or breaks.
            ProcessFindQueue(worker, findQueue).Wait();
        }



        /// <summary>
        /// Polls with a 1 ms delay until IsDispatcherBusy is false and returns at once if it
        /// already is. Callers block on it with Wait, so the worker thread stays occupied
        /// meanwhile.
        /// </summary>
        private async Task WaitForDispatcher()
        {
            while (IsDispatcherBusy)
            {
                await Task.Delay(1);
            }
        }

        /// <summary>
        /// Each ReportProgress posts to the UI thread's dispatcher. That post fires the window's
        /// OperationPosted hook and sets IsDispatcherBusy, so the wait that follows lasts until the
        /// UI has handled the batch.
        /// </summary>
        private async Task ProcessFindQueue(BackgroundWorker worker, Queue<ReplacableitemsProgress> findQueue)
        {
            while (findQueue.Count > 0 && !worker.CancellationPending)
            {
                var item = findQueue.Dequeue();
                worker.ReportProgress(item.Progress, item);
            }
            await WaitForDispatcher();
        }

        private void _replaceBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the UI thread, so the reflection write, the undo entry and the list removal
            // in ApplyReplace all happen there, one report at a time.
            Progress = e.ProgressPercentage;
            if (e.UserState != null)
            {
                if (e.UserState is ReplaceItem item)
                {
                    ProgressMessage = item.Message ?? "";
                    if (item.Object != null)
                    {
                        ApplyReplace(item, item.Replaced);
                    }
                }
            }
        }

        private void _replaceBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            CanFind = true;
            WorkerRunning = false;
            // EndOperation is called once per replace run, after the run's progress reports.
            App.Manager.EndOperation();
            UpdateCanReplace();
        }

        private void _replaceBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Each run keeps its own worker and queue, as CleanUp nulls the worker fields when the
            // window closes; the replace still runs to its end.
            var worker = (BackgroundWorker)sender;
            var replaceQueue = new Queue<ReplaceItem>();

            // Unlike the find loop, this loop never reads CancellationPending. Every selected item
            // plus the summary is reported even after CancelAsync.
            foreach (var item in ReplaceTheText())
            {
                replaceQueue.Enqueue(item);
                // Same batching as the find: flush at the 201st entry, then wait for the
                // dispatcher to go idle.
                if (replaceQueue.Count > 200)
                {
                    ProcessReplaceQueue(worker, replaceQueue).Wait();
                }
            }

            ProcessReplaceQueue(worker, replaceQueue).Wait();
        }

        private async Task ProcessReplaceQueue(BackgroundWorker worker, Queue<ReplaceItem> replaceQueue)
        {
            while (replaceQueue.Count > 0)
            {
                var item = replaceQueue.Dequeue();
                worker.ReportProgress(item.Progress, item);
            }
            await WaitForDispatcher();
        }


        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        
        public void ApplyReplace(ReplaceItem item, string renamed)
        {
            // The undo command is added before the write and holds the item's Original value and
            // PropertyName. The value written is item.Replaced, the preview current when the
            // report is handled. Removing the item raises CollectionChanged, which recomputes
            // CanReplace.
            App.Manager.AddCommand(new UndoReflectionItem<string>(item.Object, item.Original, item.PropertyName));
            item.Property.SetValue(item.Object, item.Replaced);
            ReplaceableItems.Remove(item);
        }
    }
}

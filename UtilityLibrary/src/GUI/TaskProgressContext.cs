/*
 * Holds the state of one background task and drives a progress window for it on the owner window's
 * UI thread. A worker calls UpdateProgress repeatedly. Once more than the set number of seconds
 * has passed since StartTime, a call made off the UI thread is re-run synchronously through the
 * owner's dispatcher. There the window is created on first use, given the counts, and closed on
 * cancel or completion. IsCancelled reads the window's Cancel flag so the worker can stop, while
 * Results, Success and Error carry outcome data to whoever reads the context.
 */
using System;
using System.Collections.Generic;
using System.Windows;

namespace UtilityLibrary.GUI
{
    public class TaskProgressContext
    {
        private TaskProgressWindow _taskProgressWindow;

        public CloseProgressDialogDelegate CloseProgressDelegate { get; set; }

        public int TaskDurationInSecondsBeforeTrackingProgress { get; set; }

        public IDictionary<string, object> Results { get; set; }

        public Window Owner { get; set; }

        public string ProgressWindowTitle { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        public bool IsClosed { get; set; }

        public bool HasBeenCancelled { get; set; }

        /// <summary>
        /// Refreshes HasBeenCancelled from the window while one is open; after the window is closed
        /// and released, the last value read is kept.
        /// </summary>
        public bool IsCancelled
        {
            get
            {
                if(_taskProgressWindow != null)
                {
                    HasBeenCancelled = _taskProgressWindow.Cancel;
                }
                return HasBeenCancelled;
            }
        }

        public bool IsCompleted { get; set; }

        public bool Success { get; set; }

        public string Error { get; set; }

        public TaskProgressContext(string progressWindowTitle, int taskDurationBeforeUpdate)
        {
            // Application.Current must be set when the context is built, or this line throws;
            // every later cross-thread call goes through this owner's dispatcher.
            Owner = Application.Current.MainWindow;
            ProgressWindowTitle = progressWindowTitle;
            TaskDurationInSecondsBeforeTrackingProgress = taskDurationBeforeUpdate;
            // Stored as delegates so Dispatcher.Invoke can re-enter these same methods on the UI
            // thread.
            UpdateProgressDelegate = UpdateProgress;
            CloseProgressDelegate = CloseProgressWindow;
            Results = new Dictionary<string, object>();
        }

        public void UpdateProgress(int progressMax, int progressMade)
        {
            UpdateProgress(progressMax, progressMade, progressMade);
        }

        public void UpdateProgress(int progressMax, int progressMade, int numberOfSuccesses)
        {
            // Once a window has been closed, further updates are ignored, so a closed window is
            // never reopened.
            if(IsClosed) return;
            // Example: with a threshold of 2, updates in the first 2 seconds after StartTime are
            // dropped and no window appears, so a short task shows none. If StartTime was never
            // set, it is DateTime.MinValue and the threshold is always passed.
            if((DateTime.Now - StartTime).TotalSeconds > TaskDurationInSecondsBeforeTrackingProgress)
            {
                if (!Owner.Dispatcher.CheckAccess())
                {
                    // Invoke is synchronous, so the worker waits until the UI thread has run this
                    // method with the same arguments.
                    Owner.Dispatcher.Invoke(UpdateProgressDelegate, progressMax, progressMade, numberOfSuccesses);
                }
                else
                {
                    if (!HasBeenCancelled && !IsCompleted)
                    {
                        if (_taskProgressWindow == null)
                        {
                            // ProgressMax is given to the window only when it is created;
                            // IsCompleted below still uses each call's own progressMax.
                            _taskProgressWindow = new TaskProgressWindow(ProgressWindowTitle) { ProgressMax = progressMax, Owner = Owner};
                            _taskProgressWindow.Show();
                        }

                        _taskProgressWindow.NumberOfSucesses = numberOfSuccesses;
                        _taskProgressWindow.ProgressMade = progressMade;
                        HasBeenCancelled = _taskProgressWindow.Cancel;
                        // Example: progressMax 10 and progressMade 10 mark the task completed, and
                        // the check below closes the window in this same call.
                        IsCompleted = progressMade >= progressMax;
                    }
               
                    if (HasBeenCancelled || IsCompleted)
                    {
                        CloseProgressWindow();
                    }
                }
            }
        }

        /// <summary>
        /// Can be called from any thread. Off the UI thread it re-invokes itself through
        /// CloseProgressDelegate; on the UI thread it closes the window if one exists. IsClosed is
        /// set only when a window was really closed, so calling this before any window appeared
        /// leaves updates enabled.
        /// </summary>
        public void CloseProgressWindow()
        {
            if (!Owner.Dispatcher.CheckAccess())
            {
                if(CloseProgressDelegate != null)
                    Owner.Dispatcher.Invoke(CloseProgressDelegate);
            }
            else
            {
                if(_taskProgressWindow != null)
                {
                    _taskProgressWindow.Close();
                    _taskProgressWindow = null;

                    IsClosed = true;
                }
            }
        }

        /// <summary>
        /// Holds the three-argument UpdateProgress for the dispatcher re-entry.
        /// </summary>
        private UpdateProgressDialogDelegate UpdateProgressDelegate { get; set; }
    }
}

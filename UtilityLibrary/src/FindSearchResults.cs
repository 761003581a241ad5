/*
 * Runs a regular-expression search over a FindContext's ResultsToSearch as a progress-reporting
 * task, adding each matching SearchResult to FindResults. Start checks the context and stores it
 * for Execute to use. Execute calls FindNext repeatedly, since each call returns at most one
 * match, then records the times and either success or the error message before calling OnComplete.
 * FindNext keeps its scan position in two fields between calls and resets them once every item has
 * been checked or the user cancels.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Xml.XPath;
using UtilityLibrary.GUI;
using UtilityLibrary.Patterns;

namespace UtilityLibrary
{
    /// <summary>

    /// Searches all loaded files for a specific expression.

    /// </summary>

    /// <seealso cref="UtilityLibrary.Patterns.TaskProgress" />

    public class FindSearchResults : UtilityLibrary.Patterns.TaskProgress
    {
        /// <summary>

        /// Gets or sets the (find) progress window.

        /// </summary>

        /// <value>

        /// The (find) progress window.

        /// </value>

        private TaskProgressWindow _progressWindow { get; set; }

        private FindContext FindContext { get; set; }

        private int _lastFoundIndex = -1;
        private int _checkedSearchResults = 0;

        /// <summary>

        /// Initializes a new instance of the <see cref="FindSearchResults"/> class.

        /// </summary>

        public FindSearchResults()
        {
        }

        public override void Start(TaskProgressContext context)
        {
            FindContext = context as FindContext;
            if (FindContext == null
                || string.IsNullOrEmpty(FindContext.FindExpression))
            {
                // Thrown when the context is not a FindContext or has no expression, before
                // base.Start runs.
                throw new ArgumentOutOfRangeException("The find context has been found lacking!");
            }

            base.Start(context);
        }

        public override void Execute(object context)
        {
            Regex re = null;
            try
            {
                // An invalid pattern throws here and goes to the catch, which skips
                // CloseProgressWindow and EndTime but still reaches OnComplete.
                re = new Regex(FindContext.FindExpression, RegexOptions.Compiled);
                bool foundLastRecord = false;

                FindContext.StartTime = DateTime.Now;

                do
                {
                    SearchResult foundResult = FindNext(re, out foundLastRecord);
                    if (foundResult == null)
                    {
                        // A null result means the remaining items held no match.
                        break;
                    }

                    FindContext.FindResults.Add(foundResult);
                } while (!FindContext.IsCancelled && !foundLastRecord);

                FindContext.CloseProgressWindow();

                FindContext.EndTime = DateTime.Now;

                FindContext.Success = true;
            }
            catch (Exception ex)
            {
                FindContext.Success = false;
                FindContext.Error = ex.Message;
            }

            OnComplete((TaskProgressContext)context);
        }

        private SearchResult FindNext(Regex re, out bool foundLastRecord)
        {
            SearchResult found = null;
            // Resumes just after the previous match. On a fresh run _lastFoundIndex is -1, so
            // scanning starts at 0.
            int index = _lastFoundIndex + 1;
            foundLastRecord = false;
            // When ResultsToSearch is empty the loop is skipped, the reset below runs because 0 >
            // -1, and null is returned.
            while (_checkedSearchResults < FindContext.ResultsToSearch.Count)
            {
                SearchResult result = FindContext.ResultsToSearch[index];
                if (result.IsMatch(re))
                {
                    found = result;
                    _lastFoundIndex = index; // store for exit
                }
                _checkedSearchResults++;

                if (index == FindContext.ResultsToSearch.Count - 1
                    && _checkedSearchResults < FindContext.ResultsToSearch.Count - 1)
                {
                    index = 0;
                }
                else
                {
                    // Stops right after a match, before the progress update below, so the caller
                    // receives the match.
                    if (_lastFoundIndex == index)
                    {
                        break;
                    }
                    else
                    {
                        index++;
                    }
                }

                FindContext.UpdateProgress(
                    FindContext.ResultsToSearch.Count,
                    _checkedSearchResults,
                    FindContext.FindResults.Count);
                if (FindContext.IsCancelled)
                {
                    break;
                }
            }

            // For example, with three items and one match at index 1: the first call checks items
            // 0 and 1 and returns item 1. The second call checks item 2 and leaves the loop with
            // the count at 3, which is greater than 2, so it resets both fields, sets
            // foundLastRecord and returns null.
            if (FindContext.IsCancelled
                || _checkedSearchResults > FindContext.ResultsToSearch.Count - 1)
            {
                _checkedSearchResults = 0;
                _lastFoundIndex = -1;
                foundLastRecord = true;
            }

            return found;
        }
    }
}

using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using UtilityLibrary.GUI;

namespace UtilityLibrary
{
    /// <summary>

    /// Context information used by a find request.

    /// (Contains the SearchResultsFinder, find results, etc.)

    /// </summary>

    /// <seealso cref="UtilityLibrary.GUI.TaskProgressContext" />

    public class FindContext : TaskProgressContext
    {
        /// <summary>

        /// Gets or sets the find results.

        /// </summary>

        /// <value>

        /// The find results.

        /// </value>

        public ObservableCollection<SearchResult> FindResults { get; set; }

        /// <summary>
        /// The list is searched in order with wraparound, starting after the last match.
        /// </summary>
        public IList<SearchResult> ResultsToSearch { get; set; }

        /// <summary>
        /// Must be non-empty; FindSearchResults.Start rejects the context otherwise.
        /// </summary>
        public string FindExpression { get; set; }

        /// <summary>
        /// Carries the caller's choice of where results go; the search itself does not read it.
        /// </summary>
        public bool SendToTab { get; set; }

        /// <summary>

        /// Initializes a new instance of the <see cref="FindContext"/> class.

        /// </summary>

        /// <param name="owner">The owner.</param>

        /// <param name="progressWindowTitle">The progress window title.</param>

        /// <param name="taskDuration">The estimated task duration.</param>

        public FindContext(Window owner, string progressWindowTitle, int taskDuration)
            : base(progressWindowTitle, taskDuration)
        {
            // Results start empty, and matches are appended as they are found.
            FindResults = new ObservableCollection<SearchResult>();
        }
    }
}

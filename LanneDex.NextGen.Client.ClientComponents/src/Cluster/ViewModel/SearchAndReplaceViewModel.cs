/*
 * Drives the search-and-replace dialog for renaming cluster objects: two text fields, match-case
 * and ignore-triggers options, localized captions, and one command that runs the replacement. The
 * command validates the input first. An empty field makes it hand a toggle handler for that
 * field's error marker to StartTimer. Otherwise it preloads lazy data, calls the cluster service's
 * SearchAndReplace, reports the result in a message box and asks for the dialog to close. Close
 * requests are ManageDialogWindowMessage broadcasts tagged with this view model's cluster service
 * instance ID. Every bindable setter here skips equal values and raises PropertyChanging before
 * the store and PropertyChanged after it.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Messages;
using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model;
using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Services;
using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.ViewModel;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using System;
using System.Windows;

namespace LanneDex.NextGen.Client.ClientComponents.Cluster.ViewModel
{
    /// <summary>
    /// This class contains properties that a View can data bind to.
    /// <para>
    /// Use the <strong>mvvminpc</strong> snippet to add bindable properties to this ViewModel.
    /// </para>
    /// <para>
    /// You can also use Blend to data bind with the tool's support.
    /// </para>
    /// <para>
    /// See http://www.galasoft.ch/mvvm/getstarted
    /// </para>
    /// </summary>
    public class SearchAndReplaceViewModel : RenameClusterViewModelBase<ClusterObject>
    {
        /// <summary>
        /// The <see cref="SearchFor" /> property's name.
        /// </summary>
        public const string SearchForPropertyName = "SearchFor";

        private string _searchFor = string.Empty;

        /// <summary>
        /// The <see cref="ReplaceWith" /> property's name.
        /// </summary>
        public const string ReplaceWithPropertyName = "ReplaceWith";
        private string _replaceWith = string.Empty;

        /// <summary>
        /// The <see cref="LabelSearchFor" /> property's name.
        /// </summary>
        public const string LabelSearchForPropertyName = "LabelSearchFor";

        private string _labelSearchFor = string.Empty;

        /// <summary>
        /// The <see cref="LabelReplaceWith" /> property's name.
        /// </summary>
        public const string LabelReplaceWithPropertyName = "LabelReplaceWith";

        private string _labelReplaceWith = string.Empty;

        /// <summary>
        /// The <see cref="CheckBoxMatchCase" /> property's name.
        /// </summary>
        public const string CheckBoxMatchCasePropertyName = "CheckBoxMatchCase";

        private string _checkBoxMatchCase = string.Empty;

        /// <summary>
        /// The <see cref="CheckBoxIgnoreTriggers" /> property's name.
        /// </summary>
        public const string CheckBoxIgnoreTriggersPropertyName = "CheckBoxIgnoreTriggers";

        private string _checkBoxIgnoreTriggers = string.Empty;

        /// <summary>
        /// The <see cref="ButtonOK" /> property's name.
        /// </summary>
        public const string ButtonOKPropertyName = "ButtonOK";
        private string _buttonOK = string.Empty;

        /// <summary>
        /// The <see cref="MatchCase" /> property's name.
        /// </summary>
        public const string MatchCasePropertyName = "MatchCase";

        /// <summary>
        /// Match case starts on. IgnoreTriggers below starts false, but the constructor sets it to
        /// true, so both options begin checked.
        /// </summary>
        private bool _matchCase = true;

        /// <summary>
        /// The <see cref="IgnoreTriggers" /> property's name.
        /// </summary>
        public const string IgnoreTriggersPropertyName = "IgnoreTriggers";

        private bool _ignoreTriggers;

        /// <summary>
        /// Created on the first read of SearchAndReplaceCommand and reused afterwards.
        /// </summary>
        private RelayCommand _searchAndReplaceCommand;

        public const string ShowSearchForErrorPropertyName = "ShowSearchForError";
        /// <summary>
        /// Both error markers start hidden. The command either hides them or passes StartTimer a
        /// handler that flips one of them between Visible and Hidden.
        /// </summary>
        private Visibility _showSearchForError = Visibility.Hidden;

        public const string ShowReplaceWithErrorPropertyName = "ShowReplaceWithError";
        private Visibility _showReplaceWithError = Visibility.Hidden;


        /// <summary>
        /// Subscribes to the service and fills the captions from resources. The match-case caption
        /// is written to its field directly, so unlike the other captions no change notification is
        /// raised for it.
        /// </summary>
        public SearchAndReplaceViewModel(IClusterService clusterService)
        {
            ClusterService = clusterService;
            ClusterService.OnClusterServiceDataChange += ClusterService_OnClusterServiceDataChange;

            LabelReplaceWith = Resources.RenameCluster_ReplaceWith;
            LabelSearchFor = Resources.RenameCluster_SearchFor;
            CheckBoxIgnoreTriggers = Resources.RenameCluster_IgnoreTriggers;
            _checkBoxMatchCase = Resources.RenameCluster_Matchcase;
            ButtonOK = Resources.RenameCluster_ButtonOK;
            MatchCase = true;
            IgnoreTriggers = true;
        }

        public void ClusterService_OnClusterServiceDataChange(object sender, OnDataObjectChangeEventArgs e)
        {
        }

        /// <summary>
        /// Gets and sets the <see cref="SearchFor" /> property.
        /// </summary>
        public string SearchFor
        {
            get
            {
                return _searchFor;
            }

            // Bound to the search text. The command treats null and empty alike and resets the
            // value to empty after a completed run.
            set
            {
                if (_searchFor == value)
                {
                    return;
                }

                RaisePropertyChanging(SearchForPropertyName);

                _searchFor = value;
                RaisePropertyChanged(SearchForPropertyName);
            }
        }

        /// <summary>
        /// Gets and sets the <see cref="ReplaceWith" /> property.
        /// </summary>
        public string ReplaceWith
        {
            get
            {
                return _replaceWith;
            }

            // Same rules as SearchFor. An empty replacement is rejected by the command, so this
            // dialog cannot replace text with nothing.
            set
            {
                if (_replaceWith == value)
                {
                    return;
                }

                RaisePropertyChanging(ReplaceWithPropertyName);

                _replaceWith = value;
                RaisePropertyChanged(ReplaceWithPropertyName);
            }
        }

        /// <summary>
        /// Gets and sets the <see cref="LabelSearchFor" /> property.
        /// </summary>
        public string LabelSearchFor
        {
            get
            {
                return _labelSearchFor;
            }

            set
            {
                if (_labelSearchFor == value)
                {
                    return;
                }

                RaisePropertyChanging(LabelSearchForPropertyName);

                _labelSearchFor = value;
                RaisePropertyChanged(LabelSearchForPropertyName);
            }
        }

        /// <summary>
        /// Gets and sets the <see cref="LabelReplaceWith" /> property.
        /// </summary>
        public string LabelReplaceWith
        {
            get
            {
                return _labelReplaceWith;
            }

            set
            {
                if (_labelReplaceWith == value)
                {
                    return;
                }

                RaisePropertyChanging(LabelReplaceWithPropertyName);

                _labelReplaceWith = value;
                RaisePropertyChanged(LabelReplaceWithPropertyName);
            }
        }

        /// <summary>
        /// Gets and sets the <see cref="CheckBoxMatchCase" /> property.
        /// </summary>
        public string CheckBoxMatchCase
        {
            get
            {
                return _checkBoxMatchCase;
            }

            set
            {
                if (_checkBoxMatchCase == value)
                {
                    return;
                }

                RaisePropertyChanging(CheckBoxMatchCasePropertyName);

                _checkBoxMatchCase = value;
                RaisePropertyChanged(CheckBoxMatchCasePropertyName);
            }
        }

        /// <summary>
        /// Gets and sets the <see cref="CheckBoxIgnoreTriggers" /> property.
        /// </summary>
        public string CheckBoxIgnoreTriggers
        {
            get
            {
                return _checkBoxIgnoreTriggers;
            }

            set
            {
                if (_checkBoxIgnoreTriggers == value)
                {
                    return;
                }

                RaisePropertyChanging(CheckBoxIgnoreTriggersPropertyName);

                _checkBoxIgnoreTriggers = value;
                RaisePropertyChanged(CheckBoxIgnoreTriggersPropertyName);
            }
        }

        /// <summary>
        /// Gets and sets the <see cref="ButtonOK" /> property.
        /// </summary>
        public string ButtonOK
        {
            get
            {
                return _buttonOK;
            }

            set
            {
                if (_buttonOK == value)
                {
                    return;
                }

                RaisePropertyChanging(ButtonOKPropertyName);

                _buttonOK = value;
                RaisePropertyChanged(ButtonOKPropertyName);
            }
        }

        /// <summary>
        /// Gets and sets the <see cref="MatchCase" /> property.
        /// </summary>
        public bool MatchCase
        {
            get
            {
                return _matchCase;
            }

            // Passed unchanged to ClusterService.SearchAndReplace; the comparison it selects is
            // applied there.
            set
            {
                if (_matchCase == value)
                {
                    return;
                }

                RaisePropertyChanging(MatchCasePropertyName);

                _matchCase = value;
                RaisePropertyChanged(MatchCasePropertyName);
            }
        }

        /// <summary>
        /// Gets and sets the <see cref="IgnoreTriggers" /> property.
        /// </summary>
        public bool IgnoreTriggers
        {
            get
            {
                return _ignoreTriggers;
            }

            // Passed unchanged to ClusterService.SearchAndReplace, like MatchCase.
            set
            {
                if (_ignoreTriggers == value)
                {
                    return;
                }

                RaisePropertyChanging(IgnoreTriggersPropertyName);

                _ignoreTriggers = value;
                RaisePropertyChanged(IgnoreTriggersPropertyName);
            }
        }

        public RelayCommand SearchAndReplaceCommand
        {
            get
            {
                // Built once and cached. The RelayCommand has no CanExecute predicate, so it is
                // always enabled and all validation happens inside the action.
                return _searchAndReplaceCommand
                       ?? (_searchAndReplaceCommand = new RelayCommand(
                                   () =>
                                   {
                                       // Stops the timer left by an earlier failed attempt before
                                       // validating again.
                                       StopTimer();
                                       bool bSearchForIsNullOrEmpty = string.IsNullOrEmpty(SearchFor);
                                       bool bReplaceWithIsNullOrEmpty = string.IsNullOrEmpty(ReplaceWith);
                                       // With both fields empty there is nothing to do. The user
                                       // is told no modifications were made and the dialog is
                                       // asked to close without calling the service.
                                       if (bSearchForIsNullOrEmpty && bReplaceWithIsNullOrEmpty)
                                       {
                                           ClusterService.UIServices.DisplaySimpleMessageBox(Resources.RenameCluster_SearchAndReplace, Resources.RenameCluster_NoModifications);
                                           Messenger.Default.Send(new ManageDialogWindowMessage { State = ManageDialogWindowMessage.States.Close, MsgClusterServiceInstanceID = VMClusterServiceInstanceID });
                                           return;
                                       }

                                       // At most one handler ends up here, because the both-empty
                                       // case has already returned. For example, SearchFor "Door"
                                       // with an empty ReplaceWith hides the search marker and
                                       // sets the replace-marker toggle.
                                       Func<object, EventArgs, object> eventHandler = null;
                                       if (bSearchForIsNullOrEmpty)
                                       {
                                           // Each call flips the marker's visibility, so repeated
                                           // calls make it blink.
                                           eventHandler = (sender, e) =>
                                                          ShowSearchForError = _showSearchForError == Visibility.Visible ? Visibility.Hidden : Visibility.Visible;
                                       }
                                       else
                                           ShowSearchForError = Visibility.Hidden;

                                       if (bReplaceWithIsNullOrEmpty)
                                       {
                                           eventHandler = (sender, e) =>
                                                          ShowReplaceWithError = _showReplaceWithError == Visibility.Visible ? Visibility.Hidden : Visibility.Visible;
                                       }
                                       else
                                           ShowReplaceWithError = Visibility.Hidden;

                                       // A pending handler means exactly one field was empty. The
                                       // error text is set, the blinking starts and the dialog
                                       // stays open for correction.
                                       if (eventHandler != null)
                                       {
                                           ErrorMessage = Resources.RC_SupplyValidSearchParams;
                                           StartTimer(eventHandler);
                                           return;
                                       }

                                       // Busy state is switched on before the preload message, so
                                       // it covers both the loading of lazily filled tree items
                                       // for this instance and the replacement itself.
                                       ClusterService.UIServices.SetBusyStateOn();
                                       // Tree items registered with this instance ID drop their
                                       // placeholder and load their children on this message, so
                                       // lazily loaded items are filled before SearchAndReplace
                                       // runs.
                                       Messenger.Default.Send(new PreLoadDataMessage { MsgClusterServiceInstanceID = VMClusterServiceInstanceID });
                                       SearchAndReplaceStats stats = ClusterService.SearchAndReplace(SearchFor, ReplaceWith, MatchCase, IgnoreTriggers);
                                       // A blank formatted summary is treated as no changes.
                                       // Otherwise the summary is inserted into the
                                       // modified-objects text, with Environment.NewLine as the
                                       // first format argument and the summary as the second.
                                       if (string.IsNullOrWhiteSpace(stats.Formatted()))
                                           ClusterService.UIServices.DisplaySimpleMessageBox(Resources.RenameCluster_SearchAndReplace, Resources.RenameCluster_NoModifications);
                                       else
                                           ClusterService.UIServices.DisplaySimpleMessageBox(Resources.RenameCluster_SearchAndReplace, string.Format(Resources.RenameCluster_ModifiedObjects, Environment.NewLine, stats.Formatted()));

                                       ClusterService.UIServices.SetBusyStateOff();
                                       // The fields are cleared so the next use of this view model
                                       // starts empty. The close request is sent only on this
                                       // completed path and on the both-empty path.
                                       SearchFor = string.Empty;
                                       ReplaceWith = string.Empty;
                                       Messenger.Default.Send(new ManageDialogWindowMessage { State = ManageDialogWindowMessage.States.Close, MsgClusterServiceInstanceID = VMClusterServiceInstanceID });
                                   }));
            }
        }

        /// <summary>
        /// The equality guard lets the toggle handler raise notifications on every flip; setting
        /// the current value raises nothing.
        /// </summary>
        public Visibility ShowSearchForError
        {
            get
            {
                return _showSearchForError;
            }

            set
            {
                if (_showSearchForError == value)
                {
                    return;
                }

                RaisePropertyChanging(ShowSearchForErrorPropertyName);
                _showSearchForError = value;
                RaisePropertyChanged(ShowSearchForErrorPropertyName);
            }
        }

        public Visibility ShowReplaceWithError
        {
            get
            {
                return _showReplaceWithError;
            }

            set
            {
                if (_showReplaceWithError == value)
                {
                    return;
                }

                RaisePropertyChanging(ShowReplaceWithErrorPropertyName);
                _showReplaceWithError = value;
                RaisePropertyChanged(ShowReplaceWithErrorPropertyName);
            }
        }

        /// <summary>
        /// Releases the data-change subscription taken in the constructor before the base cleanup
        /// runs.
        /// </summary>
        public override void Cleanup()
        {
            if (ClusterService != null)
                ClusterService.OnClusterServiceDataChange -= ClusterService_OnClusterServiceDataChange;

            base.Cleanup();
        }
    }
}

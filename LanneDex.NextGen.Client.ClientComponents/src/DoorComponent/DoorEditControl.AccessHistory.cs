/*
 * Builds and refreshes the previous-personnel history grid on the door edit form. A replay button
 * click calls DisplayAccessMessages. It drops any existing DynamicViewControl and turns the
 * prior-period combo selection into a cutoff date. It then fills a new view, either with explicit
 * journal columns and a data collection or with a single data object, both supplied by methods
 * elsewhere in the class. The combo and limit-checkbox handlers only update
 * _previousPersonnelMonths and the button text; they do not reload the grid. ComboBoxEnum pairs an
 * arbitrary value with a display string.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects ;
using LanneDex.CrossFire.Common.Shared ;
using LanneDex.CrossFire.Common.DataServiceLayer ;
using LanneDex.CrossFire.Client.Core ;
using LanneDex.CrossFire.Client.ClientComponents.DynamicViews;
using LanneDex.NextGen.Common.SecurityObjectDefinitions ;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
namespace LanneDex.NextGen.Client.ClientComponents.DoorComponent
{
    public partial class DoorEditControl : UserControl, IClientComponentControlBuilder
    {
        /// <summary>
        /// Shared by all instances of the control; "DoorComponent" is the display name under which
        /// its trace level is set in configuration.
        /// </summary>
        protected static TraceSwitch _traceSwitch = new TraceSwitch("DoorComponent", "DoorEdit Trace Switch");

        /// <summary>
        /// lastUsed comes from the limit-replay checkbox. When true, the view gets fixed journal
        /// columns and a collection from GetDataCollection; when false, it gets a single data
        /// object from GetDataObject. Nothing new is built for a door whose ObjectKey is null.
        /// </summary>
        private void DisplayAccessMessages(bool lastUsed)
        {
            // The old view is removed and disposed before any check, so even the early returns
            // below leave the group box without a view.
            if (_dynamicView != null)
            {
                this.gbPreviousPersonnel.Controls.Remove(_dynamicView);
                _dynamicView.Dispose();
            }
            if (_door.ObjectKey != null)
            {
                DateTime limitDateTime;
                // Indexes 0, 1 and 2 map to 3, 6 and 12 months back from now in UTC. Index 3 maps
                // to a fixed 1970-01-01 start that takes in all history. Anything else, such as -1
                // when nothing is selected, maps to one year back.
                if (cmbLimitToPrior.SelectedIndex == 0)
                {
                    limitDateTime = DateTime.UtcNow.AddMonths(-3);
                }
                else if (cmbLimitToPrior.SelectedIndex == 1)
                {
                    limitDateTime = DateTime.UtcNow.AddMonths(-6);
                }
                else if (cmbLimitToPrior.SelectedIndex == 2)
                {
                    limitDateTime = DateTime.UtcNow.AddMonths(-12);
                }
                else if (cmbLimitToPrior.SelectedIndex == 3)
                {
                    limitDateTime = new DateTime(1970, 1, 1);
                }
                else
                {
                    limitDateTime = DateTime.UtcNow.AddYears(-1);
                }

                // In limited mode, a replay count of zero or less means there is nothing to show,
                // so no view is built.
                if (lastUsed && _prevPersonnelReplayNum <= 0)
                {
                    return;
                }

                // If either caught exception is thrown while building the view, the method ends
                // quietly. No view is added, and the group box's enabled state stays as it was.
                try
                {
                    _dynamicView = new DynamicViewControl();
                    _dynamicView.SuppressValidation = true;
                    _dynamicView.Name = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.PreviousPersonnel;
                    _dynamicView.SubstituteDefaultView = false;

                    if (lastUsed)
                    {
                        SelectionColumn[] selectionColumns = GetSelectionColumns();
                        foreach(SelectionColumn col in selectionColumns)
                        {
                            _dynamicView.Columns.Add(col);
                        }
                        _dynamicView.DataCollection = GetDataCollection(true, limitDateTime);
                    }
                    else
                    {
                        _dynamicView.DataObject = GetDataObject(limitDateTime);
                    }

                    _dynamicView.EnableRefreshButton = false;
                    _dynamicView.EnableRecallQueryButton = false;
                    _dynamicView.Dock = DockStyle.Fill;
                    _dynamicView.EnableViewButton = false;
                    // The view is added only after its columns and data are set and its refresh,
                    // recall-query and view buttons are turned off.
                    this.gbPreviousPersonnel.Controls.Add(_dynamicView);

                    this.gbPreviousPersonnel.Enabled = true;

                }
                catch (ArgumentException)
                {
                }
                catch (DataServiceException)
                {
                }
            }
        }
        /// <summary>
        /// Builds the journal columns for the limited replay view: object name, message type,
        /// message time, server time and text. A partition column is added on partitioned systems.
        /// Titles come from translated resources keyed by the property name.
        /// </summary>
        private SelectionColumn[] GetSelectionColumns()
        {
            bool usePartition = Utility.IsPartitionedSystem();
            SelectionColumn primaryObjectColumn = new SelectionColumn(typeof(JournalLogBase), "PrimaryObjectName") { ColumnTitle = CoreUtilities.GetTranslatedStringFromResourceId(typeof(JournalLogBase), "PrimaryObjectName") };
            SelectionColumn messageTypeColumn = new SelectionColumn("MessageType", "JournalLogMessageType", typeof(JournalLogBase)) { ColumnTitle = CoreUtilities.GetTranslatedStringFromResourceId(typeof(JournalLogBase), "MessageType") };
            // Message time sorts descending so the newest entries come first; both time columns
            // are flagged as UTC.
            SelectionColumn messageTimeColumn = new SelectionColumn(typeof(JournalLogBase), "MessageUTC") { ColumnTitle = CoreUtilities.GetTranslatedStringFromResourceId(typeof(JournalLogBase), "MessageUTC"), SortOrder = SelectionColumnSortOrder.Descending, UTCDateTime = true };
            SelectionColumn serverTimeColumn = new SelectionColumn(typeof(JournalLogBase), "ServerUTC") { ColumnTitle =CoreUtilities.GetTranslatedStringFromResourceId(typeof(JournalLogBase), "ServerUTC"), UTCDateTime=true };
            SelectionColumn messageTextColumn = new SelectionColumn(typeof(JournalLogBase), "MessageText"){ ColumnTitle = CoreUtilities.GetTranslatedStringFromResourceId(typeof(JournalLogBase), "MessageText")};
            if (usePartition)
            {
                SelectionColumn partitionColumn = new SelectionColumn(typeof(JournalLogBase), "PartitionKey") { ColumnTitle = CoreUtilities.GetTranslatedStringFromResourceId(typeof(JournalLogBase), "PartitionKey") };
                return new SelectionColumn[] { primaryObjectColumn, messageTypeColumn, messageTimeColumn, serverTimeColumn, messageTextColumn, partitionColumn };
            }
            else
            {
                return new SelectionColumn[] { primaryObjectColumn, messageTypeColumn, messageTimeColumn, serverTimeColumn, messageTextColumn };
            }
        }

        private void btnPreviousPersonnelReplay_Click(object sender, EventArgs e)
        {
            DisplayAccessMessages(cbLimitReplay.Checked);
        }

        /// <summary>
        /// Indexes 1 and 2 set 6 and 12 months; every other index, including 0 and 3, sets 3. Only
        /// the button text is refreshed here, not the grid.
        /// </summary>
        private void cmbLimitToPrior_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (this.cmbLimitToPrior.SelectedIndex)
            {
                case (1):
                    _previousPersonnelMonths = 6;
                    break;
                case (2): 
                    _previousPersonnelMonths = 12;
                    break;
                default: 
                    _previousPersonnelMonths = 3;
                    break;
            }
            SetPreviousPersonnelButtonText();
        }

        private void cbLimitReplay_CheckedChanged(object sender, EventArgs e)
        {
            SetPreviousPersonnelButtonText();
        }
    }
    /// <summary>
    /// Value type pairing an object with its display text. Because it is a struct, assigning it
    /// copies both fields, and the setters change only that copy.
    /// </summary>
    struct ComboBoxEnum
    {
        public ComboBoxEnum(object val, string display)
        {
            _displayObject = display;
            _valueObject = val;
        }

        public string DisplayObject
        {
            get
            {
                return _displayObject;
            }
            set
            {
                _displayObject = value;
            }
        }

        public object ValueObject
        {
            get
            {
                return _valueObject;
            }
            set
            {
                _valueObject = value;
            }
        }

        private string _displayObject;
        private object _valueObject;

    }
}

using System;
using System.Linq;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using ListViewItem = System.Windows.Forms.ListViewItem;

namespace LanneDex.NextGen.Client.ClientComponents.GuardTour
{
    /// <summary>
    /// The guard tour editor's items: its tabs filled from the tour's container (stops, message links,
    /// document links), the new stop's order and device type, and the messages and message groups that
    /// a selection leaves out because the tour already has them.
    /// </summary>
    public partial class GuardTourEditControl
    {
        /// <summary>
        /// Fills the tab shown as selecting it would; the other tabs fill on their first selection.
        /// </summary>
        private void InitializeGuardTourItems()
        {
            GuardTourTabControl_SelectedIndexChanged(GuardTourTabControl, EventArgs.Empty);
        }

        /// <summary>
        /// The remove button of the messages list is usable while the list holds a message or group.
        /// </summary>
        private void EnableRemoveIndividualMessageButton()
        {
            toolStripButtonRemoveMessage.Enabled = listViewMessages.Items.Count > 0;
        }

        /// <summary>
        /// Lists the tour's message links (those not marked for deletion) and records their messages and
        /// groups so that they are not offered again.
        /// </summary>
        private void LoadMessageLinks()
        {
            listViewMessages.BeginUpdate();
            try
            {
                listViewMessages.Items.Clear();
                _excludedPredefinedMessages.Clear();
                _excludedPredefinedMessageGroups.Clear();
                foreach (object current in _guardTourObject.Container)
                {
                    GuardTourMessageLink messageLink = current as GuardTourMessageLink;
                    if (messageLink == null || messageLink.MarkForDeletion)
                    {
                        continue;
                    }

                    // a positive GroupID marks a group link, as the add and remove handlers read it
                    bool isGroup = messageLink.GroupID > 0;
                    ListViewItem item = new ListViewItem(new string[] { messageLink.TargetName, isGroup ? Resources.IsAMessageGroup : string.Empty });
                    item.Tag = messageLink;
                    listViewMessages.Items.Add(item);
                    if (isGroup)
                    {
                        _excludedPredefinedMessageGroups.Add(messageLink.GroupID);
                    }
                    else
                    {
                        _excludedPredefinedMessages.Add(messageLink.MessageID);
                    }
                }
            }
            finally
            {
                listViewMessages.EndUpdate();
            }

            // loading is not a change of the user's
            listViewMessages.ControlChanged = false;
            _messagesLoaded = true;
            EnableRemoveIndividualMessageButton();
        }

        /// <summary>
        /// Lists the tour's document links (those not marked for deletion) and counts them for the add
        /// and remove buttons.
        /// </summary>
        private void LoadDocumentsLinks()
        {
            dgvDocuments.Rows.Clear();
            _countDocuments = 0;
            foreach (object current in _guardTourObject.Container)
            {
                IGuardTourDocumentPair documentPair = current as IGuardTourDocumentPair;
                if (documentPair == null || documentPair.MarkForDeletion)
                {
                    continue;
                }

                int rowIndex = dgvDocuments.Rows.Add();
                FillGridFromDocument(dgvDocuments.Rows[rowIndex], documentPair);
                ++_countDocuments;
            }

            _documentsLoaded = true;
            UpdateDocumentTabAddRemoveButtons();
        }

        /// <summary>
        /// The number of the tour's stops (those not marked for deletion).
        /// </summary>
        private int GetStopsCount()
        {
            int count = 0;
            foreach (object current in _guardTourObject.Container)
            {
                if (current is GuardTourStop && !((DataServiceObject)current).MarkForDeletion)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// The stop device type of a door, input or elevator key; Unknown for any other object.
        /// </summary>
        private GuardTourStopDeviceType GetDeviceType(ObjectKey key)
        {
            string name = string.Empty;
            if (typeof(LanneDex.NextGen.Common.SecurityObjects.Door).IsAssignableFrom(key.ClassType))
            {
                return GetDoorType(key, ref name);
            }
            if (typeof(LanneDex.NextGen.Common.SecurityObjects.Input).IsAssignableFrom(key.ClassType))
            {
                return GetInputType(key, ref name);
            }
            if (typeof(LanneDex.NextGen.Common.SecurityObjects.Elevator).IsAssignableFrom(key.ClassType))
            {
                return GetElevatorType(key, ref name);
            }
            return GuardTourStopDeviceType.Unknown;
        }

        /// <summary>
        /// Leaves out of a message selection the messages that the tour already has.
        /// </summary>
        private InStatementInfo CreateInStatementInfoForMessages()
        {
            return new InStatementInfo(typeof(LanneDex.CrossFire.Common.Objects.PredefinedMessage).FullName, "ObjectID",
                _excludedPredefinedMessages.Cast<object>().ToArray(), InStatementInfo.InStatmentOperator.NotIn);
        }

        /// <summary>
        /// Leaves out of a message group selection the groups that the tour already has.
        /// </summary>
        private InStatementInfo CreateInStatementInfoForMessageGroups()
        {
            return new InStatementInfo(typeof(LanneDex.CrossFire.Common.Objects.Group).FullName, "ObjectID",
                _excludedPredefinedMessageGroups.Cast<object>().ToArray(), InStatementInfo.InStatmentOperator.NotIn);
        }
    }
}

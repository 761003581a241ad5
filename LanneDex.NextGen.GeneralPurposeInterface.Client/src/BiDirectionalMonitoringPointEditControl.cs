/*
 * Builds a table of five item rows, each with an activation protocol drop-down, a deactivation
 * protocol drop-down and a journal text box, plus one keyboard row for the acknowledgement. When
 * DataObject is set, it queries the server for message protocols and fills every drop-down with
 * the same list, headed by a blank entry. The stored IDs in ActivationMessageID1 to
 * JournalMessage5 are then matched against that list. Saving first checks every used item,
 * stopping at the first failure, then writes all five items and the acknowledgement.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.NextGen.GeneralPurposeInterface.Objects;
using BiDirectionalMessageProtocol = LanneDex.NextGen.GeneralPurposeInterface.Objects.BiDirectionalMessageProtocol;
using BiDirectionalMonitoringPoint = LanneDex.NextGen.GeneralPurposeInterface.Objects.BiDirectionalMonitoringPoint;

namespace LanneDex.NextGen.GeneralPurposeInterface.Client
{
    /// <summary>
    /// Edits a monitoring point of a bi-directional device: up to five items, each a pair of message
    /// protocols (the message that activates the point and the one that deactivates it) with the text
    /// journaled, and the acknowledgement sent back to the device, entered on the virtual keyboard. The
    /// point's device is the aggregate it is created under; the framework's form holds the name and
    /// description.
    /// </summary>
    public class BiDirectionalMonitoringPointEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        /// <summary>
        /// Items also fixes the field-name suffixes 1 to 5 used with the object's string indexer.
        /// </summary>
        private const int Items = 5;

        private BiDirectionalMonitoringPoint _dataObject;
        private readonly ComboBox[] _activation = new ComboBox[Items];
        private readonly ComboBox[] _deactivation = new ComboBox[Items];
        private readonly System.Windows.Forms.TextBox[] _journal = new System.Windows.Forms.TextBox[Items];
        private readonly KeyboardMessageRow _acknowledgement;
        private readonly ErrorProvider _errorProvider = new ErrorProvider();
        private readonly HelpProvider _helpProvider = new HelpProvider();
        private readonly ToolTip _toolTip = new ToolTip();
        private readonly BindingSource _bindingSource = new BindingSource();

        /// <summary>
        /// A protocol as the combo boxes list it; ObjectID 0 stands for none, the columns' default.
        /// </summary>
        private sealed class ProtocolItem
        {
            /// <summary>
            /// The ID is what gets stored in the point's fields; the drop-downs show an item
            /// through ToString, which returns Name.
            /// </summary>
            public int ObjectID;
            public string Name;

            public override string ToString()
            {
                return Name;
            }
        }

        public BiDirectionalMonitoringPointEditControl()
        {
            var tabControl = new TabControl { Dock = DockStyle.Fill };
            var tabPageGeneral = new TabPage(Properties.Resources.General);
            // Columns: 0 holds the item number; 1 and 2 hold the two protocol drop-downs at 30
            // percent each; 3 holds the journal text at 40 percent.
            var table = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 4 };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40));
            // The only header label sits over column 1 in row 0, which is why the item rows start
            // at table row 1.
            table.Controls.Add(new Label { Text = Properties.Resources.MessageProtocols, AutoSize = true }, 1, 0);
            for (int item = 0; item < Items; item++)
            {
                int row = item + 1;
                table.Controls.Add(new Label { Text = row.ToString(), AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
                _activation[item] = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill };
                _deactivation[item] = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill };
                // MaxLength limits typing to 200 characters; text set from the stored field in
                // code is not cut to that length.
                _journal[item] = new System.Windows.Forms.TextBox { MaxLength = 200, Dock = DockStyle.Fill };
                table.Controls.Add(_activation[item], 1, row);
                table.Controls.Add(_deactivation[item], 2, row);
                table.Controls.Add(_journal[item], 3, row);
            }

            // The acknowledgement uses its own four-column table laid out as in the action editor,
            // with the display in the stretching column 1.
            var acknowledgement = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 4 };
            acknowledgement.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            acknowledgement.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            acknowledgement.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            acknowledgement.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            acknowledgement.Controls.Add(new Label { Text = Properties.Resources.AcknowledgementMessage, AutoSize = true, Anchor = AnchorStyles.Left }, 0, 0);
            _acknowledgement = new KeyboardMessageRow(_toolTip, acknowledgement, 0, 1);

            // Both tables dock to the top; WinForms docks the last-added control first, so the
            // item table is placed above the acknowledgement row.
            tabPageGeneral.Controls.Add(acknowledgement);
            tabPageGeneral.Controls.Add(table);
            tabControl.TabPages.Add(tabPageGeneral);
            Controls.Add(tabControl);
            _errorProvider.ContainerControl = this;
        }

        public string HelpNameSpace => Utility.GetHelpNameSpace("help\\GPI.chm");

        public string HelpKeyWord => "GPI.chm::/GPI_MonitoringPoint_DB.htm";

        public ErrorProvider ComponentErrorProvider => _errorProvider;

        public HelpProvider ComponentHelpProvider => _helpProvider;

        public ToolTip ComponentToolTip => _toolTip;

        public BindingSource ComponentBindingSource => _bindingSource;

        public ClientComponentFormBehavior Behavior => new ClientComponentFormBehavior { PartitionEnabled = true };

        public IDataServiceObject DataObject
        {
            get { return _dataObject; }
            set
            {
                // For any other object type the drop-downs keep their earlier contents, and
                // nothing is queried from the server.
                _dataObject = value as BiDirectionalMonitoringPoint;
                _bindingSource.DataSource = value;
                if (_dataObject == null)
                {
                    return;
                }

                // The message protocols to choose from: every one that is no template.
                var protocols = new List<ProtocolItem> { new ProtocolItem { ObjectID = 0, Name = string.Empty } };
                // When the query gives null or something that is not an IDataServiceCollection,
                // only the blank entry is offered; elements that are not protocols are skipped
                // below.
                var found = ClientServerConnection.Instance.FindCollection(typeof(BiDirectionalMessageProtocol), "Template = ?", false) as IDataServiceCollection;
                if (found != null)
                {
                    foreach (var protocol in found)
                    {
                        var messageProtocol = protocol as BiDirectionalMessageProtocol;
                        if (messageProtocol != null)
                        {
                            protocols.Add(new ProtocolItem { ObjectID = messageProtocol.ObjectID, Name = messageProtocol.Name });
                        }
                    }
                }

                for (int item = 0; item < Items; item++)
                {
                    int n = item + 1;
                    // The activation and deactivation drop-downs of each item get the same
                    // protocol list.
                    Select(_activation[item], protocols, _dataObject["ActivationMessageID" + n]);
                    Select(_deactivation[item], protocols, _dataObject["DeactivationMessageID" + n]);
                    // A missing or non-string journal field shows as an empty box.
                    _journal[item].Text = _dataObject["JournalMessage" + n] as string ?? string.Empty;
                }

                // The acknowledgement is loaded after the items and, unlike them, does not depend
                // on the protocol query.
                _acknowledgement.Load(_dataObject.AcknowledgementMessage);
            }
        }

        /// <summary>
        /// Each call replaces the box's items with a fresh array holding the same ProtocolItem
        /// objects. A stored ID that is not in the list, such as 17 when no protocol 17 was found,
        /// gives FindIndex -1. Math.Max turns that into 0, the blank entry, which then saves as 0.
        /// </summary>
        private static void Select(ComboBox comboBox, List<ProtocolItem> protocols, object storedId)
        {
            comboBox.Items.Clear();
            comboBox.Items.AddRange(protocols.ToArray());
            // A stored value that is not an int is treated as 0 and so selects the blank entry.
            int id = storedId is int i ? i : 0;
            comboBox.SelectedIndex = Math.Max(0, protocols.FindIndex(p => p.ObjectID == id));
        }

        /// <summary>
        /// Returns 0 when nothing is selected, the same as choosing the blank entry.
        /// </summary>
        private static int SelectedId(ComboBox comboBox)
        {
            return (comboBox.SelectedItem as ProtocolItem)?.ObjectID ?? 0;
        }

        /// <summary>
        /// An item is used once either protocol or its journal text is set; a used item needs both
        /// protocols (else MonitoringPointUnfinishedItems), and no two items may hold the same pair
        /// (else MonitoringPointItemDuplicated). The first failure marks its box and cancels the save.
        /// </summary>
        public void Saving(object sender, SaveObjectEventArgs args)
        {
            // Removes the marks from an earlier failed attempt first.
            _errorProvider.Clear();
            // Tuples compare by value, so pair (3, 7) on two items collides, while (7, 3) counts
            // as a different pair.
            var pairs = new HashSet<Tuple<int, int>>();
            for (int item = 0; item < Items; item++)
            {
                int activation = SelectedId(_activation[item]);
                int deactivation = SelectedId(_deactivation[item]);
                // Journal text alone makes an item used, so the text then also requires both
                // protocols to be chosen.
                if (activation == 0 && deactivation == 0 && _journal[item].Text.Length == 0)
                {
                    continue;
                }

                if (activation == 0 || deactivation == 0)
                {
                    // The mark goes on the activation box when activation is missing, including
                    // when both are missing; otherwise it goes on the deactivation box.
                    Fail(args, activation == 0 ? _activation[item] : _deactivation[item], Properties.Resources.MonitoringPointUnfinishedItems);
                    return;
                }

                if (!pairs.Add(Tuple.Create(activation, deactivation)))
                {
                    // The mark lands on the later of the two matching items, since the earlier one
                    // has already been added to the set.
                    Fail(args, _activation[item], Properties.Resources.MonitoringPointItemDuplicated);
                    return;
                }
            }

            // All five items are written, and unused ones store 0, 0 and empty text, so cleared
            // rows do not keep old values.
            for (int item = 0; item < Items; item++)
            {
                int n = item + 1;
                _dataObject["ActivationMessageID" + n] = SelectedId(_activation[item]);
                _dataObject["DeactivationMessageID" + n] = SelectedId(_deactivation[item]);
                _dataObject["JournalMessage" + n] = _journal[item].Text;
            }

            // The acknowledgement is written without any check, whatever the keyboard row holds.
            _dataObject.AcknowledgementMessage = _acknowledgement.Value;
        }

        /// <summary>
        /// Marks one box and cancels the save; each caller returns straight after, so only the
        /// first failure shows.
        /// </summary>
        private void Fail(SaveObjectEventArgs args, Control control, string message)
        {
            _errorProvider.SetError(control, message);
            args.CancelArgs.Cancel = true;
        }

        public void Saved(object sender, SaveObjectEventArgs args)
        {
        }

        public void Canceled(object sender, EventArgs args)
        {
        }
    }
}

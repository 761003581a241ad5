/*
 * Builds the edit form for a bi-directional action: one table on a General tab holds two keyboard
 * message rows. When DataObject is assigned, the rows are filled from the action's outgoing and
 * acknowledgement messages. When the framework raises Saving, the rows' formatted values are
 * copied back. Saving writes through the object captured by DataObject, so a bi-directional action
 * must be assigned before any save. The framework reads the help, error, tooltip, binding and
 * behaviour members to wire up its own form.
 */
using System;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.NextGen.GeneralPurposeInterface.Objects;

namespace LanneDex.NextGen.GeneralPurposeInterface.Client
{
    /// <summary>
    /// Edits a bi-directional action: the message it sends to the device and the acknowledgement the
    /// device answers with, each entered on the virtual keyboard as the device editor's poll command
    /// is. The framework's form holds the name and description.
    /// </summary>
    public class BiDirectionalActionEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        /// <summary>
        /// Stays null when the assigned object is not an IBiDirectionalAction, even though the
        /// binding source still receives that object.
        /// </summary>
        private IBiDirectionalAction _dataObject;
        private readonly KeyboardMessageRow _outgoing;
        private readonly KeyboardMessageRow _acknowledgement;
        private readonly ErrorProvider _errorProvider = new ErrorProvider();
        private readonly HelpProvider _helpProvider = new HelpProvider();
        private readonly ToolTip _toolTip = new ToolTip();
        private readonly BindingSource _bindingSource = new BindingSource();

        public BiDirectionalActionEditControl()
        {
            var tabControl = new TabControl { Dock = DockStyle.Fill };
            var tabPageGeneral = new TabPage(Properties.Resources.General);
            // Four columns: the label, the message display stretched to take all spare width, then
            // the auto-sized "..." and Hex buttons.
            var table = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 4 };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.Controls.Add(new Label { Text = Properties.Resources.OutgoingMessage, AutoSize = true, Anchor = AnchorStyles.Left }, 0, 0);
            // The row fills columns 1 to 3 of table row 0. It shares this control's ToolTip, which
            // is the one the framework gets through ComponentToolTip, so hover text on the display
            // uses it.
            _outgoing = new KeyboardMessageRow(_toolTip, table, 0, 1);
            table.Controls.Add(new Label { Text = Properties.Resources.AcknowledgementMessage, AutoSize = true, Anchor = AnchorStyles.Left }, 0, 1);
            _acknowledgement = new KeyboardMessageRow(_toolTip, table, 1, 1);
            tabPageGeneral.Controls.Add(table);
            tabControl.TabPages.Add(tabPageGeneral);
            Controls.Add(tabControl);
            // The error provider is anchored to this control so that any error marks the framework
            // sets through ComponentErrorProvider show up here.
            _errorProvider.ContainerControl = this;
        }

        public string HelpNameSpace => Utility.GetHelpNameSpace("help\\GPI.chm");

        public string HelpKeyWord => "GPI.chm::/GPI_Action_DB.htm";

        public ErrorProvider ComponentErrorProvider => _errorProvider;

        public HelpProvider ComponentHelpProvider => _helpProvider;

        public ToolTip ComponentToolTip => _toolTip;

        public BindingSource ComponentBindingSource => _bindingSource;

        /// <summary>
        /// A new behaviour object is built on every read, each time with PartitionEnabled set.
        /// </summary>
        public ClientComponentFormBehavior Behavior => new ClientComponentFormBehavior { PartitionEnabled = true };

        public IDataServiceObject DataObject
        {
            get { return _dataObject; }
            set
            {
                _dataObject = value as IBiDirectionalAction;
                _bindingSource.DataSource = value;
                // The rows are loaded only for a matching object; for any other value they keep
                // whatever they showed before.
                if (_dataObject != null)
                {
                    _outgoing.Load(_dataObject.OutgoingMessage);
                    _acknowledgement.Load(_dataObject.AcknowledgementMessage);
                }
            }
        }

        public void Saving(object sender, SaveObjectEventArgs args)
        {
            // Nothing is checked here and the save is never cancelled, so whatever the rows hold
            // is written, an empty message included.
            _dataObject.OutgoingMessage = _outgoing.Value;
            _dataObject.AcknowledgementMessage = _acknowledgement.Value;
        }

        /// <summary>
        /// Saved and Canceled are required by IClientComponentControlEvents but do nothing for this
        /// control.
        /// </summary>
        public void Saved(object sender, SaveObjectEventArgs args)
        {
        }

        public void Canceled(object sender, EventArgs args)
        {
        }
    }
}

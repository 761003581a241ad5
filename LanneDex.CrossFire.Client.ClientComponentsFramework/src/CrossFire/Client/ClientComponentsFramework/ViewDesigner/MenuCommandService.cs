/*
 * Drives the View Designer's right-click menu and keyboard shortcuts by routing both to designer
 * commands. For the selection menu, ShowContextMenu fills the shared ContextMenuStrip from a fixed
 * item template on first use and afterwards trims it back to that template. It then appends the
 * primary selection's designer verbs, enables or disables the align items by selection count, and
 * rebuilds a submenu listing the selected control and its sited parents before showing the menu.
 * Clicks dispatch on each item's Tag, and ProcessKeyboardCommand maps exact key combinations to
 * commands through a dictionary filled in the constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Properties = LanneDex.CrossFire.Client.ClientComponentsFramework.Properties;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ViewDesigner
{
    /// <summary>
    /// Provides the logic for the pop-up context menu for the View Designer.
    /// </summary>
    internal class MenuCommandService : System.ComponentModel.Design.MenuCommandService, IServiceProvider, IKeyboardService
    {
        private ContextMenuStrip _menu;
        /// <summary>
        /// Key-to-command template copied into _keboardCommands by the constructor. The Shift entry
        /// combines LButton and Back, whose flag values OR to the same value as Keys.Tab, so it
        /// matches Shift+Tab.
        /// </summary>
        private KeyValuePair<Keys, CommandID>[] _keyboardCommandList = new KeyValuePair<Keys, CommandID>[]
        {
            new KeyValuePair<Keys, CommandID>(Keys.Delete, DesignerCommand.DeleteSelectedFields),
            new KeyValuePair<Keys, CommandID>(Keys.Left, MenuCommands.KeyMoveLeft),
            new KeyValuePair<Keys, CommandID>(Keys.Right, MenuCommands.KeyMoveRight),
            new KeyValuePair<Keys, CommandID>(Keys.Up, MenuCommands.KeyMoveUp),
            new KeyValuePair<Keys, CommandID>(Keys.Down, MenuCommands.KeyNudgeDown),
            new KeyValuePair<Keys, CommandID>(Keys.Tab, MenuCommands.KeySelectNext),
            new KeyValuePair<Keys, CommandID>(Keys.LButton | Keys.Back | Keys.Shift, MenuCommands.KeySelectPrevious),
            new KeyValuePair<Keys, CommandID>(Keys.Z | Keys.Control, StandardCommands.Undo),
            new KeyValuePair<Keys, CommandID>(Keys.R | Keys.Control, StandardCommands.Redo),
            new KeyValuePair<Keys, CommandID>(Keys.X | Keys.Control, StandardCommands.Cut),
            new KeyValuePair<Keys, CommandID>(Keys.C | Keys.Control, StandardCommands.Copy),
            new KeyValuePair<Keys, CommandID>(Keys.V | Keys.Control, StandardCommands.Paste)
        };
        /// <summary>
        /// Lookup used by ProcessKeyboardCommand; keys must match keyData exactly, modifiers
        /// included, so Ctrl+Shift+Z does not hit the Ctrl+Z entry.
        /// </summary>
        private Dictionary<Keys, CommandID> _keboardCommands = new Dictionary<Keys, CommandID>();

        /// <summary>
        /// Stands in for the null slot of _menuCommands; its drop-down is cleared and refilled by
        /// BuildSelectionMenu on every show.
        /// </summary>
        private ToolStripMenuItem _selectionMenuItem = new ToolStripMenuItem(Properties.Resources.CmdNameSelect);
        private ToolStripDropDown _selectionItems = new ToolStripDropDown();

        /// <summary>
        /// Tag payload for menu items whose enabled state depends on how many components are
        /// selected.
        /// </summary>
        private class CommandDefinition
        {
            internal readonly CommandID commandID;
            /// <summary>
            /// True means enabled only for exactly one selected component, false means enabled only
            /// when the count is not one, and null means the enabled state is not updated.
            /// </summary>
            internal readonly bool? singleSelection;

            internal CommandDefinition(CommandID id, bool? singleSelection)
            {
                this.commandID = id;
                this.singleSelection = singleSelection;
            }

            internal static ToolStripItem Item(ToolStripItem item, CommandID command)
            {
                return Item(item, command, null);
            }

            /// <summary>
            /// Items with a selection rule get a CommandDefinition tag and the rest get the bare
            /// CommandID, so OnMenuCommand must accept both tag types.
            /// </summary>
            internal static ToolStripItem Item(ToolStripItem item, CommandID command, bool? singleSelection)
            {
                if (singleSelection.HasValue)
                    item.Tag = new CommandDefinition(command, singleSelection);
                else
                    item.Tag = command;
                return item;
            }
        }

        /// <summary>
        /// Template for the fixed part of the menu; every entry, including the null slot, becomes
        /// exactly one menu item, so the built menu starts with _menuCommands.Length items.
        /// BuildContextMenu relies on that count to find where the verb items begin.
        /// </summary>
        private ToolStripItem[] _menuCommands =
        {
            CommandDefinition.Item(
                new ToolStripMenuItem(Properties.Resources.CmdNameBringToFront, Properties.Resources.CmdBringToFront), StandardCommands.BringToFront
            ),
            CommandDefinition.Item(
                new ToolStripMenuItem(Properties.Resources.CmdNameSendToBack, Properties.Resources.CmdSendToBack), StandardCommands.SendToBack
            ),
            new ToolStripSeparator(),
            CommandDefinition.Item(
                new ToolStripMenuItem(Properties.Resources.CmdNameAlignLeft, Properties.Resources.CmdAlignLeft), StandardCommands.AlignLeft, false
            ),
            CommandDefinition.Item(
                new ToolStripMenuItem(Properties.Resources.CmdNameAlignRight, Properties.Resources.CmdAlignRight), StandardCommands.AlignRight, false
            ),
            CommandDefinition.Item(
                new ToolStripMenuItem(Properties.Resources.CmdNameAlignTop, Properties.Resources.CmdAlignTop), StandardCommands.AlignTop, false
            ),
            CommandDefinition.Item(
                new ToolStripMenuItem(Properties.Resources.CmdNameAlignBottom, Properties.Resources.CmdAlignBottom), StandardCommands.AlignBottom, false
            ),
            new ToolStripSeparator(),
            null,
            new ToolStripSeparator(),
            CommandDefinition.Item(
                new ToolStripMenuItem(Properties.Resources.CmdNameDelete, Properties.Resources.CmdDelete), DesignerCommand.DeleteSelectedFields
            ),
            new ToolStripSeparator(),
            CommandDefinition.Item(
                new ToolStripMenuItem(Properties.Resources.CmdNameProperties, Properties.Resources.CmdProperties), StandardCommands.Properties
            ),
        };

        public MenuCommandService(ContextMenuStrip contextMenu, IServiceProvider provider)
            : base(provider)
        {
            _menu = contextMenu;
            // The indexer is used rather than Add, so a repeated key keeps the later command
            // instead of throwing.
            foreach (KeyValuePair<Keys, CommandID> pair in _keyboardCommandList)
            {
                _keboardCommands[pair.Key] = pair.Value;
            }
        }

        public override void ShowContextMenu(CommandID menuID, int x, int y)
        {
            // Taken together these tests let only MenuCommands.SelectionMenu through; every other
            // menu ID shows nothing.
            if ((menuID != MenuCommands.TraySelectionMenu) && (menuID != MenuCommands.ComponentTrayMenu) &&
                (menuID != MenuCommands.ContainerMenu) && (menuID == MenuCommands.SelectionMenu))
            {
                if (_menu != null)
                {
                    ISelectionService selectionService = Service<ISelectionService>.Get(this);
                    if (selectionService != null)
                    {
                        Control primarySelection = selectionService.PrimarySelection as Control;
                        // The menu is rebuilt even when the primary selection is not a Control,
                        // but it is shown only for a Control.
                        BuildContextMenu();
                        if (primarySelection != null)
                        {
                            BuildSelectionMenu(primarySelection);
                            // x and y are screen coordinates, while Show expects coordinates
                            // relative to the control. For example, a control origin at screen
                            // (100, 50) and a click at (130, 70) give (30, 20).
                            Point screenPoint = primarySelection.PointToScreen(new Point(0,0));
                            _menu.Show(primarySelection, new Point(x - screenPoint.X, y - screenPoint.Y));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Explicit implementation that exposes the base class's protected GetService. It lets this
        /// object be passed as the provider to the Service&lt;...&gt;.Get calls below, which
        /// resolve through the provider given to the constructor.
        /// </summary>
        object IServiceProvider.GetService(Type serviceType)
        {
            return GetService(serviceType);
        }

        private void BuildContextMenu()
        {
            // The first call adds the template items and hooks their Click handlers once. Later
            // calls keep those items and only strip what was appended after them, which is the
            // earlier verb separator and verbs, so handlers are not attached twice.
            if (_menu.Items.Count == 0)
            {
                foreach (ToolStripItem item in _menuCommands)
                {
                    if (item == null)
                    {
                        _selectionMenuItem.DropDown = _selectionItems;
                        _menu.Items.Add(_selectionMenuItem);
                    }
                    else
                    {
                        item.Click += OnMenuCommand;
                        _menu.Items.Add(item);
                    }
                }
            }
            else
            {
                while (_menu.Items.Count > _menuCommands.Length)
                {
                    _menu.Items.RemoveAt(_menu.Items.Count - 1);
                }
            }

            ISelectionService ss = Service<ISelectionService>.Get(this);
            IDesignerHost dh = Service<IDesignerHost>.Get(this);
            // Assumes both the selection service and the designer host are available; a null from
            // either lookup throws here.
            IDesigner designer = dh.GetDesigner(ss.PrimarySelection as System.ComponentModel.IComponent);
            if (designer != null && designer.Verbs.Count > 0)
            {
                _menu.Items.Add(new ToolStripSeparator());
                AddToMenu(designer.Verbs);
            }

            // static item "enable"s
            foreach (ToolStripItem item in _menu.Items)
            {
                CommandDefinition def = item.Tag as CommandDefinition;
                if (def != null && def.singleSelection != null)
                    item.Enabled = def.singleSelection == (ss.SelectionCount == 1);
            }
        }

        private void BuildSelectionMenu(Control control)
        {
            _selectionItems.Items.Clear();
            // Lists the selected control first, then each ancestor outward, stopping at the first
            // parent that is null or has no Site. Each entry is labelled with the control's Name,
            // which OnSelectionClick later uses to find the component again.
            do
            {
                ToolStripMenuItem selectionItem = new ToolStripMenuItem(control.Name,
                    new System.Drawing.Design.ToolboxItem(control.GetType()).Bitmap,
                    OnSelectionClick);

                _selectionItems.Items.Add(selectionItem);

                control = control.Parent;
            } while (control != null && control.Site != null);
        }

        private void OnSelectionClick(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            // The container's Components indexer looks the component up by site name, so this
            // depends on the item text still equaling that name; a control renamed since the menu
            // was built is not found.
            System.ComponentModel.IComponent selectedComponent = Service<IDesignerHost>.Get(this).Container.Components[item.Text];

            if (selectedComponent != null)
            {
                // Replaces the whole current selection with the single chosen component.
                Service<ISelectionService>.Get(this).SetSelectedComponents(
                    new System.ComponentModel.IComponent[] { selectedComponent }
                 );
            }
        }

        private void AddToMenu(System.Collections.IEnumerable verbs)
        {
            foreach (DesignerVerb verb in verbs)
            {
                _menu.Items.Add(CreateMenuItem(verb));
            }
        }

        private ToolStripItem CreateMenuItem(DesignerVerb verb)
        {
            // Shares OnMenuCommand with the template items; the verb stored in Tag routes the
            // click to DesignerVerb.Invoke.
            ToolStripMenuItem item = new ToolStripMenuItem(verb.Text, null, OnMenuCommand);
            item.Tag = verb;

            return item;
        }

        private void OnMenuCommand(object sender, EventArgs args)
        {
            ToolStripItem menuItem = (ToolStripItem) sender;
            DesignerVerb verb = menuItem.Tag as DesignerVerb;
            CommandID commandID = menuItem.Tag as CommandID;
            CommandDefinition def = menuItem.Tag as CommandDefinition;

            // Dispatches on the runtime type of Tag: designer verbs run directly, while bare
            // CommandIDs and CommandDefinitions go through GlobalInvoke. Items whose Tag is none
            // of these, such as separators and the selection submenu, do nothing.
            if (verb != null)
            {
                verb.Invoke();
            }
            else if (commandID != null)
            {
                GlobalInvoke(commandID);
            }
            else if (def != null)
            {
                GlobalInvoke(def.commandID);
            }
        }

        public bool ProcessKeyboardCommand(Keys keyData)
        {
            bool processed = false;
            CommandID commandId;
            // Returns true whenever the key combination is mapped, even if GlobalInvoke finds no
            // handler, because its result is not checked.
            if (_keboardCommands.TryGetValue(keyData, out commandId))
            {
                GlobalInvoke(commandId);
                processed = true;
            }
            return processed;
        }
    }
}

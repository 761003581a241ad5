/*
 * Keeps the designer's undo units in a bounded history and wires the standard Undo menu command to
 * roll back the newest one. The provider must supply an IMenuCommandService, because the
 * constructor registers the Undo handler with it straight away.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ViewDesigner
{
    internal class DesignerUndoEngine : UndoEngine
    {
        /// <summary>
        /// The initial capacity of 50 doubles as the history limit: AddUndoUnit compares Count
        /// against Capacity, and because Count never passes 50 the list never grows.
        /// </summary>
        private List<UndoUnit> _commands = new List<UndoUnit>(50);

        internal DesignerUndoEngine(IServiceProvider provider)
            : base(provider)
        {
            IMenuCommandService service = Service<IMenuCommandService>.Get(provider);
            service.AddCommand(new MenuCommand(OnUndo, StandardCommands.Undo));
        }

        protected override void AddUndoUnit(UndoUnit unit)
        {
            // Once 50 units are stored, the oldest one at index 0 is dropped before the new one is
            // appended, so the count stays at 50.
            if (_commands.Count >= _commands.Capacity)
            {
                _commands.RemoveAt(0);
            }
            _commands.Add(unit);
        }

        /// <summary>
        /// Undoes the newest unit and then removes it, last in, first out; with an empty history it
        /// does nothing.
        /// </summary>
        private void OnUndo(Object sender, EventArgs args)
        {
            UndoUnit customCommand = _commands.Count > 0 ? _commands[_commands.Count - 1] : null;
            if (customCommand != null)
            {
                customCommand.Undo();
                _commands.RemoveAt(_commands.Count - 1);
            }
        }
    };
}

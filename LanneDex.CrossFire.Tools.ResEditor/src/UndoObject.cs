using System;

namespace LanneDex.CrossFire.Tools.ResEditor
{
    /// <summary>
    /// The editor's undo and redo history over a ModificationHistory. DoingUndo is set while the
    /// editor itself changes cells or controls (undo, redo, loading a file), so those changes are
    /// not recorded; OldValue holds a grid cell's text from the start of its edit.
    /// </summary>
    public class UndoObject
    {
        private readonly ModificationHistory _history = new ModificationHistory();

        public bool DoingUndo { get; set; }

        public string OldValue { get; set; }

        public bool CanUndo
        {
            get { return _history.CanUndo; }
        }

        public bool CanRedo
        {
            get { return _history.CanRedo; }
        }

        /// <summary>
        /// Records the value that propObj had before a change.
        /// </summary>
        public void AddHistory(object propObj, object oldValue)
        {
            _history.Store(propObj, oldValue);
        }

        public object Undo()
        {
            return _history.Undo();
        }

        public object Redo()
        {
            return _history.Redo();
        }

        public void Reset()
        {
            _history.Reset();
        }
    }
}

using System.Windows.Forms;
using LanneDex.CrossFire.Tools.ResEditor;
using Xunit;

namespace ResEditor.Tests
{
    public class ResEditorTests
    {
        /// <summary>
        /// A translation typed into the grid is undone to the text from before the edit, and redone
        /// to the new text, as the editor's undo and redo buttons do it.
        /// </summary>
        [Fact]
        public void CellEditIsUndoneAndRedone()
        {
            DataGridView grid = new DataGridView();
            grid.Columns.Add("Name", "Name");
            grid.Columns.Add("Translation", "Translation");
            grid.Rows.Add("Greeting", "Bonjour");
            DataGridViewCell cell = grid.Rows[0].Cells[1];

            UndoObject undo = new UndoObject();
            undo.OldValue = cell.Value.ToString();
            cell.Value = "Salut";
            undo.AddHistory(cell, undo.OldValue);

            Assert.Same(cell, undo.Undo());
            Assert.Equal("Bonjour", cell.Value);
            Assert.False(undo.CanUndo);
            Assert.True(undo.CanRedo);

            Assert.Same(cell, undo.Redo());
            Assert.Equal("Salut", cell.Value);
            Assert.True(undo.CanUndo);
            Assert.False(undo.CanRedo);
        }

        /// <summary>
        /// A new translation typed after an undo is what the grid keeps: there is nothing left to
        /// redo over it.
        /// </summary>
        [Fact]
        public void NewEditAfterUndoIsNotOverwrittenByRedo()
        {
            DataGridView grid = new DataGridView();
            grid.Columns.Add("Name", "Name");
            grid.Columns.Add("Translation", "Translation");
            grid.Rows.Add("Greeting", "Bonjour");
            DataGridViewCell cell = grid.Rows[0].Cells[1];

            UndoObject undo = new UndoObject();
            undo.OldValue = cell.Value.ToString();
            cell.Value = "Salut";
            undo.AddHistory(cell, undo.OldValue);
            undo.Undo();

            undo.OldValue = cell.Value.ToString();
            cell.Value = "Coucou";
            undo.AddHistory(cell, undo.OldValue);

            Assert.False(undo.CanRedo);
            undo.Redo();
            Assert.Equal("Coucou", cell.Value);
        }
    }
}

using System.Data;
using System.Windows.Forms;

namespace LanneDex.CrossFire.Client.VideoClientComponents
{
    /// <summary>
    /// Edits a CCTV protocol's commands: the rows of the Commands table of the data set it is given, in a grid
    /// whose edits go straight into that data set.
    /// </summary>
    public class CommandsControl : UserControl
    {
        private readonly DataGridView _grid;
        private DataSet _commands;

        public CommandsControl()
        {
            _grid = new DataGridView();
            _grid.Dock = DockStyle.Fill;
            _grid.AllowUserToAddRows = false;
            _grid.AllowUserToDeleteRows = false;
            _grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            Controls.Add(_grid);
        }

        /// <summary>
        /// The data set whose Commands table is shown and edited (the same instance is handed back).
        /// </summary>
        public DataSet Commands
        {
            get
            {
                _grid.EndEdit();
                return _commands;
            }
            set
            {
                _commands = value;
                _grid.DataSource = value != null && value.Tables.Contains("Commands") ? value.Tables["Commands"] : null;
            }
        }
    }
}

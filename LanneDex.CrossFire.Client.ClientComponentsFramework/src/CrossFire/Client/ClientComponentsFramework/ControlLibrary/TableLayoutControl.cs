/*
 * Lays out caption and editor pairs in a TableLayoutPanel, filling cells in order and sizing rows
 * to fit what they hold. AppendRow builds each caption label with CreateLabel, adds the label and
 * then the editor, and gives both tab indexes from a shared counter. That counter also works out
 * the row being filled, so that new row styles are added and heights raised as needed.
 * AssignAccelerators picks a distinct character for each label through the recursive
 * SelectAccelerators and marks it with '&'. Clear, which also runs when the last control is
 * removed, disposes every control and resets the rows and the counter.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework.Properties;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    [ToolboxBitmap(typeof(TableLayoutPanel))]
    public class TableLayoutControl : TableLayoutPanel
    {
        #region Constants

        private const string LabelSuffix = "Label";

        #endregion

        #region Fields

        /// <summary>
        /// Counts filled cells, two per AppendRow call; dividing by ColumnCount gives the row, so
        /// with 2 columns a value of 6 means row 3 is next.
        /// </summary>
        private int _currentTabIndex;

        private System.ComponentModel.IContainer components;

        #endregion

        #region Constructors

        public TableLayoutControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Class methods

        protected override void OnControlAdded(ControlEventArgs e)
        {
            // Reads the cell position before base handling adds the control and sets it again
            // afterward.
            var pos = GetPositionFromControl(e.Control);
            base.OnControlAdded(e);
            SetCellPosition(e.Control, pos);
        }
        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            // Once the last control is gone, Clear trims the row styles and restarts the tab
            // counter.
            if (Controls.Count == 0)
            {
                Clear();
            }
        }

        #endregion

        #region Properties

        private int MaxColumn { get { return ColumnCount; } }

        #endregion

        #region Methods

        public void AppendRow(string caption, Control editor, string labelToolTip = "", ToolTip toolTipProvider = null)
        {
            if (editor != null)
            {
                var editorHeight = editor.Height;
                // RowStyles must already hold an entry at this index, so the panel needs at least
                // one row style before the first call.
                var lastRowIndex = _currentTabIndex / ColumnCount;
                var lastRowHeight = RowStyles[lastRowIndex].Height;

                var label = CreateLabel(caption, editor);

                if (labelToolTip != "" && toolTipProvider != null)
                {
                    toolTipProvider.SetToolTip(label, labelToolTip);
                }

                label.TabIndex = _currentTabIndex++;

                editor.Dock = DockStyle.Fill;
                editor.Anchor = AnchorStyles.Left | AnchorStyles.Right;

                editor.TabIndex = _currentTabIndex++;

                // An empty caption puts a plain Control in the label's cell, but the label's name
                // is copied onto it.
                Control currentLabel = string.IsNullOrEmpty(label.Text) ? new Control() : label;
                //keep label name after disposing
                currentLabel.Name = label.Name;
                Controls.Add(currentLabel);
                Controls.Add(editor);

                // Adds a row style, copied from the first, only when the two increments move the
                // counter into a new row: with 2 columns, going from 0 to 2 adds one, but with 4
                // columns it does not.
                if (lastRowIndex < (_currentTabIndex / ColumnCount) && RowStyles.Count > 0)
                {
                    RowStyles.Add(new RowStyle(RowStyles[0].SizeType, RowStyles[0].Height));
                }

                // Measures the caption at the label's width with unbounded height, so word-wrapped
                // text gives its full height.
                var size = new Size(label.Width, Int32.MaxValue);
                size = TextRenderer.MeasureText(label.Text, label.Font, size, TextFormatFlags.WordBreak | TextFormatFlags.TextBoxControl);
                // Raises the row to the larger of the editor height and the text height plus
                // vertical padding: editor 20, text 30, padding 6 and row 25 give 36.
                if (editorHeight > lastRowHeight || size.Height > lastRowHeight)
                {
                    RowStyles[lastRowIndex].Height = Math.Max(editorHeight, size.Height + Padding.Vertical);
                }
            }
        }

        public static Label CreateLabel(string caption, Control editor)
        {
            var label = new Label();
            // A null or empty caption gives empty text; any other caption goes through the
            // LabelCaption resource format.
            label.Text = String.IsNullOrEmpty(caption) ? "" : String.Format(Resources.LabelCaption, caption);
            label.Anchor = AnchorStyles.Right;
            label.Margin = new Padding(0, 7, 0, 0);
            label.Name = editor.Name + LabelSuffix;
            label.BackColor = Color.Transparent;
            label.TextAlign = ContentAlignment.TopRight;
            label.AutoSize = true;
            return label;
        }

        public void AssignAccelerators()
        {
            var accelerators = SelectAccelerators(0, "");
            var indexAccelerators = 0;
            if (!string.IsNullOrEmpty(accelerators))
            {
                foreach (var control in Controls)
                {
                    var label = control as Label;
                    if (label != null)
                    {
                        if (indexAccelerators > accelerators.Length)
                        {
                            return;
                        }
                        var accelerator = accelerators[indexAccelerators++];
                        // Inserts '&' before the first occurrence of the chosen character, which
                        // is case-sensitive.
                        label.Text = label.Text.Insert(label.Text.IndexOf(accelerator), "&");
                    }
                }
            }
        }

        /// <summary>
        /// Backtracks depth-first over Controls in order, skipping non-labels; each label tries
        /// every character of its text not yet taken, and null means no complete choice exists. For
        /// labels "Ab" then "A", picking 'A' first leaves nothing for the second label, so the
        /// search backs up and returns "bA".
        /// </summary>
        private string SelectAccelerators(int indexTail, string accelerators)
        {
            string retAccelerators = null;
            if (indexTail >= Controls.Count)
            {
                retAccelerators = accelerators;
            }
            else if (Controls[indexTail] is Label)
            {
                var text = Controls[indexTail].Text;
                for (int i = 0; i < text.Length; i++)
                {
                    var acc = text[i];
                    if (!accelerators.Contains(acc))
                    {
                        retAccelerators = SelectAccelerators(indexTail + 1, accelerators + acc.ToString());
                        if (retAccelerators != null)
                        {
                            break;
                        }
                    }
                }
            }
            else
            {
                retAccelerators = SelectAccelerators(indexTail + 1, accelerators);
            }
            return retAccelerators;
        }

        /// <summary>
        /// Everything that is not a Label counts, including the placeholder controls added for
        /// empty captions.
        /// </summary>
        public IList<Control> GetEditors()
        {
            var retVal = new List<Control>(Controls.Count);
            foreach (Control control in Controls)
            {
                if (!(control is Label))
                {
                    retVal.Add(control);
                }
            }
            return retVal;
        }

        public void Clear()
        {
            // Disposes a snapshot list so that the loop does not walk Controls while disposing
            // changes it.
            foreach (Control control in Controls.Cast<Control>().ToList())
            {
                control.Dispose();
            }

            Controls.Clear();

            // Keeps the first row style because AppendRow copies it for every new row.
            while (RowStyles.Count > 1)
            {
                RowStyles.RemoveAt(RowStyles.Count - 1);
            }

            RowCount = 1;
            _currentTabIndex = 0;
        }

        #endregion

        #region IDisposable Support

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);
        }

        #endregion Component Designer generated code
    }
}

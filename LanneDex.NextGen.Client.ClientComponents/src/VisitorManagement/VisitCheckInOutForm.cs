using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.SecurityObjects;
using Button = System.Windows.Forms.Button;

namespace LanneDex.NextGen.Client.ClientComponents.VisitorManagement
{
    using Personnel = LanneDex.NextGen.Common.SecurityObjects.Personnel;
    /// <summary>
    /// Checks the chosen visitors of a visit in or out: lists the visitors who can be checked in (not
    /// checked in yet) or out (checked in and not out yet), and on OK checks each ticked visitor in or
    /// out of the visit through its visitor pair, saves the pair with the visitor's changes and writes
    /// the journal entry. RemainingVisitors names the visitors that were not checked in or out.
    /// </summary>
    public class VisitCheckInOutForm : Form
    {
        private const int SelectColumn = 0;

        private readonly Visit _visit;
        private readonly CheckInOutType _checkInOutType;
        private readonly DataGridView _grid = new DataGridView();
        private readonly List<int> _remainingVisitors = new List<int>();

        /// <summary>
        /// Opens the form for the visit with the given key, listing every visitor of the visit that
        /// can be checked in or out; selectAll ticks them all.
        /// </summary>
        public VisitCheckInOutForm(ObjectKey visitKey, CheckInOutType checkInOutType, string title, bool selectAll)
            : this(ClientServerConnection.Instance.FindObject(visitKey, true) as Visit, null, checkInOutType, title)
        {
            foreach (DataGridViewRow row in _grid.Rows)
            {
                row.Cells[SelectColumn].Value = selectAll;
            }
        }

        /// <summary>
        /// Opens the form for the given visitors of the visit, all ticked; with no list, every
        /// visitor of the visit that can be checked in or out is listed.
        /// </summary>
        public VisitCheckInOutForm(Visit visit, List<VisitorCheckInOutInfo> visitors, CheckInOutType checkInOutType, string title)
        {
            _visit = visit;
            _checkInOutType = checkInOutType;
            Text = title;
            StartPosition = FormStartPosition.CenterParent;
            Width = 600;
            Height = 400;

            _grid.Dock = DockStyle.Fill;
            _grid.AllowUserToAddRows = false;
            _grid.AllowUserToDeleteRows = false;
            _grid.RowHeadersVisible = false;
            _grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            _grid.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = string.Empty, FillWeight = 20 });
            _grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = CoreUtilities.GetTranslatedStringFromResourceId(typeof(Personnel), "FirstName"), ReadOnly = true });
            _grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = CoreUtilities.GetTranslatedStringFromResourceId(typeof(Personnel), "LastName"), ReadOnly = true });
            _grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = CoreUtilities.GetTranslatedStringFromResourceId(typeof(Credential), "CardNumber"), ReadOnly = true });

            if (visitors == null)
            {
                visitors = VisitorsToList();
            }
            foreach (VisitorCheckInOutInfo visitor in visitors)
            {
                int index = _grid.Rows.Add(true, visitor.FirstName, visitor.LastName, visitor.CardNumber);
                _grid.Rows[index].Tag = visitor.VisitorPair;
            }

            Button ok = new Button { Text = Resources.OK, DialogResult = DialogResult.None, Anchor = AnchorStyles.Right };
            Button cancel = new Button { Text = Resources.Cancel, DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Right };
            ok.Click += (sender, e) => CheckInOrOut();
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(_grid);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            FormClosing += (sender, e) => CollectRemainingVisitors();
        }

        /// <summary>
        /// The personnel IDs of the listed visitors that were not checked in or out, read when the
        /// form closes.
        /// </summary>
        public List<int> RemainingVisitors
        {
            get { return _remainingVisitors; }
        }

        /// <summary>
        /// Ticks or clears the visitor with the given personnel key.
        /// </summary>
        public void SelectVisitor(ObjectKey visitorKey, bool select)
        {
            int personnelID = Convert.ToInt32(visitorKey.Values[0]);
            foreach (DataGridViewRow row in _grid.Rows)
            {
                VisitVisitorPair pair = (VisitVisitorPair)row.Tag;
                if (pair.PersonnelID == personnelID)
                {
                    row.Cells[SelectColumn].Value = select;
                }
            }
        }

        private List<VisitorCheckInOutInfo> VisitorsToList()
        {
            List<VisitorCheckInOutInfo> visitors = new List<VisitorCheckInOutInfo>();
            if (_visit == null)
            {
                return visitors;
            }
            foreach (VisitVisitorPair pair in _visit.GetVisitorPairs().OfType<VisitVisitorPair>())
            {
                bool checkedIn = pair.CheckInTime != VisitorUtilities.nullVisitDate;
                bool checkedOut = pair.CheckOutTime != VisitorUtilities.nullVisitDate;
                bool listed = _checkInOutType == CheckInOutType.CheckIn ? !checkedIn || checkedOut : checkedIn && !checkedOut;
                if (listed && pair.PersonnelObj != null)
                {
                    string cardNumber = VisitorUtilities.FindVisitorCredentials(pair, string.Empty);
                    visitors.Add(new VisitorCheckInOutInfo(pair.PersonnelObj.FirstName, pair.PersonnelObj.LastName, string.Empty, pair, cardNumber, checkedIn));
                }
            }
            return visitors;
        }

        /// <summary>
        /// Checks each ticked visitor in or out and saves it; a visitor the server refuses stays
        /// listed, with the reason shown, and the form stays open.
        /// </summary>
        private void CheckInOrOut()
        {
            _grid.EndEdit();
            List<string> errors = new List<string>();
            foreach (DataGridViewRow row in _grid.Rows.Cast<DataGridViewRow>().ToList())
            {
                if (!Convert.ToBoolean(row.Cells[SelectColumn].Value))
                {
                    continue;
                }
                VisitVisitorPair pair = (VisitVisitorPair)row.Tag;
                try
                {
                    if (_checkInOutType == CheckInOutType.CheckIn)
                    {
                        pair.CheckIn(_visit);
                    }
                    else
                    {
                        pair.CheckOut(_visit);
                    }
                    ClientServerConnection.Instance.PersistObject(pair);
                    Visit.CreateCheckInOutJournalLog(pair, _checkInOutType == CheckInOutType.CheckIn ? Visit.VisitorAction.VisitorCheckIn : Visit.VisitorAction.VisitorCheckOut);
                    _grid.Rows.Remove(row);
                }
                catch (Exception ex)
                {
                    errors.Add(string.Format("{0} {1}: {2}", row.Cells[1].Value, row.Cells[2].Value, ex.Message));
                }
            }
            if (errors.Count > 0)
            {
                MessageBox.Show(this, string.Join(Environment.NewLine, errors), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void CollectRemainingVisitors()
        {
            _remainingVisitors.Clear();
            foreach (DataGridViewRow row in _grid.Rows)
            {
                _remainingVisitors.Add(((VisitVisitorPair)row.Tag).PersonnelID);
            }
        }
    }
}

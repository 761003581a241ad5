using System;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;

namespace LanneDex.CrossFire.Client.ClientComponents.Query
{
    /// <summary>
    /// The dialog that shows a query's criteria before it runs, so that the operator can give its
    /// values (or, with the advanced editing enabled, change its criteria), or shows a query that
    /// already ran, read-only.
    /// </summary>
    public class QueryParametersForm : Form
    {
        private readonly QueryControl _queryControl = new QueryControl { Dock = DockStyle.Fill };
        private readonly Button _ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
        private readonly Button _cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };

        /// <summary>
        /// Shows the criteria of the query.
        /// </summary>
        public QueryParametersForm(IQuery query)
            : this()
        {
            _queryControl.Query = query;
            Text = query == null ? string.Empty : query.Name;
        }

        /// <summary>
        /// Shows the criteria of their XML encoding.
        /// </summary>
        public QueryParametersForm(string xmlEncodedQuery)
            : this()
        {
            _queryControl.XmlEncodedQuery = xmlEncodedQuery;
        }

        private QueryParametersForm()
        {
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;
            Width = 640;
            Height = 360;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.Add(_cancel);
            buttons.Controls.Add(_ok);
            Controls.Add(_queryControl);
            Controls.Add(buttons);
            AcceptButton = _ok;
            CancelButton = _cancel;
            _ok.Click += (sender, e) =>
            {
                if (!_queryControl.ReadOnly && !_queryControl.ValidateQuery())
                {
                    DialogResult = DialogResult.None;
                }
            };
            EnableAdvanced = false;
        }

        /// <summary>
        /// Whether the criteria themselves may be changed; otherwise only their values.
        /// </summary>
        public bool EnableAdvanced
        {
            get { return !_queryControl.ValuesOnly; }
            set { _queryControl.ValuesOnly = !value; }
        }

        /// <summary>
        /// Whether the query is only shown.
        /// </summary>
        public bool ReadOnly
        {
            get { return _queryControl.ReadOnly; }
            set
            {
                _queryControl.ReadOnly = value;
                _cancel.Visible = !value;
            }
        }

        /// <summary>
        /// The query with the criteria as given.
        /// </summary>
        public IQuery Query
        {
            get { return _queryControl.Query; }
        }

        /// <summary>
        /// The query to run: the predefined query of the key if there is one, else the query
        /// given, else a query of the encoded criteria. When it is to prompt, its criteria are shown
        /// for the operator to give their values first (or to change the criteria, where the query
        /// allows editing at run time); false when the operator cancels.
        /// </summary>
        public static bool DefineQueryParameters(ObjectKey predefinedQueryKey, string xmlEncodedQuery, IQuery query, bool promptForQuery, out IQuery outQuery)
        {
            IQuery source = query;
            if (predefinedQueryKey != null)
            {
                source = ClientServerConnection.Instance.FindObject(predefinedQueryKey, false) as IQuery ?? query;
            }
            else if (source == null && !string.IsNullOrEmpty(xmlEncodedQuery))
            {
                source = ClientServerConnection.Instance.CreateObject(typeof(LanneDex.CrossFire.Common.Objects.Query)) as IQuery;
                if (source != null)
                {
                    source.XmlEncodedCriteria = xmlEncodedQuery;
                }
            }

            outQuery = source;
            if (source == null || !promptForQuery)
            {
                return true;
            }

            using (QueryParametersForm form = new QueryParametersForm(source))
            {
                form.EnableAdvanced = source.AllowEditAtRuntime;
                if (form.ShowDialog(Form.ActiveForm) != DialogResult.OK)
                {
                    outQuery = null;
                    return false;
                }
                outQuery = form.Query;
                return true;
            }
        }
    }
}

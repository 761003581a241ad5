using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ralvaria.Models;

namespace DataManagerBase
{
    /// <summary>
    /// The custom field mapping of a data-manager settings form: each row maps a source field of
    /// the plug-in (GetTableDataFields) to an XPressEntry user field or to a user-defined field,
    /// written "name (UDFid)" as cBaseDataManager.ParseUDFText reads it. The mapping is the
    /// "customFields" setting: source field name to target.
    /// </summary>
    public class ctlCustomFields : UserControl
    {
        private readonly DataGridView grdFields = new DataGridView();
        private readonly DataGridViewComboBoxColumn colSource = new DataGridViewComboBoxColumn();
        private readonly DataGridViewComboBoxColumn colTarget = new DataGridViewComboBoxColumn();

        public ctlCustomFields()
        {
            colSource.HeaderText = "Source Field";
            colTarget.HeaderText = "XPressEntry Field";
            grdFields.Columns.AddRange(colSource, colTarget);
            grdFields.Dock = DockStyle.Fill;
            grdFields.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grdFields.RowHeadersVisible = false;
            Controls.Add(grdFields);
        }

        /// <summary>The target text of a user-defined field.</summary>
        public static string GetUDFText(UDFData udf)
        {
            return udf.name + " (UDF" + udf.id + ")";
        }

        /// <summary>
        /// Shows htCustomFields (source field to target). lstTargetFields null offers the string
        /// fields of UserData; lstUDFs adds the user-defined fields.
        /// </summary>
        public void LoadDictionaryOfCustomFields(Hashtable htCustomFields, List<string> lstSourceFields, List<string> lstTargetFields, List<UDFData> lstUDFs)
        {
            var targets = new List<string>(lstTargetFields ?? typeof(UserData).GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.FieldType == typeof(string)).Select(f => f.Name));
            targets.AddRange((lstUDFs ?? new List<UDFData>()).Select(GetUDFText));
            var sources = new List<string>(lstSourceFields ?? new List<string>());
            htCustomFields = htCustomFields ?? new Hashtable();
            // A saved mapping whose field is no longer offered is still shown and kept.
            foreach (DictionaryEntry de in htCustomFields)
            {
                if (!sources.Contains(Convert.ToString(de.Key))) sources.Add(Convert.ToString(de.Key));
                if (!targets.Contains(Convert.ToString(de.Value))) targets.Add(Convert.ToString(de.Value));
            }
            grdFields.Rows.Clear();
            colSource.Items.Clear();
            colSource.Items.AddRange(sources.ToArray());
            colTarget.Items.Clear();
            colTarget.Items.AddRange(targets.ToArray());
            foreach (DictionaryEntry de in htCustomFields)
                grdFields.Rows.Add(Convert.ToString(de.Key), Convert.ToString(de.Value));
        }

        /// <summary>
        /// The mapping shown: source field to target, rows missing either left out. hsTargets
        /// receives the targets chosen.
        /// </summary>
        public Hashtable GetDictionaryOfCustomFields(ref HashSet<string> hsTargets)
        {
            var ht = new Hashtable();
            hsTargets = new HashSet<string>();
            foreach (DataGridViewRow row in grdFields.Rows)
            {
                string sSource = Convert.ToString(row.Cells[0].Value);
                string sTarget = Convert.ToString(row.Cells[1].Value);
                if (row.IsNewRow || sSource == "" || sTarget == "")
                    continue;
                ht[sSource] = sTarget;
                hsTargets.Add(sTarget);
            }
            return ht;
        }
    }
}

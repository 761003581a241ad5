/*
 * A small fixed dialog that edits one area personnel group link in memory. The constructor builds
 * its controls in code: a drop-down of all PassthroughType values under translated names, an
 * interval editor, an area-wide time label, a timed passthrough check box, OK and Cancel. The
 * caller sets Link, and AreaWideTime if wanted, before showing it; setting Link loads the option,
 * interval and flag. OK writes the choices back into that same link object, while Cancel closes
 * without touching it.
 */
using System;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Common.Core;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Client.ClientComponents.AreaComponent
{
    /// <summary>
    /// Edits how a personnel group passes through an area: its passthrough option, its own
    /// interval (for the Interval option, shown against the area-wide time) and whether timed
    /// passthrough is on. OK writes them to the link.
    /// </summary>
    public class GroupPassThroughConfiguration : Form
    {
        private readonly System.Windows.Forms.ComboBox _optionComboBox = new System.Windows.Forms.ComboBox();
        private readonly TimeSpanEditor _intervalEditor = new TimeSpanEditor();
        private readonly System.Windows.Forms.Label _areaWideLabel = new System.Windows.Forms.Label();
        private readonly System.Windows.Forms.CheckBox _timedCheckBox = new System.Windows.Forms.CheckBox();
        private AreaPersonnelGroupLink _link;

        public GroupPassThroughConfiguration()
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(280, 135);

            _optionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            _optionComboBox.SetBounds(10, 10, 260, 21);
            // Enum.GetValues returns the values sorted by their underlying numbers, so the list
            // follows that order.
            foreach (PassthroughType option in Enum.GetValues(typeof(PassthroughType)))
            {
                _optionComboBox.Items.Add(new OptionItem(option));
            }
            // Keeps the interval editor enabled only for Interval whenever the selection changes,
            // including when the Link setter selects an item.
            _optionComboBox.SelectedIndexChanged += (s, e) => _intervalEditor.Enabled = SelectedOption == PassthroughType.Interval;
            _intervalEditor.SetBounds(10, 40, 100, 20);
            new ToolTip().SetToolTip(_intervalEditor, Resources.PassthroughTimeTooltip);
            _areaWideLabel.SetBounds(120, 43, 150, 20);
            _timedCheckBox.Text = CoreUtilities.GetTranslatedStringFromResourceId(typeof(ClusterArea), "EnableTimedPassThrough");
            _timedCheckBox.SetBounds(10, 70, 260, 20);

            System.Windows.Forms.Button ok = new System.Windows.Forms.Button { Text = Resources.OK };
            ok.SetBounds(114, 102, 75, 23);
            ok.Click += OkClick;
            System.Windows.Forms.Button cancel = new System.Windows.Forms.Button { Text = Resources.Cancel, DialogResult = DialogResult.Cancel };
            cancel.SetBounds(195, 102, 75, 23);

            Controls.AddRange(new Control[] { _optionComboBox, _intervalEditor, _areaWideLabel, _timedCheckBox, ok, cancel });
            // Enter runs OkClick and Esc the cancel button; OK has no DialogResult of its own, so
            // the form closes only when OkClick sets one.
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>The group's link to the area; setting it shows its settings.</summary>
        public AreaPersonnelGroupLink Link
        {
            get { return _link; }
            set
            {
                // The value must not be null, since the lines below read its properties; if no
                // item matches its option, the previous selection stays.
                _link = value;
                foreach (OptionItem item in _optionComboBox.Items)
                {
                    if (item.Option == value.PassthroughOption)
                    {
                        _optionComboBox.SelectedItem = item;
                    }
                }
                _intervalEditor.Value = value.PassthroughInterval;
                // Set directly as well, because SelectedIndexChanged does not fire when the
                // matching item was already selected.
                _intervalEditor.Enabled = value.PassthroughOption == PassthroughType.Interval;
                _timedCheckBox.Checked = value.EnableTimedPassThrough;
            }
        }

        /// <summary>The area's own passthrough time, shown beside the group's interval.</summary>
        public TimeSpan AreaWideTime
        {
            // Write-only; for example five minutes shows as (00:05:00).
            set { _areaWideLabel.Text = "(" + value.ToString() + ")"; }
        }

        private PassthroughType SelectedOption
        {
            get
            {
                OptionItem item = _optionComboBox.SelectedItem as OptionItem;
                // With nothing selected, the option reads as AreaWideRestriction.
                return item == null ? PassthroughType.AreaWideRestriction : item.Option;
            }
        }

        /// <summary>
        /// Needs Link set first, since it writes into _link.
        /// </summary>
        private void OkClick(object sender, EventArgs e)
        {
            _link.PassthroughOption = SelectedOption;
            // For any other option the link keeps its previous interval.
            if (SelectedOption == PassthroughType.Interval)
            {
                _link.PassthroughInterval = _intervalEditor.Value;
            }
            _link.EnableTimedPassThrough = _timedCheckBox.Checked;
            DialogResult = DialogResult.OK;
        }

        /// <summary>A passthrough option under its translated name (as the area's grid shows it).</summary>
        private class OptionItem
        {
            public OptionItem(PassthroughType option)
            {
                Option = option;
            }

            public PassthroughType Option { get; private set; }

            public override string ToString()
            {
                // The resource id is the enum type's name, an underscore and the value's name, for
                // example PassthroughType_Interval, looked up among ClusterArea's translations.
                return CoreUtilities.GetTranslatedStringFromResourceId(typeof(ClusterArea), typeof(PassthroughType).Name + "_" + Option.ToString());
            }
        }
    }
}

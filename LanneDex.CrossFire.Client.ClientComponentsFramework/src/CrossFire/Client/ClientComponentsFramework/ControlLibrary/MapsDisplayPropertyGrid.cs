/*
 * Shows, in a grid, one row per value of an enum property marked with MonitorStateAttribute on a
 * bound data object, and lets the user choose an icon appearance and a custom icon image for each
 * value. Setting DataObject drives the flow: it collects the qualifying properties, loads stored
 * StateImage records into the object's Container and fills the grid for the first property. The
 * grid and the `_xmldata` string are converted both ways: PropertiesToXml builds default XML,
 * XmlToGrid builds rows from it, and GridToXml (through the GridXml getter) writes the rows back.
 * Hashtables translate between enum names and the localized labels shown in the cells. In edit
 * mode, mouse handlers let a row's image be replaced from a JPEG file or put back to the component
 * default.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework.Properties;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    /// <summary>
    /// Grid control with three columns: a read-only state label, an appearance combo box and a
    /// state icon, plus the Crossfire control and read-only contracts.
    /// </summary>
    public class MapsDisplayPropertyGrid : UserControl, ICrossfireUserControl, ICrossfireReadOnly
    {
        /// <summary>
        /// Set by FindProperties; its ClassType selects the client component that supplies default
        /// icons in GetImageFromState, so it must be set before any default image is requested.
        /// </summary>
        private ObjectKey _objectKey;
        /// <summary>
        /// Enum-typed properties carrying MonitorStateAttribute, in the order GetProperties
        /// returned them; rows are built only while this list is non-empty.
        /// </summary>
        private List<PropertyInfo> _displayProperties;
        /// <summary>
        /// Name of the property whose states are shown, also written as the Name attribute of the
        /// XML root; FillGrid, XmlToGrid and ActiveDisplayProperty all overwrite it.
        /// </summary>
        private string _currentDisplayProperty;
        private bool _editMode;
        /// <summary>
        /// XML of the form DisplayProperty[Name] containing State[Name] elements, each with an
        /// Appearance child holding an IconAppearance enum name; it is the exchange format between
        /// the grid and callers.
        /// </summary>
        private string _xmldata;
        /// <summary>
        /// The three column indices must match the order in which InitializeComponent adds the
        /// state, appearance and iconimage columns.
        /// </summary>
        private const int _stateColumn = 0;
        private const int _appearanceColumn = 1;
        private const int _iconColumn = 2;
        private IDataServiceObject _dataObject;  // Reference to the Object  we are editing.
        private bool _controlChanged;      // State of the Control Changed flag
        private bool _showApperance = true;
        //Map of enumeration display name to its string value
        readonly Hashtable _enumDisplayNames = new Hashtable();
        /// <summary>
        /// Keys are IconAppearance enum names, values are the translated labels listed in the combo
        /// box; XmlToGrid uses it to show an appearance read from XML.
        /// </summary>
        readonly Hashtable _displayAppearanceEnumToString = new Hashtable();
        /// <summary>
        /// Reverse of the previous map, used by GridToXml to turn the label selected in a combo
        /// cell back into an enum name.
        /// </summary>
        readonly Hashtable _displayAppearanceStringToEnum = new Hashtable();

        /// <summary>
        /// Designer container; the components created with it are disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DataGridView dataGridViewStates;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private ErrorProvider errorProvider;
        private HelpProvider helpProvider;
        private ToolTip toolTip;
        private ContextMenuStrip contextMenuStrip;
        /// <summary>
        /// Its Click runs restoreDefaultToolStripMenuItem_Click; the owning context menu is
        /// attached only to icon cells whose row carries an IStateImage.
        /// </summary>
        private ToolStripMenuItem restoreDefaultToolStripMenuItem;
        private DataGridViewTextBoxColumn state;
        private DataGridViewComboBoxColumn appearance;
        private DataGridViewImageColumn iconimage;

        public MapsDisplayPropertyGrid()
        {
            // Must run first because the appearance column that receives the items below is
            // created there.
            InitializeComponent();
            _displayProperties = new List<PropertyInfo>();
            _currentDisplayProperty = string.Empty;

            //Build up correct appearance options depending on language
            appearance.Items.AddRange(new object[] { GetIconAppearanceTranslatedName(IconAppearance.Normal),
                                                     GetIconAppearanceTranslatedName(IconAppearance.Blink),
                                                     GetIconAppearanceTranslatedName(IconAppearance.Hide) });
            // Matches the three appearance values added just above.
            appearance.MaxDropDownItems = 3;

            // Hashtable.Add throws on a duplicate key, so the three translated names must all
            // differ or construction fails on the reverse map.
            _displayAppearanceEnumToString.Add(IconAppearance.Normal.ToString(), GetIconAppearanceTranslatedName(IconAppearance.Normal));
            _displayAppearanceEnumToString.Add(IconAppearance.Blink.ToString(), GetIconAppearanceTranslatedName(IconAppearance.Blink));
            _displayAppearanceEnumToString.Add(IconAppearance.Hide.ToString(), GetIconAppearanceTranslatedName(IconAppearance.Hide));

            _displayAppearanceStringToEnum.Add(GetIconAppearanceTranslatedName(IconAppearance.Normal), IconAppearance.Normal.ToString());
            _displayAppearanceStringToEnum.Add(GetIconAppearanceTranslatedName(IconAppearance.Blink), IconAppearance.Blink.ToString());
            _displayAppearanceStringToEnum.Add(GetIconAppearanceTranslatedName(IconAppearance.Hide), IconAppearance.Hide.ToString());
        }

        /// <summary>
        /// Removes rows from the front until none remain; `_xmldata` and the label map are left
        /// untouched.
        /// </summary>
        public void ClearGrid()
        {
            while (dataGridViewStates.Rows.Count > 0)
            {
                dataGridViewStates.Rows.RemoveAt(0);
            }
        }

        /// <summary>
        /// Hides the icon column only; images are still loaded into its cells.
        /// </summary>
        public void HideImageColumn()
        {
            iconimage.Visible = false;
        }

        /// <summary>
        /// Translated labels come from the resource strings; any value outside the three handled
        /// ones gets an empty string.
        /// </summary>
        public string GetIconAppearanceTranslatedName(IconAppearance ia)
        {
            switch(ia)
            {
                case IconAppearance.Normal:
                    return Resources.NORMAL;
                case IconAppearance.Blink:
                    return Resources.BLINK;
                case IconAppearance.Hide:
                    return Resources.HIDE;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Resets the property list and remembers the key, then keeps each public property of the
        /// key's class type that has the attribute and an enum type.
        /// </summary>
        public void FindProperties(ObjectKey objkey)
        {
            _displayProperties.Clear();
            _objectKey = objkey;
            PropertyInfo[] infos = objkey.ClassType.GetProperties();
            foreach(PropertyInfo p in infos)
            {
                Attribute[] attributes = Attribute.GetCustomAttributes(p);
                foreach (Attribute attrib in attributes)
                {
                    // Exact type comparison, so an attribute type derived from
                    // MonitorStateAttribute does not qualify.
                    if(attrib.GetType() == typeof(MonitorStateAttribute))
                    {
                        // An enum type's BaseType is System.Enum; a nullable enum's base is
                        // ValueType, so such properties are skipped.
                        if (p.PropertyType.BaseType == typeof(System.Enum))
                        {
                            _displayProperties.Add(p);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Names come back in the same order as the property list, so index 0 matches the property
        /// DataObject shows first.
        /// </summary>
        public List<string> GetPropertyNames()
        {
            List<string> displayProperties = new List<string>();
            foreach (PropertyInfo p in _displayProperties)
            {
                displayProperties.Add(p.Name);
            }

            return displayProperties;
        }

        /// <summary>
        /// An empty name returns at once without clearing; any other name clears the grid even if
        /// it matches no property, leaving it empty.
        /// </summary>
        public void FillGrid(string DisplayPropertyName)
        {
            if (DisplayPropertyName == string.Empty)
            {
                return;
            }

            ClearGrid();

            foreach (PropertyInfo p in _displayProperties)
            {
                if (p.Name == DisplayPropertyName)
                {
                    _currentDisplayProperty = DisplayPropertyName;

                    // A missing or empty XML yields an empty name here, so default XML is built;
                    // XML that named a different property is discarded and replaced by defaults
                    // for this one.
                    if (DisplayPropertyFromXml() != _currentDisplayProperty)
                    {
                        PropertiesToXml(p);
                    }

                    XmlToGrid();
                    // XML that named this property but produced no rows (for example no State
                    // elements) is replaced by defaults and loaded again.
                    if (dataGridViewStates.Rows.Count == 0)
                    {
                        PropertiesToXml(p);
                        XmlToGrid();
                    }
                    break;
                }
            }

        }

        /// <summary>
        /// Leaves no cell current, so no cell is drawn with focus.
        /// </summary>
        public void ClearGridFocus()
        {
            dataGridViewStates.CurrentCell = null;
        }

        // Accessors
        public bool EditMode
        {
            // Returns only the flag; setting it is what changes behaviour.
            get
            {
                return _editMode;
            }

            set
            {
                _editMode = value;
                // Handlers are attached each time true is assigned; assigning false leaves any
                // previously attached handlers in place.
                if (_editMode)
                {
                    dataGridViewStates.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(dataGridViewStates_CellMouseDoubleClick);
                    dataGridViewStates.CellMouseClick += new DataGridViewCellMouseEventHandler(dataGridViewStates_CellMouseClick);
                    dataGridViewStates.CellMouseDown += new DataGridViewCellMouseEventHandler(dataGridViewStates_CellMouseDown);
                }
            }
        }

        /// <summary>
        /// The getter serializes the current rows first, so it reflects user edits; the setter
        /// appends rows without clearing, and creates none until FindProperties has found
        /// properties.
        /// </summary>
        public string GridXml
        {
            get { GridToXml(); return _xmldata; }
            set { _xmldata = value; XmlToGrid(); }
        }

        /// <summary>
        /// Setting it does not refill the grid; it only changes the Name written by the next
        /// PropertiesToXml or GridToXml.
        /// </summary>
        public string ActiveDisplayProperty
        {
            get
            {
                return _currentDisplayProperty;
            }
            set
            {
                _currentDisplayProperty = value;
            }
        }

        /// <summary>
        /// Shows or hides column 1, the appearance combo column.
        /// </summary>
        public bool ShowApperance
        {
            get
            {
                return _showApperance;
            }

            set
            {
                _showApperance = value;
                dataGridViewStates.Columns[1].Visible = value;
            }
        }

        /// <summary>
        /// For each row, the label is mapped back to its raw state name through the label map and
        /// the chosen combo text back to an enum name; for example a combo showing the Blink label
        /// writes Blink into Appearance.
        /// </summary>
        private void GridToXml()
        {
            var sb = new System.Text.StringBuilder();
            var settings = new XmlWriterSettings();
            settings.Indent = true;

            using (var writer = XmlWriter.Create(sb, settings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("DisplayProperty");
                writer.WriteAttributeString("Name", _currentDisplayProperty);

                var rows = dataGridViewStates.Rows;

                foreach (DataGridViewRow row in rows)
                {
                    writer.WriteStartElement("State");

                    var cells = row.Cells;

                    var txtboxCell = cells[_stateColumn] as DataGridViewTextBoxCell;
                    // A row whose state cell has no value throws here, since ToString is called on
                    // the value.
                    var stateName = txtboxCell.Value.ToString();
                    writer.WriteAttributeString("Name", (string) _enumDisplayNames[stateName]);

                    var cbxCell = cells[_appearanceColumn] as DataGridViewComboBoxCell;
                    var appearanceStr = cbxCell.Value.ToString();
                    string apperance = (string) _displayAppearanceStringToEnum[appearanceStr];

                    writer.WriteElementString("Appearance", apperance);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
            _xmldata = sb.ToString();
        }

        /// <summary>
        /// Writes one State per name of the property's enum type, each set to Normal; the root Name
        /// comes from the current display property, which FillGrid sets before calling this.
        /// </summary>
        private void PropertiesToXml(PropertyInfo pinfo)
        {
            var sb = new System.Text.StringBuilder();
            var settings = new XmlWriterSettings();
            settings.Indent = true;

            using (var writer = XmlWriter.Create(sb, settings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("DisplayProperty");
                writer.WriteAttributeString("Name", _currentDisplayProperty);

                // Enum.GetNames orders names by their underlying values, and names sharing a value
                // each produce their own row.
                string [] statearray = Enum.GetNames(pinfo.PropertyType);
                foreach (string state in statearray)
                {
                    writer.WriteStartElement("State");
                    writer.WriteAttributeString("Name", state);
                    writer.WriteElementString("Appearance", IconAppearance.Normal.ToString());
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
            _xmldata = sb.ToString();
        }

        /// <summary>
        /// Appends one row per State element of the XML and rebuilds the label-to-name map along
        /// the way.
        /// </summary>
        private void XmlToGrid()
        {
            // A null `_xmldata` throws here, while an empty string leaves the grid as it was.
            if (!_xmldata.Equals(string.Empty))
            {
                // The root element's Name replaces the active property, so rows are matched
                // against the property the XML names.
                _currentDisplayProperty = DisplayPropertyFromXml();
                var settings = new XmlReaderSettings();
                settings.ConformanceLevel = ConformanceLevel.Fragment;
                settings.IgnoreWhitespace = true;
                settings.IgnoreComments = true;

                var rows = dataGridViewStates.Rows;
                // Cleared so the map holds only labels created by this load.
                _enumDisplayNames.Clear();
                using (TextReader textReader = new StringReader(_xmldata))
                using (XmlReader reader = XmlReader.Create(textReader, settings))
                {
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            //For each state define in the features
                            if (reader.Name == "State" && _displayProperties.Count > 0)
                            {
                                // Raw state name as stored in the XML, before translation.
                                string property = reader.GetAttribute("Name");

                                // Moves from the State start tag to its first child; the read
                                // after it assumes that child is Appearance and returns its text.
                                reader.Read();
                                string appearance = reader.ReadElementContentAsString();

                                var newrow = new DataGridViewRow();
                                // Stays -1 when no property matches or the name cannot be parsed;
                                // that -1 is what the row Tag then carries.
                                int state = -1;
                                // Stays null when no property has the active name, giving an empty
                                // label and no map entry.
                                string prefix = null;

                                // Only the active display property is used. Enum.Parse fails for
                                // names that are not in its enum type, and the catch then
                                // shows the raw name as the label.
                                foreach (PropertyInfo p in _displayProperties)
                                {
                                    if (p.Name != _currentDisplayProperty)
                                    {
                                        continue;
                                    }
                                    try
                                    {
                                        // The unboxing cast succeeds only for enums whose
                                        // underlying type is int; any other type lands in the
                                        // catch just as an unknown name does.
                                        state = (int)Enum.Parse(p.PropertyType, property);
                                        prefix = CoreUtilities.GetTranslatedStringFromResourceId(p.PropertyType, property);
                                    }
                                    catch (Exception)
                                    {
                                        prefix = property;
                                    }
                                    finally
                                    {
                                        // Runs on success and failure alike, so GridToXml can
                                        // write back the raw name; two states with the same label
                                        // leave only the last raw name.
                                        _enumDisplayNames[prefix]= property;
                                    }

                                    // Looks for a stored image for this property and value among
                                    // the objects in the data object's Container; the first match
                                    // becomes the row Tag.
                                    if (DataObject != null)
                                    {
                                        foreach (IDataServiceObject df in DataObject.Container)
                                        {
                                            if (df is IStateImage)
                                            {
                                                var siCol = (IStateImage) df;
                                                if (siCol.MonitorStatePropertyName == _currentDisplayProperty
                                                    && siCol.MonitorStatePropertyValue == state)
                                                {
                                                    newrow.Tag = siCol;
                                                    break;
                                                }
                                            }
                                        }
                                    }

                                    // Without a stored image the Tag holds the int state, which
                                    // the double-click handler later casts back when it creates a
                                    // new image.
                                    if (p.Name == _currentDisplayProperty && newrow.Tag == null)
                                    {
                                        newrow.Tag = state;
                                        break;
                                    }
                                }

                                // Add returns the new row's index, used to reach the cells of the
                                // row actually in the grid.
                                int i = rows.Add(newrow);
                                var cells = rows[i].Cells;

                                var txtboxCell = cells[_stateColumn] as DataGridViewTextBoxCell;
                                txtboxCell.Value = prefix;

                                var cbxCell = cells[_appearanceColumn] as DataGridViewComboBoxCell;
                                // An appearance name not in the map leaves the combo cell with a
                                // null value.
                                cbxCell.Value = (string)_displayAppearanceEnumToString[appearance];
                              
                                var imgCell = cells[_iconColumn] as DataGridViewImageCell;
                                Image img = null;

                                var si = newrow.Tag as IStateImage;
                                // A stored image is decoded from its bytes and fitted to 32×32;
                                // otherwise the component's image for the state is used.
                                if (si != null)
                                {
                                    var ms = new MemoryStream(si.Image);
                                    img = Image.FromStream(ms);
                                    img = img = ClientUtilities.FixedSize(img, 32, 32, AnchorStyles.None);
                                }
                                else
                                {
                                    img = GetImageFromState(state, false);
                                }
                                imgCell.Value = img;

                                // Only rows with a stored image get the restore-default menu.
                                if (newrow.Tag is IStateImage)
                                {
                                    imgCell.ContextMenuStrip = contextMenuStrip;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the Name attribute of the first DisplayProperty element, or an empty string for
        /// null or empty XML or a missing element; a root without the attribute gives null.
        /// </summary>
        private string DisplayPropertyFromXml()
        {
            if (_xmldata != null && !_xmldata.Equals(string.Empty))
            {
                var settings = new XmlReaderSettings();
                settings.ConformanceLevel = ConformanceLevel.Fragment;
                settings.IgnoreWhitespace = true;
                settings.IgnoreComments = true;
                using (TextReader textReader = new StringReader(_xmldata))
                using (XmlReader reader = XmlReader.Create(textReader, settings))
                {
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            if (reader.Name == "DisplayProperty")
                            {
                                return reader.GetAttribute("Name");
                            }
                        }
                    }
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Asks the client component for the class type for its icon for a state and fits it to
        /// 32×32; `defaults` is passed through, and restore-default passes true.
        /// </summary>
        private Image GetImageFromState(int state, bool defaults)
        {
            Image img = null;

            IClientComponent component = ClientComponentsManager.GetComponent(_objectKey.ClassType);

            if (component != null)
            {
                // The object key is added to the component's keys on each call, before the image
                // is requested.
                component.DataObjectKeys.Add(_objectKey);
                try
                {
                    img = component.StateImage(state, defaults);

                    if (img != null)
                    {
                        img = ClientUtilities.FixedSize(img, 32, 32, AnchorStyles.None);
                    }
                }
                catch (Exception e)
                {
                    // A failure is shown to the user and null is returned, as it is when no
                    // component exists.
                    MessageBox.Show(string.Format("Could not retrieve an icon for this state. {0}", e.Message));
                }

            }

            return img;
        }

        /// <summary>
        /// Byte-by-byte comparison; array1 must not be null, a null array2 returns false, so a
        /// first image always counts as a change.
        /// </summary>
        private static bool arraysEqual(byte[] array1, byte[] array2)
        {
            if (array2 == null)
            {
                return false;
            }
            
            if (array1.Length != array2.Length)
            {
                return false;
            }

            for (int i = 0; i < array1.Length; i++)
            {
                if (!array1.GetValue(i).Equals(array2.GetValue(i)))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// A right-click selects the row under the pointer so the restore-default handler finds it
        /// through SelectedCells; -1 is the header row.
        /// </summary>
        private void dataGridViewStates_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (e.RowIndex != -1)
                {
                    dataGridViewStates.Rows[e.RowIndex].Selected = true;
                }
            }
        }

        /// <summary>
        /// Same selection on click completion, in case the mouse-down did not leave the row
        /// selected.
        /// </summary>
        private void dataGridViewStates_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (e.RowIndex != -1)
                {
                    dataGridViewStates.Rows[e.RowIndex].Selected = true;
                }
            }
        }

        /// <summary>
        /// Works on the row of the first selected cell; with FullRowSelect and MultiSelect off that
        /// is the single selected row.
        /// </summary>
        private void restoreDefaultToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dataGridViewStates.SelectedCells.Count == 0)
            {
                return;
            }
            var si = dataGridViewStates.Rows[dataGridViewStates.SelectedCells[0].RowIndex].Tag as IStateImage;

            if (si != null)
            {
                // The stored image stays in the row and Container but is flagged for deletion.
                si.MarkForDeletion = true;

                // Removes the menu from the icon cell so the default cannot be restored twice.
                dataGridViewStates[2, dataGridViewStates.SelectedCells[0].RowIndex].ContextMenuStrip = null;
                IStateImage rowStateImage = dataGridViewStates.Rows[dataGridViewStates.SelectedCells[0].RowIndex].Tag as IStateImage;
                var ms = new MemoryStream();
                Image img = null;
                try
                {
                    // Requests the component's default image for the state stored in the image
                    // record.
                    img = GetImageFromState(si.MonitorStatePropertyValue, true);
                    if (img != null)
                    {
                        // The default is re-encoded as JPEG into the record's bytes; when no
                        // default comes back the bytes stay as they were while the cell is
                        // emptied.
                        img.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                        rowStateImage.Image = ms.ToArray();
                    }
                    dataGridViewStates.Rows[dataGridViewStates.SelectedCells[0].RowIndex].Tag = rowStateImage;
                    dataGridViewStates[2, dataGridViewStates.SelectedCells[0].RowIndex].Value = img;
                    ControlChanged = true;
                }
                finally
                {
                    if (ms != null)
                    {
                        ms.Dispose();
                    }
                }
            }

        }

        /// <summary>
        /// In edit mode, a left double-click on an icon cell loads a picture file and stores it for
        /// that row's state.
        /// </summary>
        private void dataGridViewStates_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (e.ColumnIndex == 2)
                {
                    if (e.RowIndex != -1)
                    {
                        var openFileDialog = new OpenFileDialog();
                        openFileDialog.Multiselect = false;
                        openFileDialog.Filter = Resources.JPEG_FILE_LOOKUP;

                        DialogResult dr = openFileDialog.ShowDialog();
                        if (dr == DialogResult.OK)
                        {
                            var filename = openFileDialog.FileName;
                            // Image.FromFile throws on an unreadable or non-image file.
                            Image img = Image.FromFile(filename);

                            if (img != null)
                            {
                                var ms = new MemoryStream();
                                // The picture is re-encoded as JPEG whatever its source format.
                                img.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                                var tag = dataGridViewStates.Rows[e.RowIndex].Tag;
                                var si = tag as IStateImage;
                                if (si == null)
                                {
                                    // The Tag is the int state set by XmlToGrid, which can be -1
                                    // when the state name could not be parsed.
                                    int state = (int)tag;
                                    // A new StateImage for the active property and state is
                                    // created through the server connection; if none comes back,
                                    // nothing changes.
                                    si = ClientServerConnection.Instance.CreateObject(typeof(StateImage)) as IStateImage;
                                    if (si == null)
                                    {
                                        return;
                                    }
                                    si.MonitorStatePropertyName = _currentDisplayProperty;
                                    si.MonitorStatePropertyValue = state;

                                    // Adding it to the data object's Container is what lets
                                    // XmlToGrid find it later; DataObject must be set.
                                    DataObject.Container.Add(si);
                                }
                                else
                                {
                                    // Picking an image again cancels an earlier restore-default.
                                    si.MarkForDeletion = false;
                                }

                                // Only bytes different from the stored ones raise the changed
                                // flag.
                                if (!arraysEqual(ms.ToArray(), si.Image))
                                {
                                    ControlChanged = true;
                                }
                                si.Image = ms.ToArray();
                                ms.Dispose();
                                // The cell shows a 32×32 copy while the record keeps the full-size
                                // JPEG bytes.
                                dataGridViewStates.Rows[e.RowIndex].Cells[2].Value = ClientUtilities.FixedSize(img, 32, 32, AnchorStyles.None);
                                dataGridViewStates.Rows[e.RowIndex].Tag = si;
                                dataGridViewStates.Rows[e.RowIndex].Cells[2].ContextMenuStrip = contextMenuStrip;
                            }
                        }
                    }
                }
            }
        }

        #region ICrossfireUserControl interface

        // Methods
        public bool Saving()
        {
            // No validation is done; it always reports success.
            return true;
        }

        /// <summary>
        /// Clears the form error and the changed flag, marking the current content as the baseline.
        /// </summary>
        public void Initialized()
        {
            if (errorProvider != null)
            {
                errorProvider.SetError(this, "");
            }
            _controlChanged = false;
        }

        /// <summary>
        /// Clears the error only; the changed flag and rows are kept.
        /// </summary>
        public void Cancel()
        {
            if (errorProvider != null)
            {
                errorProvider.SetError(this, string.Empty);
            }
        }

        //	 Properties

        // Error Provider associated with the form
        public ErrorProvider FormErrorProvider
        {
            get
            {
                return errorProvider;
            }
            set
            {
                errorProvider = value;
            }
        }

        // Data object that is bound to the control
        [Description("This is the object which is bound to the control and will be used to save")]
        [Category("Misc")]
        public IDataServiceObject DataObject
        {
            get
            {
                return _dataObject;
            }
            set
            {
                // Assigning null only stores it; the grid keeps its rows.
                _dataObject = value;

                if (_dataObject != null)
                {
                    ObjectKey objkey = null;
                    // An object without a key gets one of its own type with value 0.
                    if (DataObject.ObjectKey == null)
                    {
                        objkey = new ObjectKey(_dataObject.GetType(), 0);
                    }
                    else
                    {
                        objkey = DataObject.ObjectKey;
                    }

                    // Must run before the image lookup and FillGrid, which both rely on the key
                    // and the property list.
                    FindProperties(objkey);

                    // Get StateImages if they exist

                    if (_dataObject.State != ObjectState.New)
                    {
                            // Loads stored images for this object by the first key value cast to
                            // int and the class's full name, and moves them into the Container
                            // where XmlToGrid looks for them.
                            IDataServiceCollection diiList = ClientServerConnection.Instance.FindCollection(typeof(StateImage), "ReferenceObjectID = ? AND ReferenceObjectType = ?", new object[] { (int)objkey.Values[0], objkey.ClassType.FullName }) as IDataServiceCollection;
                            if (diiList != null)
                            {
                                foreach (IDataServiceObject obj in diiList)
                                {
                                    DataObject.Container.Add(obj);
                                }
                                // Disposed once its objects have been added to the Container.
                                diiList.Dispose();
                            }
                    }

                    // Shows the first property; XML set beforehand is kept only if its root names
                    // that property, otherwise defaults replace it.
                    if (_displayProperties.Count != 0)
                    {
                        FillGrid(_displayProperties[0].Name);
                    }
                }
            }
        }

        // Did the control's state change ?
        [Description("true if the control has changed content")]
        [Category("Misc")]
        public bool ControlChanged
        {
            // Set by the image handlers; cleared by Initialized and Reset.
            get { return _controlChanged; }
            set { _controlChanged = value; }
        }

        // Tip reference to form's tool tip control
        [Description("This is the tool tip object for the parent form")]
        [Category("Misc")]
        public ToolTip FormToolTip
        {
            get
            {
                return toolTip;
            }
            set
            {
                toolTip = value;
            }
        }

        // Help object
        [Description("This is the help provider used to display help")]
        [Category("Misc")]
        public HelpProvider FormHelpProvider
        {
            get
            {
                return helpProvider;
            }
            set
            {
                helpProvider = value;
            }
        }

        #endregion

        #region ICrossfireReadOnly Members

        public bool IsChanged
        {
            // Reports the same flag as ControlChanged.
            get { return ControlChanged; }
        }

        public void Reset()
        {
            // Resets through Initialized, so only the error and changed flag are cleared.
            Initialized();
        }

        /// <summary>
        /// Disabling the whole control blocks all editing, including the edit-mode mouse handlers.
        /// </summary>
        public void MakeReadOnly()
        {
            this.Enabled = false;
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Disposes the designer container's components before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; the order of Columns.AddRange defines the column indices the code
        /// relies on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MapsDisplayPropertyGrid));
            this.dataGridViewStates = new DataGridView();
            this.errorProvider = new ErrorProvider(this.components);
            this.helpProvider = new HelpProvider();
            this.toolTip = new ToolTip(this.components);
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.contextMenuStrip = new ContextMenuStrip(this.components);
            this.restoreDefaultToolStripMenuItem = new ToolStripMenuItem();
            this.state = new DataGridViewTextBoxColumn();
            this.appearance = new DataGridViewComboBoxColumn();
            this.iconimage = new DataGridViewImageColumn();
            ((ISupportInitialize)(this.dataGridViewStates)).BeginInit();
            ((ISupportInitialize)(this.errorProvider)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewStates
            // 
            this.dataGridViewStates.AllowUserToAddRows = false;
            this.dataGridViewStates.AllowUserToDeleteRows = false;
            this.dataGridViewStates.AllowUserToResizeColumns = false;
            this.dataGridViewStates.AllowUserToResizeRows = false;
            this.dataGridViewStates.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewStates.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dataGridViewStates.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewStates.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewStates.Columns.AddRange(new DataGridViewColumn[] {
                this.state,
                this.appearance,
                this.iconimage});
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dataGridViewStates.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dataGridViewStates, "dataGridViewStates");
            this.dataGridViewStates.MultiSelect = false;
            this.dataGridViewStates.Name = "dataGridViewStates";
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Control;
            dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.dataGridViewStates.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewStates.RowHeadersVisible = false;
            this.dataGridViewStates.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewStates.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.helpProvider.SetShowHelp(this.dataGridViewStates, ((bool)(resources.GetObject("dataGridViewStates.ShowHelp"))));
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // dataGridViewTextBoxColumn1
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new ToolStripItem[] {
                this.restoreDefaultToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            // 
            // restoreDefaultToolStripMenuItem
            // 
            this.restoreDefaultToolStripMenuItem.Name = "restoreDefaultToolStripMenuItem";
            resources.ApplyResources(this.restoreDefaultToolStripMenuItem, "restoreDefaultToolStripMenuItem");
            this.restoreDefaultToolStripMenuItem.Click += new EventHandler(this.restoreDefaultToolStripMenuItem_Click);
            // 
            // state
            // 
            resources.ApplyResources(this.state, "state");
            this.state.Name = "state";
            this.state.ReadOnly = true;
            this.state.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // appearance
            // 
            this.appearance.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
            this.appearance.FlatStyle = FlatStyle.Flat;
            resources.ApplyResources(this.appearance, "appearance");
            this.appearance.Name = "appearance";
            this.appearance.Resizable = DataGridViewTriState.True;
            // 
            // iconimage
            // 
            resources.ApplyResources(this.iconimage, "iconimage");
            this.iconimage.Name = "iconimage";
            // 
            // MapsDisplayPropertyGrid
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dataGridViewStates);
            this.Name = "MapsDisplayPropertyGrid";
            this.helpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            ((ISupportInitialize)(this.dataGridViewStates)).EndInit();
            ((ISupportInitialize)(this.errorProvider)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }

}

/*
 * Edits an XSLT import converter. The DataObject setter copies the converter's stylesheet and
 * conversion mode into a text box and a drop-down list, and Saving checks the stylesheet before
 * writing both back. A null or non-XSLT object shows an empty stylesheet with the whole-input
 * mode, and Saving then writes nothing. Edits reach the converter only in Saving; Saved and
 * Canceled have no work to do.
 */
using System;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Objects;

namespace LanneDex.CrossFire.Client.ClientComponents.Import
{
    /// <summary>
    /// The editor of an XSLT import converter: its stylesheet and whether it is applied to the
    /// whole input or record by record. A stylesheet that does not load is refused on saving.
    /// </summary>
    public class ImportXsltConverterEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        private readonly TextBox _stylesheet = new TextBox { Multiline = true, AcceptsReturn = true, AcceptsTab = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill };
        private readonly ComboBox _mode = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top };
        private readonly ErrorProvider _errorProvider = new ErrorProvider();
        private readonly HelpProvider _helpProvider = new HelpProvider();
        private readonly ToolTip _toolTip = new ToolTip();
        private readonly BindingSource _bindingSource = new BindingSource();
        private ImportXsltConverter _converter;

        public ImportXsltConverterEditControl()
        {
            // The items are the enum values themselves, so Saving casts the selection straight
            // back to the mode.
            _mode.Items.AddRange(new object[] { ImportXsltConverter.ConversionModeValue.ApplyToAllRecords, ImportXsltConverter.ConversionModeValue.ApplyRecordByRecord });
            // The filling text box is added before the top-docked list because Windows Forms docks
            // the last-added control first. The list therefore takes the top edge and the text box
            // fills the rest.
            Controls.Add(_stylesheet);
            Controls.Add(_mode);
        }

        public string HelpNameSpace
        {
            get { return Utility.GetHelpNameSpace("help\\MainHelp.chm"); }
        }

        public string HelpKeyWord
        {
            get { return null; }
        }

        public ErrorProvider ComponentErrorProvider
        {
            get { return _errorProvider; }
        }

        public HelpProvider ComponentHelpProvider
        {
            get { return _helpProvider; }
        }

        public ToolTip ComponentToolTip
        {
            get { return _toolTip; }
        }

        public BindingSource ComponentBindingSource
        {
            get { return _bindingSource; }
        }

        public ClientComponentFormBehavior Behavior
        {
            get { return new ClientComponentFormBehavior { Sizable = true }; }
        }

        public IDataServiceObject DataObject
        {
            get { return _converter; }
            set
            {
                _converter = value as ImportXsltConverter;
                _bindingSource.DataSource = value;
                _stylesheet.Text = _converter == null ? string.Empty : _converter.Stylesheet;
                // Without a converter the list shows the whole-input mode.
                _mode.SelectedItem = _converter == null ? ImportXsltConverter.ConversionModeValue.ApplyToAllRecords : _converter.ConversionMode;
            }
        }

        /// <summary>
        /// Writes the stylesheet and mode to the converter; a stylesheet that does not load cancels
        /// the save and is marked with the loader's message.
        /// </summary>
        public void Saving(object sender, SaveObjectEventArgs args)
        {
            // Without a converter there is nothing to write, and the save is not cancelled.
            if (_converter == null)
            {
                return;
            }
            // Clears the mark left by an earlier failed save, so a corrected stylesheet no longer
            // shows the old message.
            _errorProvider.SetError(_stylesheet, string.Empty);
            try
            {
                // Only XML and XSLT exceptions are caught below; any other exception from the
                // check propagates out of Saving.
                ImportXsltConverter.ValidateStylesheet(_stylesheet.Text);
            }
            catch (Exception e) when (e is System.Xml.XmlException || e is System.Xml.Xsl.XsltException)
            {
                _errorProvider.SetError(_stylesheet, e.Message);
                // Without cancel arguments the error is marked, but the save is not stopped.
                if (args != null && args.CancelArgs != null)
                {
                    args.CancelArgs.Cancel = true;
                }
                // Returning here leaves the converter's stylesheet and mode as they were.
                return;
            }
            ImportXsltConverter.ConversionModeValue mode = (ImportXsltConverter.ConversionModeValue)_mode.SelectedItem;
            // The text is written exactly as it was validated above.
            _converter.Stylesheet = _stylesheet.Text;
            _converter.ConversionMode = mode;
            // The mode is changed on the stored configuration only; assigning it again writes it out.
            _converter.Configuration = _converter.Configuration;
        }

        public void Saved(object sender, SaveObjectEventArgs args)
        {
        }

        public void Canceled(object sender, EventArgs args)
        {
        }
    }
}

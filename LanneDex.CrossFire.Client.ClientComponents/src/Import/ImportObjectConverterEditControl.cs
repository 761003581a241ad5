using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Client.ClientComponents.Import
{
    /// <summary>
    /// The editor of an import object converter: a page for each mapping of its configuration, each
    /// mapping the imported data's fields (the schema of the converter's sample input) onto the
    /// fields of an importable type. Saving writes the pages' mappings back as the configuration.
    /// </summary>
    public class ImportObjectConverterEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        /// <summary>
        /// How a mapping page is named: the default name with the imported data's name, the
        /// imported data's name alone (the default name until there is one), or the default name
        /// always.
        /// </summary>
        public enum PageNameFormatValue
        {
            DefaultNameAndPageName,
            PageNameOnly,
            UseDefaultNameAlways
        }

        /// <summary>
        /// The control that maps the imported fields onto a target type's fields on one page.
        /// </summary>
        public interface IDataMappingControl
        {
            /// <summary>
            /// Which importable types are offered as the main target; all when null.
            /// </summary>
            Func<Type, bool> MainTargetTypeFilter { get; set; }

            Control Control { get; }

            void SetSchema(DataSet schema);

            void SetMapping(DataMapInfo mapping);

            DataMapInfo GetMapping();
        }

        /// <summary>
        /// The mapping control on the control library's DataMap.
        /// </summary>
        private class DataMapMappingControl : IDataMappingControl
        {
            private readonly DataMap _dataMap = new DataMap { Dock = DockStyle.Fill };

            public Func<Type, bool> MainTargetTypeFilter { get; set; }

            public Control Control
            {
                get { return _dataMap; }
            }

            public void SetSchema(DataSet schema)
            {
                IEnumerable<Type> targets = TypeManager.Instance.FindTypesByInterface(typeof(IImportableEntity)).Where(type => !type.IsAbstract);
                if (MainTargetTypeFilter != null)
                {
                    targets = targets.Where(MainTargetTypeFilter);
                }
                _dataMap.SetTargetTypes(targets.ToList());
                _dataMap.SetSchema(schema);
            }

            public void SetMapping(DataMapInfo mapping)
            {
                _dataMap.SetMapping(mapping);
            }

            public DataMapInfo GetMapping()
            {
                return _dataMap.GetMapping();
            }
        }

        private readonly TabControl _pages = new TabControl { Dock = DockStyle.Fill };
        private readonly List<IDataMappingControl> _mappings = new List<IDataMappingControl>();
        private readonly ErrorProvider _errorProvider = new ErrorProvider();
        private readonly HelpProvider _helpProvider = new HelpProvider();
        private readonly ToolTip _toolTip = new ToolTip();
        private readonly BindingSource _bindingSource = new BindingSource();
        private ImportConverter _converter;
        private readonly TabPage _newPage = new TabPage("+");
        private DataSet _schema = new DataSet();
        private bool _allowNewTabCreation = true;
        private bool _loading;

        public ImportObjectConverterEditControl()
        {
            Controls.Add(_pages);
            PageNameFormat = PageNameFormatValue.DefaultNameAndPageName;
            _pages.Selected += (sender, e) =>
            {
                if (e.TabPage == _newPage && !_loading)
                {
                    AddPage(null);
                    _pages.SelectedIndex = _pages.TabPages.Count - 2;
                }
            };
            _pages.TabPages.Add(_newPage);
        }

        /// <summary>
        /// Whether the operator may add mapping pages (through the last, "+" tab).
        /// </summary>
        public bool AllowNewTabCreation
        {
            get { return _allowNewTabCreation; }
            set
            {
                _allowNewTabCreation = value;
                if (!value)
                {
                    _pages.TabPages.Remove(_newPage);
                }
                else if (!_pages.TabPages.Contains(_newPage))
                {
                    _pages.TabPages.Add(_newPage);
                }
            }
        }

        /// <summary>
        /// The name of a mapping page, as the format uses it.
        /// </summary>
        public string DefaultPageName { get; set; }

        public PageNameFormatValue PageNameFormat { get; set; }

        /// <summary>
        /// A new mapping control for a page; derived editors narrow its target types.
        /// </summary>
        protected virtual IDataMappingControl CreateMappingControl()
        {
            return new DataMapMappingControl();
        }

        #region IClientComponentControlBuilder

        public string HelpNameSpace
        {
            get { return Utility.GetHelpNameSpace("help\\MainHelp.chm"); }
        }

        public virtual string HelpKeyWord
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
            get
            {
                ClientComponentFormBehavior behavior = new ClientComponentFormBehavior();
                behavior.Sizable = true;
                return behavior;
            }
        }

        /// <summary>
        /// The converter edited: setting it reads its sample input's schema and shows a page for
        /// each mapping of its configuration (one empty page when it has none).
        /// </summary>
        public IDataServiceObject DataObject
        {
            get { return _converter; }
            set
            {
                _loading = true;
                _converter = value as ImportConverter;
                _bindingSource.DataSource = value;
                _schema = ReadSchema(_converter);
                _pages.TabPages.Clear();
                if (_allowNewTabCreation)
                {
                    _pages.TabPages.Add(_newPage);
                }
                _mappings.Clear();
                ImportFieldConverter.ConfigInfo configuration = _converter == null ? null : _converter.Configuration as ImportFieldConverter.ConfigInfo;
                if (configuration != null)
                {
                    foreach (DataMapInfo mapping in configuration)
                    {
                        AddPage(mapping);
                    }
                }
                if (_mappings.Count == 0)
                {
                    AddPage(null);
                }
                _pages.SelectedIndex = 0;
                _loading = false;
            }
        }

        #endregion

        #region IClientComponentControlEvents

        /// <summary>
        /// Writes the pages' mappings (those with a source and a target chosen) as the converter's
        /// configuration.
        /// </summary>
        public void Saving(object sender, SaveObjectEventArgs args)
        {
            if (_converter == null)
            {
                return;
            }
            ImportFieldConverter.ConfigInfo configuration = new ImportFieldConverter.ConfigInfo();
            configuration.AddRange(_mappings.Select(mapping => mapping.GetMapping()).Where(mapping => mapping != null));
            _converter.Configuration = configuration;
        }

        public void Saved(object sender, SaveObjectEventArgs args)
        {
        }

        public void Canceled(object sender, EventArgs args)
        {
        }

        #endregion

        private void AddPage(DataMapInfo mapping)
        {
            IDataMappingControl mappingControl = CreateMappingControl();
            mappingControl.SetSchema(_schema);
            if (mapping != null)
            {
                mappingControl.SetMapping(mapping);
            }
            TabPage page = new TabPage(PageName(mapping));
            page.Controls.Add(mappingControl.Control);
            int index = _pages.TabPages.Contains(_newPage) ? _pages.TabPages.IndexOf(_newPage) : _pages.TabPages.Count;
            _pages.TabPages.Insert(index, page);
            _mappings.Add(mappingControl);
        }

        private string PageName(DataMapInfo mapping)
        {
            string pageName = mapping == null ? null : mapping.SourceTag;
            switch (PageNameFormat)
            {
                case PageNameFormatValue.UseDefaultNameAlways:
                    return DefaultPageName ?? string.Empty;
                case PageNameFormatValue.PageNameOnly:
                    return string.IsNullOrEmpty(pageName) ? DefaultPageName ?? string.Empty : pageName;
                default:
                    return string.IsNullOrEmpty(pageName) ? DefaultPageName ?? string.Empty
                        : string.IsNullOrEmpty(DefaultPageName) ? pageName : DefaultPageName + " - " + pageName;
            }
        }

        /// <summary>
        /// The schema of the converter's sample input (empty without one).
        /// </summary>
        private static DataSet ReadSchema(ImportConverter converter)
        {
            DataSet schema = new DataSet();
            if (converter != null && converter.SampleInput != null && converter.SampleInput.Length > 0)
            {
                try
                {
                    schema.ReadXml(converter.SampleInputStream(), XmlReadMode.InferSchema);
                }
                catch (System.Xml.XmlException)
                {
                    schema = new DataSet();
                }
            }
            return schema;
        }
    }
}

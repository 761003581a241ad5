/*
 * Edit control for a personnel import converter. It names its page from the PersonnelImportMapping
 * resource and shows only that name. It narrows the mapping control built by the base class so the
 * main target type must be Personnel.
 */
using System;
using LanneDex.CrossFire.Client.ClientComponents.Import;
using LanneDex.CrossFire.Client.ClientComponents;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Client.ClientComponents.Personnel;

namespace LanneDex.NextGen.Client.ClientComponents.Personnel
{
    /// <summary>
    /// Edit control component for the import converter for the personnel source
    /// </summary>
    public class PersonnelImportConverterEditControl : ImportObjectConverterEditControl
    {
        #region Constructors

        /// <summary>
        /// Constructor for PersonnelImportConverterEditControl
        /// </summary>
        public PersonnelImportConverterEditControl()
        {
            DefaultPageName = Resources.PersonnelImportMapping;

            // PageNameOnly shows the resource text as the page title with no extra formatting.
            PageNameFormat = PageNameFormatValue.PageNameOnly;
           
        }
        #endregion

        #region Methods

        protected override IDataMappingControl CreateMappingControl()
        {
            IDataMappingControl cardIDDataMapping = base.CreateMappingControl();
            // Type.Equals compares exact types, so a type derived from Personnel fails this filter
            // and only Personnel itself passes.
            cardIDDataMapping.MainTargetTypeFilter = (type) => ((type)).Equals(typeof(LanneDex.NextGen.Common.SecurityObjects.Personnel));

            return cardIDDataMapping;
        }

        #endregion

        #region Properties

        public override string HelpKeyWord
        {
            // The keyword names a topic inside a compiled help file.
            get { return @"Configuration.chm::/Personnel_Mapping_Tool_Editor.htm"; }
        }

        #endregion
    }
}

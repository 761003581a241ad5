/*
 * Tailors the general import-mapping editor to operators: the constructor sets a fixed page title
 * from resources, and the mapping control it builds accepts only Operator as the main target.
 */
namespace LanneDex.CrossFire.Client.ClientComponents.Operators
{
    using LanneDex.CrossFire.Client.ClientComponents.Import;
    using LanneDex.CrossFire.Client.ClientComponents.Properties;
    using LanneDex.CrossFire.Common.Objects;
    using System;
    
    public class OperatorImportConverterEditControl : ImportObjectConverterEditControl
    {
        public OperatorImportConverterEditControl()
        {
            base.DefaultPageName = Resources.OperatorImportMapping;
            base.PageNameFormat = ImportObjectConverterEditControl.PageNameFormatValue.UseDefaultNameAlways;
        }

        protected override ImportObjectConverterEditControl.IDataMappingControl CreateMappingControl()
        {
            // The base class builds the control, and only its target filter is replaced here.
            ImportObjectConverterEditControl.IDataMappingControl result = base.CreateMappingControl();
            // Type.Equals is an exact match, so types derived from Operator are rejected as main
            // targets.
            result.MainTargetTypeFilter = (Type type) => type.Equals(typeof(Operator));
            return result;
        }

        public override string HelpKeyWord
        {
            get
            {
                return "Configuration.chm::/Operator_Mapping_Tool_Editor.htm";
            }
        }
    }
}

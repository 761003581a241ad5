using LanneDex.CrossFire.Client.Core;

namespace LanneDex.NextGen.Client.ClientComponents
{
/// <summary>
/// Registered under a resource key and display-name key, and opened through the view executor
/// rather than the edit executor used by the other components.
/// </summary>
[LanneDex.CrossFire.Client.Core.ClientComponentAttribute("SYSTEM_TOOLS_CLIENT_COMPONENT_JOURNALLOG_SYSTEM_TOOL", "JournalLogSystemTool", DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor", IconResourceName = "journal")]
    public sealed class JournalLogSystemToolClientComponent : LanneDex.NextGen.Client.ClientComponents.ProductClientComponent
    {
        public JournalLogSystemToolClientComponent()
        {
        }
        /// <summary>
        /// Left empty, so this tool registers no executors, as the other system tools do; Options and
        /// Tools opens the journal through its dynamic view.
        /// </summary>
        public override void RegisterExecutors()
        {
        }
    }


    #region IDScannerAttribute
    /// <summary>
    /// Holds one field read from a scanned identity document. Every value starts as an empty
    /// string, never null, until it is set.
    /// </summary>
    public class IDScannerAttribute
    {
        #region " Properties "
        private string _fieldname = string.Empty;
        /// <summary>
        /// Fieldname to points to directly in PII record
        /// </summary>
        public string FieldName
        {
            get
            {
                return _fieldname;
            }
            set
            {
                _fieldname = value;
            }
        }

        private string _fieldType = string.Empty;
        /// <summary>
        /// Field Type, string for instance
        /// </summary>
        public string FieldType
        {
            get
            {
                return _fieldType;
            }
            set
            {
                _fieldType = value;
            }
        }

        private string _fieldValue = string.Empty;
        /// <summary>
        /// Value posted as a result of scan so we know
        /// </summary>
        public string FieldValue
        {
            get
            {
                return _fieldValue;
            }
            set
            {
                _fieldValue = value;
            }
        }

        /// <summary>
        /// This value is not formatted here, so the caller must format it before setting it.
        /// </summary>
        private string _quicksearchValue = string.Empty;
        /// <summary>
        /// Value to Use for Quicksearch
        /// Should be formatted already
        /// </summary>
        public string QuickSearchValue
        {
            get
            {
                return _quicksearchValue;
            }
            set
            {
                _quicksearchValue = value;
            }
        }


        #endregion
    }
    #endregion

    /// <summary>
    /// Bound to the Controller security object type and opened in the edit executor, placed under
    /// the hardware category path given below.
    /// </summary>
    [LanneDex.CrossFire.Client.Core.ClientComponentAttribute(typeof(LanneDex.NextGen.Common.SecurityObjects.Controller), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "controller", ImageResourceName = "panelMapsDefault", CategoryLevel = ("Hardware|apCAndiStar|iStarCategory"))][LanneDex.CrossFire.Client.Core.PrivilegeClientComponentAttribute(false)]
    public class ControllerClientComponent : ProductClientComponent
    {
        public ControllerClientComponent()
        {
        }
    }

    /// <summary>
    /// Shared base for this product's components, so platform behaviour is inherited from one
    /// place.
    /// </summary>
    public class ProductClientComponent : LanneDex.CrossFire.Client.ClientComponentsFramework.PlatformClientComponent
    {
        public ProductClientComponent()
        {
        }
    }

}

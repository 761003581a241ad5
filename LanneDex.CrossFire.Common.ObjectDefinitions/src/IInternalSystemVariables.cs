using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    /// <summary>
    /// IInternalSystemVariables interface.
    /// </summary>
    [ComVisible(true)]
    [Guid("4396DDA1-3029-4412-A865-33D02B2D3F79")]
    public interface IInternalSystemVariables : IObject
    {
        #region Required API

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        string Name 
        { get; set; }

        /// <summary>
        /// Gets or sets the description.		
        /// </summary>
        /// <value>The description.</value>
        string Description 
        { get; set; }

        /// <summary>
        /// Application Name
        /// </summary>
        string ApplicationName 
        { get; set; }

        /// <summary>
        /// The category of System Varable
        /// </summary>
        string Category 
        { get; set; }

        /// <summary>
        /// Gets or sets the GUID.
        /// </summary>
        /// <value>The GUID.</value>
        Guid GUID 
        { get; set; }

        /// <summary>
        /// Informs which Operator last modified this Variable
        /// </summary>
        int LastModifiedByID 
        { get; set; }

        /// <summary>
        /// Informs when this Variable was last modified
        /// </summary>
        DateTime LastModifiedTime 
        { get; set; }

        /// <summary>
        /// Protects this Variable from being changed by other applications
        /// </summary>
        bool Protected 
        { get; set; }

        /// <summary>
        /// Gets or sets the value of the variable as an object.
        /// </summary>
        /// <value>The value of the variable as an object.</value>
        object ValueObject 
        { get; set; }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>The value.</value>
        string Value 
        { get; set; }

        /// <summary>
        /// Gets or sets the int value.
        /// </summary>
        /// <value>The int value.</value>
        int IntValue 
        { get; set; }

        /// <summary>
        /// Gets or sets the string value.
        /// </summary>
        /// <value>The string value.</value>
        string StringValue 
        { get; set; }

        /// <summary>
        /// Gets or sets the double value.
        /// </summary>
        /// <value>The double value.</value>
        double FloatValue 
        { get; set; }

        /// <summary>
        /// Gets or sets the datetime value.
        /// </summary>
        /// <value>The datetime value.</value>
        DateTime DateTimeValue 
        { get; set; }

        /// <summary>
        /// Gets or sets the boolean value.
        /// </summary>
        /// <value>The boolean value.</value>
        bool BoolValue 
        { get; set; }

        /// <summary>
        /// Gets or sets the long value.
        /// </summary>
        /// <value>The long value.</value>
        long LongValue 
        { get; set; }

        /// <summary>
        /// Gets or sets the variable's string type.
        /// </summary>
        /// <value>Type of the variable.</value>
        string VariableType 
        { get; set; }

        /// <summary>
        /// Gets or sets type name of the parent
        /// </summary>
        string ParentType 
        { get; set; }

        /// <summary>
        /// Gets or sets the ID of the parent
        /// </summary>
        int ParentID 
        { get; set; }

        /// <summary>
        /// Gets or sets the parent's key.
        /// </summary>
        /// <value>The parent.</value>
        ObjectKey Parent 
        { get; set; }

        /// <summary>
        /// Gets or sets the comboBox items that should be displayed as a drop-list
        ///</summary>
        string ComboBoxItems 
        { get; set; }

        /// <summary>
        /// Gets or sets the minimum value this variable.
        ///</summary>
        long MinimumValue 
        { get; set; }

        /// <summary>
        /// Gets or sets the maximum value this variable.
        ///</summary>
        long MaximumValue 
        { get; set; }

        /// <summary>
        /// If a db row change on a variable should be Audited this is the audit class name (typically &lt;audit-class&gt;.&lt;event-person-class&gt;) 
        /// on which the Audit Configuration is set.       
        ///</summary>
        string AuditClassName 
        { get; set; }
        #endregion
    }
}

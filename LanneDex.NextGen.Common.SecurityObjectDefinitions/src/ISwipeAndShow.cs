namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    using System;
    using System.Runtime.InteropServices;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;

    /// <summary>
    /// Represents interface to manipulate underlying <see cref="SwipeAndShowView"/> class 
    /// instance.
    /// </summary>    
    [Guid("e83bcf10-bc45-11da-a94d-0800200c9a66")]
    [ComVisible(true)]
    public interface ISwipeAndShow :
        IObject,
        IDataServiceObject,
        ILayoutObject
    {
        /// <summary> Global unique identifier. </summary>
        Guid GUID
        {
            // Unlike most contracts here, this one has no Name or Description members and derives
            // from ILayoutObject.
            get;
            set;
        }

        /// <summary >
        /// Specifies a value indicating whether object is protected against modifications.
        /// </summary>
        bool Protected
        {
            get;
            set;
        }

        /// <summary>
        /// Specifies last modification time.
        /// </summary>
        DateTime LastModifiedTime
        {
            get;
            set;
        }

        /// <summary>
        /// Specifies ID of the operator who modified object record last.
        /// </summary>
        int LastModifiedByID
        {
            get;
            set;
        }

        /// <summary>
        /// Specifies the system partition that object belongs to.
        /// </summary>
        int PartitionID
        {
            get;
            set;
        }

        /// <summary>
        /// Specifies the name of the view component.
        /// </summary>
        string ViewerName
        {
            get;
            set;
        }

        /// <summary>
        /// Specifies a value indicating whether to use Legacy Tier 1 view.
        /// </summary>
        bool Legacy
        {
            // When true, the Legacy Tier 1 view is used instead of the component named by
            // ViewerName.
            get;
            set;
        }

        /// <summary>
        /// Specifies default view number to open.
        /// </summary>
        int DefaultView
        {
            // A view number, not an identifier; which numbers are valid depends on the viewer.
            get;
            set;
        }
    }
}

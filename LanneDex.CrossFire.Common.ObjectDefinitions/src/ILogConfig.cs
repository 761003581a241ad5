using System;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    /// <summary>
    /// ILogConfig interface.
    /// </summary>
    [ComVisible(true)]
    [Guid("A09F6FF9-9BB1-411a-BCF6-927B2CDDE304")]
    public interface ILogConfig : IObject
    {
        #region Required API
        /// <summary>
        /// Gets or sets the cycle period.
        /// </summary>
        /// <value>The cycle period.</value>
        long CyclePeriod
        { get; set; }

        /// <summary>
        /// Gets or sets the name of the database.
        /// </summary>
        /// <value>The name of the database.</value>
        string DatabaseName
        { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>The description.</value>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string", Justification = "Database field")]
        string Description
        { get; set; }
        
        /// <summary>
        /// Gets or sets the type of the destination.
        /// </summary>
        /// <value>The type of the destination.</value>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string", Justification = "Database field")]
        string DestinationType
        { get; set; }
        
        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="ILogConfig"/> is enabled.
        /// </summary>
        /// <value><c>true</c> if enabled; otherwise, <c>false</c>.</value>
        bool Enabled
        { get; set; }

        /// <summary>
        /// Gets or sets the event classes.
        /// </summary>
        /// <value>The event class names.</value>
        [SuppressMessage("Microsoft.Naming", "CA1721:PropertyNamesShouldNotMatchGetMethods", MessageId = "EventClasses", Justification = "By Design")]
        string EventClasses
        { get; set; }

        /// <summary>
        /// Gets or sets the GUID.
        /// </summary>
        /// <value>The GUID.</value>
        Guid GUID
        { get; set; }

        /// <summary>
        /// Gets or sets the last modified by ID.
        /// </summary>
        /// <value>The last modified by ID.</value>
        int LastModifiedByID
        { get; set;}

        /// <summary>
        /// Gets or sets the last modified time.
        /// </summary>
        /// <value>The last modified time.</value>
        DateTime LastModifiedTime
        { get; set; }
        
        /// <summary>
        /// Gets or sets the type of the message.
        /// </summary>
        /// <value>The type of the message.</value>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string", Justification = "Database field")]
        string MessageType
        { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string", Justification = "Database field")]
        string Name
        { get; set; }

        /// <summary>
        /// Gets or sets the name format.
        /// </summary>
        /// <value>The name format.</value>
        string NameFormat
        { get; set; }
        
        /// <summary>
        /// Gets or sets the path.
        /// </summary>
        /// <value>The path.</value>
        string Path
        { get; set; }
        
        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="ILogConfig"/> is protected.
        /// </summary>
        /// <value><c>true</c> if protected; otherwise, <c>false</c>.</value>
        bool Protected
        { get; set; }
        
        /// <summary>
        /// Gets or sets the name of the server.
        /// </summary>
        /// <value>The name of the server.</value>
        string ServerName
        { get; set; }
        
        /// <summary>
        /// Gets or sets the size limit.
        /// </summary>
        /// <value>The size limit.</value>
        int SizeLimit
        { get; set;}
        
        /// <summary>
        /// Gets or sets the name of the stored procedure.
        /// </summary>
        /// <value>The name of the stored procedure.</value>
        string StoredProcedure
        { get; set; }
        
        /// <summary>
        /// Gets or sets the name of the table.
        /// </summary>
        /// <value>The name of the table.</value>
        string TableName
        { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [default record].
        /// </summary>
        /// <value><c>true</c> if [default record]; otherwise, <c>false</c>.</value>
        bool DefaultRecord
        {get;set;}

        /// <summary>
        /// True if this object is template.
        /// </summary>
        bool Template
        {get;set;}

        /// <summary>
        /// Gets or sets the class namespace.
        /// </summary>
        /// <value>System name of the class.  Typically appended with class name.</value>
        string ClassNamespace
        {get;set;}
        #endregion
    }
}

using System;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    /// <summary>
    /// ILogMessageFormat interface.
    /// </summary>
    [ComVisible(true)]
    [Guid("ED8842D1-5C8C-4a10-ABB2-0400D0C46643")]
    public interface ILogMessageFormat : IObject
    {
        #region Required API

        /// <summary>
        /// Gets or sets the message type ID.
        /// </summary>
        /// <value>The message type ID.</value>
        int OptionID
        { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>The description.</value>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string", Justification = "Database field")]
        string Description
        {get; set;}

        /// <summary>
        /// Gets or sets the GUID.
        /// </summary>
        /// <value>The GUID.</value>
        Guid GUID
        { get; set; }

        /// <summary>
        /// Gets or sets the last modified time.
        /// </summary>
        /// <value>The last modified time.</value>
        DateTime LastModifiedTime
        { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="ILogMessageFormat"/> is protected.
        /// </summary>
        /// <value><c>true</c> if protected; otherwise, <c>false</c>.</value>
        bool Protected
        { get; set; }

        /// <summary>
        /// Gets or sets the type of the message.
        /// </summary>
        /// <value>The type of the message.</value>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string", Justification = "Database field")]
        string MessageType
        { get; set; }

        /// <summary>
        /// Gets or sets the XML tags.
        /// </summary>
        /// <value>The XML tags.</value>
        string XmlTags
        { get; set; }

        /// <summary>
        /// Gets or sets the format string.
        /// </summary>
        /// <value>The format string.</value>
        string FormatString
        { get; set; }

        /// <summary>
        /// Gets or sets the name of the resource assembly.
        /// </summary>
        /// <value>The name of the resource assembly.</value>
        string ResourceAssembly
        { get; set; }
        
        /// <summary>
        /// Gets or sets the name of the resource.
        /// </summary>
        /// <value>The name of the resource.</value>
        string ResourceName
        { get; set; }

        /// <summary>
        /// Gets or sets the assembly path.
        /// </summary>
        /// <value>The assembly path.</value>
        string AssemblyPath
        { get; set; }

        /// <summary>
        /// Gets or sets the message options.
        /// </summary>
        /// <value>The message options.</value>
        string MessageOptions
        { get; set;}

        /// <summary>
        /// Gets or sets the configure options.
        /// </summary>
        /// <value>The configure options.</value>
        string ConfigureOptions
        { get; set; }
        
        /// <summary>
        /// True if this <see cref="ILogMessageFormat"/> is a template.
        /// </summary>
        bool Template
        {get; set;}

        /// <summary>
        /// Gets or sets the version.
        /// </summary>
        /// <value>The version.</value>
        int VersionNumber
        {get; set;}

        #endregion
    }
}

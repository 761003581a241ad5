/*
 * Declares the members of a journal message format entry: identity and modification fields, a
 * message type, XML tags, a format string, resource and assembly locations, option strings, a
 * template flag and a version number.
 */
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System;

namespace TORLEVO.Enterprise.Common.Journal
{
    public interface ILogMessageFormat
    {
        /// <summary>
        /// ObjectID and ClassType are get-only here, so code using this interface can read but
        /// never assign them; every other member is settable.
        /// </summary>
        int ObjectID { get; }
        Type ClassType { get; }
        int OptionID { get; set; }
        string Description { get; set; }
        Guid GUID { get; set; }
        DateTime LastModifiedTime { get; set; }
        Boolean Protected { get; set; }
        string MessageType { get; set; }
        string XmlTags { get; set; }
        string FormatString { get; set; }
        string ResourceAssembly { get; set; }
        string ResourceName { get; set; }
        string AssemblyPath { get; set; }
        string MessageOptions { get; set; }
        string ConfigureOptions { get; set; }
        Boolean Template { get; set; }
        int VersionNumber { get; set; }
    }
}

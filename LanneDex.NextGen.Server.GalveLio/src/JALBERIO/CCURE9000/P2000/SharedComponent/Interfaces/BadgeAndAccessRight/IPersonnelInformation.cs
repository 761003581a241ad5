/*
 * A person's key, names, PIN, access flags, security level, event privilege level, trace flag and
 * access rights.
 */
using System;
using System.Collections.Generic;
using LanneDex.CrossFire.Common.Core;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.BadgeAndAccessRight
{
    public interface IPersonnelInformation
    {
        ObjectKey PersonKey { get; }
        string Name { get; }
        string FirstName { get; }
        string LastName { get; }
        DateTime LastUpdatedUTCTime { get; }
        string PIN { get; }
        bool Override { get; }
        bool SpecialAccessA { get; }
        bool SpecialAccessB { get; }
        bool SpecialAccessC { get; }
        bool ExecPrivilege { get; }
        /// <summary>
        /// SecurityLevel uses ClearanceFilterTypes from the security object definitions.
        /// </summary>
        ClearanceFilterTypes SecurityLevel { get; }
        long EventPrivilegeLevel { get; }
        bool Trace { get; }
        /// <summary>
        /// The only settable member, so access rights can be attached after the person is built.
        /// </summary>
        IEnumerable<IAccessRightInformation> AccessRightsInformation { get; set; }
    }
}

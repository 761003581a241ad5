using System;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Common.Core;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.BadgeAndAccessRight
{
    /// <summary>
    /// Person Data structure
    /// </summary>
    internal class PersonnelInformationDataStructure
    {
        /// <summary>
        /// Getter/Setter for PersonnelId
        /// </summary>
        public int PersonId { get; set; }

        /// <summary>
        /// Getter/Setter for SpecialAccessA
        /// </summary>
        public bool SpecialAccessA { get; set; }

        /// <summary>
        /// Getter/Setter for SecurityLevel
        /// </summary>
        public ClearanceFilterTypes SecurityLevel { get; set; }

        /// <summary>
        /// Getter/Setter for EventPrivilegeLevel
        /// </summary>
        public long EventPrivilegeLevel { get; set; }

        /// <summary>
        /// Getter/Setter for ExecPrivilege
        /// </summary>
        public bool ExecPrivilege { get; set; }

        /// <summary>
        /// Getter/Setter for FirstName
        /// </summary>
        public string FirstName { get; set; }

        /// <summary>
        /// Getter/Setter for LastUpdatedUTCTime
        /// </summary>
        public DateTime LastUpdatedUTCTime { get; set; }

        /// <summary>
        /// Getter/Setter for LastName
        /// </summary>
        public string LastName { get; set; }

        /// <summary>
        /// Getter/Setter for Name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Getter/Setter for Override
        /// </summary>
        public bool Override { get; set; }

        /// <summary>
        /// Getter/Setter for PersonKey
        /// </summary>
        public ObjectKey PersonKey { get; set; }

        /// <summary>
        /// Getter/Setter for PIN
        /// </summary>
        public string PIN { get; set; }

        /// <summary>
        /// Getter/Setter for SpecialAccessB
        /// </summary>
        public bool SpecialAccessB { get; set; }

        /// <summary>
        /// Getter/Setter for Trace
        /// </summary>
        public bool Trace { get; set; }

        /// <summary>
        /// Getter/Setter for SpecialAccessC
        /// </summary>
        public bool SpecialAccessC { get; set; }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Server.DataServiceLayer;
using JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.BadgeAndAccessRight;
using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.Common;
using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.Cache;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.BadgeAndAccessRight
{
    /// <summary>
    /// Person NextGen server Cached Object 
    /// </summary>
    internal class PersonnelInformation : IPersonnelInformation
    {
        /// <summary>
        /// SpecialAccessA
        /// </summary>
        public bool SpecialAccessA { get; private set; }

        /// <summary>
        /// SecurityLevel
        /// </summary>
        public ClearanceFilterTypes SecurityLevel { get; private set; }

        /// <summary>
        /// EventPrivilegeLevel
        /// </summary>
        public long EventPrivilegeLevel { get; private set; }

        /// <summary>
        /// All assoiated AccessRight Information 
        /// </summary>
        public IEnumerable<IAccessRightInformation> AccessRightsInformation { get; set; }

        /// <summary>
        /// ExecPrivilege
        /// </summary>
        public bool ExecPrivilege { get; private set; }

        /// <summary>
        /// FirstName
        /// </summary>
        public string FirstName { get; private set; }

        /// <summary>
        /// LastUpdatedUTCTime
        /// </summary>
        public DateTime LastUpdatedUTCTime { get; private set; }

        /// <summary>
        /// Last Name
        /// </summary>
        public string LastName { get; private set; }

        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Override
        /// </summary>
        public bool Override { get; private set; }

        /// <summary>
        /// People object key
        /// </summary>
        public ObjectKey PersonKey { get; private set; }

        /// <summary>
        /// People PIN
        /// </summary>
        public string PIN { get; private set; }

        /// <summary>
        /// SpecialAccessB
        /// </summary>
        public bool SpecialAccessB { get; private set; }

        /// <summary>
        /// Trace
        /// </summary>
        public bool Trace { get; private set; }

        /// <summary>
        /// SpecialAccessC
        /// </summary>
        public bool SpecialAccessC { get; private set; }

        /// <summary>
        /// All assoiated clearance
        /// </summary>
        internal List<ObjectKey> AssignedClearances { get; set; }

        #region For Deep Cloning Person Info
        /// <summary>
        /// This method is to created a deep copy of person object
        /// </summary>
        /// <returns>PersonnelInformation instance</returns>
        internal PersonnelInformation Clone()
        {
            var personInfo = (PersonnelInformation)MemberwiseClone();
            personInfo.AssignedClearances = AssignedClearances.ToList();            
            personInfo.AccessRightsInformation = personInfo.AssignedClearances.Select(AccessRightCacheHelper.GetAccessRightsFromCache);
            return personInfo;
        }

        #endregion

        /// <summary>
        /// _filterCriteria to validate ClearanceBase
        /// </summary>
        private readonly Func<ClearanceBase, bool> _filterCriteria = (clearance) =>
            BadgeAndAccessRightHelper.IsClearanceValid(
            activeDateTime: clearance.ActivationDate,
            expireDateTime: clearance.ExpirationDate,
            useActivationDate: clearance.UseActivationDate,
            useExpirationDate: clearance.UseExpirationDate);

        /// <summary>
        /// This method is to Initialize PersonnelInformation instance
        /// </summary>
        /// <param name="person">instance</param>
        /// <param name="assignedClerancesList">clearance list</param>
        internal PersonnelInformation(PersonnelInformationDataStructure person, List<ObjectKey> assignedClerancesList)
        {
            FirstName = person.FirstName;
            Name = person.Name;
            LastName = person.LastName;
            SpecialAccessA = person.SpecialAccessA;
            LastUpdatedUTCTime = person.LastUpdatedUTCTime;
            PIN = person.PIN;
            PersonKey = person.PersonKey;
            SpecialAccessB = person.SpecialAccessB;
            SpecialAccessC = person.SpecialAccessC;
            EventPrivilegeLevel = person.EventPrivilegeLevel;
            Override = person.Override;
            ExecPrivilege = person.ExecPrivilege;
            Trace = person.Trace;
            SecurityLevel = person.SecurityLevel;
            AssignedClearances = assignedClerancesList;
            AccessRightsInformation = AssignedClearances.Select(AccessRightCacheHelper.GetAccessRightsFromCache);
        }

        /// <summary>
        /// This method is to remove person clearance from person object
        /// </summary>
        /// <param name="objectkey">Clearance object key</param>
        internal void RemovePersonClearances(ObjectKey objectkey)
        {
            this.AssignedClearances.Remove(objectkey);
        }

        /// <summary>
        /// This method is to update persons information stored in cache
        /// </summary>
        /// <param name="personnelObj">Personnel object</param>
        internal void UpdatePersonnel(LanneDex.NextGen.Common.SecurityObjects.Personnel personnelObj)
        {
            FirstName = personnelObj.FirstName;
            Name = personnelObj.Name;
            LastName = personnelObj.LastName;
            SpecialAccessA = personnelObj.AlternateShunt;
            LastUpdatedUTCTime = personnelObj.LastModifiedTime;
            PIN = personnelObj.DecodedPIN.ToString();
            PersonKey = personnelObj.ObjectKey;
            SpecialAccessB = personnelObj.Logical2;
            SpecialAccessC = personnelObj.Logical3;
            EventPrivilegeLevel = personnelObj.Int1;
            Override = personnelObj.Logical1;
            ExecPrivilege = personnelObj.APBEvent;
            Trace = personnelObj.Noticed;
            SecurityLevel = personnelObj.ClearanceFilter;
        }
       
        /// <summary>
        /// This method is to add person clearance from person object
        /// </summary>
        /// <param name="accessObjectkey">person object key</param>
        internal void AddPersonnelClearance(ObjectKey accessObjectkey)
        {
            this.AssignedClearances.TryAdd(accessObjectkey);
        }

        /// <summary>
        /// This method is to add person clearance from person object
        /// </summary>
        /// <param name="accessObjectkey">List of person object key</param>
        internal void AddPersonnelClearance(List<ObjectKey> accessObjectkey)
        {
            foreach (var accessObj in accessObjectkey)
            {
                this.AddPersonnelClearance(accessObj);
            }
        }
    }
}

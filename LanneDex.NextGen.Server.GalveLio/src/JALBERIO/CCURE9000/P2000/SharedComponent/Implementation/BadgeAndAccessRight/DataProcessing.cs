/*
 * Turns rows returned by personnel, credential, clearance and clearance-item queries into the
 * badge and access-right data structures, filling null columns with fixed defaults. Clearance rows
 * that fail `BadgeAndAccessRightHelper.IsClearanceValid` are dropped by returning null, so callers
 * must skip nulls. Helpers then gather the controller keys reachable through a badge's or
 * clearance's details, compare cached and database timestamps to the second, and split a result
 * count into numbered page ranges. The bounds and the PIN length are fixed once, when the type is
 * first used.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using LanneDex.CrossFire.Common.Core;
using JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces;
using JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.BadgeAndAccessRight;
using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.Common;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using CCUREIDBadgeData;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.BadgeAndAccessRight
{
    internal static class DataProcessing
    {
        /// <summary>
        /// Default used for a missing clearance expiration date; `MinActiveDate` below stands in
        /// for missing activation and last-modified times.
        /// </summary>
        private static readonly DateTime MaxExpireDate;

        private static readonly DateTime MinActiveDate;

        private static readonly int PinLength;

        /// <summary>
        /// The PIN length is read once, at type initialization, so a later change to the system
        /// variable is not seen by `DecodePin` while the process runs.
        /// </summary>
        static DataProcessing()
        {
            MaxExpireDate = new DateTime(2037, 12, 31, 23, 59, 59);
            MinActiveDate = new DateTime(1970, 1, 1, 0, 0, 1);
            PinLength = CCureSystemVariables.GetSystemVariableInt("Personnel", "PINLength");
        }

        /// <summary>
        /// This method is used to de-crypt pin into number
        /// </summary>
        /// <param name="value">Pin</param>
        /// <param name="personId">PersonId</param>
        /// <returns>Pin number</returns>
        internal static int DecodePin(int value, int personId)
        {
            // The person id goes first and the stored value second, the reverse of this method's
            // own parameter order, together with the cached `PinLength`.
            return LanneDex.NextGen.Common.SecurityObjectDefinitions.SecurityObjectUtilities.decodePIN(personId, value, PinLength, true);
        }

        /// <summary>
        /// This method is to build data structure for personnel information
        /// </summary>
        /// <param name="personnelRow">personnel stored proc result</param>
        /// <returns>data structure instance</returns>
        public static PersonnelInformationDataStructure PersonnelInformationDataProcess(DataRow personnelRow)
        {
            // `Field<T>` with a non-nullable T fails on a DB null, so only LastModifiedTime and
            // Logical1–3 are read as nullable and defaulted, to `MinActiveDate` and false. PIN is
            // the raw stored number as text, not passed through `DecodePin`.
            var personnel = new PersonnelInformationDataStructure
            {
                PersonId = personnelRow.Field<int>("ObjectID"),
                SpecialAccessA = personnelRow.Field<bool>("AlternateShunt"),
                SecurityLevel = personnelRow.Field<ClearanceFilterTypes>("ClearanceFilter"),
                EventPrivilegeLevel = personnelRow.Field<long>("Int1"),
                ExecPrivilege = personnelRow.Field<bool>("APBEvent"),
                FirstName = personnelRow.Field<string>("FirstName"),
                LastUpdatedUTCTime = personnelRow.Field<DateTime?>("LastModifiedTime") ?? MinActiveDate,
                LastName = personnelRow.Field<string>("LastName"),
                Name = personnelRow.Field<string>("Name"),
                Override = personnelRow.Field<bool?>("Logical1") ?? false,
                PersonKey = new ObjectKey(typeof(Personnel), personnelRow.Field<int>("ObjectID")),
                PIN = personnelRow.Field<int>("PIN").ToString(),
                SpecialAccessB = personnelRow.Field<bool?>("Logical2") ?? false,
                Trace = personnelRow.Field<bool>("Noticed"),
                SpecialAccessC = personnelRow.Field<bool?>("Logical3") ?? false
            };
            // The GUID is set on the key after construction because the `ObjectKey` constructor
            // used here takes only a type and id.
            personnel.PersonKey.Guid = personnelRow.Field<Guid>("GUID");
            return personnel;
        }

        /// <summary>
        /// This method is to build data structure for Credential information
        /// </summary>
        /// <param name="credentialRow">Credential stored proc result</param>
        /// <returns>Credential data structure instance</returns>
        public static BadgeInformationDataStructure BadgeInformationDataProcess(DataRow credentialRow)
        {
            // A null BadgeLayoutId leaves `BadgeLayoutKey` null. The column is read again as
            // non-nullable int only after `HasValue` has confirmed it is present.
            var badgeLayoutID = credentialRow.Field<int?>("BadgeLayoutId");
            ObjectKey badegLayoutKey = null;
            if (badgeLayoutID.HasValue)
            {
                badegLayoutKey = new ObjectKey(typeof(BadgeLayout), credentialRow.Field<int>("BadgeLayoutId"));
            }

            var credential = new BadgeInformationDataStructure
            {
                BadgeObjectKey = new ObjectKey(typeof(Credential), credentialRow.Field<int>("ObjectID")),
                BadgeNumber = credentialRow.Field<decimal>("CardNumber"),
                FacilityCode = credentialRow.Field<long>("FacilityCode"),
                ActivationTime = credentialRow.Field<DateTime>("ActivationDateTime"),
                ExpirationTime = credentialRow.Field<DateTime>("ExpirationDateTime"),
                BadgeGuid = credentialRow.Field<Guid>("GUID"),
                BadgeLayoutKey = badegLayoutKey,
                CHUID = credentialRow.Field<string>("CHUID"),
                CHUIDObjectKey = new ObjectKey(typeof(CHUIDFormat), credentialRow.Field<int>("CHUIDFormatID")),
                Disabled = credentialRow.Field<bool>("Disabled"),
                LastUpdateUTCTime = credentialRow.Field<DateTime?>("LastModifiedTime") ?? MinActiveDate,
                IssueCode = credentialRow.Field<int>("IssueCode"),
                PersonnelID = credentialRow.Field<int>("PersonnelID")
            };
            return credential;
        }       

        /// <summary>
        /// This method is to build data structure for Clearance information
        /// </summary>
        /// <param name="accessRightRow">Clearance stored proc result</param>
        /// <param name="classtype">Class type</param>
        /// <returns>Clearance data structure instance</returns>
        public static AccessRightInformationDataStructure ClearanceDataProcessing(DataRow accessRightRow, Type classtype)
        {
            // Missing dates become the widest range, `MinActiveDate` to `MaxExpireDate`, before
            // validation, and the same defaulted values are stored in `ActivateOn` and `ExpireOn`.
            var activationDate = accessRightRow.Field<DateTime?>("ActivationDate") ?? MinActiveDate;
            var expirationDate = accessRightRow.Field<DateTime?>("ExpirationDate") ?? MaxExpireDate;
            var useActivationDate = accessRightRow.Field<bool>("UseActivationDate");
            var useExpirationDate = accessRightRow.Field<bool>("UseExpirationDate");

            // Invalid clearances give null instead of a structure.
            if (!BadgeAndAccessRightHelper.IsClearanceValid(
                activeDateTime: activationDate,
                expireDateTime: expirationDate,
                useActivationDate: useActivationDate,
                useExpirationDate: useExpirationDate))
            {
                return null;
            }

            // The key type comes from `classtype`, so the same row shape can build keys for
            // different clearance classes. LastModifiedTime is read as non-nullable here, unlike
            // the personnel and credential rows. `IsActive` is computed once, when the row is
            // read.
            return new AccessRightInformationDataStructure()
            {                
                AccessRightObjectKey = new ObjectKey(classtype, accessRightRow.Field<int>("ObjectID")),
                Name = accessRightRow.Field<string>("Name"),
                ActivateOn = activationDate,
                ExpireOn = expirationDate,
                AccessRightGUID = accessRightRow.Field<Guid>("GUID"),
                LastUpdatedUTCTime = accessRightRow.Field<DateTime>("LastModifiedTime"),
                UseActivationDate = useActivationDate,
                UseExpirationDate = useExpirationDate,
                ObjectID = accessRightRow.Field<int>("ObjectID"),
                IsActive = BadgeAndAccessRightHelper.IsClearanceActive(
                    activeDateTime: activationDate,
                    expireDateTime: expirationDate,
                    useActivationDate: useActivationDate,
                    useExpirationDate: useExpirationDate)
            };
        }

        /// <summary>
        /// This method is to build data structure for Clearance detail information
        /// </summary>
        /// <param name="clearanceItem">ClearanceItem stored proc result</param>
        /// <returns>Detail Data structure instance</returns>
        public static List<ClearanceItemDataStructure> ClearanceDetailDataProcessing(DataRow[] clearanceItem)
        {
            // Maps each item row one to one. An empty array gives an empty list.
            return clearanceItem.Select(clearanceItemRow => new ClearanceItemDataStructure
            {
                ClearanceId = clearanceItemRow.Field<int>("ClearanceID"),
                DoorId = clearanceItemRow.Field<int>("DoorID"),
                ScheduleId = clearanceItemRow.Field<int>("ScheduleID")
            }).ToList();
        }

        /// <summary>
        /// Uses local `DateTime.Now`, read afresh in each comparison. Equal dates never count as
        /// expired. In the normal order, a credential not yet active also returns true: activation
        /// tomorrow and expiration next year gives true.
        /// </summary>
        internal static bool IsCredentialExpiredNow(DateTime activationDateTime, DateTime expirationDateTime)
        {
            if (expirationDateTime == activationDateTime)
            {
                return false;
            }
            else if (expirationDateTime > activationDateTime)
            {
                if (expirationDateTime <= DateTime.Now || activationDateTime >= DateTime.Now)
                {
                    return true;
                }
            }
            else
            {
                // With the dates reversed, true only when activation lies in the future and
                // expiration in the past. For example, activation tomorrow and expiration
                // yesterday gives true, while activation yesterday gives false.
                if (activationDateTime > DateTime.Now && expirationDateTime < DateTime.Now)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Collects controller keys across every access right of the badge's person, so a
        /// controller reached through several clearances appears once.
        /// </summary>
        internal static List<ObjectKey> GetAssocaitedControllers(IBadgeInformation badge)
        {
            HashSet<ObjectKey> allControllers = new HashSet<ObjectKey>();
            foreach (IAccessRightInformation accessInfo in badge.Person.AccessRightsInformation)
            {
                foreach (var item in GetAssocaitedControllers(accessInfo))
                {
                    allControllers.Add(item);
                }
            }
            return allControllers.ToList();
        }

        /// <summary>
        /// A `HashSet` removes controllers repeated across the details of one clearance. No details
        /// gives an empty list.
        /// </summary>
        internal static List<ObjectKey> GetAssocaitedControllers(IAccessRightInformation accessRightsInformation)
        {
            HashSet<ObjectKey> allControllers = new HashSet<ObjectKey>();
            foreach (IAccessRightDetails details in accessRightsInformation.Details)
            {
                allControllers.Add(details.ControllerObjectKey);
            }
            return allControllers.ToList();
        }

        /// <summary>
        /// Same result as the badge overload but for a given list, removing duplicates with
        /// `Distinct` after collecting everything.
        /// </summary>
        internal static List<ObjectKey> GetAssocaitedControllers(List<IAccessRightInformation> accessRightsInformation)
        {
            List<ObjectKey> allControllers = new List<ObjectKey>();
            foreach (var accessRightInformation in accessRightsInformation)
            {
                allControllers.AddRange(from x in accessRightInformation.Details select x.ControllerObjectKey);
            }

            return allControllers.Distinct().ToList();
        }

        /// <summary>
        /// Compares year through second only, so milliseconds, ticks and `Kind` are ignored:
        /// 10:15:30.400 and 10:15:30.900 count as equal.
        /// </summary>
        internal static bool AreDateTimeEquals(DateTime cacheDateTime, DateTime dbDateTime)
        {
            if(cacheDateTime.Year != dbDateTime.Year ||
                cacheDateTime.Month != dbDateTime.Month ||
                cacheDateTime.Day != dbDateTime.Day ||
                cacheDateTime.Hour != dbDateTime.Hour ||
                cacheDateTime.Minute != dbDateTime.Minute ||
                cacheDateTime.Second != dbDateTime.Second)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// `pages` is the page size, not the page count. With `totalResult` 25 and `pages` 10 there
        /// are 3 ranges: 1–10, 11–20, 21–30. The last End is not clamped to the total. A
        /// `totalResult` of 0 gives an empty queue, and a `pages` of 0 throws on the decimal
        /// division.
        /// </summary>
        internal static ConcurrentQueue<StartEnd> GetStartEndQueue(int totalResult, int pages)
        {
            var queue = new ConcurrentQueue<StartEnd>();
            StartEnd startEndResult;
            var pagesize = pages;
            var startPage = 1;
            var endPage = pagesize;

            // The decimal cast keeps the fraction so that `Ceiling` counts a partial last page,
            // 2.5 becoming 3.
            var noOfPage = (int)Math.Ceiling((decimal)totalResult / pagesize);
            for (var i = 1; i <= noOfPage; i++)
            {
                startEndResult.Start = startPage;
                startEndResult.End = endPage;
                queue.Enqueue(startEndResult);

                startPage = endPage + 1;
                // Each range starts one past the previous End and ends a full page size later.
                endPage += pagesize;
            }
            return queue;
        }
    }
}

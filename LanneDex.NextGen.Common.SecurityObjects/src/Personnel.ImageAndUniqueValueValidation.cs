/*
 * Validates a Personnel record and its child objects before saving. It covers repeated custom
 * clearances, clearance limits per application server, document and image counts, the single
 * primary portrait, PIN length, unique field values and the operator link. Most methods walk the
 * record's Container of children and change them in place: they mark repeats for deletion, demote
 * extra primaries, fill in blank names and set PrimaryPortrait. When a limit is broken they throw
 * DataServiceObjectValidationException with a resource key and the record's Name. The uniqueness
 * and operator checks query other Personnel rows through ClientServerConnection instead of looking
 * at Container.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using System.Data;
using System.Linq;
using System.Diagnostics;
using TORLEVO.Enterprise.Common.Services;

using LanneDex.NextGen.Common.SecurityObjects.Properties;


namespace LanneDex.NextGen.Common.SecurityObjects
{
    public partial class Personnel : DataServiceObject, IProcessActionable, IActionable, IPersonnel
    {
        #region Validation Methods for Non-Persistence Properties

        /// <summary>
        /// Removes repeated custom clearances. Each live PersonnelCustomClearance in Container is
        /// reduced to a CustClearInfo key, and a later entry whose key equals an earlier one is
        /// marked for deletion, so the first in Container order survives. List.Contains uses
        /// CustClearInfo's Equals to compare keys.
        /// </summary>
        private void ValidateCustomClearances()
        {
            var customClearInfos = new List<CustClearInfo>();
            var secObjClearanceBases = System.Linq.Enumerable.OfType<PersonnelCustomClearance>(base.Container);
            foreach (PersonnelCustomClearance current in secObjClearanceBases)
            {
                // Children already marked for deletion are neither checked nor recorded as keys,
                // so they never cause another entry to be dropped.
                if (current.MarkForDeletion == false)
                {
                    var customClearanceType = string.Empty;
                    var doorIDs = new List<object>();
                    var doorOrGroupId = 0;
                    var floorId = 0;
                    string floorType = "";
                    // Only the first positive id is taken, in the order door, door group,
                    // elevator, elevator group; if none is positive the key holds 0 and an empty
                    // type.
                    if (current.DoorID > 0)
                    {
                        customClearanceType = "DoorID";
                        doorOrGroupId = current.DoorID;
                    }
                    else if (current.DoorGroupID>0)
                    {
                        customClearanceType = "DoorGroupID";
                        doorOrGroupId = current.DoorGroupID;
                    }
                    else if (current.ElevatorID>0)
                    {
                        customClearanceType = "ElevatorID";
                        doorOrGroupId = current.ElevatorID;
                    }
                    else if (current.ElevatorGroupID>0)
                    {
                        customClearanceType = "ElevatorGroupID";
                        doorOrGroupId = current.ElevatorGroupID;
                    }

                    var scheduleId = current.ScheduleID;
                    // floorType stays empty for a single floor and becomes "FloorGroupID" for a
                    // floor group, so a floor and a floor group with the same number give
                    // different keys.
                    if (current.FloorID > 0)
                    {
                      floorId =current.FloorID; 
                    }
                    else if (current.FloorGroupID>0)
                    {
                        floorType += "FloorGroupID";
                        floorId = current.FloorGroupID;
                    }
                    var useActDate =  current.UseActivationDate;
                    var useExpDate = current.UseExpirationDate;
                    var actDate = current.ActivationDate;
                    var expDate = current.ExpirationDate;
                    // The key also carries the schedule and the activation and expiration flags
                    // and dates. Two clearances to the same door that differ only in schedule or
                    // dates therefore produce different keys.
                    var clearInfo = new CustClearInfo(doorOrGroupId, customClearanceType, current.ScheduleID, 
                                                    floorType, floorId, useActDate, useExpDate, actDate, expDate);
                    // If CustClearInfo compares these fields, two live entries with DoorID 7,
                    // schedule 3 and equal date settings give equal keys, and the second one is
                    // marked for deletion.
                    if (customClearInfos.Contains(clearInfo))
                    {
                        current.MarkForDeletion = true;
                    }
                    else
                    {
                        customClearInfos.Add(clearInfo);
                    }
                }
            }
        }

        public void ValidatePersonnelTriggers()
        {
        }
        #endregion

        /// <summary>
        /// Checks every application server with a default partition. For each one, the person's
        /// stored non-custom clearances on that server plus those in global partitions, adjusted by
        /// the new and deleted pairs in Container, must not exceed that server's MaxClearPerPerson
        /// system variable. Otherwise it throws TooManyClearancesOnAppServer.
        /// </summary>
        private void ValidateClearanceCountPerAppServer_V2(int PartitionID, List<PersonnelClearancePairTimed> deletedClearanceList)
        {
            // Only the master application server performs the check; every other server returns at
            // once.
            if (!ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer)
                return;

            // With no child objects there are no pending additions or deletions to count.
            if (Container.Count == 0)
                return;

            Object[] keys = new object[] { ObjectID };
            string whereClause = "PersonnelID = ? AND Custom = 'false'";
            IDataServiceCollection clearanceView = null;
            int numClearancesToGlobal = 0;
            int numClearancesToApp = 0;
            Hashtable appServerClearanceLookupHash = new Hashtable();

            // Seeds a zero count for each server with a positive default partition, so a server
            // holding none of this person's clearances is still checked against its limit.
            foreach (CoreApplicationServer appServer in ApplicationServerClient.Instance.ApplicationServerObjectArray)
            {
                int appServerPartition = appServer.DefaultPartitionId;
                if (appServerPartition > 0 && !appServerClearanceLookupHash.ContainsKey(appServer.ObjectID))
                {
                    appServerClearanceLookupHash[appServer.ObjectID] = 0;
                }
            }

            // A new record has nothing stored yet, so its counts start at zero and come only from
            // Container.
            if (State != ObjectState.New)
            {
                // The view is filtered to this person's non-custom clearances and returns one row
                // per application server with its clearance count.
                using (clearanceView = ClientServerConnection.Instance.FindCollection(typeof(PersonnelClearanceCountView), whereClause, keys) as IDataServiceCollection)
                {
                    if (((clearanceView != null) && (clearanceView.Count > 0)))
                    {
                        foreach (DataRow row in clearanceView.DataTable.Rows)
                        {
                            int appServer = (int)row["AppServerID"];
                            int noOfClearance = (int)row["ClearanceCount"];

                            // The row for the server running this code becomes the global count,
                            // which is later added to every other server's total. Rows for other
                            // servers overwrite their seeded zero, and a server missing from the
                            // seed is added to the table here.
                            if (appServer == ApplicationServerClient.Instance.ApplicationServer.ObjectID)
                            {
                                numClearancesToGlobal = noOfClearance;
                            }
                            else
                            {
                                appServerClearanceLookupHash[appServer] = noOfClearance;
                            }
                        }
                    }
                }
            }

            if (_traceSwitch.TraceWarning)
            {
                foreach (int appid in appServerClearanceLookupHash.Keys)
                {
                    Trace.WriteLine(string.Format("PID: {0}  AppID: {1} -- Count = {2} ---------GlobalCount = {3}", ObjectID, appid, appServerClearanceLookupHash[appid], numClearancesToGlobal));
                }
            }


            // Second pass over Container: only PersonnelClearancePairTimed children adjust the
            // counts.
            foreach (object o in base.Container)
            {
                PersonnelClearancePairTimed clearance = o as PersonnelClearancePairTimed;
                if (clearance != null)
                {
                    int partitionId = 0;
                    // The partition is read only for pairs that are new or marked for deletion. A
                    // saved, unchanged pair leaves partitionId at 0 and changes no count.
                    if (clearance.State == ObjectState.New || clearance.State == ObjectState.MarkedForDeletion)
                    {
                        numClearancesToApp += 1;

                        if (clearance.Clearance != null)
                        {
                            partitionId = clearance.Clearance.PartitionID;
                        }
                    }
                    int appServerId = 0;
                    // A new pair already marked for deletion is NewMarkedForDeletion: it read no
                    // partition above, so it changes no count.
                    if (clearance.MarkForDeletion == true)
                    {
                        if (_traceSwitch.TraceVerbose)
                            Trace.WriteLine(string.Format("deleting clearance : {0} - {1}", clearance.ClearanceID, clearance.ClearanceName));

                        // A partition in the global set changes the shared global count. Otherwise
                        // the count of the server responsible for the partition changes, provided
                        // that server is in the table.
                        if (partitionId > 0)
                        {
                            CoreApplicationServer appServer = ApplicationServerClient.Instance.FindResponsibleApplicationServer(partitionId);
                            appServerId = appServer.ObjectID;
                            if (CoreAppServerPartitions.GlobalPartitions.Contains(partitionId))
                            {
                                numClearancesToGlobal--;
                            }
                            else if (appServerClearanceLookupHash.Contains(appServerId))
                            {
                                appServerClearanceLookupHash[appServerId] = (int)appServerClearanceLookupHash[appServerId] - 1;
                            }
                        }
                    }
                    else if (clearance.State == ObjectState.New)
                    {
                        if (_traceSwitch.TraceVerbose)
                            Trace.WriteLine(string.Format("Adding clearance : {0} - {1}", clearance.ClearanceID, clearance.ClearanceName));

                        // Mirrors the deletion branch but adds one instead of subtracting.
                        if (partitionId > 0)
                        {
                            CoreApplicationServer appServer = ApplicationServerClient.Instance.FindResponsibleApplicationServer(partitionId);
                            appServerId = appServer.ObjectID;
                            if (CoreAppServerPartitions.GlobalPartitions.Contains(partitionId))
                            {
                                numClearancesToGlobal++;
                            }
                            else if (appServerClearanceLookupHash.Contains(appServerId))
                            {
                                appServerClearanceLookupHash[appServerId] = (int)appServerClearanceLookupHash[appServerId] + 1;
                            }
                        }
                    }
                }
            }

            // Example: a server has 3 stored clearances, the global count is 2, and one new pair
            // sits in a non-global partition of that server. Its total is 4 + 2 = 6, and if
            // MaxClearPerPerson for that server is 5, the exception names the person, the server
            // and 5.
            foreach (int appServerID in appServerClearanceLookupHash.Keys)
            {
                int noOfClearances = (int)appServerClearanceLookupHash[appServerID] + numClearancesToGlobal;
                int allowedClearances = MAX_IMAGES_PER_PERSON;

                allowedClearances = CCureSystemVariables.GetSystemVariableInt("Personnel", "MaxClearPerPerson", MAX_IMAGES_PER_PERSON, appServerID);

                if (_traceSwitch.TraceWarning)
                {
                    Trace.WriteLine(string.Format("PID: {0} -- has {1} clearance for appServer {2}:  Allowed: {3}",
                                                    ObjectID, noOfClearances, appServerID, allowedClearances));
                }

                if (noOfClearances > allowedClearances)
                {
                    // The server object is fetched only to put its name into the exception's
                    // message keys.
                    CoreApplicationServer appServer = ClientServerConnection.Instance.FindObject(new ObjectKey(typeof(CoreApplicationServer), appServerID), false) as CoreApplicationServer;
                    object[] key = new object[] { Name, appServer.Name, allowedClearances };
                    DataServiceObjectValidationException validationException = new DataServiceObjectValidationException("TooManyClearancesOnAppServer", typeof(Personnel), key);
                    validationException.ReasonCode = DataServiceLayerExceptionCode.SpecificationServerValidationFailed;
                    throw validationException;
                }
            }
        }

         /// <summary>
         /// Walks Container once to enforce the document limit, name new documents, normalise
         /// portrait images and keep a single primary portrait. It then sets a primary if live
         /// portraits remain but none is primary. Every path that does not throw returns true,
         /// because CorrectPrimaryImage always returns true.
         /// </summary>
         public bool ValidateImages()
        {
            var isSuccess = true;
            var personnelHaveAtLeastOnePrimaryImage = 0;
            int imagesToAdd = 0;
            int imagesThatWillBeDeleted = 0;
            // Live documents and live document pairs count together against this system-variable
            // limit; the call passes 2 alongside the name.
            int allowedDocuments = CCureSystemVariables.GetSystemVariableInt("Personnel", "MaxNumDocumentsPerPersonnelRecord", 2);

            int numberOfDocumentsAdding = 0;//pairs and docs
            int numberOfDocuments = 0; //just docs
            foreach (object obj in Container)
            {
                PersonnelDocument doc = obj as PersonnelDocument;
                PersonnelDocumentPair pair = obj as PersonnelDocumentPair;
                IImages image ;
                if ((pair != null && pair.MarkForDeletion == false) || (doc != null && doc.MarkForDeletion == false))
                {
                    numberOfDocumentsAdding = numberOfDocumentsAdding + 1;

                    if (doc != null)
                    {
                        numberOfDocuments = numberOfDocuments + 1;
                    }

                    // The limit is tested as each live item is counted. With a limit of 2, the
                    // exception is thrown on the third live document or pair, before later
                    // children are processed.
                    if (numberOfDocumentsAdding > allowedDocuments)
                    {
                        object[] keys = new object[] { Name };
                        DataServiceObjectValidationException e = new DataServiceObjectValidationException("InvalidDocumentCount", typeof(Personnel), keys);
                        e.ReasonCode = DataServiceLayerExceptionCode.SpecificationServerValidationFailed;
                        throw e;
                    }
                }
                // An unnamed new document gets the resource prefix, the record's ObjectID and the
                // running document count; for example, record 57's second live document becomes
                // prefix_(57-2). Every other object, including named or saved documents, goes to
                // the image branch, where only IImages objects are changed.
                if (doc != null && doc.State == ObjectState.New && string.IsNullOrWhiteSpace(doc.Name))
                {
                    string name = Resources.PersonnelDocument2;
                    doc.Name = string.Format("{0}_({1}-{2})", name, ObjectID, numberOfDocuments);
                }
                else
                {
                    // Images with an unknown type are treated as portraits from here on.
                    image = obj as IImages;
                    if (image != null && image.ImageType == SecurityObjectDefinitions.ImageType.Unknown)
                        image.ImageType = SecurityObjectDefinitions.ImageType.Portrait;

                    if (image != null && image.ImageType == SecurityObjectDefinitions.ImageType.Portrait)
                    {
                        // Trimming happens before the blank-name test below, so a name made only
                        // of spaces is regenerated.
                        image.Name = image.Name.Trim();
                        if (!image.MarkForDeletion && image.ImageType == SecurityObjectDefinitions.ImageType.Portrait)
                        {
                            // The first live primary portrait in Container order wins and later
                            // ones are demoted, so the primary counter never exceeds 1.
                            if (personnelHaveAtLeastOnePrimaryImage > 0 && image.Primary)
                            {
                                image.Primary = false;
                            }
                            else if (image.Primary)
                            {
                                personnelHaveAtLeastOnePrimaryImage++;
                                // PrimaryPortrait is rebuilt at the fixed size only when the
                                // primary image is new or modified; an unchanged primary leaves it
                                // as it is.
                                if (image.State == ObjectState.New || image.State == ObjectState.Modified)
                                {
                                    int imageSize = image.GetFixedImageSize();
                                    PrimaryPortrait = GetFixedSizeImage(image, imageSize, imageSize);
                                }
                            }

                            if (string.IsNullOrEmpty(image.Name))
                            {
                                // imagesToAdd still holds the number of live portraits before this
                                // one, so the third live portrait with a blank name gets counter
                                // 2.
                                var name = string.Format(ImageFormatPortraitFromBlank, Resources.ImageType_Portrait, ObjectID, imagesToAdd);
                                image.Name = name;
                            }
                            else if (image.Name.IndexOf(Resources.ImageType_Portrait) > -1 &&
                             image.Name.IndexOf("_(") > -1 &&
                             image.Name.IndexOf("-") > (image.Name.IndexOf("_(")) &&
                             image.Name.IndexOf(")") > (image.Name.IndexOf("_(")))
                            {
                                //uses nomenclature standard of image type_(PersonnelID-Counter)
                                //updated to replace this
                                var personID = "(" + ObjectID.ToString();
                                // If the name does not already contain "(" followed by this
                                // record's ObjectID, the id part of the name is swapped for the
                                // current ObjectID.
                                if (!image.Name.Contains(personID))
                                {
                                    // startIndex points at the "(" and endIndex is a length.
                                    // partialName is therefore "(" plus the old id, e.g. "(12" for
                                    // a name ending in "_(12-0)", and Replace swaps every
                                    // occurrence of it.
                                    var startIndex = image.Name.IndexOf("_(") + 1;
                                    var endIndex = (image.Name.IndexOf("-") - startIndex);
                                    var partialName = image.Name.Substring(startIndex, endIndex);
                                    var newPersonID = "_(" + ObjectID.ToString();
                                    image.Name = image.Name.Replace(partialName, newPersonID);
                                }
                            }
                            // Every live portrait counts, primary or not; going past
                            // MAX_IMAGES_PER_PERSON throws InvalidImageCount at that image.
                            imagesToAdd++;
                            if (imagesToAdd > MAX_IMAGES_PER_PERSON)
                            {
                                object[] keys = new object[] { Name };
                                DataServiceObjectValidationException e = new DataServiceObjectValidationException("InvalidImageCount", typeof(Personnel), keys);
                                e.ReasonCode = DataServiceLayerExceptionCode.SpecificationServerValidationFailed;
                                throw e;
                            }
                        }
                        else if (image.Primary)
                        {
                            // A primary portrait being deleted loses its primary flag and clears
                            // PrimaryPortrait. MarkForDeletion is cleared while Primary is changed
                            // and then set again, so the image still ends up deleted.
                            image.MarkForDeletion = false;
                            image.Primary = false;
                            image.MarkForDeletion = true;
                            PrimaryPortrait = null;
                        }

                    }
                }
            }


            //can mkfd all images in a given call, so check that there is at least 1 image still
            if (imagesToAdd == 0)
            {
                isSuccess = true;
            }
            else if (personnelHaveAtLeastOnePrimaryImage == 1)
            {
                isSuccess = true;
            }
            else
            {
                // Reached only when live portraits exist but none kept the primary flag, since the
                // counter can only be 0 or 1.
                isSuccess = CorrectPrimaryImage();
            }
            return isSuccess;
        }
        /// <summary>
        /// Makes the first Images child that is not marked for deletion the primary and builds
        /// PrimaryPortrait from it. success works as a "not yet chosen" flag so that later images
        /// stay untouched. Returns true even when no live image exists.
        /// </summary>
        private bool CorrectPrimaryImage()
        {
            bool success = true;

            foreach (object obj in Container)
            {
                Images image = obj as Images;
                if (image != null)
                {
                    if (image.MarkForDeletion == false)
                    {
                        if (success)
                        {
                            int imageSize = image.GetFixedImageSize();
                            PrimaryPortrait = GetFixedSizeImage(image, imageSize, imageSize);
                            image.Primary = true;
                            success = false;
                        }
                    }

                }
            }

            return true;
        }

        /// <summary>
        /// Rejects negative PINs and PINs with more digits than the PINLength system variable,
        /// which is also stored in _pinLength. Example: with length 4, 12345 has five digits and
        /// fails while 123 passes; an int has no leading zeros, so 0123 is checked as 123.
        /// </summary>
        protected bool ValidateDecodedPIN(int decodedPIN)
        {
            if (decodedPIN < 0)
            {
                return false;
            }

            _pinLength = CCureSystemVariables.GetSystemVariableInt("Personnel", "PINLength", 4, false);
            if (_pinLength < decodedPIN.ToString().Length || decodedPIN < 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// A null or empty value is accepted without a query, so any number of records may leave
        /// Text12 blank; any other value must be unique within the partition.
        /// </summary>
        public bool ValidateText12UniqueValue(string valueToCheck, int objectId, int partitionID)
        {
            if (valueToCheck == null || valueToCheck == "")
            {
                return true;
            }
            else
            {
                return ValidateUniqueValue(valueToCheck, objectId, partitionID, "Text12=? and ObjectID!=? and PartitionID = ?");
            }
        }

        /// <summary>
        /// Same rule as Text12, applied to Text13.
        /// </summary>
        public bool ValidateText13UniqueValue(string valueToCheck, int objectId, int partitionID)
        {
            if (valueToCheck == null || valueToCheck == "")
            {
                return true;
            }
            else
            {
                return ValidateUniqueValue(valueToCheck, objectId, partitionID, "Text13=? and ObjectID!=?  and PartitionID = ?");
            }
        }

        /// <summary>
        /// Unlike the text checks, an empty string fails here, while "0" counts as unset and passes
        /// without a query.
        /// </summary>
        public bool ValidateInt6UniqueValue(string valueToCheck, int objectId, int partitionID)
        {
            if (valueToCheck == string.Empty)
            {
                return false;
            }

            if (valueToCheck == "0")
            {
                return true;
            }
            else
            {
                return ValidateUniqueValue(valueToCheck, objectId, partitionID, "Int6=? and ObjectID!=? and PartitionID = ?");
            }
        }

        /// <summary>
        /// Same rule as the text fields: a blank email passes, and any other value must be unique
        /// within the partition.
        /// </summary>
        public bool ValidateEmailAddressUniqueValue(string valueToCheck, int objectId, int partitionID)
        {
            if (valueToCheck == null || valueToCheck == "")
            {
                return true;
            }
            else
            {
                return ValidateUniqueValue(valueToCheck, objectId, partitionID, "EmailAddress=? and ObjectID!=?  and PartitionID = ?");
            }
        }

        /// <summary>
        /// Returns false when any other Personnel row matches. The clause's three placeholders must
        /// appear in the order value, object id, partition, matching keys. ObjectID!=? excludes the
        /// record itself, so saving a record with its own existing value passes.
        /// </summary>
        public bool ValidateUniqueValue(string valueToCheck, int objectId, int partitionID, string whereClause)
        {
            Object[] keys = new object[] { valueToCheck, objectId, partitionID };
            bool success = true;

            IDataServiceCollection personnel = null;

            using (personnel = ClientServerConnection.Instance.FindCollection(typeof(Personnel), whereClause, keys, null,
                                                                             LanneDex.CrossFire.Common.Core.CollectionOptions.NoObjectCaching) as IDataServiceCollection)
            {
                if ((personnel != null) && (personnel.Count > 0))
                {
                    success = false;
                }
            }

            return success;
        }


        /// <summary>
        /// Links an operator to at most one personnel record. A non-positive id nulls OperatorID
        /// and passes, and any other record already holding the id raises InvalidOperator;
        /// otherwise it returns true.
        /// </summary>
        public bool ValidateOperator(int operatorId, int objectID)
        {
            if (operatorId <= 0)
            {
                SetNull("OperatorID");
                return true;
            }
            object[] keys = new object[] { operatorId, objectID };
            string whereClause = "OperatorID = ? and objectID != ?";
            using (IDataServiceCollection personnel = ClientServerConnection.Instance.FindCollection(typeof(Personnel), whereClause, keys, null,
                                                                        LanneDex.CrossFire.Common.Core.CollectionOptions.NoObjectCaching) as IDataServiceCollection)
            {
                if ((personnel != null) && (personnel.Count > 0))
                {
                    DataServiceObjectValidationException e = new DataServiceObjectValidationException("InvalidOperator", typeof(SecurityObjects.Personnel));
                    throw e;
                }
            }
            return true;
        }

        #region Action Methods

        /// <summary>
        /// When an operator is linked and the system is authorized for multiple servers, the
        /// operator must exist and AppServerReferenceValidationHelper checks it against this
        /// record's PartitionID. A missing operator throws InvalidOperatorNotFound with the id;
        /// without an operator or that authorization, nothing is checked.
        /// </summary>
        void ValidateOperatorPartition()
        {
            if (OperatorID > 0)
            {
                if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
                {
                    CrossFire.Common.Core.ObjectKey operatorKey = new CrossFire.Common.Core.ObjectKey(typeof(CrossFire.Common.Objects.Operator), OperatorID);
                    CrossFire.Common.Objects.Operator co = ClientServerConnection.Instance.FindObject(operatorKey, false) as CrossFire.Common.Objects.Operator;

                    if (co != null)
                    {
                        AppServerReferenceValidationHelper.Instance.ValidateSingleLinkObjectPartition(PartitionID, "Operator", Operator);
                    }
                    else
                    {
                        object[] keys = new object[] { OperatorID };
                        DataServiceObjectValidationException Dx = new DataServiceObjectValidationException("InvalidOperatorNotFound", typeof(SecurityObjects.Personnel), keys);
                        Dx.ReasonCode = DataServiceLayerExceptionCode.SpecificationServerValidationFailed;
                        throw Dx;
                    }
                }
            }
        }
        #endregion
    }
}

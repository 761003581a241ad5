/*
 * Deletes a personnel record and everything that depends on it, and decides how that delete runs.
 * Delete finds related records through ClientServerConnection, marks them for deletion and adds
 * them to Container, so base.Delete removes them with this object. It cancels with
 * OperationCanceled in three cases: a template used by import pairs, a checked-in visitor with no
 * checkout time, or a person named in an approval rule. PerformCustomDelete and
 * DeleteHandlesContainer use one cached configuration switch to choose a server-side
 * stored-procedure cascade. checkChangedProperties tests whether a change set is only a no-op
 * change to one named integer property.
 */
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    public partial class Personnel : DataServiceObject, IProcessActionable, IActionable, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportableEntity, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportable, IPersonnel
    {
        /// <summary>
        /// Works in a fixed order: template guard, guard tour rows, host pairs, visitor visits,
        /// clearances, the Container scan, the approval-rule guard, access requests, and finally
        /// base.Delete. Objects are only marked and queued in Container, so nothing is removed
        /// before base.Delete runs. An exception thrown partway leaves the earlier objects marked
        /// in Container.
        /// </summary>
        protected override void Delete()
        {
            // A template that any ImportTemplatePair still references through TemplateID cannot be
            // deleted. The query uses NoDataLoading because only the count is read.
            if (Template)
            {
                object[] arguments = { ObjectID };
                DataServiceCollection templateImportPairCollection = ClientServerConnection.Instance.FindCollection(typeof(LanneDex.CrossFire.Common.Objects.ImportTemplatePair), "TemplateID = ?", arguments,
                    null, CollectionOptions.TracksChanges | CollectionOptions.NoDataLoading) as DataServiceCollection;

                if ((null != templateImportPairCollection) && (templateImportPairCollection.Count > 0))
                {
                    DataServiceObjectValidationException exception = new DataServiceObjectValidationException("CanNotDeletePersonnelTemplate", typeof(Personnel));
                    exception.ReasonCode = DataServiceLayerExceptionCode.OperationCanceled;

                    throw exception;
                }
            }

            // Guard tour guard rows and schedule rows for this person are queued for deletion with
            // the person, so none of them is left pointing at a deleted PersonnelID.
            if (CanPerformGuardTour)
            {
                object[] arguments = { ObjectID };

                using (DataServiceCollection guardTourGuartdCollection = ClientServerConnection.Instance.FindCollection(typeof(GuardTourGuards), "PersonnelID = ?", arguments) as DataServiceCollection)
                {
                    if (null != guardTourGuartdCollection)
                    {
                        foreach (GuardTourGuards guardTourGuards in guardTourGuartdCollection)
                        {
                            guardTourGuards.MarkForDeletion = true;
                            Container.Add(guardTourGuards);
                        }
                    }
                }

                using (DataServiceCollection guardTourSchacheduleCollection = ClientServerConnection.Instance.FindCollection(typeof(GuardTourScheduling), "PersonnelID = ?", arguments) as DataServiceCollection)
                {
                    if (null != guardTourSchacheduleCollection)
                    {
                        foreach (GuardTourScheduling guardTourScheduling in guardTourSchacheduleCollection)
                        {
                            guardTourScheduling.MarkForDeletion = true;
                            Container.Add(guardTourScheduling);
                        }
                    }
                }
            }

            // Every VisitHostPair naming this person as host is removed. The visits themselves
            // stay.
            if (CanHost)
            {
                object[] arguments = { ObjectID };

                using (DataServiceCollection visitHostPairCollection = ClientServerConnection.Instance.FindCollection(typeof(VisitHostPair), "PersonnelID = ?", arguments) as DataServiceCollection)
                {
                    foreach (VisitHostPair visitHostPair in visitHostPairCollection)
                    {
                        visitHostPair.MarkForDeletion = true;
                        Container.Add(visitHostPair);
                    }
                }
            }

            if (PersonnelTypeID == 4) // Visitor
            {
                // A visitor who is not checked in gets their visit pairs removed. A visit whose
                // only visitor is this person is removed too.
                if (false == CheckedInVisit)
                {
                    // With a stored visit ID, only that visit is handled. For example, visit 12
                    // with just this person's pair gives Count 1, so visit 12 is deleted; with two
                    // visitors, only this person's pair goes.
                    if (CheckedInVisitID > 0)
                    {
                        object[] arguments = { CheckedInVisitID };

                        using (DataServiceCollection visitCollection = ClientServerConnection.Instance.FindCollection(typeof(VisitVisitorPair), "VisitID = ?", arguments) as DataServiceCollection)
                        {
                            if (visitCollection.Count == 1)
                            {
                                // arguments still holds CheckedInVisitID, so "ObjectID = ?" looks
                                // up the visit itself. Template visits are never deleted here.
                                Visit visit = ClientServerConnection.Instance.FindObject(typeof(Visit), "ObjectID = ?", arguments) as Visit;

                                if ((null != visit) && (false == visit.Template))
                                {
                                    visit.MarkForDeletion = true;

                                    if (false == Container.Contains(visit))
                                    {
                                        Container.Add(visit);
                                    }
                                }
                            }

                            // Only this person's pair in the visit is marked. The loop stops at
                            // the first match, so at most one pair is taken.
                            foreach (VisitVisitorPair visitVisitorPair in visitCollection)
                            {
                                if (visitVisitorPair.PersonnelID == this.ObjectID)
                                {
                                    visitVisitorPair.MarkForDeletion = true;

                                    if (false == Container.Contains(visitVisitorPair))
                                    {
                                        Container.Add(visitVisitorPair);
                                    }

                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Without a stored visit ID, every visit this person was ever paired with
                        // is checked in the same way: the pair is always removed, and the visit
                        // too if this was its last visitor.
                        object[] arguments = { ObjectID };

                        using (DataServiceCollection visitCollection = ClientServerConnection.Instance.FindCollection(typeof(VisitVisitorPair), "PersonnelID = ?", arguments) as DataServiceCollection)
                        {
                            foreach (VisitVisitorPair visitVisitorPair in visitCollection)
                            {
                                using (DataServiceCollection visitorPairCollection = ClientServerConnection.Instance.FindCollection(typeof(VisitVisitorPair), "VisitID = ?", new object[] { visitVisitorPair.VisitID }, null, CollectionOptions.NoDataLoading | CollectionOptions.TracksChanges) as DataServiceCollection)
                                {
                                    if (visitorPairCollection.Count == 1)
                                    {
                                        Visit visit = ClientServerConnection.Instance.FindObject(typeof(Visit), "ObjectID = ?", new object[] { visitVisitorPair.VisitID }) as Visit;

                                        if ((null != visit) && (false == visit.Template))
                                        {
                                            visit.MarkForDeletion = true;

                                            if (false == Container.Contains(visit))
                                            {
                                                Container.Add(visit);
                                            }
                                        }
                                    }
                                }

                                visitVisitorPair.MarkForDeletion = true;

                                if (false == Container.Contains(visitVisitorPair))
                                {
                                    Container.Add(visitVisitorPair);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // A visitor who is checked in can be deleted only once their pair in the
                    // current visit has a checkout time.
                    if (CheckedInVisitID > 0)
                    {
                        object[] visitorPairKey = { CheckedInVisitID, this.ObjectID };

                        using (DataServiceCollection visitorPairCollection = ClientServerConnection.Instance.FindCollection(typeof(VisitVisitorPair), "VisitID = ? and PersonnelID = ?", visitorPairKey) as DataServiceCollection)
                        {
                            if (1 == visitorPairCollection.Count)
                            {
                                VisitVisitorPair visitVisitorPair = visitorPairCollection[0] as VisitVisitorPair;

                                if (null != visitVisitorPair)
                                {
                                    // This value equals DateTime.MinValue, so a pair whose
                                    // CheckOutTime was never set makes the delete fail with
                                    // VisitorNotCheckedOut.
                                    DateTime dateTime = new DateTime(1, 1, 1, 0, 0, 0, 0);

                                    if (visitVisitorPair.CheckOutTime == dateTime)
                                    {
                                        DataServiceObjectValidationException exception = new DataServiceObjectValidationException("VisitorNotCheckedOut", typeof(Personnel));
                                        exception.ReasonCode = DataServiceLayerExceptionCode.OperationCanceled;

                                        throw exception;
                                    }
                                    else
                                    {
                                        // The visitor pairs in the loaded visit's Container are
                                        // counted. If this person is the only one, the visit is
                                        // queued for deletion. The pair itself is not queued in
                                        // this branch.
                                        using (Visit visit = ClientServerConnection.Instance.FindObject(CheckedInVisitKey, true) as Visit)
                                        {
                                            int visitorCount = 0;
                                            foreach (DataServiceObject obj in visit.Container)
                                            {
                                                if (obj is VisitVisitorPair)
                                                {
                                                    ++visitorCount;
                                                }
                                            }

                                            if (1 == visitorCount)
                                            {
                                                visit.MarkForDeletion = true;

                                                if (false == Container.Contains(visit))
                                                {
                                                    Container.Add(visit);
                                                }
                                            }
                                        }

                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Both tables collect distinct keys, ClearanceID and CHUID, from the deleted clearance
            // pairs and credentials. Their keys are reported later through
            // DeletedPropertyDictionary.
            Hashtable clearanceHashtable = new Hashtable();
            Hashtable chuidHashtable = new Hashtable();

            LoadContainerImages();

            string whereClause = "PersonnelID = ?";
            object[] arguments1 = { ObjectID };

            using (DataServiceCollection pcpCollection = ClientServerConnection.Instance.FindCollection(typeof(PersonnelClearancePairBase), whereClause, arguments1) as DataServiceCollection)
            {
                if (null != pcpCollection)
                {
                    foreach (PersonnelClearancePairBase personnelClearancePair in pcpCollection)
                    {
                        personnelClearancePair.MarkForDeletion = true;
                        // Every clearance pair for this person is loaded, marked and pointed back
                        // at this object before the Container scan below reads them.
                        personnelClearancePair.Personnel = this;

                        Container.Add(personnelClearancePair);
                    }
                }
            }

            List<CustomClearance> allCustomClearanceList = new List<CustomClearance>();

            // A single pass over Container sorts each entry by type: images, clearance pairs,
            // credentials, action items and custom clearances. Each type is handled differently.
            foreach (object obj in Container)
            {
                Images imge = obj as Images;

                if (null != imge)
                {
                    // Images are cleared and marked only when PrimaryPortrait is set. Otherwise
                    // they are left as they are.
                    if (null != PrimaryPortrait)
                    {
                        imge.Primary = false;
                        imge.MarkForDeletion = true;
                    }
                }
                else
                {
                    PersonnelClearancePairBase pcp = obj as PersonnelClearancePairBase;

                    if (null != pcp)
                    {
                        if ((null != pcp) && pcp.MarkForDeletion)
                        {
                            // Pairs that are already marked get ParentIsDeleted. Only the first
                            // pair for each ClearanceID is kept, so duplicates give one key.
                            pcp.ParentIsDeleted = true;

                            if (false == clearanceHashtable.Contains(pcp.ClearanceID))
                            {
                                clearanceHashtable.Add(pcp.ClearanceID, obj);
                            }
                        }
                    }
                    else
                    {
                        Credential credential = obj as Credential;

                        if (null != credential)
                        {
                            // Credentials are not marked here. Only those already marked for
                            // deletion add their CHUID to the report.
                            if ((null != credential) && credential.MarkForDeletion)
                            {
                                if (false == chuidHashtable.Contains(credential.CHUID))
                                {
                                    chuidHashtable.Add(credential.CHUID, obj);
                                }
                            }
                        }
                        else
                        {
                            PersonnelActionItem actionItem = obj as PersonnelActionItem;

                            if (null != actionItem)
                            {
                                actionItem.MarkForDeletion = true;
                            }
                            else
                            {
                                // Each PersonnelCustomClearance causes its CustomClearance, found
                                // by ClearanceID, to be marked. These are gathered in a list and
                                // added after the loop, so Container does not change while it is
                                // being enumerated.
                                PersonnelCustomClearance pcc = obj as PersonnelCustomClearance;

                                if (null != pcc)
                                {
                                    ObjectKey ck = new ObjectKey(typeof(CustomClearance), pcc.ClearanceID);

                                    using (CustomClearance cc = ClientServerConnection.Instance.FindObject(ck) as CustomClearance)
                                    {
                                        if (null != cc)
                                        {
                                            cc.MarkForDeletion = true;

                                            allCustomClearanceList.Add(cc);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }


            if (clearanceHashtable.Count > 0)
            {
                // Sends only clearance key directly
                ArrayList list = new ArrayList(clearanceHashtable.Keys);

                // For example, pairs with ClearanceIDs 3, 3 and 8 give the list [3, 8] under
                // "Clearances".
                this.DeletedPropertyDictionary["Clearances"] = new PropertyDeletedEventArgs("Clearances", list);
            }

            if (chuidHashtable.Count > 0)
            {
                ArrayList list = new ArrayList(chuidHashtable.Keys);

                // CHUIDs of deleted credentials are reported the same way under "Credentials".
                this.DeletedPropertyDictionary["Credentials"] = new PropertyDeletedEventArgs("Credentials", list);
            }

            // Adding these here, after the scan, keeps the foreach above from seeing a changed
            // Container.
            foreach (CustomClearance cc in allCustomClearanceList)
            {
                Container.Add(cc);
            }

            // The rule-member type is found by name through TypeManager. Any ApprovalRuleMember
            // whose TargetGUID and TargetType match this person cancels the delete, with Name
            // passed to the message.
            Type type = TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.ApprovalRuleMember"];
            CollectionCriteria collectionCriteria = new CollectionCriteria();
            collectionCriteria.CollectionOptions = CollectionOptions.TracksChanges | CollectionOptions.NoContained;
            collectionCriteria.WhereClause = "TargetGUID = ? and TargetType = ?";
            collectionCriteria.Arguments = new object[] { GUID, this.ClassType.FullName };
            collectionCriteria.TypeFullName = type.FullName;

            DataServiceCollection approvalRuleMembersDsc = ClientServerConnection.Instance.FindCollection(collectionCriteria) as DataServiceCollection;

            if (null != approvalRuleMembersDsc && approvalRuleMembersDsc.Count > 0)
            {
                DataServiceException dsEx = new DataServiceException("PersonnelLinkedToApprovalRule", type, new object[] { this.Name });
                dsEx.ReasonCode = DataServiceLayerExceptionCode.OperationCanceled;

                throw dsEx;
            }

            object[] arguments2 = { this.ObjectID };
            // For each access request this person is part of, the pair is always removed. The
            // AccessRequestInfo itself is deleted only when this person is its last member and its
            // state is not Completed.
            using (DataServiceCollection accessRequestInfoPersonnelPairCollection = ClientServerConnection.Instance.FindCollection(typeof(AccessRequestInfoPersonnelPair), "PersonnelID = ?", arguments2) as DataServiceCollection)
            {
                foreach (AccessRequestInfoPersonnelPair accessRequestInfoPersonnelPair in accessRequestInfoPersonnelPairCollection)
                {
                    object[] arguments3 = { accessRequestInfoPersonnelPair.RequestInfoGUID };

                    using (DataServiceCollection pairCollection = ClientServerConnection.Instance.FindCollection(typeof(AccessRequestInfoPersonnelPair), "RequestInfoGUID = ?", arguments3, null, CollectionOptions.NoDataLoading | CollectionOptions.TracksChanges) as DataServiceCollection)
                    {

                        // NoDataLoading is enough here because only the number of pairs for the
                        // request is needed.
                        if (pairCollection.Count == 1)
                        {
                            AccessRequestInfo accessRequestInfo = ClientServerConnection.Instance.FindObject(typeof(AccessRequestInfo), "GUID = ?", arguments3) as AccessRequestInfo;

                            if ((null != accessRequestInfo) && (accessRequestInfo.RequestState != AccessRequestStates.Completed))
                            {
                                accessRequestInfo.MarkForDeletion = true;

                                if (false == Container.Contains(accessRequestInfo))
                                {
                                    Container.Add(accessRequestInfo);
                                }
                            }
                        }
                    }

                    accessRequestInfoPersonnelPair.MarkForDeletion = true;

                    if (false == Container.Contains(accessRequestInfoPersonnelPair))
                    {
                        Container.Add(accessRequestInfoPersonnelPair);
                    }
                }
            }

            // Runs last, so Container already holds every object queued above.
            base.Delete();
        }

        #region Partial Code from Server object

        /// <summary>
        /// The setting is read once and cached in _AllowCustomDelete for the life of the static
        /// field. A missing key or any value other than "0" gives true; for example, "1" or "no"
        /// gives true and "0" gives false. An exception while reading configuration is swallowed
        /// and leaves the default of true.
        /// </summary>
        private static bool AllowCustomDelete
        {
            get
            {
                if (_AllowCustomDelete == null)
                {
                    //Default value
                    _AllowCustomDelete = true;

                    try
                    {
                        string lResult = System.Configuration.ConfigurationManager.AppSettings["AllowCustomDelete"];
                        _AllowCustomDelete = lResult == null || lResult != "0";
                    }
                    catch
                    {
                    }
                }

                return (bool)_AllowCustomDelete;
            }
        }

        /// <summary>
        /// Return codes: -1 means custom delete is switched off or the server sent back no result
        /// object. 0 means the stored procedure reported a negative status, and 1 means success. A
        /// server exception is rethrown only when it has an InnerException; otherwise the status
        /// check decides.
        /// </summary>
        public override int PerformCustomDelete()
        {
            //Check if the customer is allow custom delete
            if (!AllowCustomDelete)
            {
                return -1;
            }

            // The request object carries ObjectID to the server's ExecuteStoredProcedure. The
            // returned OperationResult replaces it, so pcpax.status reflects what the procedure
            // set.
            PersonnelCustomCascadeDelete pcpax = new  PersonnelCustomCascadeDelete(this.ObjectID);
             LanneDex.CrossFire.Common.Core.ServerResult res = ClientServerConnection.Instance.ServiceRequest(
                typeof( LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceEngine).FullName,
                "ExecuteStoredProcedure",
                new object[] { pcpax});
             pcpax = res.OperationResult as PersonnelCustomCascadeDelete;
            if (res.Exception != null && res.Exception.InnerException != null)
            {
                //If we get any Internal Server exception, throw it.

                throw res.Exception.InnerException;
            }

             if (null != pcpax)
             {
                 if (pcpax.status < 0)
                 {
                     //Custom failed - fallback to standard delete
                     return 0;
                 }

                 //Success
                 return 1;
             }

             //Custom delete failed
             return -1;
        }

        /// <summary>
        /// True only while this object is marked for deletion and custom delete is enabled. Both
        /// must hold before the custom delete path is claimed to handle Container.
        /// </summary>
        public override bool DeleteHandlesContainer
        {
            get
            {
                return State == ObjectState.MarkedForDeletion && AllowCustomDelete;
            }
        }
        #endregion

        #region For Collection Bypass Client Merge
        /// <summary>
        /// Returns true when cpd is null, or when the only properties changed are container-only
        /// ones, matched without regard to case. It also returns true when the only other change is
        /// to propname and its integer value has not changed. Any other property, or more than one,
        /// gives false.
        /// </summary>
        private static bool checkChangedProperties(Dictionary<string, PropertyChangedEventArgs> cpd, string propname)
        {
            if (cpd == null)
                return true;

            var properties = cpd.Where(c => !updateOnlyContainerProperties.Contains(c.Key, StringComparer.OrdinalIgnoreCase)).ToArray();
            if (properties.Length != 0)
            {
                if (properties.Length > 1 || string.Compare(properties[0].Key, propname, StringComparison.OrdinalIgnoreCase) != 0)
                    return false;

                PropertyChangedEventArgs pc = properties[0].Value;

                // Values that are not ints become null on both sides, so such a change to propname
                // counts as unchanged.
                int? oldValue = pc.OldValue as int?;
                int? newValue = pc.NewValue as int?;

                if (!oldValue.HasValue && !newValue.HasValue)
                    return true;
                else if (oldValue.HasValue && newValue.HasValue)
                    return newValue.Value == oldValue.Value;
                else if (oldValue.HasValue && oldValue.Value != 0 || newValue.HasValue && newValue.Value != 0)
                    return false;
            }

            return true;

        }
        #endregion

    }
}

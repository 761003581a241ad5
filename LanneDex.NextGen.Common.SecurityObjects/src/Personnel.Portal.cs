/*
 * Validates a Personnel record before it is saved for the visitor-management portal, then may send
 * the person an invitation email. The validation clears the stored password when the email
 * changes, signs the object, checks the email and Windows principal formats, and rejects duplicate
 * host and visitor email addresses by querying other Personnel records. Whether a person counts as
 * a visitor depends on a static list of personnel type IDs flagged CanBeVisitor. That list is
 * built on first use and rebuilt whenever a PersonnelType is created, deleted or changed, and a
 * shared lock object guards it. Invitation failures are traced and swallowed, so only the
 * validation rules can abort the save.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security.Principal;
using System.Text;
using System.Threading;
using System.Diagnostics;
using System.Net.Mail;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Extensions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.LogMessageFormats;
using System.Windows.Forms;
using System.Xml.Serialization;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    public partial class Personnel : DataServiceObject, IPersonnel
    {
        /// <summary>
        /// Rules run in a fixed order and the first one that fails throws a DataServiceException
        /// with ReasonCode ObjectAccessFailed; the message key names the rule that failed. The
        /// invitation step runs only after every rule has passed.
        /// </summary>
        private void ValidateCCurePortal()
        {
            if (State == ObjectState.Modified)
            {
                // Only a modified record whose EmailAddress is among its changed properties loses
                // its stored password; new records keep theirs.
                if (ChangedProperties.Any(chgProp => chgProp.Property == "EmailAddress"))
                {
                    this.StoredPassword = string.Empty;
                }
            }

            // sign the object
            LanneDex.CrossFire.Common.Shared.ISignature signature = new QuickSignature();
            if (signature != null)
            {
                // The signature is computed before the checks below, so an object that then fails
                // validation still carries the new Signature value.
                Signature = signature.Sign(SignatureString);
            }

            // A null or empty email skips both format checks and passes.
            if (EmailAddress != null && EmailAddress.Length > 0)
            {
                // A '?' is reported with its own message key, separate from the general format
                // failure below.
                if (EmailAddress.Contains(@"?"))
                {
                    DataServiceException exception = new DataServiceException(
                        "PersonnelEmailAddressIllegalChars", typeof(Personnel));
                    exception.ReasonCode = DataServiceLayerExceptionCode.ObjectAccessFailed;
                    throw exception;
                }

                if (!Utilities.ValidateEmailAddress(EmailAddress))
                {
                    DataServiceException exception = new DataServiceException(
                        "PersonnelEmailAddressBadFormat", typeof(Personnel));
                    exception.ReasonCode = DataServiceLayerExceptionCode.ObjectAccessFailed;
                    throw exception;
                }
            }

            if (WindowsPrincipal != null && WindowsPrincipal.Length > 0)
            {
                char[] invalidCharArray = new char[14] { '/', '[', ']', ':', ';', '|', '=', ',', '+', '*', '?', '<', '>', '@' };
                // Intersect yields the distinct characters the principal shares with the list, so
                // any count above zero means at least one illegal character.
                var charsIntersect = WindowsPrincipal.Intersect(invalidCharArray);

                if (charsIntersect != null && charsIntersect.Count() > 0)
                {
                    DataServiceException exception = new DataServiceException(
                        "PersonnelWindowsPrincipalIllegalChars", typeof(Personnel));
                    exception.ReasonCode = DataServiceLayerExceptionCode.ObjectAccessFailed;
                    throw exception;
                }

                if (!WindowsPrincipal.Contains(@"\"))
                {
                    DataServiceException exception = new DataServiceException(
                        "PersonnelWindowsPrincipalMissingChars", typeof(Personnel));
                    exception.ReasonCode = DataServiceLayerExceptionCode.ObjectAccessFailed;
                    throw exception;
                }

                char backSlash = '\\';
                var endBackSlashIndex = WindowsPrincipal.LastIndexOf(backSlash);
                var startbackSlashIndex = WindowsPrincipal.IndexOf(backSlash, 0);
                // IndexOf and LastIndexOf return different positions only when two or more
                // backslashes are present. For "A\B\C" they return 1 and 3, so the record is
                // rejected. Adjacent backslashes such as "A\\B" are rejected the same way.
                if (startbackSlashIndex != -1 && endBackSlashIndex != -1 && startbackSlashIndex != endBackSlashIndex)
                {
                    DataServiceException exception = new DataServiceException(
                        "PersonnelWindowsPrincipalHasDoublBackslash", typeof(Personnel));
                    exception.ReasonCode = DataServiceLayerExceptionCode.ObjectAccessFailed;
                    throw exception;
                }
            }

            // Visit host duplication check.
            bool hostDuplicateChecked = false;
            // A new record needs the host check when it has an email or CanHost is set. A modified
            // record needs it only when EmailAddress or CanHost changed, which spares an unchanged
            // record the query.
            if (State == ObjectState.New)
            {
                hostDuplicateChecked = !string.IsNullOrWhiteSpace(EmailAddress) || CanHost;
            }
            else
            {
                hostDuplicateChecked = ChangedProperties.Any(chgProp => chgProp.Property == "EmailAddress")
                    || ChangedProperties.Any(chgProp => chgProp.Property == "CanHost");
            }

            // Check Host duplication checking.
            if (CanHost && hostDuplicateChecked && !string.IsNullOrWhiteSpace(EmailAddress))
            {
                IDataServiceCollection hosts = null;
                // Finds other records (ObjectID differs from this one) with the same email that
                // can host. IgnorePartitions makes the search span all partitions, so host emails
                // must be unique system-wide, unlike the per-partition visitor check below.
                string criteria = "EmailAddress=? and ObjectID!=? and CanHost=1";
                object[] arguments = new object[] { EmailAddress, ObjectID };
                using (hosts = ClientServerConnection.Instance.FindCollection(typeof(Personnel), criteria, arguments, null,
                    CollectionOptions.IgnorePartitions | CollectionOptions.NoChildren) as IDataServiceCollection)
                {
                    if (hosts != null && hosts.Count > 0)
                    {
                        DataServiceException exception = new DataServiceException(
                            "PersonnelEmailAddressHostDuplicate", typeof(Personnel));
                        exception.ReasonCode = DataServiceLayerExceptionCode.ObjectAccessFailed;
                        throw exception;
                    }
                }
            }

            // Visitor duplication check
            // visitor can't have same email address within same partition.
            bool visitorDuplicateChecked = false;

            if (this.State == ObjectState.New)
            {
                // A new record needs the visitor check only when it has an email. A modified one
                // needs it when its type or its email changed, because either can create a new
                // clash.
                visitorDuplicateChecked = !string.IsNullOrWhiteSpace(this.EmailAddress);
            }
            else
            {
                visitorDuplicateChecked = ChangedProperties.Any(chgProp => chgProp.Property == "PersonnelTypeID")
                    || ChangedProperties.Any(chgProp => chgProp.Property == "EmailAddress");
            }

            // check is person can be visitor? if yes then check if visitor has duplicate? if yes then throw exception.
            if (Personnel.DoesPersonnelTypeCanBeVisitor(this.PersonnelTypeID) && visitorDuplicateChecked)
            {
                // The type test runs first and, on its first call, loads the visitor type list.
                // The email test keeps an empty address from reaching the duplicate query.
                if (!string.IsNullOrWhiteSpace(this.EmailAddress)
                    && Personnel.DoesVisitorInPartitionHaveDuplicateEmailAddress(this))
                {
                    DataServiceException exception = new DataServiceException(
                            "PersonnelEmailAddressVisitorDuplicate", typeof(Personnel));
                    exception.ReasonCode = DataServiceLayerExceptionCode.ObjectAccessFailed;
                    throw exception;
                }
            }

            // An invitation needs a recipient address and a configured portal URL system variable;
            // without the URL the email would have no site to point to.
            bool sendEmail = !string.IsNullOrEmpty(EmailAddress);
            bool siteSet = !string.IsNullOrEmpty(SystemVariables.GetSystemVariableString("CCurePortal",
                                                                                        "SysVarURLVisitorMgmtWebsite", ""));

            bool canUsePortal = CanUsePortal();

            bool isNew = State == ObjectState.New && canUsePortal;

            bool changedEmailAddress = canUsePortal && ChangedProperties.Any(chgProp => chgProp.Property == "EmailAddress");

            // True when CanHost, CanApproveRequests or CanSubmitRequests is among the changed
            // properties with a new value of true. If neither of the first two was switched on,
            // the result falls to whether CanSubmitRequests was. For example, CanHost going from
            // false to true gives true, while CanHost going from true to false alone gives false.
            // NewValue is cast to bool, so these properties must carry boolean values.
            bool needsInvitation = !ChangedProperties.Any(chgProp => chgProp.Property == "CanHost" && (bool)chgProp.NewValue) &&
                        !ChangedProperties.Any(chgProp1 => chgProp1.Property == "CanApproveRequests" && (bool)chgProp1.NewValue) ?
                        ChangedProperties.Any(chgProp2 => chgProp2.Property == "CanSubmitRequests" && (bool)chgProp2.NewValue) : true;

            // Sends when a role was newly switched on, when the email changed while the person
            // holds a role, or when a new record holds a role.
            if (sendEmail && siteSet && (needsInvitation || changedEmailAddress || isNew))
            {
                try
                {
                    // Any exception, including missing email configuration, is only traced, so a
                    // failed invitation never blocks saving the record.
                    SendHostEmailInvitation(EmailAddress, WindowsPrincipal);
                }
                catch (Exception ex)
                {
                    Trace.WriteLineIf(_traceSwitch.TraceError, ex.Message);
                }
            }
        }

        /// <summary>
        /// Check does visitor in partition have duplicate email address?
        /// </summary>
        /// <param name="person">Person object</param>
        /// <returns></returns>
        public static bool DoesVisitorInPartitionHaveDuplicateEmailAddress(IPersonnel person)
        {
            // Copying the list to an array under the lock gives the query a stable snapshot while
            // a callback may be rebuilding the list.
            bool isDuplicate = false;
            object[] personTypeIdArray = null;

            lock (_objPersonnelTypeSync)
            {
                if (_staticPersonnelVisitorTypeList != null)
                {
                    personTypeIdArray = _staticPersonnelVisitorTypeList.ToArray();
                }
            }

            var criteria = new CollectionCriteria();
            criteria.TypeFullName = typeof(Personnel).FullName;
            // The IN clause limits matches to personnel types currently flagged as
            // visitor-capable.
            criteria.InStatementInfo = new InStatementInfo(typeof(Personnel).FullName, "PersonnelTypeID", personTypeIdArray);
            criteria.WhereClause = "EmailAddress=? and ObjectID!=? and PartitionID=?";
            // Argument order must match the three '?' placeholders in the where clause: email, the
            // record's own ObjectID (to exclude itself), then partition.
            criteria.Arguments = new object[] { person.EmailAddress, person.ObjectID, person.PartitionID };

            IDataServiceCollection personCollectionWithDuplicateEmail = null;
            // The collection is disposed as soon as its count is read; any record found counts as
            // a duplicate.
            using (personCollectionWithDuplicateEmail = ClientServerConnection.Instance.FindCollection(criteria) as IDataServiceCollection)
            {
                isDuplicate = personCollectionWithDuplicateEmail != null && personCollectionWithDuplicateEmail.Count > 0;
            }

            return isDuplicate;
        }

        /// <summary>
        /// Check if personnel type is allowed to be use as Visitor or not.
        /// </summary>
        /// <param name="personnelTypeID"></param>
        /// <returns></returns>
        public static bool DoesPersonnelTypeCanBeVisitor(int personnelTypeID)
        {
            // Lazy first-call setup creates the lock object and registers callbacks for
            // PersonnelType creation, deletion and change, so the cached list follows later edits.
            // It then fills the list. Later calls only do the lookup.
            if (_staticPersonnelVisitorTypeList == null)
            {
                _objPersonnelTypeSync = new object();
                //register call back on personnelType
                ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectCreatedEventArgs), new string[] { typeof(PersonnelType).FullName }, OnPersonnelTypeChanged);
                ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectDeletedEventArgs), new string[] { typeof(PersonnelType).FullName }, OnPersonnelTypeChanged);
                ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs), new string[] { typeof(PersonnelType).FullName }, OnPersonnelTypeChanged);

                _staticPersonnelVisitorTypeList = new List<object>();
                // put all personnel type into staticPersonnelVisitorTypeList and check does contains personnelTypeID
                PopulatePersonnelVisitorTypeList();
            }

            // List<object>.Contains compares boxed values with Equals, so a match requires the
            // stored IDs to box to the same type as the int argument.
            return _staticPersonnelVisitorTypeList.Contains(personnelTypeID);
        }

        /// <summary>
        /// Populate personnel type those are flagged as CanBeVisitor in personnelVisitorTypelist.
        /// </summary>
        private static void PopulatePersonnelVisitorTypeList()
        {
            // The caller's principal is saved here and restored in the finally block, even if the
            // query throws.
            IPrincipal oldPrincipal = System.Threading.Thread.CurrentPrincipal;

            try
            {
                // For the lookup, the thread principal is a GenericPrincipal built from the
                // process's current Windows identity with no roles, so the query does not run
                // under the principal the calling thread carried.
                System.Threading.Thread.CurrentPrincipal =
                    new System.Security.Principal.GenericPrincipal(System.Security.Principal.WindowsIdentity.GetCurrent(), null);

                // No criteria, so every PersonnelType is loaded and filtered on CanBeVisitor
                // below.
                IDataServiceCollection personnelTypeCollection = ClientServerConnection.Instance.FindCollection(typeof(PersonnelType), null, null)
                    as IDataServiceCollection;

                if (personnelTypeCollection != null && personnelTypeCollection.Count > 0)
                {
                    // IDs are appended without clearing, so callers must start from an empty list:
                    // the first load uses a new list and the callback clears it first.
                    lock (_objPersonnelTypeSync)
                    {
                        foreach (PersonnelType personnelType in personnelTypeCollection)
                        {
                            if (_staticPersonnelVisitorTypeList != null && personnelType != null && personnelType.CanBeVisitor)
                            {
                                _staticPersonnelVisitorTypeList.Add(personnelType.ObjectID);
                            }
                        }
                    }

                    // Finished with the list. Dispose of it.
                    personnelTypeCollection.Dispose();
                }
            }
            finally
            {
                // Restoring here keeps the temporary identity from leaking to later work on this
                // thread.
                System.Threading.Thread.CurrentPrincipal = oldPrincipal;
            }
        }

        /// <summary>
        /// Handle person type callback and retrieve updated visitor allowed personnel type record.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void OnPersonnelTypeChanged(object sender, EventArgs e)
        {
            // The clear and reload both happen under the lock, so a reader taking a snapshot never
            // sees a half-built list. PopulatePersonnelVisitorTypeList takes the same lock again,
            // which works because Monitor locks are reentrant on the same thread.
            lock (_objPersonnelTypeSync)
            {
                if (_staticPersonnelVisitorTypeList != null)
                {
                    _staticPersonnelVisitorTypeList.Clear();
                }
                else
                {
                    _staticPersonnelVisitorTypeList = new List<object>();
                }

                PopulatePersonnelVisitorTypeList();
            }
        }

        /// <summary>
        /// Determines if the person can use the portal role based on the flags passed in
        /// </summary>
        /// <returns></returns>
        private bool CanUsePortal()
        {
            // Returns true when at least one of CanHost, CanSubmitRequests or CanApproveRequests
            // is set, and false only when all three are off.
            bool canUse = true;

            if (!CanHost && !CanSubmitRequests && !CanApproveRequests)
            {
                canUse = false;
            }

            return canUse;
        }

        /// <summary>
        /// Sends an email to the host inviting them to the visitor management portal and provide them
        /// with call to action based on the roles they are able to use
        /// </summary>
        /// <param name="to">The email address to send to</param>
        /// <param name="windowsPrincipal">The windows principal if defined. When an empty or missing string it is excluded from
        /// the resulting email.</param>
        /// <returns></returns>
        private bool SendHostEmailInvitation(string to, string windowsPrincipal)
        {
            // The Email type is resolved by its full name through TypeManager, and its records are
            // fetched with the Clone option.
            Type somType = TypeManager.Instance["LanneDex.CrossFire.Common.Objects.Email"];

            IDataServiceCollection collection = ClientServerConnection.Instance.FindCollection(somType, null, null, null, CollectionOptions.Clone) as IDataServiceCollection;

            // Having no Email record counts as missing configuration: the message is traced and
            // the exception thrown, and ValidateCCurePortal catches it.
            if (collection == null || collection.Count == 0)
            {
                ApplicationException eex = new ApplicationException(
                    String.Format(CultureInfo.CurrentUICulture,
                    LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.EmailInformationNotConfigured));
                eex.Data.Add("EmailException", null);
                Trace.WriteLineIf(_traceSwitch.TraceError, eex.Message);
                throw eex;
            }

            // Only the first Email record is used for the server and sender.
            IEmail somEmailObject = collection[0] as IEmail;

            if (somEmailObject == null)
            {
                return false;
            }

            // An Email record without an SMTP server or a sender gets the same not-configured
            // error as having no record at all.
            if (string.IsNullOrEmpty(somEmailObject.SMTPServer) || string.IsNullOrEmpty(somEmailObject.Sender))
            {
                ApplicationException eex = new ApplicationException(
                    String.Format(CultureInfo.CurrentUICulture,
                    LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.EmailInformationNotConfigured));
                eex.Data.Add("EmailException", null);
                Trace.WriteLineIf(_traceSwitch.TraceError, eex.Message);
                throw eex;
            }

            string server = somEmailObject.SMTPServer;
            string from = somEmailObject.Sender;

            //Get template data from system variables

            string subjectTemplate = SystemVariables.GetSystemVariableString("CCurePortal",
                                        "HostWelcomeEmailSubjectLine", "");

            // An empty or missing subject system variable falls back to the resource subject line.
            if (string.IsNullOrEmpty(subjectTemplate))
            {
                subjectTemplate = Properties.Resources.VisitorManagementEmailSubject;
            }

            string defaultheader = Properties.Resources.VisitorManagementEmailDefaultHeader;
            string defaultfooter = Properties.Resources.VisitorManagementEmailDefaultFooter;

            // A null or empty header or footer variable is replaced by the resource defaults when
            // the body is built.
            string header = SystemVariables.GetSystemVariableString("CCurePortal",
                                "SysVarVisitorMgmtEmailHeader");
            string footer = SystemVariables.GetSystemVariableString("CCurePortal",
                                "SysVarVisitorMgmtEmailFooter");
            StringBuilder body = new StringBuilder();

            if (body == null)
            {
                Trace.WriteLineIf(_traceSwitch.TraceError, "Unable to create StringBuilder object");
                return false;
            }

            if (header != null && header.Length > 0)
            {
                // Blocks are separated by "\n\n\n" in this order: header, a paragraph for each
                // role held, the portal direction line and URL, login instructions, then footer.
                // For example, a host who can also approve and has no principal gets the header,
                // the host paragraph, the approve paragraph, the direction line and URL, the basic
                // instructions with the address, and the footer.
                body.Append(header + "\n\n\n");
            }
            else
            {
                body.Append(defaultheader + "\n\n\n");
            }
            Trace.WriteLineIf(_traceSwitch.TraceInfo, string.Format("Email Header : {0}",body.ToString()));
            // The role paragraphs appear in a fixed order, host, submit, approve, and only for the
            // flags that are set.
            if (CanHost)
            {
                body.Append(Properties.Resources.CanHostEmailInfo + "\n\n\n");
            }

            if (CanSubmitRequests)
            {
                body.Append(Properties.Resources.CanSubmitRequestsEmailInfo + "\n\n\n");
            }

            if (CanApproveRequests)
            {
                body.Append(Properties.Resources.CanApproveRequestsEmailInfo + "\n\n\n");
            }

            body.Append(Properties.Resources.VisitorManagementPortalDirection + "\n");

            // This is the same variable that ValidateCCurePortal required to be non-empty, so when
            // called from there the URL line is normally present.
            string defaultURL = LanneDex.CrossFire.Common.Objects.SystemVariables.GetSystemVariableString("CCurePortal",
                                "SysVarURLVisitorMgmtWebsite");

            if (defaultURL != null && defaultURL.Length > 0)
            {
                body.Append(defaultURL + "\n\n");
            }

            // if windows principal is available then modify email body.
            if (windowsPrincipal != null && windowsPrincipal.Length > 0)
            {
                // The recipient address fills placeholder {0}. With a Windows principal, the extra
                // principal-specific resource text follows on a new line; otherwise the basic text
                // is used.
                body.Append(string.Format(Properties.Resources.VisitorManagementEmailBody, to) + "\n" + Properties.Resources.VisitorManagementEmailBodyWP);
            }
            else
            {
                body.Append(string.Format(Properties.Resources.VisitorManagementEmailBodyBasic, to));
            }

            body.Append("\n\n\n");
            Trace.WriteLineIf(_traceSwitch.TraceInfo, string.Format("Email Header & Body : {0}", body.ToString()));

            if (footer != null && footer.Length > 0 && body != null)
            {
                body.Append(footer + "\n\n\n");
            }
            else if (body != null)
            {
                body.Append(defaultfooter + "\n\n\n");
            }

            Trace.WriteLineIf(_traceSwitch.TraceInfo, string.Format("Email Header & Body & Footer : {0}", body.ToString()));

            // A false result from SendEmail is traced and returned as false; ValidateCCurePortal
            // ignores the return value either way.
            if (!EmailUtility.Instance.SendEmail(from, to, subjectTemplate, body.ToString(), null, true))
            {
                Trace.WriteLineIf(_traceSwitch.TraceError, "Unable to send email...");
                return false;
            }

            Trace.WriteLineIf(_traceSwitch.TraceInfo, "Email sent successfully...");
            return true;
        }
    }
}

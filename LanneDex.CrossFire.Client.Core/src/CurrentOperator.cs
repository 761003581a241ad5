/*
 * Resolves the operator for a Windows principal at construction and answers privilege questions
 * about that operator for client components, objects, message types and manual actions. The
 * constructor runs the login checks, marks the login successful and caches active privileges, then
 * registers HasAnyAccess with PermissionCheck so principals other than the logged-in one can also
 * be checked. Those other principals are resolved through registered locators first, then through
 * a cache of operators built by running a fresh login for that principal. The cache is emptied at
 * most once every ten minutes, lazily, by the checks themselves. Dispose releases the cached
 * privileges only after a successful login.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Security.Principal;
using System.Windows.Forms;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Client.Core.Properties;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Client.Core
{
    public sealed class CurrentOperator : IDisposable
    {
        #region Types
        /// <summary>
        /// Lets other code supply operators for principals that this class would otherwise resolve
        /// by running a full login; a null result means the locator does not know the principal.
        /// </summary>
        public interface IOperatorLocator
        {
            IOperator FindOperator(string principal);
        }
        #endregion
        #region Fields
        /// <summary>
        /// Trace level is taken from the switch named "CurrentOperator" in configuration and gates
        /// the info, warning and error writes below.
        /// </summary>
        private static TraceSwitch _trace = new TraceSwitch("CurrentOperator", "CurrentOperator Trace Switch");
        private IOperator _currentOperator;
        private bool _bSuccessfulLogin;
        private Guid _thisGuid;
        /// <summary>
        /// Locators added at run time; PrivOperator asks them newest first, and access is guarded
        /// by the lock on privOps.
        /// </summary>
        private IList<IOperatorLocator>  _operatorLocators = new List<IOperatorLocator>(10);
        /// <summary>
        /// Operators for principals other than the current one, keyed by the principal text exactly
        /// as passed, so the default ordinal comparer stores principals differing only in case as
        /// separate entries; a null operator is cached as well.
        /// </summary>
        private Dictionary<string, IOperator> privOps = new Dictionary<string, IOperator>();
        private DateTime lastClean = DateTime.Now;
        /// <summary>
        /// Ten minutes; CleanPrivOperators compares the time since lastClean against this.
        /// </summary>
        private TimeSpan cleanInterval = new TimeSpan(0, 10, 0);
        #endregion
       
        #region Consructor

        /// <summary>
        /// The operator's client application GUID and privilege cache are only set up when login
        /// succeeds, and the application GUID is assigned before the privileges are cached.
        /// HasAnyAccess is registered whether or not login succeeded, including for the instances
        /// PrivOperator creates.
        /// </summary>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.Execution)]
        public CurrentOperator(string wp = null)
        {
            Trace.WriteLineIf(_trace.TraceInfo, "CurrentOperator (" + this.GetType().Name + ")", "Constructor");
            _thisGuid = new Guid();
            _thisGuid = Guid.NewGuid();

            if (GetLoginUser(wp))
            {
                _bSuccessfulLogin = true;
                Guid applicationGuid = CallerContext.ActiveApplicationID;

                _currentOperator.CurrentClientApplicationGuid = applicationGuid;
                _currentOperator.CacheActivePrivileges(); 
            }

            PermissionCheck.RegisterHasAnyAccess(HasAnyAccess);
        }
        #endregion
        #region Dynamic Operator loocator
        /// <summary>
        /// A null locator and one already in the list are ignored, so each locator is asked at most
        /// once per lookup.
        /// </summary>
        public void RegisterOperatorLocator(IOperatorLocator locator)
        {
            lock (privOps)
            {
                if (locator != null)
                {
                    if (!_operatorLocators.Contains(locator))
                    {
                        _operatorLocators.Add(locator);
                    }
                }
            }
        }
        
        /// <summary>
        /// Returns false when the locator was never registered.
        /// </summary>
        public bool UnregisterOperatorLocator(IOperatorLocator locator)
        {
            lock (privOps)
            {
                return _operatorLocators.Remove(locator);
            }
        }
        #endregion

        #region Properties
        public bool SuccessFullLogin
        {
            get { return _bSuccessfulLogin; }
        }

        /// <summary>
        /// With no data keys the check uses a class-level key of the component's object class with
        /// int.MinValue as its identifier; otherwise only the first key is used, and it becomes
        /// null if that entry is not an ObjectKey. The component's runtime type name and the
        /// executor's runtime type name serve as component and verb names.
        /// </summary>
        public bool CanExecute(LanneDex.CrossFire.Client.Core.IExecutor executor)
        {
            if (executor == null)
                throw new ArgumentNullException(Resources.OPERATOR_DATA_INVALID);

            ObjectKey objectKey;
            if (executor.ClientComponent.DataObjectKeys.Count.Equals(0))
            {
                objectKey = new ObjectKey(executor.ClientComponent.ObjectClass, int.MinValue);
            }
            else
            {
                objectKey = executor.ClientComponent.DataObjectKeys[0] as ObjectKey;
            }

            return CanDo(executor.ClientComponent.GetType().ToString(), executor.ClientComponent.ComponentType, executor.GetType().ToString(), objectKey);
        }
        
        /// <summary>
        /// Checks the executor's verb against every member of the group and stops at the first
        /// refusal. The component used for the check is looked up from the first member's class
        /// type and reused for all later members.
        /// </summary>
        public bool CanExecuteOnGroup(LanneDex.CrossFire.Client.Core.IExecutor executor, ObjectKey groupKey)
        {
            bool isOk = true;
            IGroup dataObject = ClientServerConnection.Instance.FindObject(groupKey) as IGroup;
            if (groupKey != null)
            {
                IClientComponent clientComponent = null;
                foreach (GroupMember member in dataObject.Container)
                {
                    if (clientComponent == null)
                    {
                        clientComponent = ClientComponentsManager.GetComponent(member.MemberKey.ClassType);
                    }
                    if (!ClientComponentsManager.TheCurrentOperator.CanDo(clientComponent.GetType().ToString(), executor.ClientComponent.ComponentType, executor.GetType().ToString(),
                       member.MemberKey))
                    {
                        isOk = false;
                        break;
                    }
                }
            }
            return isOk;
        }

        /// <summary>
        /// Builds a type-level key from componentType with int.MinValue as its identifier, so the
        /// answer covers the type rather than one object.
        /// </summary>
        public bool CanDo(string componentFullName, string componentType, string componentVerbName)
        {
            ObjectKey objectKey = new ObjectKey(componentType, new object[] { int.MinValue });
            if (objectKey != null)
            {
                return CanDo(componentFullName, componentType, componentVerbName, objectKey);
            }
            return false;
        }

        public bool CanDo(string componentFullName, string componentType, string componentVerbName, ObjectKey objectKey)
        {
            return CanDo(componentFullName, componentType, componentVerbName, objectKey, false);
        }

        /// <summary>
        /// Every key is checked (the &amp;= does not stop early) and all must pass; a null or empty
        /// list yields false rather than true.
        /// </summary>
        public bool CanDo(string componentFullName, string componentType, string componentVerbName, List<ObjectKey> objectKey)
        {
            if (objectKey != null && objectKey.Count > 0)
            {
                bool approved = true;
                foreach (ObjectKey key in objectKey)
                {
                    approved &= CanDo(componentFullName, componentType, componentVerbName, key, false);
                }
                return approved;
            }
            return false;
        }


        /// <summary>
        /// The public parameters come in type, verb order, while the operator's method receives
        /// them as verb, type.
        /// </summary>
        public bool CanDoType(string componentType, string componentVerbName, int partitionID)
        {
            CleanPrivOperators();
            return _currentOperator.CanDoType(componentVerbName, componentType, partitionID);
        }
        /// <summary>
        /// Fixes the component type to "Class" for callers that have no component type.
        /// </summary>
        public bool CanDo(string componentFullName, string componentVerbName, ObjectKey objectKey)
        {
            return CanDo(componentFullName, "Class", componentVerbName, objectKey, false);
        }

        public bool IsReadOnly(string componentFullName, string componentType, ObjectKey objectKey)
        {
            return CanDo(componentFullName, componentType, "LanneDex.CrossFire.Client.ClientComponentsFramework.ReadOnly", objectKey);
        }

        public bool IsNoAccess(string componentFullName, string componentType, ObjectKey objectKey)
        {
            return CanDo(componentFullName, componentType, "LanneDex.CrossFire.Client.ClientComponentsFramework.NoAccess", objectKey);
        }

        /// <summary>
        /// Answers with the NoAccess verb check itself.
        /// </summary>
        public bool CanShow(string componentFullName, string componentType, ObjectKey objectKey)
        {
            return IsNoAccess(componentFullName, componentType, objectKey);
        }

        /// <summary>
        /// When the NoAccess check fails, the item may still appear on a menu if the operator
        /// reports exception objects for that component type name.
        /// </summary>
        public bool CanShowOnMenu(string componentFullName, string componentType, ObjectKey objectKey)
        {
            CleanPrivOperators();
            if (IsNoAccess(componentFullName, componentType, objectKey))
            {
                return true;
            }
            else
            {
                return _currentOperator.DoesTypeHaveExceptionObjects(componentFullName);
            }
        }

        /// <summary>
        /// Tests whether the Operator can see the object.
        /// </summary>
        public bool CanShowObject(ObjectKey objectKey, IObjectFilter filter = null)
        {
            CleanPrivOperators();
            // Requires an operator, a passing NoAccess check for the key, and, when a filter is
            // given, that the filter keeps the key.
            return _currentOperator != null && _currentOperator.IsNoAccess(objectKey) && (filter == null || !filter.IsObjectFilteredOut(objectKey));
        }

        /// <summary>
        /// Unlike the ObjectKey overload, privilege is asked through the operator's object-level
        /// check with the NoAccess verb, and the filter receives a key built from the object by
        /// DataServiceCollection.
        /// </summary>
        public bool CanShowObject(IDataServiceObject dataObject, IObjectFilter filter = null)
        {
            CleanPrivOperators();
            bool approved = false;
            if (_currentOperator != null)
            {
                approved = _currentOperator.CanDoObject("LanneDex.CrossFire.Client.ClientComponentsFramework.NoAccess", dataObject);
                if (approved && filter != null)
                {
                    approved = !filter.IsObjectFilteredOut(DataServiceCollection.BuildObjectKey((dataObject as DataServiceObject), true));
                }
            }
            return approved;
        }

        /// <summary>
        /// Tests whether the Operator can see the object.
        /// </summary>
        public bool CanShowObject(CoreDSO dataObject, IObjectFilter filter = null)
        {
            CleanPrivOperators();
            bool approved = false;
            if (_currentOperator != null)
            {
                // One key, built for filter testing, serves both the privilege check and the
                // filter, so both see the same object identity.
                ObjectKey dataObjectKey = DataUtilities.GetObjectKeyForFilterTest(dataObject);

                approved = _currentOperator.IsNoAccess(dataObjectKey);
                if (approved && filter != null)
                {
                    approved = !filter.IsObjectFilteredOut(dataObjectKey);
                }
            }
            return approved;
        }

        /// <summary>
        /// Same as the three-argument IsReadOnly with the component type fixed to "Class".
        /// </summary>
        public bool IsReadOnly(string componentFullName, ObjectKey objectKey)
        {
            return CanDo(componentFullName, "Class", "LanneDex.CrossFire.Client.ClientComponentsFramework.ReadOnly", objectKey);
        }

        public bool IsNoAccess(string componentFullName, ObjectKey objectKey)
        {
            return CanDo(componentFullName, "Class", "LanneDex.CrossFire.Client.ClientComponentsFramework.NoAccess", objectKey);
        }

        /// <summary>
        /// Tests whether the Operator can view a specific event or alarm message type.
        /// </summary>
        /// <param name="messageType">The nativeEventCode or alarmType keys in the AlarmMessageType or EventMessageType object pertaining to the message whose viewing privileges are being tested</param>
        /// <returns>a value of true indicates that the operator can view the specified message type</returns>
        public bool CanViewMessageType(string messageType)
        {
            // False when no operator is logged in; otherwise the operator's own message-type rule
            // decides.
            CleanPrivOperators();
            if (_currentOperator != null)
            {
                return _currentOperator.CanViewMessageType(messageType);
            }
            return false;
        }

        /// <summary>
        /// Tests whether the Operator can view a task/action
        /// </summary>
        /// <returns>a value of true indicates that the operator can do the manual action</returns>
        public bool CanDoManualActionPriority(int nPriority)
        {
            // Same pattern: no operator means no permission.
            CleanPrivOperators();
            if (_currentOperator != null)
            {
                return _currentOperator.CanDoManualActionPriority(nPriority);
            }
            return false;
        }

        /// <summary>
        /// Tests whether the Operator can perform the verb operation
        /// </summary>
        public bool CanDoObject(string verbName, IDataServiceObject dataObject)
        {
            CleanPrivOperators();
            if (_currentOperator != null)
            {
                return _currentOperator.CanDoObject(verbName, dataObject);
            }
            return false;
        }

        /// <summary>
        /// Type-level check for the class named by the key, as opposed to CanDoObject's check on
        /// one object.
        /// </summary>
        public bool CanDoType(string verbName, ObjectKey key)
        {
            CleanPrivOperators();
            if (_currentOperator != null)
            {
                return _currentOperator.CanDoType(verbName, key);
            }
            return false;
        }

        /// <summary>
        /// retuns the  operator DSO of the current operator
        /// </summary>
        public IOperator DataServiceObject
        {
            get { return _currentOperator; }
        }

        /// <summary>
        /// Reads and writes pass straight to the operator's ActivePartition.
        /// </summary>
        public int ActivePartition
        {
            get { return _currentOperator.ActivePartition; }
            set { _currentOperator.ActivePartition = value; }
        }

        public bool IsPrivilegeActive(ObjectKey key)
        {
            // False when no operator is logged in.
            return _currentOperator?.IsPrivilegeActive(key) ?? false;
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Every public CanDo overload ends here: the operator cache may be purged first, then the
        /// operator decides from the component name, verb and key. Without a logged-in operator the
        /// answer is false.
        /// </summary>
        private bool CanDo(string componentFullName, string componentType, string componentVerbName, ObjectKey objectKey, bool AndOperator = false)
        {
            CleanPrivOperators();
            return _currentOperator != null && _currentOperator.CanDo(componentFullName, componentVerbName, objectKey);
        }

        /// <summary>
        /// Returns true only when an operator was resolved. The principal comes from the argument
        /// or, when that is null or empty, from the client connection; if both are empty it fails
        /// quietly with no message or journal entry. The principal is upper-cased before any
        /// lookup.
        /// </summary>
        private bool GetLoginUser(string WindowsPrincipalName = null)
        {
            if (string.IsNullOrEmpty(WindowsPrincipalName))
            {
                WindowsPrincipalName = ClientServerConnection.Instance.ClientInfo.WindowsPrincipal;
            }
            if (string.IsNullOrEmpty(WindowsPrincipalName))
            {
                return false;
            }
            WindowsPrincipalName = WindowsPrincipalName.ToUpperInvariant();
            ObjectIdentifier operatorIdentifier = null;

            // Principals starting with this tag text go to the authorization service's
            // RetrieveOperator request; the result counts only if it is a PersonAsOperator, and
            // the enabled and privilege checks below are skipped on this path.
            if (WindowsPrincipalName.StartsWith("<AUTH_PACKET TAG=\"\\\\[;:|=+*?\""))
            {
                PersonAsOperator person = ClientServerConnection.Instance.ServiceRequest(typeof(IAuthorizationProvider).FullName, "RetrieveOperator", new object[] { WindowsPrincipalName, null }).OperationResult as PersonAsOperator;
                if (person != null)
                {
                    _currentOperator = person;
                    return true;
                }
                return false;
            }
            else
            {
                operatorIdentifier = CoreAuthorizationProvider.GetObjectIdentifierForOperator(WindowsPrincipalName);
            }
            if (operatorIdentifier == null)
            {
                Trace.WriteLineIf(_trace.TraceWarning, String.Format("OperatorID not found for {0}", WindowsPrincipalName));
                _currentOperator = null;
                return false;
            }

            // Get the complete operator object...
            _currentOperator = ClientServerConnection.Instance.FindObject(new ObjectKey(operatorIdentifier)) as LanneDex.CrossFire.Common.ObjectDefinitions.IOperator;
            // Unknown operator: the user is told, the failure is journalled with the entry
            // assembly's short name, and no operator is kept.
            if (_currentOperator == null)
            {
                string message = string.Format(CultureInfo.CurrentCulture, Resources.OPERATOR_NOT_FOUND_FORMATTED, WindowsPrincipalName);
                Trace.WriteLineIf(_trace.TraceError, message);
                message = string.Format(CultureInfo.CurrentCulture, "{0}\n\n{1}", message, Resources.OPERATOR_NOT_FOUND_COMPLETE_MESSAGE);
                ShowMessageBox(message, Resources.OPERATOR_NOT_FOUND);
                LanneDex.CrossFire.Common.Objects.Operator.JournalLoginFailure(WindowsPrincipalName, AppName, OperatorLoginFailureCauses.OPERATOR_RECORD_NOT_FOUND);
                _currentOperator = null;
                return false;
            }

            // A disabled operator is reported and journalled with its own failure cause; the
            // constructor then leaves the login unmarked.
            if (!_currentOperator.Enabled)
            {
                string message = string.Format(CultureInfo.CurrentCulture, Resources.OPERATOR_NOT_ENABLED_FORMATTED, _currentOperator.Name);
                Trace.WriteLineIf(_trace.TraceError, message);
                message = string.Format(CultureInfo.CurrentCulture, "{0}\n\n{1}", message, Resources.OPERATOR_NOT_ENABLED_COMPLETE_MESSAGE);
                ShowMessageBox(message, Resources.OPERATOR_NOT_ENABLED);
                LanneDex.CrossFire.Common.Objects.Operator.JournalLoginFailure(WindowsPrincipalName, AppName, OperatorLoginFailureCauses.OPERATOR_RECORD_NOT_ENABLED);
                return false;
            }
            bool hasPrivilege = false;
            // At least one OperatorPrivilegePair in the operator's container is required; this
            // case shows a message and traces but writes no journal entry.
            foreach (IDataServiceObject container in _currentOperator.Container)
            {
                if (container is OperatorPrivilegePair)
                {
                    hasPrivilege = true;
                    break;
                }
            }
            if (!hasPrivilege)
            {
                string message = string.Format(CultureInfo.CurrentCulture, Resources.OPERATOR_NO_PRIVILEGE_FORMATTED, _currentOperator.Name);
                ShowMessageBox(message, Resources.OPERATOR_NO_PRIVILEGE);
                Trace.WriteLineIf(_trace.TraceError, message);
                _currentOperator = null;
                return false;
            }

            Trace.WriteLineIf(_trace.TraceInfo, string.Format(CultureInfo.CurrentCulture, "Operator : {0}, Win Account User : {1}", _currentOperator.Name, _currentOperator.WindowsPrincipal));
            return true;
        }

        /// <summary>
        /// Callback registered with PermissionCheck. The item becomes a key in this order: an
        /// ObjectKey as is, a DataServiceObject's key, or for a CoreDSO a key from its identifier
        /// tagged with PartitionID and GUID when present. Anything else falls back to its runtime
        /// Type, which is not an ObjectKey and so reaches the final return.
        /// </summary>
        private bool HasAnyAccess(string principal, string verb, ICoreObject permissionCheckItem)
        {
            object key = permissionCheckItem as ObjectKey;
            if (key == null)
            {
                DataServiceObject dso = permissionCheckItem as DataServiceObject;
                if (dso != null)
                {
                    key = dso.ObjectKey;
                }
                else
                {
                    CoreDSO cdso = permissionCheckItem as CoreDSO;
                    if (cdso != null)
                    {
                        ObjectKey temp = new ObjectKey(cdso.ObjectIdentifier);
                        if (cdso.ContainsKey("PartitionID"))
                        {
                            (temp.Tag).Add("PartitionID", cdso["PartitionID"]);
                        }
                        if (cdso.ContainsKey("GUID"))
                        {
                            (temp.Tag).Add("GUID", cdso["GUID"]);
                        }
                        key = temp;
                    }
                }
                if (key == null)
                {
                    key = permissionCheckItem.GetType();
                }
            }
            if ((key as ObjectKey) != null)
            {
                IOperator op = PrivOperator(principal);
                if (op != null)
                {
                    // For keyed items the answer is the negation of the operator's NoAccess check
                    // on that key.
                    return !op.IsNoAccess(key as ObjectKey);
                }
            }

            // Items without an ObjectKey, and principals with no resolvable operator, answer true,
            // which CheckHasAnyAccess reads as DenyRead applying, so they are denied.
            return true;
        }

        /// <summary>
        /// Lazy purge with no timer: nothing happens until a check runs. For example, with the
        /// ten-minute interval, a call eleven minutes after lastClean clears privOps and resets
        /// lastClean; a call nine minutes after does nothing.
        /// </summary>
        private void CleanPrivOperators()
        {
            if (DateTime.Now - lastClean > cleanInterval)
            {
                lock (privOps)
                {
                    privOps.Clear();
                }
                lastClean = DateTime.Now;
            }
        }

        /// <summary>
        /// The logged-in operator is matched case-insensitively and returned without touching the
        /// cache. Otherwise the locators are asked newest first and the first non-null answer wins;
        /// their answers are not cached.
        /// </summary>
        private LanneDex.CrossFire.Common.ObjectDefinitions.IOperator PrivOperator(string principal)
        {
            CleanPrivOperators();
            if (String.Compare(principal, _currentOperator.WindowsPrincipal, StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                return _currentOperator;
            }
            lock (privOps)
            {
                //test on externally registrated locators
                IOperator op = (from locator in _operatorLocators.Reverse() select locator.FindOperator(principal) into oper where oper != null select oper).FirstOrDefault();
                // On a miss a new CurrentOperator runs the whole login for that principal,
                // including any message boxes and journal entries, and its result is cached even
                // when null. A null entry therefore blocks further attempts until the next purge.
                if (op == null && !privOps.TryGetValue(principal, out op))
                {
                    op = new CurrentOperator(principal)._currentOperator;
                    privOps.Add(principal, op);
                }

                return op;
            }
        }

        private void ShowMessageBox(string message, string caption)
        {
            // Right-to-left cultures get right-aligned, RTL-reading text; otherwise no options are
            // set.
            MessageBoxOptions options = CultureInfo.CurrentCulture.TextInfo.IsRightToLeft ? (MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading) : 0;
            if (System.Windows.Forms.Application.OpenForms.Count > 0)
            {
                try
                {
                    // The first open form is used as owner; if showing with that owner throws, the
                    // message is shown again without an owner.
                    System.Windows.Forms.MessageBox.Show(System.Windows.Forms.Application.OpenForms[0], message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, options);
                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, options);
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, options);
            }
        }

        /// <summary>
        /// Short name used in login-failure journal entries: the text before the first comma of the
        /// entry assembly's full name, then the part after its last dot. For example
        /// "My.Client.Viewer, Version=…" gives "My.Client.Viewer", then "Viewer".
        /// </summary>
        private string AppName
        {
            get
            {
                string appName = System.Reflection.Assembly.GetEntryAssembly().FullName;
                appName = appName.Substring(0, appName.IndexOf(','));
                appName = appName.Substring(appName.LastIndexOf('.') + 1);
                return appName;
            }
        }
        #endregion



        public void Dispose()
        {
            // Privileges are uncached only when the constructor's login succeeded, and the flag is
            // cleared so a second Dispose does nothing.
            if (_currentOperator != null && _bSuccessfulLogin == true)
            {
                _currentOperator.UncacheActivePrivileges();
                _bSuccessfulLogin = false;
            }
            GC.SuppressFinalize(this);
        }
    }
}

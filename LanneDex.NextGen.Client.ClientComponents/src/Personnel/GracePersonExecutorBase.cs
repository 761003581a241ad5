/*
 * Decides when a manual action on selected persons appears on the context menu; construction
 * passes straight to ManualActionExecutor. The entry is hidden on the master application server,
 * when the multi-version check rejects the selection, when the selection is empty or too large, or
 * when any selected key is a Group.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using TORLEVO.Enterprise.Common.Journal;
using LanneDex.NextGen.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.Interfaces;

namespace LanneDex.NextGen.Client.ClientComponents.Personnel
{
    public class GracePersonExecutorBase : ManualActionExecutor
    {
        /// <summary>
        /// Upper bound on the number of selected keys the action accepts. It is static and not
        /// readonly, so changing it affects every instance.
        /// </summary>
        private static int MAX_PERSON_GRACE = 100;

        public GracePersonExecutorBase(String displayName, ICauseListAction action, DateTime startDateTime, DateTime endDateTime, bool separator)
            : base(displayName, action, startDateTime, endDateTime, separator)
        {
        }
       
        #region Overrides for ICommandExecutor

        public override bool ShowOnContextMenu
        {
            get
            {
                if (RouterUtilities.ProxyApplicationServer.IsMasterApplicationServer)
                    return false;

                if (!LanneDex.CrossFire.Common.Shared.MultiVersionEnvironmentHelper.ShowOnContextMenu(this.ClientComponent.DataObjectKeys))
                    return false;

                // The selection size must be from 1 to MAX_PERSON_GRACE inclusive. With 100 keys
                // the Group scan runs; with 101 keys or a null list the entry is hidden.
                if (ClientComponent.DataObjectKeys != null &&
                    ClientComponent.DataObjectKeys.Count > 0 &&
                    ClientComponent.DataObjectKeys.Count <= MAX_PERSON_GRACE)
                {
                    //To disable the action if a group is selected.
                    foreach (ObjectKey key in ClientComponent.DataObjectKeys)
                    {
                        if (key.ClassType == typeof(Group))
                        {
                            return false;
                        }
                    }

                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        #endregion
    }
}

/*
 * Rewrites the selection before deleting. Each selected key that loads as a
 * PersonnelCustomClearance is replaced by a key for its CustomClearance, found through
 * ClearanceID. The framework delete then runs on the rewritten selection. Keys that do not load
 * stay in the selection unchanged.
 */
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Common.Objects;

namespace LanneDex.NextGen.Client.ClientComponents.CustomClearance
{
    public class DeleteExecutor : LanneDex.CrossFire.Client.ClientComponentsFramework.DeleteExecutor
    {
        public override object Execute(EventArgs args)
        {
            IList<ObjectKey> delKeys = new List<ObjectKey>();
            IList<ObjectKey> persKeys = new List<ObjectKey>();
            // Changes to DataObjectKeys are collected in two lists and applied after this loop,
            // since the loop enumerates that same collection.
            foreach (ObjectKey key in ClientComponent.DataObjectKeys)
            {
                using (PersonnelCustomClearance pcc = ClientServerConnection.Instance.FindObject(key) as PersonnelCustomClearance)
                {
                    if (pcc != null)
                    {
                        // Each link adds its own clearance key, so two links to one clearance put
                        // that key in twice.
                        ObjectKey ck = new ObjectKey(typeof(LanneDex.NextGen.Common.SecurityObjects.CustomClearance), pcc.ClearanceID);
                        if (ck != null)
                            persKeys.Add(ck);
                        delKeys.Add(key);
                    }
                }

            }
            // cull keys
            if (delKeys.Count > 0)
                foreach (ObjectKey key in delKeys)
                    ClientComponent.DataObjectKeys.Remove(key);
            // add the clearance ObjectKeys in their place
            if (persKeys.Count > 0)
            {
                foreach (ObjectKey key in persKeys)
                    ClientComponent.DataObjectKeys.Add(key);
            }
            // The base executor sees only the swapped-in clearance keys plus any keys that did not
            // load.
            return base.Execute(args);
        }
    }
}

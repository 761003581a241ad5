/*
 * Fallback selected-object context that reports itself as not defined, treats the object as
 * non-global and edited offline, and routes it to the client's own application server.
 */
using LanneDex.CrossFire.Common.Shared;
using System;
using TORLEVO.Enterprise.Common.Services;

namespace LanneDex.CrossFire.Common.Objects
{
    public class UndefinedSelectedObjectContext : EventArgs, ISelectedObjectContext
    {

        #region ISelectedObjectContext Members

        ObjectSelectionOperation ISelectedObjectContext.SelectionOperation
        {
            get { return ObjectSelectionOperation.EditOfflineOperation; }
        }

        CoreApplicationServer ISelectedObjectContext.ResponsibleApplicationServer
        {
            get { return ApplicationServerClient.Instance.ApplicationServer; }
        }

        CoreApplicationServer ISelectedObjectContext.OwnerApplicationServer
        {
            // Delegates to the responsible server, so owner and responsible server are always the
            // client's current server.
            get { return ((ISelectedObjectContext)this).ResponsibleApplicationServer; }
        }

        bool ISelectedObjectContext.IsObjectGlobal
        {
            get { return false; }
        }

        #endregion

        #region IContext Members

        bool IContext.IsDefined
        {
            get { return false; }
        }

        #endregion
    }
}

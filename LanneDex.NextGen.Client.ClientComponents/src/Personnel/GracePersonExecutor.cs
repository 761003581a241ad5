using System;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.NextGen.Common.Actions;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Client.ClientComponents.Personnel
{
    /// <summary>
    /// Summary description for GracePerson.
    /// </summary>
    public class GracePersonExecutor : GracePersonExecutorBase, IDisposable
    {
        /// <summary>
        /// Initialise the class
        /// </summary> 
        public GracePersonExecutor() : base(Properties.Resources.GracePerson, new Common.Actions.GracePerson(), System.DateTime.Now, System.DateTime.Now, false)
        {
        }

        /// <summary>
        /// Implementation for the Grant function.
        /// </summary>
        /// <param name="args">args passed to the funtion.</param>
        /// <returns>Returns the object.</returns>
        public override object Execute(EventArgs args)
        {
            // The dialog is kept between runs until Dispose clears it or closing it disposes it.
            if (CustomMultipleErrorDialog == null || CustomMultipleErrorDialog.IsDisposed)
            {
                CustomMultipleErrorDialog = new MultipleErrorDialog();
                CustomMultipleErrorDialog.EnableOKButton = false;
                CustomMultipleErrorDialog.EnablePrintButton = false;
                CustomMultipleErrorDialog.EnableEmailButton = false;
                // Every button starts disabled, so the dialog only shows the results of
                // persisting.
                CustomMultipleErrorDialog.EnableCancelButton = false;
            }
            return base.Execute(args);
        }

        /// <summary>
        /// Dispose the messages created when data is persisted.
        /// </summary>
        public void Dispose()
        {
            // After Dispose, the next Execute builds a fresh dialog because the field is null
            // again.
            if (this.CustomMultipleErrorDialog != null)
            {
                this.CustomMultipleErrorDialog.Dispose();
                this.CustomMultipleErrorDialog = null;
            }
        }
    }
}

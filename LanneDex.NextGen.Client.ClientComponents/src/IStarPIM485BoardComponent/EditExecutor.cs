/*
 * An edit command that is kept off the context menu; nothing else is overridden.
 */
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;

namespace LanneDex.NextGen.Client.ClientComponents.IStarPIM485BoardComponent
{
    public class EditExecutor : LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor
    {
        /// <summary>
        /// Always false, so the base edit command's menu entry is hidden.
        /// </summary>
        public override bool ShowOnContextMenu
        {
            get { return false; }
        }
    }
}

/*
 * Adds a context-menu entry that confirms AssaAbloy readers. It is built on ManualActionExecutor
 * with a ConfirmReaderAction, and the current time is passed for both date arguments. The entry
 * appears only if the base class allows it and ReaderExecutorHelper accepts every selected object.
 * For this executor that means enabled readers that are not yet confirmed and whose router is
 * online.
 */
using System;
using System.Drawing;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Common.AssaAbloyObjects;
namespace LanneDex.NextGen.Client.AssaAbloyClient
{
    [Serializable]
    public class ConfirmReaderExecutor : ManualActionExecutor
    {
        public static readonly string MenuID = typeof(ConfirmReaderExecutor).FullName;

        public ConfirmReaderExecutor()
            : base(Properties.Resources.ConfirmVerbDisplayName, new ConfirmReaderAction(), DateTime.Now, DateTime.Now, true)
        {
        }

        public override Icon DisplayIcon
        {
            get { return Properties.Resources.Confirm; }
        }

        public override bool ShowOnContextMenu
        {
            get
            {
                if (!base.ShowOnContextMenu)
                    return false;

                return ReaderExecutorHelper.ShowReaderExecutorOnContextMenu(this.ClientComponent, this);
            }
        }
    }
}

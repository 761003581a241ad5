/*
 * A manual action executor that runs a ResetIPACM action. Its context-menu entry shows only when
 * iStarUltraIPACMBoard is supported in the current version and every selected key is a
 * non-template board of that type.
 */
using System;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.Actions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Client.ClientComponentsFramework;

namespace LanneDex.NextGen.Client.ClientComponents.IStarUltraACMBoard
{
    public class ResetIPACMExecutor : ManualActionExecutor
    {
        /// <summary>
        /// Passes the ResetIndividualIPACM resource as the label, along with a new ResetIPACM
        /// action, DateTime.Now for both time arguments, and true.
        /// </summary>
        public ResetIPACMExecutor()
            : base(Properties.Resources.ResetIndividualIPACM, new ResetIPACM(), DateTime.Now, DateTime.Now, true)
        {
        }

        public override bool ShowOnContextMenu
        {
            get
            {
                // Only when supported and every selected board is a non-template IP-ACM board
                if (DataUtilities.IsSupportedInVersion(typeof(iStarUltraIPACMBoard)))
                {
                    // The loop returns false at the first key that is of another class or has a
                    // true Template tag. If the selection is empty, the result is true. For
                    // example, two boards where one is a template gives false.
                    foreach (LanneDex.CrossFire.Common.Core.ObjectKey key in base.ClientComponent.DataObjectKeys)
                    {
                        if (key.ClassType == typeof(iStarUltraIPACMBoard))
                        {
                            if (key.GetTagProperty<bool>("Template") == false)
                            {
                                continue;
                            }
                            else
                            {
                                return false;
                            }
                        }
						else
						{
							return false;
						}
                    }
                    return true;
                }
                else
                {
                    // The version check has failed, so the selection is never examined.
                    return false;
                }
            }
        }
    }
}

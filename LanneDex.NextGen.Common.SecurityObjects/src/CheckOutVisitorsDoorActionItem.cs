/*
 * Declares CheckOutVisitorsDoorActionItem, a DoorActionItem subclass with no members of its own;
 * its full type name serves as one of the DoorActionTypeRuntimeEnum values, and it carries
 * CanMonitor(false) like its sibling action classes.
 */
using System;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    [ClassDescription(typeof(CheckOutVisitorsDoorActionItem), "CheckOutVisitorsDoorActionItem"), CLSCompliant(false), CanMonitor(false)]
    public class CheckOutVisitorsDoorActionItem : DoorActionItem
    {
    }
}

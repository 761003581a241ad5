/*
 * Declares CheckInVisitorsDoorActionItem, an empty subclass of DoorActionItem that adds no
 * behaviour of its own; its full type name is one of the values DoorActionTypeRuntimeEnum lists,
 * and it is marked CanMonitor(false).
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
    [ClassDescription(typeof(CheckInVisitorsDoorActionItem), "CheckInVisitorsDoorActionItem"), CLSCompliant(false), CanMonitor(false)]
    public class CheckInVisitorsDoorActionItem : DoorActionItem
    {
    }
}

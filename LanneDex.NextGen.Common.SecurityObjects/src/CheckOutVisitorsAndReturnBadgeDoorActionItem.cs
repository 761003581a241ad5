/*
 * Declares CheckOutVisitorsAndReturnBadgeDoorActionItem as an empty DoorActionItem subclass; all
 * behaviour is inherited, and the class matters as a distinct type whose full name
 * DoorActionTypeRuntimeEnum lists as one of its four values.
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
    [ClassDescription(typeof(CheckOutVisitorsAndReturnBadgeDoorActionItem), "CheckOutVisitorsAndReturnBadgeDoorActionItem"), CLSCompliant(false), CanMonitor(false)]
    public class CheckOutVisitorsAndReturnBadgeDoorActionItem : DoorActionItem
    {
    }
}

/*
 * Defines the task request type for access request approvers, adding only one initialization step
 * to its TaskRequest base.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Objects;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    [Guid("12AF5363-0B87-40D4-855B-E20E7E757E23")]
    [ClassDescription(typeof(AccessRequestApproverTask), "AccessRequestApproverTaskDescription")]
    [UserSelectableAttribute(UserSelectableParams.False)]
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
	public class AccessRequestApproverTask : TaskRequest
	{

        protected override void Initialize(bool loadAggregateCollection)
        {
            base.Initialize(loadAggregateCollection);
            // If this has just been created then set the values of the new task
            if (this.State == ObjectState.New)
            {
                // Runs after base initialization and only for new tasks, giving each a
                // TaskProcessorKey of 0 on typeof(Type); loaded tasks keep their stored key.
                TaskProcessorKey = new ObjectKey(typeof(Type), 0);
            }
        }
	}
    
}

/*
 * A TaskRequest whose initialization gives a newly created instance a default processor key: an
 * ObjectKey for typeof(Type) with ID 0.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.NextGen.Common.SecurityObjects
{
	[Guid("5EB13BEC-0368-4852-91DB-BA2BC08A45F0")]
	[ClassDescription(typeof(ReviewerApproverTask), "ReviewerApproverTaskDescription")]
	[UserSelectable(UserSelectableParams.IsAggregateData)]
	[DataContract( Namespace="LanneDex.NextGen.Common.SecurityObjects" )]
	public class ReviewerApproverTask : TaskRequest
	{
		protected override void Initialize(bool loadAggregateCollection)
		{
			base.Initialize(loadAggregateCollection);
			// Only objects in the New state get this default. Objects in any other state keep
			// whatever TaskProcessorKey they already hold.
			if (State == ObjectState.New)
				TaskProcessorKey = new ObjectKey(typeof(Type), 0);
		}
	}
}

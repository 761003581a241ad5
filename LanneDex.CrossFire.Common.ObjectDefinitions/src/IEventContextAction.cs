namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	/// <summary>
	/// The interface definition for the Event Context Action object.
	/// </summary>
	public interface IEventContextAction
	{
		/// <summary>
		/// Gets or sets an EventContext on which the event conteext is based
		/// </summary>
		EventContext EventContext
		{
			// The context that this action runs against; set it before the action runs.
			get;
			set;
		}
	}
}

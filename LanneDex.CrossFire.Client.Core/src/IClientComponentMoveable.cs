namespace LanneDex.CrossFire.Client.Core
{
	/// <summary>
	/// Defines a client component that is moveable within a window. If the 
	/// user control implements this interface, it will be able to detect and 
	/// save the position when they move the window.
	/// </summary>
	public interface IClientComponentMoveable
	{
		/// <summary>
		/// Called by parent form to set the component's initial location.
		/// </summary>
		/// <param name="parentForm"></param>
		/// <param name="xOffset"></param>
		/// <param name="yOffset"></param>
		void OnSetInitialLocation(FormTemplate parentForm, int xOffset, int yOffset);

		/// <summary>
		/// Called by parent form when the move occurs.
		/// </summary>
		/// <param name="ParentForm"></param>
		void OnSaveCurrentLocation(FormTemplate ParentForm);
	}
}

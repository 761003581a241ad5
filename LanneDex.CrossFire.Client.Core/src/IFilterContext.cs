using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ObjectDefinitions;


namespace LanneDex.CrossFire.Client.Core
{
	/// <summary>
	/// Represents a structure that contains filtering criteria for clients.
	/// </summary>
	public interface IFilterContext : IContext
	{
		/// <summary>
		/// Gets the filter.
		/// </summary>
		/// <value>The filter.</value>
		IObjectFilter Filter { get; }

		/// <summary>
		/// Applies the filter.
		/// </summary>
		/// <param name="viewer">The viewer.</param>
		void ApplyFilter(IFilterable viewer);
	}

	/// <summary>
	/// Defines the methods that allow applying a filter to a filtered view collection.
	/// </summary>
	public interface IFilterable
	{
		/// <summary>
		/// Gets or sets the object filter.
		/// </summary>
		/// <value>The object filter.</value>
		IObjectFilter ObjectFilter { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether to show filter editor.
		/// </summary>
		/// <value><c>true</c> if show filter editor; otherwise, <c>false</c>.</value>
		bool ShowFilterEditor { get; set; }
	}
}

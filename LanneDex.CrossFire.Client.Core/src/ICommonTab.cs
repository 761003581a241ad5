using LanneDex.CrossFire.Common.Interfaces;

namespace LanneDex.CrossFire.Client.Core
{
	/// <summary>
	/// Used by common tab class for defining a list of common tabs available.
	/// </summary>
	public interface ICommonTab
	{
		/// <summary>
		/// Gets the title.
		/// </summary>
		/// <value>The title.</value>
		string TabTitle { get; }

		/// <summary>
		/// Gets the tab contents.
		/// </summary>
		/// <value>The tab contents.</value>
		ICrossfireUserControl TabContents { get; }
	}
}

using CalraNia.Sdk.ControlsLib.Common;

namespace CalraNia.Sdk.ControlsLib.Interface
{
	/// <summary>
	/// Extensions to IMediaManager3
	/// </summary>
	public interface IMediaManager4 : IMediaManager3
	{
		/// <summary>
		/// Added on a new interface rather than on IMediaManager3, so existing implementers of the
		/// earlier versions stay unchanged.
		/// </summary>
		MediaResultCode SetMaxAspectError( float maxAspectError );
	}
}

using System.Windows.Controls;

namespace CalraNia.Sdk.ControlsLib.UserControls
{
	/// <summary>
	/// The live streaming control of the earlier renderer, kept as the type that
	/// MediaRendererV2.UnBindAndGetLiveStreamingControl returns; MediaRendererV2 has none to give.
	/// </summary>
	public class LiveStreamingControl : UserControl
	{
	}
}

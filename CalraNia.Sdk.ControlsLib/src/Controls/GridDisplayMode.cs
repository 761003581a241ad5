namespace CalraNia.Sdk.ControlsLib.Controls
{
	/// <summary>
	/// The pane grids of the renderers, each valued by its number of panes (so OnePane - 1 is the
	/// first pane's index).
	/// </summary>
	public enum GridDisplayMode
	{
		OnePane = 1,
		FourPane = 4,
		SixPane = 6,
		NinePane = 9,
		TenPane = 10,
		SixteenPane = 16,
	}
}

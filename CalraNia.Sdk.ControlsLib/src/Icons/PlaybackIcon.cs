using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;

namespace CalraNia.Sdk.ControlsLib.Icons
{
	/// <summary>
	/// A playback toolbar glyph drawn as a filled vector figure, 16 x 16 by default. An icon with modes
	/// hands the figure of its current mode out of Figure and calls Redraw when the mode changes.
	/// </summary>
	public abstract class PlaybackIcon : Shape
	{
		protected PlaybackIcon()
		{
			Width = 16;
			Height = 16;
			Stretch = Stretch.Uniform;
			Fill = Brushes.Black;
		}

		/// <summary>
		/// The figure, in path markup on a 12 x 10 grid.
		/// </summary>
		protected abstract string Figure { get; }

		protected override Geometry DefiningGeometry
		{
			get { return Geometry.Parse(Figure); }
		}

		protected void Redraw()
		{
			InvalidateMeasure();
			InvalidateVisual();
		}
	}
}

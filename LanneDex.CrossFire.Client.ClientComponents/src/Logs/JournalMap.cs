/*
 * Shows a window with an OpenStreetMap map holding a red marker for each labelled location, plus
 * buttons to zoom and re-center. The constructor copies the pairs into a list, configures the map
 * control, adds the markers and sets the first view, then builds the form around the map. The
 * overlay and map control are fields shared by all three steps. The overlay is attached to the
 * control before markers are placed, because the initial framing asks the control to fit that
 * overlay by its id.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TORLEVO.Enterprise.Common.Journal;
using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using LanneDex.CrossFire.Client.ClientComponents.Properties;

namespace LanneDex.CrossFire.Client.ClientComponents.Logs
{
	internal class JournalMap : Form
	{
		readonly List<Tuple<string, Location>> _locationData = new List<Tuple<string, Location>>();
		readonly GMapOverlay _markers = new GMapOverlay("markers");
		readonly GMapControl _gMap = new GMapControl();
		public JournalMap(IEnumerable<Tuple<string, Location>> locationData)
		{
			_locationData = locationData.ToList();

			InitializeGMap(_markers);
			InitializeMarkers(_gMap, _markers);
			InitializeMapForm(_gMap, _markers);
		}

		private void InitializeGMap(GMapOverlay markers)
		{
			// ServerOnly makes map tiles come from the tile server rather than from a local cache.
			GMaps.Instance.Mode = AccessMode.ServerOnly;
			_gMap.MarkersEnabled = true;
			_gMap.MinZoom = 0;
			_gMap.MaxZoom = 19;
			_gMap.DragButton = MouseButtons.Left;
			_gMap.MouseWheelZoomEnabled = true;
			_gMap.CanDragMap = true;
			_gMap.ShowCenter = false;
			_gMap.Dock = DockStyle.Fill;
			// Clicking a marker centers the map on it at zoom 14, the same level used when only
			// one marker is shown.
			_gMap.OnMarkerClick += (item, e) => {
				_gMap.Position = item.Position;
				_gMap.Zoom = 14;
			};
			_gMap.Overlays.Add(markers);
			_gMap.MapProvider = GMapProviders.OpenStreetMap;
		}

		private void InitializeMapForm(GMapControl gMap, GMapOverlay markers)
		{
			Text = String.Empty;
			Size = new Size(1250, 1000);
			ShowIcon = false;
			Text = String.Empty;
			StartPosition = FormStartPosition.CenterScreen;
			var buttonFont = new Font(Font.FontFamily, Font.Size + 10);

			var zoomInButton = new Button
			{
				Text = "+",
				Font = buttonFont,
				Dock = DockStyle.Fill,
				FlatStyle = FlatStyle.Flat
			};
			zoomInButton.Click += (a, b) => { gMap.Zoom += 1; };
			var centerButton = new Button
			{
				Text = "\u25a0",
				Font = buttonFont,
				Dock = DockStyle.Fill,
				FlatStyle = FlatStyle.Flat
			};
			centerButton.Click += (a, b) =>
			{
				// A single marker has no area to fit, so it is centered at the fixed zoom 14
				// instead.
				if (markers.Markers.Count == 1)
				{
					gMap.Position = markers.Markers[0].Position;
					gMap.Zoom = 14;
					return;
				}
				gMap.ZoomAndCenterMarkers(markers.Id);
			};
			var zoomOutButton = new Button
			{
				Text = "—",
				Font = buttonFont,
				Dock = DockStyle.Fill,
				FlatStyle = FlatStyle.Flat
			};
			zoomOutButton.Click += (a, b) => { gMap.Zoom -= 1; };
			var buttonPanel = new TableLayoutPanel
			{
				Dock = DockStyle.Left,
				ColumnCount = 4
			};
			var mainPanel = new TableLayoutPanel
			{
				Dock = DockStyle.Fill,
				RowCount = 2
			};
			buttonPanel.Controls.Add(zoomInButton, 0, 0);
			buttonPanel.Controls.Add(centerButton, 1, 0);
			buttonPanel.Controls.Add(zoomOutButton, 2, 0);
			// Four 50-pixel columns are declared but only three buttons are placed, so the fourth
			// column stays empty.
			buttonPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50));
			buttonPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50));
			buttonPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50));
			buttonPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50));

			mainPanel.Controls.Add(buttonPanel, 0, 0);
			mainPanel.Controls.Add(gMap, 0, 1);
			// Only the button row gets a fixed 50-pixel height, matching the button column width.
			mainPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 50));

			var toolTips = new ToolTip();
			toolTips.SetToolTip(zoomInButton, Resources.ZoomIn);
			toolTips.SetToolTip(centerButton, Resources.Center);
			toolTips.SetToolTip(zoomOutButton, Resources.ZoomOut);

			Controls.Add(mainPanel);
		}

		private void InitializeMarkers(GMapControl gMap, GMapOverlay markers)
		{
			foreach (var line in _locationData)
			{
				// Entries without a location are skipped and get no marker.
				if (line.Item2 == null)
					continue;
				var point = new PointLatLng(line.Item2.Latitude, line.Item2.Longitude);
				GMapMarker marker = new GMarkerGoogle(point, GMarkerGoogleType.red);
				marker.ToolTipText = line.Item1;
				markers.Markers.Add(marker);
				// Both count checks use all entries, including skipped ones. For example, with two
				// entries where one has no location, the single marker is framed by
				// ZoomAndCenterMarkers rather than the fixed zoom.
				if (_locationData.Count == 1)
				{
					gMap.Position = point;
					gMap.Zoom = 14;
				}
			}

			if (_locationData.Count > 1)
			{
				gMap.ZoomAndCenterMarkers(markers.Id);
			}
		}
	}
}

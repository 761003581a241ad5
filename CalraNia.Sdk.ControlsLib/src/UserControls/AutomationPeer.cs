using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using CalraNia.Sdk;
using CalraNia.Sdk.ControlsLib.Schema;
using System.Threading;
using System.Xml.Serialization;
using System.Xml;

namespace CalraNia.Sdk.ControlsLib.UserControls
{
	/// <summary>
	/// MediaPaneAutomationPeer class
	/// </summary>
	public class MediaPaneAutomationPeer : FrameworkElementAutomationPeer
	{
		private bool _isStreaming;
		private bool _isSelected;
		private IVideoPaneDetails3 _paneDetails;

		/// <summary>
		/// <see cref="AutomationPeer"/>
		/// </summary>
		/// <param name="paneId"></param>
		/// <param name="pane"></param>
		/// <param name="parent"></param>
		/// <param name="element"></param>
		/// <param name="details"></param>
		/// <param name="streaming"></param>
		/// <param name="isStreaming"></param>
		public MediaPaneAutomationPeer(int paneId, CalraNia.Sdk.ControlsLib.Schema.Pane pane, Rect parent, MediaRendererV2 element, IVideoPaneDetails3 details, List<int> streaming, bool isStreaming)
			: base(element)
		{
			// PaneId is set before the null check so the automation id and name stay valid even
			// when no pane was supplied.
			PaneId = paneId;

			// With a null pane the peer keeps no details, so PaneDetail returns an empty detail
			// and Box returns an empty rect.
			if (pane == null)
				return;

			VideoControl = element;
			Pane = pane;
			Parent = parent;

			Update(pane, parent, details, streaming, isStreaming);
			LastUpdate = DateTime.UtcNow;
		}

		/// <summary>
		/// PaneId property
		/// </summary>
		public int PaneId { get; private set; }

		/// <summary>
		/// Get Pane Detail property
		/// </summary>
		public AutomationPaneDetail PaneDetail
		{
			get
			{
				// The field is copied to a local once so a concurrent Update cannot swap it
				// between the null check and the reads below.
				var pane = _paneDetails;

				if (pane == null)
					return new AutomationPaneDetail();

				// Built fresh on every read, so callers get a snapshot rather than a live view of
				// the pane.
				AutomationPaneDetail paneDetail = new AutomationPaneDetail()
				{
					CameraName = pane.cameraName,
					RecorderName = pane.recorderName,
					IsVirtualZoom = pane.IsVirtualZoom,
					VirtualOriginX = pane.VirtualOriginX,
					VirtualOriginY = pane.VirtualOriginY,
					VirtualZoom = pane.VirtualZoom,
					DateTimeUtc = MediaRendererV2.FormatMediaKitDateTime(pane.dateTimeUTC),
					DateTimeLocal = MediaRendererV2.FormatMediaKitDateTime(pane.dateTimeLocal),
					TimeZone = pane.timeZone,
					PaneState = pane.paneState,
					IsStreming = _isStreaming,
					IsSelected = _isSelected,
					LastPacketFlags = pane.LastPacketFlags,
					HasAudio = pane.HasAudio,
					AudioState = pane.AudioState,
					AlertType = pane.AlarmType,
					IsDome = pane.IsDome,
					Status = pane.status
				};

				return paneDetail;
			}
		}

		/// <summary>
		/// Box property
		/// </summary>
		public Rect Box
		{
			get
			{
				var pane = _paneDetails;

				if (pane == null)
					return new Rect(0, 0, 0, 0);

				// Pane edges are offsets within Parent, so each is shifted by the parent's origin.
				// With Parent.Left 100 and pane Left 20 and Right 220, the box spans 120 to 320,
				// width 200.
				var left = Parent.Left + pane.Left;
				var right = Parent.Left + pane.Right;
				var top = Parent.Top + pane.Top;
				var bottom = Parent.Top + pane.Bottom;

				return new Rect(left, top, right - left, bottom - top);
			}
		}

		/// <summary>
		/// Center property
		/// </summary>
		public Point Center
		{
			get
			{
				Rect box = Box;
				// This is half the box's width and height, measured from the box's own corner
				// rather than from the screen. A box at 120,50 sized 200 by 100 gives 100,50.
				return new Point((box.Right - box.Left) / 2.0, (box.Bottom - box.Top) / 2.0);
			}
		}

		/// <summary>
		/// Update method
		/// </summary>
		/// <param name="pane"></param>
		/// <param name="parent"></param>
		/// <param name="details"></param>
		/// <param name="streaming"></param>
		/// <param name="isStreaming"></param>
		public void Update(CalraNia.Sdk.ControlsLib.Schema.Pane pane, Rect parent, IVideoPaneDetails3 details, List<int> streaming, bool isStreaming)
		{
			Pane = pane;
			Parent = parent;

			// The same list is read either as the streaming pane ids or as the selected pane ids,
			// depending on isStreaming. Only the matching flag changes and the other keeps its
			// previous value.
			if (isStreaming)
				_isStreaming = streaming != null && streaming.Contains((int)pane.Id);
			else
				_isSelected = streaming != null && streaming.Contains((int)pane.Id);

			// The details are stored after the flags, and LastUpdate is set here too, which resets
			// the one second throttle in the parameterless Update.
			_paneDetails = details;
			LastUpdate = DateTime.UtcNow;
		}

		/// <summary>
		/// Pane property
		/// </summary>
		protected CalraNia.Sdk.ControlsLib.Schema.Pane Pane {  get; private set;  }

		/// <summary>
		/// Parent property
		/// </summary>
		protected Rect Parent { get; private set; }

		/// <summary>
		/// VideoControl property
		/// </summary>
		protected MediaRendererV2 VideoControl { get; private set; }

		/// <summary>
		/// LastUpdate property
		/// </summary>
		protected DateTime LastUpdate { get; private set; }

		private readonly object _updateLock = new object();

		/// <summary>
		/// Method Update
		/// </summary>
		protected void Update()
		{
			// Lock for busy panes so do not easily queue up a lot of work
			lock (_updateLock)
			{
				// Check to ensure the initial update exceeds the threshold to update
				DateTime threshold = DateTime.UtcNow;
				// Refreshes are limited to at most one per second. Reads within that window return
				// the cached details.
				if ((threshold - LastUpdate).TotalSeconds < 1)
					return;

				if (VideoControl == null || VideoControl.Peer == null)
					return;

				// LastUpdate only moves forward when UpdatePanes reports success, so a failed
				// refresh is retried on the next query.
				if (VideoControl.Peer.UpdatePanes())
					LastUpdate = DateTime.UtcNow;
			}
		}


		/// <summary>
		/// GetAutomationIdCore method
		/// </summary>
		/// <returns></returns>
		protected override string GetAutomationIdCore()
		{
			return PaneId.ToString();
		}

		/// <summary>
		/// GetChildrenCore method
		/// </summary>
		/// <returns></returns>
		protected override List<AutomationPeer> GetChildrenCore()
		{
			// Panes are leaves in the automation tree, so the child list is always empty.
			return new List<AutomationPeer>();
		}

		/// <summary>
		/// GetHelpTextCore method
		/// </summary>
		/// <returns></returns>
		protected override string GetHelpTextCore()
		{
			// The pane is refreshed first, then the details are returned as XML through the
			// implicit string conversion. An empty string is returned if serialization fails.
			Update();
			return PaneDetail;
		}

		/// <summary>
		/// GetClickablePointCore method
		/// </summary>
		/// <returns></returns>
		protected override Point GetClickablePointCore()
		{
			return base.GetClickablePointCore();
		}

		/// <summary>
		/// GetBoundingRectangleCore method
		/// </summary>
		/// <returns></returns>
		protected override Rect GetBoundingRectangleCore()
		{
			// The bounds are refreshed before they are reported, so they follow layout changes,
			// but at most once per second.
			Update();
			return Box;
		}

		/// <summary>
		/// GetClassNameCore method
		/// </summary>
		/// <returns></returns>
		protected override string GetClassNameCore()
		{
			// Tests can find panes by this fixed class name.
			return "MediaPane";
		}

		/// <summary>
		/// GetNameCore method
		/// </summary>
		protected override string GetNameCore()
		{
			return "Pane " + PaneId;
		}
	}

	/// <summary>
	/// AutomationPaneDetail class
	/// </summary>
	public class AutomationPaneDetail
	{
		/// <summary>
		/// CameraName field
		/// </summary>
		[DefaultValue("")]
		public string CameraName;

		/// <summary>
		/// RecorderName field 
		/// </summary>
		[DefaultValue("")]
		public string RecorderName;

		/// <summary>
		/// IsVirtualZoom field
		/// </summary>
		[DefaultValue(false)]
		public bool IsVirtualZoom;

		/// <summary>
		/// VirtualOriginX field
		/// </summary>
		[DefaultValue(0.0F)]
		public float VirtualOriginX;

		/// <summary>
		/// VirtualOriginY field
		/// </summary>
		[DefaultValue(0.0F)]
		public float VirtualOriginY;

		/// <summary>
		/// VirtualZoom field
		/// </summary>
		[DefaultValue(0.0F)]
		public float VirtualZoom;

		/// <summary>
		/// IsStreming field
		/// </summary>
		[DefaultValue(false)]
		public bool IsStreming;

		/// <summary>
		/// IsSelected field
		/// </summary>
		[DefaultValue(false)]
		public bool IsSelected;

		/// <summary>
		/// Status field
		/// </summary>
		[DefaultValue(0)]
		public long Status;

		/// <summary>
		/// PaneState field
		/// </summary>
		[DefaultValue(MediaPaneState.NONE)]
		public MediaPaneState PaneState;

		/// <summary>
		/// AlertType field
		/// </summary>
		[DefaultValue(0)]
		public int	AlertType;

		/// <summary>
		/// AudioState field
		/// </summary>
		[DefaultValue(MediaPaneState.NONE)]
		public MediaPaneState AudioState;

		/// <summary>
		/// HasAudio field
		/// </summary>
		[DefaultValue(false)]
		public bool	HasAudio;

		/// <summary>
		/// LastPacketFlags field
		/// </summary>
		[DefaultValue(0)]
		public long	LastPacketFlags;

		/// <summary>
		/// IsDome field
		/// </summary>
		[DefaultValue(false)]
		public bool IsDome;

		/// <summary>
		/// AllElements (AllTags) field
		/// </summary>
		[XmlAnyElement]
		public XmlElement[] AllElements;

		/// <summary>
		/// DateTimeUtc field
		/// </summary>
		[XmlIgnore]
		public DateTime DateTimeUtc;

		/// <summary>
		/// DateTimeLocal field
		/// </summary>
		[XmlIgnore]
		public DateTime DateTimeLocal;

		/// <summary>
		/// DateTimeUtcString property
		/// </summary>
		[DefaultValue("")]
		public string DateTimeUtcString
		{
			// The value is written with the current culture's default format. TryParse on the
			// setter reads it back the same way.
			get { return DateTimeUtc.ToString(); }
			set
			{
				DateTime converted;
				// Text that cannot be parsed is ignored and the previous value is kept.
				if(DateTime.TryParse(value, out converted))
					DateTimeUtc = converted;
			}
		}

		/// <summary>
		/// DateTimeLocalString property
		/// </summary>
		[DefaultValue("")]
		public string DateTimeLocalString
		{
			get { return DateTimeLocal.ToString(); }
			set 
			{
				DateTime converted;
				// Text that cannot be parsed is ignored and the previous value is kept.
				if(DateTime.TryParse(value, out converted))
					DateTimeLocal = converted;
			}
		}

		/// <summary>
		/// TimeZone property
		/// </summary>
		[DefaultValue("")]
		public string TimeZone { get; set; }

		/// <summary>
		/// Method ToXml
		/// </summary>
		public string ToXml()
		{
			try
			{
				// DefaultValue attributes make XmlSerializer leave out fields that still hold
				// their default, so the XML stays short.
				XmlSerializer serializer = new XmlSerializer(typeof(AutomationPaneDetail));
				using (var writer = new System.IO.StringWriter())
				{
					// Any exception from serialization is caught below and turned into an empty
					// string, so callers never see it.
					serializer.Serialize(writer, this);
					return writer.ToString();
				}
			}
			catch (Exception)
			{
				// Failure returns empty string
				return string.Empty;
			}
		}

		/// <summary>
		/// Implicit cast to string
		/// </summary>
		/// <param name="pane"></param>
		/// <returns>string</returns>
		public static implicit operator string(AutomationPaneDetail pane)
		{
			// A null detail becomes an empty string instead of throwing.
			return pane != null ? pane.ToXml() : string.Empty;
		}

		/// <summary>
		/// Method ToString
		/// </summary>
		public override string ToString()
		{
			return ToXml();
		}
	}
}

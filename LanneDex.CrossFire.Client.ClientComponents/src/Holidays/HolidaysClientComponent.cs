/*
 * Defines the client component for Holiday objects. The attribute ties it to that type and makes
 * edit the default verb. RegisterExecutors takes the base executor set, removes the three view
 * verbs and adds partition changing. StateImage maps a journal state name to the active or
 * inactive holiday image. Trace output from the constructor and the helpers is gated by the shared
 * static TraceSwitch.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Shared;
using Convert = System.Convert;

namespace LanneDex.CrossFire.Client.ClientComponents.Holidays
{
	[ClientComponentAttribute(typeof(LanneDex.CrossFire.Common.Objects.Holiday), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "Holidays", ImageResourceName = "HolidayInactive", CategoryLevel = "Configuration")]	
	public sealed class HolidaysClientComponent : PlatformClientComponent
    {
        #region Private fields

        /// <summary>
        /// Both images are static, so all instances share them; each holder is given a delegate
        /// that fetches the embedded resource.
        /// </summary>
        private static readonly ImageHolder _imageHolidayActive = new ImageHolder(() => Properties.Resources.HolidayActive);
        private static readonly ImageHolder _imageHolidayInactive = new ImageHolder(() => Properties.Resources.HolidayInactive);
        /// <summary>
        /// The switch level is read from application configuration under the name
        /// HolidaysComponent; at level Off, every trace call below writes nothing.
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("HolidaysComponent", "HolidaysComponent Trace Switch");

        #endregion

        #region Public constructors

        public HolidaysClientComponent()
        {
	        XFTrace(TraceLevel.Verbose, "In HolidaysClientComponent constructor");
		}

		#endregion

	    public override void RegisterExecutors()
	    {
		    XFTrace(TraceLevel.Verbose, "In HolidaysClientComponent RegisterExecutors");
		    // Base registration must run first, because the removals and the addition below act on
		    // the set it fills; otherwise the view executors would remain registered.
		    base.RegisterExecutors();
		    base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
		    base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
		    base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");

		    base.Executors.Add("LanneDex.CrossFire.Client.ClientComponentsFramework.ChangePartitionExecutor", new ChangePartitionExecutor());
	    }
	    
        #region ClientComponent properties

        [ClientComponentEditUIAttribute]
        public Control ClientComponentEditUI
        {
            // A new edit control is built on every read of this property, so each caller gets its
            // own instance.
            get { return new HolidaysEditControl(); }
        }

	    public override Image StateImage(string stateCode)
	    {
		    // stateCode is parsed as a JournalLogStateCode member name or numeric string, for
		    // example "Active" becomes the Active member. A null or unmatched value makes
		    // Enum.Parse throw before the switch is reached.
		    var eStateCode = Convert.ToInt32(Enum.Parse(typeof(JournalLogStateCode), stateCode), System.Globalization.CultureInfo.InvariantCulture);
		    switch ((JournalLogStateCode)eStateCode)
		    {
				case JournalLogStateCode.Active:
					return _imageHolidayActive;
				case JournalLogStateCode.Inactive:
					return _imageHolidayInactive;
				default:
					// Any other defined state has no image, and callers receive null.
					return null;
		    }
	    }

	    #endregion

	    #region Debug logging

	    /// <summary>
	    /// Builds the message with string.Format only when the switch enables the requested level,
	    /// so no formatting work is done while tracing is off.
	    /// </summary>
	    private void XFFormattedTrace(TraceLevel level, string format, params object[] args)
	    {
		    var switchValue = false;
		    switch (level)
		    {
			    case TraceLevel.Info:
				    switchValue = _traceSwitch.TraceInfo;
				    break;
			    case TraceLevel.Warning:
				    switchValue = _traceSwitch.TraceWarning;
				    break;
			    case TraceLevel.Error:
				    switchValue = _traceSwitch.TraceError;
				    break;
			    case TraceLevel.Verbose:
				    switchValue = _traceSwitch.TraceVerbose;
				    break;
		    }
		    if (switchValue)
		    {
				var message = string.Format(format, args);
			    Trace.WriteLine(message);
		    }
	    }

	    /// <summary>
	    /// Joins each argument's ToString with no separator, for example ("a", 5) writes "a5", so
	    /// every element must be non-null. Levels outside the four cases, such as Off, leave
	    /// switchValue false.
	    /// </summary>
	    private void XFTrace(TraceLevel level, params object[] source)
	    {
		    var switchValue = false;
		    switch (level)
		    {
			    case TraceLevel.Info:
				    switchValue = _traceSwitch.TraceInfo;
					break;
			    case TraceLevel.Warning:
				    switchValue = _traceSwitch.TraceWarning;
					break;
			    case TraceLevel.Error:
				    switchValue = _traceSwitch.TraceError;
					break;
			    case TraceLevel.Verbose:
				    switchValue = _traceSwitch.TraceVerbose;
					break;
		    }
		    if (switchValue)
		    {
			    var sb = new StringBuilder();
			    foreach (var obj in source)
			    {
				    sb.Append(obj.ToString());
			    }
			    System.Diagnostics.Trace.WriteLine(sb.ToString());
		    }
		}

		#endregion
    }
}

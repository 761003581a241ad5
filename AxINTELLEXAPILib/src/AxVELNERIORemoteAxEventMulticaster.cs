/*
 * Handles six callbacks of the INTELLEXAPILib._INTLXRemoteEvents interface and relays each one to
 * the owning AxVELNERIORemoteAx. Every handler packs its arguments, in the same order, into a
 * matching event-arguments object. It then calls the parent's corresponding Raise method with the
 * parent as sender, so subscribers see the control as the source. The parent reference set at
 * construction is the only shared state.
 */
#pragma warning disable 1591

namespace AxINTELLEXAPILib
{
    using System;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;
    
    
/// <summary>
/// ClassInterfaceType.None makes COM see only the implemented event interface, with no generated
/// class interface.
/// </summary>
[ClassInterface(ClassInterfaceType.None)]public class AxVELNERIORemoteAxEventMulticaster : INTELLEXAPILib._INTLXRemoteEvents {
      /// <summary>
      /// Set only in the constructor; handlers use it without a null check, so a null parent makes
      /// each callback throw.
      /// </summary>
      private AxVELNERIORemoteAx parent;

      public AxVELNERIORemoteAxEventMulticaster(AxVELNERIORemoteAx parent) {
            this.parent = parent;
      }

      
  public virtual void OnGetVideoEvent(int lSessionID, INTELLEXAPILib.eVideoReason eReason, int lData1, int lData2) {
          _INTLXRemoteEvents_OnGetVideoEventEvent e = new _INTLXRemoteEvents_OnGetVideoEventEvent(lSessionID, eReason, lData1, lData2);
          parent.RaiseOnOnGetVideoEvent(parent, e);
      }
      
      public virtual void OnGetAlarmEvent(int lSessionID, INTELLEXAPILib.eAlarmReason eReason, int lData1, int lData2) {
          _INTLXRemoteEvents_OnGetAlarmEventEvent e = new _INTLXRemoteEvents_OnGetAlarmEventEvent(lSessionID, eReason, lData1, lData2);
          parent.RaiseOnOnGetAlarmEvent(parent, e);
      }
      
      /// <summary>
      /// Status and unit-info callbacks pass an interface reference instead of two integer data
      /// values, forwarding it as received.
      /// </summary>
      public virtual void OnGetStatusEvent(int lSessionID, INTELLEXAPILib.eStatusReason eReason, INTELLEXAPILib.INTLXUnitStatus pIUnitStatus) {
          _INTLXRemoteEvents_OnGetStatusEventEvent e = new _INTLXRemoteEvents_OnGetStatusEventEvent(lSessionID, eReason, pIUnitStatus);
          parent.RaiseOnOnGetStatusEvent(parent, e);
      }
      
      public virtual void OnTimeSyncEvent(int lSessionID, INTELLEXAPILib.eTimeSyncReason eReason, int lData1, int lData2) {
          _INTLXRemoteEvents_OnTimeSyncEventEvent e = new _INTLXRemoteEvents_OnTimeSyncEventEvent(lSessionID, eReason, lData1, lData2);
          parent.RaiseOnOnTimeSyncEvent(parent, e);
      }
      
      public virtual void OnGetUnitInfoEvent(int lSessionID, INTELLEXAPILib.eStatusReason eReason, INTELLEXAPILib.INTLXUnitInfo pIUnitInfo) {
          _INTLXRemoteEvents_OnGetUnitInfoEventEvent e = new _INTLXRemoteEvents_OnGetUnitInfoEventEvent(lSessionID, eReason, pIUnitInfo);
          parent.RaiseOnOnGetUnitInfoEvent(parent, e);
      }
      
      public virtual void OnFileSegmentEvent(int lSessionID, System.DateTime dtSegment, int lDuration, string bstrFileName) {
          _INTLXRemoteEvents_OnFileSegmentEventEvent e = new _INTLXRemoteEvents_OnFileSegmentEventEvent(lSessionID, dtSegment, lDuration, bstrFileName);
          parent.RaiseOnOnFileSegmentEvent(parent, e);
      }
   }
}

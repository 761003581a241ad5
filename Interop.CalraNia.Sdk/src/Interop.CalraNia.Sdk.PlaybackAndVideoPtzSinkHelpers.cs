namespace CalraNia.Sdk {
  using System;
  using System.Runtime.InteropServices;
  using System.Security;
  
  
  /// <summary>
  ///Sink Event handlers for callback support feature.
  ///</summary>
  [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
  [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
  public sealed class PlaybackEvents_SinkHelper : CalraNia.Sdk.PlaybackEvents {
    
    /// <summary>
    ///Sink helper is a connection point for individual events
    ///</summary>
    public CalraNia.Sdk.PlaybackEvents_PlaybackStatusEventHandler m_PlaybackStatusDelegate;
    
    /// <summary>
    ///Sink helper is a connection point for individual events
    ///</summary>
    public CalraNia.Sdk.PlaybackEvents_PlaybackOffsetChangeEventHandler m_PlaybackOffsetChangeDelegate;
    
    /// <summary>
    ///Internal communication point to the control, this should not be modified.
    ///</summary>
    public int m_dwCookie;
    
    /// <summary>
    ///External event handler.
    ///</summary>
    public void PlaybackStatus(int a, int b, int c, bool d, CalraNia.Sdk.ResultCode e) {
      // Null while no handler is attached; invoking a null delegate would throw
      // NullReferenceException back into the native caller, so the event is dropped instead.
      if ((this.m_PlaybackStatusDelegate != null)) {
        // Arguments pass through unchanged and in the same order, so the handler sees exactly what
        // the component reported, including a failing ResultCode.
        this.m_PlaybackStatusDelegate(a, b, c, d, e);
      }
    }
    
    /// <summary>
    ///External event handler.
    ///</summary>
    public void PlaybackOffsetChange(int a, CalraNia.Sdk.ResultCode b) {
      // Same null guard as the status event; with no subscriber the offset notification is
      // silently ignored.
      if ((this.m_PlaybackOffsetChangeDelegate != null)) {
        // Exceptions from the handler are not caught here and propagate into the component's event
        // call.
        this.m_PlaybackOffsetChangeDelegate(a, b);
      }
    }
    /// <summary>
    /// Internal, so only code in this assembly creates sinks; public fields stay open for the
    /// caller that subscribes and records the cookie.
    /// </summary>
    internal PlaybackEvents_SinkHelper() {
      // Zero means not yet connected; the cookie is replaced when the sink is advised and is
      // needed later to disconnect this same sink.
      this.m_dwCookie = 0;
      // Both delegates start null so events arriving before a handler is attached are dropped by
      // the guards above.
      this.m_PlaybackStatusDelegate = null;
      this.m_PlaybackOffsetChangeDelegate = null;
    }
  }

  /// <summary>
  ///Sink Event handlers for callback support feature.
  ///</summary>
  [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
  [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
  public sealed class PlaybackEvents2_SinkHelper : CalraNia.Sdk.PlaybackEvents2 {
    
    /// <summary>
    ///Sink helper is a connection point for individual events
    ///</summary>
    public CalraNia.Sdk.PlaybackEvents2_PlaybackStatus2EventHandler m_PlaybackStatus2Delegate;
    
    /// <summary>
    ///Internal communication point to the control, this should not be modified.
    ///</summary>
    public int m_dwCookie;
    
    /// <summary>
    ///External event handler.
    ///</summary>
    public void PlaybackStatus2(System.DateTime a, int b, int c, int d, bool e, CalraNia.Sdk.ResultCode f) {
      // The DateTime argument is forwarded as received; with no subscriber the whole notification
      // is skipped.
      if ((this.m_PlaybackStatus2Delegate != null)) {
        this.m_PlaybackStatus2Delegate(a, b, c, d, e, f);
      }
    }
    internal PlaybackEvents2_SinkHelper() {
      // Cookie stays zero until the connection succeeds; keep it untouched afterwards, since
      // disconnecting needs the exact value.
      this.m_dwCookie = 0;
      this.m_PlaybackStatus2Delegate = null;
    }
  }

  /// <summary>
  ///Sink Event handlers for callback support feature.
  ///</summary>
  [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
  [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
  public sealed class VideoPtzEvents_SinkHelper : CalraNia.Sdk.VideoPtzEvents {
    
    /// <summary>
    ///Sink helper is a connection point for individual events
    ///</summary>
    public CalraNia.Sdk.VideoPtzEvents_CameraControlSessionEventHandler m_CameraControlSessionDelegate;
    
    /// <summary>
    ///Internal communication point to the control, this should not be modified.
    ///</summary>
    public int m_dwCookie;
    
    /// <summary>
    ///External event handler.
    ///</summary>
    public void CameraControlSession(int a, CalraNia.Sdk.ResultCode b) {
      // Guards against a call from the component while no session handler is attached.
      if ((this.m_CameraControlSessionDelegate != null)) {
        this.m_CameraControlSessionDelegate(a, b);
      }
    }
    /// <summary>
    /// Fields are set explicitly even though these are already the CLR defaults.
    /// </summary>
    internal VideoPtzEvents_SinkHelper() {
      this.m_dwCookie = 0;
      this.m_CameraControlSessionDelegate = null;
    }
  }

  /// <summary>
  ///Sink Event handlers for callback support feature.
  ///</summary>
  [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
  [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
  public sealed class VideoPtzEvents2_SinkHelper : CalraNia.Sdk.VideoPtzEvents2 {
    
    /// <summary>
    ///Sink helper is a connection point for individual events
    ///</summary>
    public CalraNia.Sdk.VideoPtzEvents2_DomePresetRunEventHandler m_DomePresetRunDelegate;
    
    /// <summary>
    ///Internal communication point to the control, this should not be modified.
    ///</summary>
    public int m_dwCookie;
    
    /// <summary>
    ///External event handler.
    ///</summary>
    public void DomePresetRun(int a, int b) {
      // DomePresetRun carries no ResultCode, so both ints are all the handler receives.
      if ((this.m_DomePresetRunDelegate != null)) {
        this.m_DomePresetRunDelegate(a, b);
      }
    }
    internal VideoPtzEvents2_SinkHelper() {
      this.m_dwCookie = 0;
      this.m_DomePresetRunDelegate = null;
    }
  }

  /// <summary>
  ///Sink Event handlers for callback support feature.
  ///</summary>
  [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
  [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
  public sealed class VideoPtzEvents3_SinkHelper : CalraNia.Sdk.VideoPtzEvents3 {
    
    /// <summary>
    ///Sink helper is a connection point for individual events
    ///</summary>
    public CalraNia.Sdk.VideoPtzEvents3_CameraControlSessionExEventHandler m_CameraControlSessionExDelegate;
    
    /// <summary>
    ///Internal communication point to the control, this should not be modified.
    ///</summary>
    public int m_dwCookie;
    
    /// <summary>
    ///External event handler.
    ///</summary>
    public void CameraControlSessionEx(int a, bool b, CalraNia.Sdk.ResultCode c) {
      // The bool is passed through as-is, between the int and the ResultCode, matching the
      // delegate's parameter order.
      if ((this.m_CameraControlSessionExDelegate != null)) {
        this.m_CameraControlSessionExDelegate(a, b, c);
      }
    }
    internal VideoPtzEvents3_SinkHelper() {
      // The cookie is only meaningful after a successful connect; zero marks an unconnected sink.
      this.m_dwCookie = 0;
      this.m_CameraControlSessionExDelegate = null;
    }
  }
}

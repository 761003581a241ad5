/*
 * Receives calls from the COM object on the _DVelnerioImageEvents source interface and forwards
 * each one to the matching delegate field, so managed handlers see COM events. Every field starts
 * null and each method uses ?.Invoke, so an event with no handler stored is silently ignored.
 * Nothing inside the class assigns the public fields after construction, so all wiring is done by
 * whoever holds the instance. The internal constructor limits creation to this assembly.
 */
namespace RalvoVik;

[global::System.Runtime.InteropServices.TypeLibType(
    global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
[global::System.Runtime.InteropServices.ClassInterface(
    global::System.Runtime.InteropServices.ClassInterfaceType.None)]
public sealed class _DVelnerioImageEvents_SinkHelper : _DVelnerioImageEvents
{
    /// <summary>
    /// One delegate per event method, each holding the handlers to forward to; a null field means
    /// nothing is subscribed for that event.
    /// </summary>
    public _DVelnerioImageEvents_ReadyStateChangeEventHandler
        m_ReadyStateChangeDelegate;

    public _DVelnerioImageEvents_ClickEventHandler m_ClickDelegate;

    public _DVelnerioImageEvents_ErrorEventHandler m_ErrorDelegate;

    public _DVelnerioImageEvents_ConnectingEventHandler
        m_ConnectingDelegate;

    public _DVelnerioImageEvents_ConnectedEventHandler
        m_ConnectedDelegate;

    public _DVelnerioImageEvents_ImageReceivedEventHandler
        m_ImageReceivedDelegate;

    public _DVelnerioImageEvents_DisconnectedEventHandler
        m_DisconnectedDelegate;

    public _DVelnerioImageEvents_ReasonEventHandler m_ReasonDelegate;

    /// <summary>
    /// Starts at 0; no member of this class reads or changes it afterwards.
    /// </summary>
    public int m_dwCookie;

    public void ReadyStateChange()
    {
        // ?.Invoke reads the field once, so clearing it on another thread between the null check
        // and the call cannot throw.
        m_ReadyStateChangeDelegate?.Invoke();
    }

    public void Click()
    {
        m_ClickDelegate?.Invoke();
    }

    /// <summary>
    /// b and g are ref, so any changes a handler makes to them are passed back to the COM caller.
    /// </summary>
    public void Error(
        short a,
        ref string b,
        int c,
        string d,
        string e,
        int f,
        ref bool g)
    {
        m_ErrorDelegate?.Invoke(
            a,
            ref b,
            c,
            d,
            e,
            f,
            ref g);
    }

    public void Connecting(
        string a,
        short b)
    {
        m_ConnectingDelegate?.Invoke(
            a,
            b);
    }

    public void Connected(
        string a,
        short b)
    {
        m_ConnectedDelegate?.Invoke(
            a,
            b);
    }

    public void ImageReceived(
        string a,
        short b,
        short c,
        short d,
        short e,
        short f,
        string g)
    {
        m_ImageReceivedDelegate?.Invoke(
            a,
            b,
            c,
            d,
            e,
            f,
            g);
    }

    public void Disconnected(
        string a,
        short b)
    {
        m_DisconnectedDelegate?.Invoke(
            a,
            b);
    }

    public void Reason(
        string a,
        short b,
        string c)
    {
        m_ReasonDelegate?.Invoke(
            a,
            b,
            c);
    }

    internal _DVelnerioImageEvents_SinkHelper()
    {
        m_dwCookie = 0;
        m_ReadyStateChangeDelegate = null;
        m_ClickDelegate = null;
        m_ErrorDelegate = null;
        m_ConnectingDelegate = null;
        m_ConnectedDelegate = null;
        m_ImageReceivedDelegate = null;
        m_DisconnectedDelegate = null;
        m_ReasonDelegate = null;
    }
}

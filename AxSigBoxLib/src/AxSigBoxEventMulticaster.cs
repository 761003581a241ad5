/*
 * Receives callbacks from the unmanaged signature control through the _DSigBoxEvents interface and
 * re-raises each one as a managed event on the owning AxSigBox. Every callback copies its
 * arguments into a matching event-args object and hands it, with the parent as sender, to the
 * parent's corresponding Raise method. The only shared state is the parent reference fixed at
 * construction. The ClassInterface attribute set to None means COM callers see only the
 * implemented event interface, not a generated class interface.
 */
namespace AxSigBoxLib
{
  /// <summary>
  /// This class is used to wrap unmanaged events from the Unmanaged control.
  /// </summary>
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
  public class AxSigBoxEventMulticaster : SigBoxLib._DSigBoxEvents
  {
    /// <summary>
    /// Target of every forwarded event; no callback checks it for null, so a null parent makes the
    /// first callback throw.
    /// </summary>
    private AxSigBox parent;

    /// <summary>
    /// Must be given the AxSigBox whose events this object re-raises before the object is attached
    /// as an event sink.
    /// </summary>
    public AxSigBoxEventMulticaster(AxSigBox parent)
    {
      this.parent = parent;
    }

    // Handles events from _DSigBoxEvents by firing events from AxSigBox
    public virtual void Pen(short x, short y, short p)
    {
      _DSigBoxEvents_PenEvent evt = new _DSigBoxEvents_PenEvent(x, y, p);

      // Passing parent rather than this as sender lets managed handlers see the control itself,
      // not the multicaster.
      parent.RaiseOnPen(parent, evt);
    }

    public virtual void RightButton(bool bButtonDown)
    {
      _DSigBoxEvents_RightButtonEvent evt = new _DSigBoxEvents_RightButtonEvent(bButtonDown);

      parent.RaiseOnRightButton(parent, evt);
    }

    public virtual void LeftButton(bool bButtonDown)
    {
      _DSigBoxEvents_LeftButtonEvent evt = new _DSigBoxEvents_LeftButtonEvent(bButtonDown);

      parent.RaiseOnLeftButton(parent, evt);
    }

    public virtual void PenLCD(short x, short y, short p)
    {
      _DSigBoxEvents_PenLCDEvent evt = new _DSigBoxEvents_PenLCDEvent(x, y, p);

      parent.RaiseOnPenLCD(parent, evt);
    }

    public virtual void PenRawData(short x, short y, short p)
    {
      _DSigBoxEvents_PenRawDataEvent evt = new _DSigBoxEvents_PenRawDataEvent(x, y, p);

      parent.RaiseOnPenRawData(parent, evt);
    }

    /// <summary>
    /// Button, HotSpot, Switch, Selector, RadioButton and CheckBox all share the same id and tag
    /// pair, each wrapped in its own event-args type.
    /// </summary>
    public virtual void Button(short id, short tag)
    {
      _DSigBoxEvents_ButtonEvent evt = new _DSigBoxEvents_ButtonEvent(id, tag);

      parent.RaiseOnButton(parent, evt);
    }

    public virtual void HotSpot(short id, short tag)
    {
      _DSigBoxEvents_HotSpotEvent evt = new _DSigBoxEvents_HotSpotEvent(id, tag);

      parent.RaiseOnHotSpot(parent, evt);
    }

    public virtual void Switch(short id, short tag)
    {
      _DSigBoxEvents_SwitchEvent evt = new _DSigBoxEvents_SwitchEvent(id, tag);

      parent.RaiseOnSwitch(parent, evt);
    }

    public virtual void Selector(short id, short tag)
    {
      _DSigBoxEvents_SelectorEvent evt = new _DSigBoxEvents_SelectorEvent(id, tag);

      parent.RaiseOnSelector(parent, evt);
    }

    public virtual void RadioButton(short id, short tag)
    {
      _DSigBoxEvents_RadioButtonEvent evt = new _DSigBoxEvents_RadioButtonEvent(id, tag);

      parent.RaiseOnRadioButton(parent, evt);
    }

    /// <summary>
    /// Only the timedOut flag is forwarded; no card data travels with this event.
    /// </summary>
    public virtual void MagCard(bool timedOut)
    {
      _DSigBoxEvents_MagCardEvent evt = new _DSigBoxEvents_MagCardEvent(timedOut);

      parent.RaiseOnMagCard(parent, evt);
    }

    public virtual void CheckBox(short id, short tag)
    {
      _DSigBoxEvents_CheckBoxEvent evt = new _DSigBoxEvents_CheckBoxEvent(id, tag);

      parent.RaiseOnCheckBox(parent, evt);
    }

    public virtual void ConnectionLost()
    {
      // ConnectionLost carries no data, so a plain EventArgs is sent instead of a dedicated args
      // type.
      System.EventArgs evt = new System.EventArgs();

      parent.RaiseOnConnectionLost(parent, evt);
    }

    public virtual void MiddleButton(bool bButtonDown)
    {
      _DSigBoxEvents_MiddleButtonEvent evt = new _DSigBoxEvents_MiddleButtonEvent(bButtonDown);

      parent.RaiseOnMiddleButton(parent, evt);
    }

    public virtual void HardwareButton(short nButtonID, bool bButtonDown)
    {
      // Unlike the mouse-style button callbacks, this pairs a button id with its down state in a
      // single event.
      _DSigBoxEvents_HardwareButtonEvent evt = new _DSigBoxEvents_HardwareButtonEvent(nButtonID, bButtonDown);

      parent.RaiseOnHardwareButton(parent, evt);
    }

    public virtual void PenIdle()
    {
      // PenIdle, like ConnectionLost, has no payload and uses plain EventArgs.
      System.EventArgs evt = new System.EventArgs();

      parent.RaiseOnPenIdle(parent, evt);
    }

    public virtual void PenUp(short x, short y)
    {
      // PenUp and PenDown forward only coordinates, without the third value that Pen, PenLCD and
      // PenRawData carry.
      _DSigBoxEvents_PenUpEvent evt = new _DSigBoxEvents_PenUpEvent(x, y);

      parent.RaiseOnPenUp(parent, evt);
    }

    public virtual void PenDown(short x, short y)
    {
      _DSigBoxEvents_PenDownEvent evt = new _DSigBoxEvents_PenDownEvent(x, y);

      parent.RaiseOnPenDown(parent, evt);
    }

  }
}

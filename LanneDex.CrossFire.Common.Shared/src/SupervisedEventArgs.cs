/*
 * Immutable, serializable event data pairing the time a signal fired with an interval stored as a
 * double. ToString appends both to the base text, the full type name, as in
 * "...SupervisedEventArgs(time, 5)".
 */
using System;

namespace LanneDex.CrossFire.Common.Shared
{
  #region SupervisedEventArgs
  [Serializable()]
  public class SupervisedEventArgs : EventArgs
  {
    #region Fields
    private double _interval;
    private DateTime _signalTime;
    #endregion
    #region Constructor
    public SupervisedEventArgs(DateTime signalTime, double interval)
    {
      _signalTime = signalTime;
      _interval = interval;
    }
    #endregion
    #region Properties
    public double Interval { get { return _interval; } }
    public DateTime SignalTime { get { return _signalTime; } }
    #endregion
    #region Methods
    #region ToString
    public override string ToString()
    {
      return string.Format("{0}({1}, {2})", base.ToString(), _signalTime, _interval);
    }
    #endregion
    #endregion
  }
  #endregion
}

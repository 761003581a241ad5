/*
 * Serializable pair of a display string and an underlying value. The int constructor boxes the
 * number into the same object field that the object overload fills.
 */
using System;

namespace LanneDex.CrossFire.Common.Shared
{
  [Serializable]
  public struct GridValue
  {
    #region Constructors

    public GridValue(string displayValue, int value)
    {
      DisplayValue = displayValue;
      Value = value;
    }

    public GridValue(string displayValue, object value)
    {
      DisplayValue = displayValue;
      Value = value;
    }
    #endregion
    #region Public Fields
    public object Value;
    public string DisplayValue;
    #endregion
  }
}

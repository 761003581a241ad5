/*
 * Repeatable class attribute, not inherited, that holds one integer action code per use, so a
 * class can carry several codes.
 */
using System;

namespace LanneDex.CrossFire.Common.Shared
{
  [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = true)]
  public sealed class PanelActionAttribute : Attribute
  {
    private int _actionCode;

    public PanelActionAttribute(int actionCode) {
      _actionCode = actionCode;
    }

    public int ActionCode {
      get { return _actionCode;}
    }
  }
}

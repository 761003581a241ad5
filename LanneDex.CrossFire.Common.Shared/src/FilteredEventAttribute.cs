/*
 * Repeatable method attribute that stores a filter type given at construction and exposes it
 * read-only through Type.
 */
using System;

namespace LanneDex.CrossFire.Common.Shared
{
  [AttributeUsage(AttributeTargets.Method, AllowMultiple = true, Inherited = true)]
  public sealed class FilteredEventAttribute : Attribute
  {
    private Type _filter;

    public Type Type
    {
      get { return _filter; }
    }

    public FilteredEventAttribute(Type filter)
    {
      _filter = filter;
    }
  }
}

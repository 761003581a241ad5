/*
 * Returns the member name of a lambda such as x => x.Name; any other body shape throws
 * InvalidCastException.
 */
using System;
using System.Linq.Expressions;

namespace UtilityLibrary
{
    public static class SymbolExtensions
    {
        public static string GetPropertySymbol<T, R>(this T obj,
            Expression<Func<T, R>> expr)
        {
            return ((MemberExpression)expr.Body).Member.Name;
        }
    }
}

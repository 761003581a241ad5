/*
 * Orders an IQueryable by a property named at run time. It builds the lambda x => x.Property as an
 * expression tree and calls the matching Queryable method through the source's own provider.
 * Because of this, a query provider can still translate the ordering. OrderBy or OrderByDescending
 * has to come first; ThenBy or ThenByDescending then extends the ordered result.
 */
using System;
using System.Linq;
using System.Linq.Expressions;

namespace LanneDex.CrossFire.Common.WorkflowActivities
{
    /// <summary>
    /// Orders a query by a property given by name, as <see cref="AssignContainer{T}"/> does with its
    /// <see cref="OrderByDefinition"/> list.
    /// </summary>
    public static class PropertyOrderingExtensions
    {
        /// <summary>
        /// Starts a new ascending ordering; the four public methods differ only in the Queryable
        /// method name passed to Order.
        /// </summary>
        public static IOrderedQueryable<T> OrderBy<T>(this IQueryable<T> source, string propertyName)
        {
            return Order(source, propertyName, "OrderBy");
        }

        public static IOrderedQueryable<T> OrderByDescending<T>(this IQueryable<T> source, string propertyName)
        {
            return Order(source, propertyName, "OrderByDescending");
        }

        /// <summary>
        /// Takes an already ordered query, so it can only follow one of the OrderBy methods.
        /// </summary>
        public static IOrderedQueryable<T> ThenBy<T>(this IOrderedQueryable<T> source, string propertyName)
        {
            return Order(source, propertyName, "ThenBy");
        }

        public static IOrderedQueryable<T> ThenByDescending<T>(this IOrderedQueryable<T> source, string propertyName)
        {
            return Order(source, propertyName, "ThenByDescending");
        }

        // source.<method>(x => x.<propertyName>), the property looked up on T
        private static IOrderedQueryable<T> Order<T>(IQueryable<T> source, string propertyName, string method)
        {
            ParameterExpression item = Expression.Parameter(typeof(T), "x");
            // Throws ArgumentException when T has no property of that name.
            MemberExpression property = Expression.Property(item, propertyName);
            LambdaExpression key = Expression.Lambda(property, item);
            // The type arguments { T, property type } choose Queryable.Method<TSource, TKey>; for
            // a string property "Name" this becomes OrderBy<T, string>(source, x => x.Name). Quote
            // keeps the lambda as an expression tree.
            MethodCallExpression call = Expression.Call(typeof(Queryable), method,
                new[] { typeof(T), property.Type }, source.Expression, Expression.Quote(key));
            // The cast relies on the provider's query object also implementing
            // IOrderedQueryable<T>, as EnumerableQuery<T> does.
            return (IOrderedQueryable<T>)source.Provider.CreateQuery<T>(call);
        }
    }
}

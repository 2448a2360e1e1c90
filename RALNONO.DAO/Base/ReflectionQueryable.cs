using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace RALNONO.DAO.Base
{
    public static class ReflectionQueryable
    {
        /// <summary>
        /// Sorts by the property named by field (any case): ascending for "ASC", descending
        /// otherwise. A field the type does not have sorts by MODIFY_TIME (by ID where there is
        /// none), since Skip needs a sorted query.
        /// </summary>
        public static IOrderedQueryable<T> OrderByProperty<T>(this IQueryable<T> query, string field, string direction)
        {
            PropertyInfo property = (String.IsNullOrWhiteSpace(field) ? null : typeof(T).GetProperty(field.Trim(), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase))
                ?? typeof(T).GetProperty("MODIFY_TIME") ?? typeof(T).GetProperty("ID");
            ParameterExpression parameter = Expression.Parameter(typeof(T), "o");
            LambdaExpression selector = Expression.Lambda(Expression.Property(parameter, property), parameter);
            string method = "ASC".Equals((direction ?? "").Trim(), StringComparison.OrdinalIgnoreCase) ? "OrderBy" : "OrderByDescending";
            return (IOrderedQueryable<T>)query.Provider.CreateQuery<T>(Expression.Call(typeof(Queryable), method, new Type[] { typeof(T), property.PropertyType }, query.Expression, Expression.Quote(selector)));
        }
    }
}

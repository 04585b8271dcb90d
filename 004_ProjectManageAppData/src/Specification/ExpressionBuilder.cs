/*
 * Combines two predicate expressions into one lambda so they can serve as a single query filter.
 * Compose pairs the second lambda's parameters with the first's by position, rewrites the second
 * body to use the first's parameters, and merges the two bodies with the given operator.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
namespace ProjectManageApp.Data.Specification
{
    public static class ExpressionBuilder
    {
        public static Expression<T> Compose<T>(this Expression<T> first, Expression<T> second, Func<Expression, Expression, Expression> merge)
        {
            var map = first.Parameters.Select((f, i) => new { f, s = second.Parameters[i] }).ToDictionary(pair => pair.s, pair => pair.f);
            var secondBody = ParameterRebinder.ReplaceParameters(map, second.Body);
            return Expression.Lambda<T>(merge(first.Body, secondBody), first.Parameters);
        }
        public static Expression<Func<T, bool>> And<T>(this Expression<Func<T, bool>> first, Expression<Func<T, bool>> second)
        {
            // For x => x.A > 1 and y => y.B < 5 the result is x => (x.A > 1) & (x.B < 5), with y
            // rebound to x.
            return first.Compose(second, Expression.And);
        }
        public static Expression<Func<T, bool>> Or<T>(this Expression<Func<T, bool>> first, Expression<Func<T, bool>> second)
        {
            return first.Compose(second, Expression.Or);
        }
    }
}

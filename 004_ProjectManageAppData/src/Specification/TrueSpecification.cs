/*
 * Specification whose expression accepts every entity, so filtering with it leaves a query's
 * results unchanged.
 */
using System;
using System.Linq.Expressions;

namespace ProjectManageApp.Data.Specification
{
    /// <summary>
    /// 总为真的规格
    /// </summary>
    /// <typeparam name="TEntity"></typeparam>
    public sealed class TrueSpecification<TEntity> : Specification<TEntity> where TEntity : class
    {
        /// <summary>
        /// 总为真判断
        /// </summary>
        /// <returns></returns>
        public override Expression<Func<TEntity, bool>> SatisfiedBy()
        {
            // A TEntity parameter is still declared so the result fits Expression<Func<TEntity,
            // bool>>, although the body t => true never reads it.
            var parameter = Expression.Parameter(typeof(TEntity), "t");
            var retExpr = Expression.Constant(true);
            return Expression.Lambda<Func<TEntity, bool>>(retExpr, new ParameterExpression[] { parameter });
        }
    }
}

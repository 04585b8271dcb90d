using System;
using System.Linq.Expressions;

namespace ProjectManageApp.Data.Specification
{
    /// <summary>
    /// 非规约：原规约不满足
    /// </summary>
    public sealed class NotSpecification<TEntity> : Specification<TEntity> where TEntity : class
    {
        private readonly ISpecification<TEntity> originalSpecification;

        public NotSpecification(ISpecification<TEntity> originalSpecification)
        {
            this.originalSpecification = originalSpecification;
        }

        public override Expression<Func<TEntity, bool>> SatisfiedBy()
        {
            Expression<Func<TEntity, bool>> original = this.originalSpecification.SatisfiedBy();
            return Expression.Lambda<Func<TEntity, bool>>(Expression.Not(original.Body), original.Parameters);
        }
    }
}

using System;
using System.Linq.Expressions;

namespace ProjectManageApp.Data.Specification
{
    /// <summary>
    /// 与规约：左右两个规约同时满足
    /// </summary>
    public sealed class AndSpecification<TEntity> : Specification<TEntity> where TEntity : class
    {
        private readonly ISpecification<TEntity> leftSideSpecification;
        private readonly ISpecification<TEntity> rightSideSpecification;

        public AndSpecification(ISpecification<TEntity> leftSide, ISpecification<TEntity> rightSide)
        {
            this.leftSideSpecification = leftSide;
            this.rightSideSpecification = rightSide;
        }

        public override Expression<Func<TEntity, bool>> SatisfiedBy()
        {
            return this.leftSideSpecification.SatisfiedBy().And(this.rightSideSpecification.SatisfiedBy());
        }
    }
}

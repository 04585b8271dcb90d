using System;
using System.Linq.Expressions;

namespace ProjectManageApp.Data.Specification
{
    /// <summary>
    /// 或规约：左右两个规约满足其一
    /// </summary>
    public sealed class OrSpecification<TEntity> : Specification<TEntity> where TEntity : class
    {
        private readonly ISpecification<TEntity> leftSideSpecification;
        private readonly ISpecification<TEntity> rightSideSpecification;

        public OrSpecification(ISpecification<TEntity> leftSide, ISpecification<TEntity> rightSide)
        {
            this.leftSideSpecification = leftSide;
            this.rightSideSpecification = rightSide;
        }

        public override Expression<Func<TEntity, bool>> SatisfiedBy()
        {
            return this.leftSideSpecification.SatisfiedBy().Or(this.rightSideSpecification.SatisfiedBy());
        }
    }
}

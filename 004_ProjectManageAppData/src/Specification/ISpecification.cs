using System;
using System.Linq.Expressions;

namespace ProjectManageApp.Data.Specification
{
    /// <summary>
    /// 规约：以表达式给出筛选条件
    /// </summary>
    public interface ISpecification<TEntity> where TEntity : class
    {
        Expression<Func<TEntity, bool>> SatisfiedBy();
    }
}

/*
 * Lets entity filters be written as expression predicates and combined with &, | and ! into new
 * specifications.
 */
using System;
using System.Linq.Expressions;

namespace ProjectManageApp.Data.Specification
{
    public abstract class Specification<TEntity>: ISpecification<TEntity> where TEntity : class
    {
        /// <summary>
        /// Returns an expression rather than a delegate, so IQueryable sources such as the detail
        /// paging query can translate it to SQL.
        /// </summary>
        public abstract Expression<Func<TEntity, bool>> SatisfiedBy();

        //And扩展运算符
        public static Specification<TEntity> operator &(Specification<TEntity> leftSideSpec,
                                                       Specification<TEntity> rightSideSpec)
        {
            // Wraps both sides in AndSpecification and leaves neither operand changed.
            return new AndSpecification<TEntity>(leftSideSpec, rightSideSpec);
        }

        //或扩展运算符
        public static Specification<TEntity> operator |(Specification<TEntity> leftSideSpec,
                                                        Specification<TEntity> rightSideSpec)
        {
            return new OrSpecification<TEntity>(leftSideSpec, rightSideSpec);
        }
        //非扩展运算符
        public static Specification<TEntity> operator !(Specification<TEntity> specification)
        {
            return new NotSpecification<TEntity>(specification);
        }
         //重载false运算符
        public static bool operator false(Specification<TEntity> specification) 
        {
            // Because false always returns false, a && b never short-circuits and always evaluates
            // to a & b.
            return false;
        }

        //重载true运算符
        public static bool operator true(Specification<TEntity> specification)
        {
            // Likewise a || b always becomes a | b, and a specification used as an if condition
            // tests false.
            return false;
        }
    }
}

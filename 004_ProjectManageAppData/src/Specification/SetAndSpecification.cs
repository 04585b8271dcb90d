using System.Collections.Generic;

namespace ProjectManageApp.Data.Specification
{
    /// <summary>
    /// 把规约列表按顺序组合成与规约
    /// </summary>
    public static class SetAndSpecification<TEntity> where TEntity : class
    {
        /// <summary>
        /// Folds the list left into nested AndSpecifications, starting from the seed when one is
        /// given; a single entry with no seed is paired with a TrueSpecification. An empty list
        /// gives back the seed.
        /// </summary>
        public static AndSpecification<TEntity> SetAndSpec(List<DirectSpecification<TEntity>> directSpecifications, AndSpecification<TEntity> and)
        {
            int start = 0;
            if (and == null && directSpecifications.Count > 0)
            {
                ISpecification<TEntity> second = directSpecifications.Count > 1 ? (ISpecification<TEntity>)directSpecifications[1] : new TrueSpecification<TEntity>();
                and = new AndSpecification<TEntity>(directSpecifications[0], second);
                start = 2;
            }
            for (int i = start; i < directSpecifications.Count; i++)
            {
                and = new AndSpecification<TEntity>(and, directSpecifications[i]);
            }
            return and;
        }
    }
}

namespace ProjectManageApp.Data.Specification
{
    public static class SpecificationExtensions
    {
        /// <summary>
        /// 与另一个规约组合成与规约
        /// </summary>
        public static AndSpecification<TEntity> And<TEntity>(this ISpecification<TEntity> leftSide, ISpecification<TEntity> rightSide) where TEntity : class
        {
            return new AndSpecification<TEntity>(leftSide, rightSide);
        }
    }
}

/*
 * Repository for tBaseOperator that adds one lookup returning the first operator matching a
 * specification, or null when none match.
 */
using System;
using System.Linq;
using ProjectManageApp.Data.Repositories;
using ProjectManageApp.Data.Infrastructure;
using ProjectManageApp.Domain;
using ProjectManageApp.Data.Specification;

namespace ProjectManageApp.Data.Repositories
{
    public class tBaseOperatorRepository : RepositoryBase<tBaseOperator>
    {
        public tBaseOperatorRepository(IDatabaseFactory databaseFactory)
            : base(databaseFactory)
        {
        }

        //应对出错用户密码登录判断
        public tBaseOperator GetBaseOperatorByNamePassWord(ISpecification<tBaseOperator> spec)
        {
            try
            {
                // The specification's expression goes to Where so the query provider translates
                // it; FirstOrDefault runs the query.
                return DataContext.Set<tBaseOperator>().Where(spec.SatisfiedBy()).FirstOrDefault();
            }
            catch (Exception e)
            {
                // Any failure is rethrown as a plain Exception carrying only the original message.
                throw new Exception(e.Message);
            }
        }
    }
}

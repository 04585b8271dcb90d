/*
 * Repository for tWorkCharge entities; it declares only the constructor, so every query and write
 * comes from RepositoryBase.
 */
using ProjectManageApp.Data.Infrastructure;
using ProjectManageApp.Domain;
using System.Data.Entity;
using ProjectManageApp.Data.Specification;
namespace ProjectManageApp.Data.Repositories
{
    public class tWorkChargeRepository : RepositoryBase<tWorkCharge>
    {
        public tWorkChargeRepository(IDatabaseFactory databaseFactory) : base(databaseFactory)
        {

        }
    }
}

/*
 * Repository for tBaseChargesType entities; every data-access operation comes unchanged from
 * RepositoryBase.
 */
using ProjectManageApp.Data.Infrastructure;
using ProjectManageApp.Domain;

namespace ProjectManageApp.Data.Repositories
{
    /// <summary>
    /// 仓储
    /// </summary>
    public class tBaseChargesTypeRepository : RepositoryBase<tBaseChargesType>
    {
        public tBaseChargesTypeRepository(IDatabaseFactory databaseFactory)
            : base(databaseFactory)
        {

        }
    }
}

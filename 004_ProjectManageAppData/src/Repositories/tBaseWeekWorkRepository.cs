/*
 * Repository for tBaseWeekWork entities; every data-access operation comes unchanged from
 * RepositoryBase.
 */
using ProjectManageApp.Data.Infrastructure;
using ProjectManageApp.Domain;

namespace ProjectManageApp.Data.Repositories
{
    /// <summary>
    /// 仓储
    /// </summary>
    public class tBaseWeekWorkRepository : RepositoryBase<tBaseWeekWork>
    {
        public tBaseWeekWorkRepository(IDatabaseFactory databaseFactory)
            : base(databaseFactory)
        {

        }
    }
}

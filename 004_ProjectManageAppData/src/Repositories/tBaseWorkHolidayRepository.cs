/*
 * Repository for tBaseWorkHoliday entities; every data-access operation comes unchanged from
 * RepositoryBase.
 */
using ProjectManageApp.Data.Infrastructure;
using ProjectManageApp.Domain;

namespace ProjectManageApp.Data.Repositories
{
    /// <summary>
    /// 仓储
    /// </summary>
    public class tBaseWorkHolidayRepository : RepositoryBase<tBaseWorkHoliday>
    {
        public tBaseWorkHolidayRepository(IDatabaseFactory databaseFactory)
            : base(databaseFactory)
        {

        }
    }
}

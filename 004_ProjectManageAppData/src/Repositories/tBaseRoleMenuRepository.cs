using ProjectManageApp.Data.Infrastructure;
using ProjectManageApp.Domain;

namespace ProjectManageApp.Data.Repositories
{
    public class tBaseRoleMenuRepository : RepositoryBase<tBaseRoleMenu>
    {
        public tBaseRoleMenuRepository(IDatabaseFactory databaseFactory)
            : base(databaseFactory)
        {
        }
    }
}

using ProjectManageApp.Data.Infrastructure;
using ProjectManageApp.Domain;

namespace ProjectManageApp.Data.Repositories
{
    public class tBaseOperatorRoleMenuRepository : RepositoryBase<tBaseOperatorRoleMenu>
    {
        public tBaseOperatorRoleMenuRepository(IDatabaseFactory databaseFactory)
            : base(databaseFactory)
        {
        }
    }
}

using ProjectManageApp.Data.Infrastructure;
using ProjectManageApp.Domain;

namespace ProjectManageApp.Data.Repositories
{
    public class tBaseDepartmentSubRepository : RepositoryBase<tBaseDepartmentSub>
    {
        public tBaseDepartmentSubRepository(IDatabaseFactory databaseFactory)
            : base(databaseFactory)
        {
        }
    }
}

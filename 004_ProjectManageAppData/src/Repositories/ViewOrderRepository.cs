/*
 * Gives data access for ViewOrder entities by inheriting RepositoryBase, which receives the
 * injected database factory.
 */
using ProjectManageApp.Data.Infrastructure;
using ProjectManageApp.Domain;

namespace ProjectManageApp.Data.Repositories
{
    public class ViewOrderRepository : RepositoryBase<ViewOrder>
    {
        public ViewOrderRepository(IDatabaseFactory databaseFactory)
            : base(databaseFactory)
        {
        }
    }
}

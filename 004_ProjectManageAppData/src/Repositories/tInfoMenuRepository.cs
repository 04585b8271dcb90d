using System.Collections.Generic;
using System.Data.Entity;
using ProjectManageApp.Data.Infrastructure;
using ProjectManageApp.Domain;
using System.Linq;

namespace ProjectManageApp.Data.Repositories
{
    public class tInfoMenuRepository : RepositoryBase<tInfoMenu>
    {
        public tInfoMenuRepository(IDatabaseFactory databaseFactory)
            : base(databaseFactory)
        {
        }

        public List<tInfoMenu> GetMenuAll()
        {
            var userObject = DataContext.Set<tInfoMenu>().Include(m => m.tInfoMenus).Where(m => m.sGuidParent == string.Empty).OrderBy(m => m.iSort);

            return userObject.ToList();

        }
    }
}

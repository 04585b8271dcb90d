using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using ProjectManageApp.Data.Infrastructure;
using ProjectManageApp.Domain;

namespace ProjectManageApp.Data.Repositories
{
    public class tBaseEmployeeRepository : RepositoryBase<tBaseEmployee>
    {
        public tBaseEmployeeRepository(IDatabaseFactory databaseFactory)
            : base(databaseFactory)
        {
        }

        /// <summary>
        /// 员工及其支部门、部门
        /// </summary>
        /// <returns></returns>
        public List<tBaseEmployee> GetBaseEmployeeList()
        {
            return DataContext.Set<tBaseEmployee>().Include(e => e.tBaseDepartmentSub.tBaseDepartment).ToList();
        }
    }
}

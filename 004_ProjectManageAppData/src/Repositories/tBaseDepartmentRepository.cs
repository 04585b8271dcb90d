/*
 * Reads department records with their sub-departments eagerly loaded, optionally also loading each
 * sub-department's employees, through the data context supplied by the base repository.
 */
using System.Collections.Generic;
using System.Linq;
using ProjectManageApp.Data.Infrastructure;
using ProjectManageApp.Domain;
using System.Data.Entity;

namespace ProjectManageApp.Data.Repositories
{
    public class tBaseDepartmentRepository : RepositoryBase<tBaseDepartment>
    {
        /// <summary>
        /// 自定义关联的三表查询
        /// </summary>
        /// <returns></returns>
        public List<tBaseDepartment> GetBaseDepartmentList()
        {
            // The second Include reaches through the sub-department collection with Select, so the
            // employees of every sub-department come back with the departments in one query.
            return DataContext.Set<tBaseDepartment>().Include(b => b.tBaseDepartmentSubs).Include(c => 
            c.tBaseDepartmentSubs.Select(s=>s.tBaseEmployees)).ToList();
        }
        /// <summary>
        /// include查询方法
        /// </summary>
        /// <returns></returns>
        public List<tBaseDepartment> GetBaseDepartments()
        {
            return DataContext.Set<tBaseDepartment>().Include(b => b.tBaseDepartmentSubs).ToList();
        }
        public tBaseDepartmentRepository(IDatabaseFactory databaseFactory) : base(databaseFactory)
        {
        }
    }
}

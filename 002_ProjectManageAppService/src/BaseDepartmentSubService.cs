/*
 * Returns the staff-relation rows that belong to one department, matched on the department key
 * held in each row. The constructor builds the repository from the injected database factory, and
 * the query runs through that repository.
 */
using ProjectManageApp.Model;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using ProjectManageApp.Data.Infrastructure;
using ProjectManageApp.Data.Repositories;
using ProjectManageApp.Data.Specification;
using ProjectManageApp.Domain;
using ProjectManageApp.Utility;

namespace ProjectManageApp.Service
{
    /// <summary>部门实施人员关系表业务接口实现</summary>
    public class BaseDepartmentSubService : IBaseDepartmentSubService
    {
        private readonly IUnitOfWork unitOfWork;
        private readonly IDatabaseFactory databaseFactory;
        private readonly tBaseDepartmentSubRepository baseDepartmentSubRepository;
        public BaseDepartmentSubService(IDatabaseFactory databaseFactory, IUnitOfWork unitOfWork)
        {
            this.databaseFactory = databaseFactory;
            this.unitOfWork = unitOfWork;
            // The repository is created here from the factory passed in, not injected, so it uses
            // the same database factory as the rest of the service.
            this.baseDepartmentSubRepository = new tBaseDepartmentSubRepository(databaseFactory);
        }

        /// <summary>
        /// 根据部门编号查询实施人员
        /// </summary>
        /// <param name="deptId">部门编号</param>
        /// <returns>实施人员</returns>
        public List<tBaseDepartmentSub> GetBaseDepartmentsById(string deptId)
        {
            // Only exact matches on sGuidtBaseDepartment are kept. A department id that no row
            // carries gives an empty list, not null.
            return baseDepartmentSubRepository.GetAll().Where(d => d.sGuidtBaseDepartment == deptId).ToList();
        }
    }
}

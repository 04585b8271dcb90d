/*
 * Provides department data to the service layer through one repository that is built from the
 * injected database factory. The lists come from three places: a LINQ filter on bValid over all
 * rows, ready-made repository queries, or a raw SQL union. That union flattens departments,
 * sub-departments and employees into id/name/pid rows for a tree. The unit of work is stored, but
 * no method here commits.
 */
using System.Collections.Generic;
using System.Linq;
using ProjectManageApp.Data.Repositories;
using ProjectManageApp.Data.Infrastructure;
using ProjectManageApp.Domain;
using ProjectManageApp.Data.Specification;
using ProjectManageApp.Model;
using System.Data.SqlClient;

namespace ProjectManageApp.Service
{
    public class BaseDepartmentService : IBaseDepartmentService
    {
        private readonly IUnitOfWork unitOfWork;
        private readonly IDatabaseFactory databaseFactory;
        private readonly tBaseDepartmentRepository baseDepartmentRepository;

        #region 构造函数初始化
        public BaseDepartmentService(IDatabaseFactory databaseFactory, IUnitOfWork unitOfWork)
        {
            this.databaseFactory = databaseFactory;
            this.unitOfWork = unitOfWork;
            // The repository is built from the factory that was passed in, not injected.
            this.baseDepartmentRepository = new tBaseDepartmentRepository(databaseFactory);
        }
        #endregion

        #region IBaseDepartmentService 成员

        public List<tBaseDepartment> GetBaseDepartments()
        {
            // Filtering runs in memory on whatever GetAll yields, and only rows whose bValid
            // equals true are kept.
            return baseDepartmentRepository.GetAll().Where(d => d.bValid == true).ToList();
        }

        public List<tBaseDepartment> GetDeptEmp()
        {
            return this.baseDepartmentRepository.GetBaseDepartmentList();
        }

        public List<tBaseDepartment> GetDeptEmps()
        {
            return this.baseDepartmentRepository.GetBaseDepartments();
        }

        public System.Collections.IEnumerable GetDeptEmpList()
        {
            // There are three levels. Departments get a null pid, sub-departments point to their
            // department, and employees point to their sub-department. Inner joins drop
            // sub-departments with no matching department, and they drop employees whose
            // sub-department has none. UNION also removes duplicate rows.
            string sql = @"select sGuid as id,sName as name,null as pid from dbo.tBaseDepartment
                            union
                            select b.sGuid as id,b.sName as name,b.sGuidtBaseDepartment as pid from dbo.tBaseDepartment a join dbo.tBaseDepartmentSub b on a.sGuid = b.sGuidtBaseDepartment
                            union
                            select c.sGuid as id,c.sName as name,c.sGuidtBaseDepartmentSub as pid from dbo.tBaseDepartment a join dbo.tBaseDepartmentSub b on a.sGuid = b.sGuidtBaseDepartment
                            join dbo.tBaseEmployee c on c.sGuidtBaseDepartmentSub = b.sGuid";

            List<SqlParameter> sqlParams = new List<SqlParameter>();

            // The SQL has no placeholders, so an empty parameter array is passed. Columns are
            // aliased id, name and pid to match TreeDataModel.
            return baseDepartmentRepository.SqlQuery(typeof(TreeDataModel), sql,sqlParams.ToArray());
        }
        #endregion
    }
}

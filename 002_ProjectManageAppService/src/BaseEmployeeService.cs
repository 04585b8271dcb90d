/*
 * Serves employee reads and edits and operator sign-in lookups, using repositories that each
 * service creates from the database factory it is given. BaseEmployeeService reads only valid
 * employees. It returns them either fully ordered by department, sub-department and employee sort
 * keys, or one page at a time from a join of employee, sub-department and department rows. It can
 * also move an employee to another sub-department and commit through the unit of work.
 * UserInfoManageService encrypts the supplied password before matching operator rows, so a row
 * matches only if its stored password is in that same encrypted form.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using ProjectManageApp.Domain;
using ProjectManageApp.Data.Repositories;
using ProjectManageApp.Data.Infrastructure;
using ProjectManageApp.Data.Specification;
using ProjectManageApp.Model;
using ProjectManageApp.Utility;

namespace ProjectManageApp.Service
{
    public class BaseEmployeeService : IBaseEmployeeService
    {
        /// <summary>
        /// EditDept calls Commit on this object after the repository Update to persist the change.
        /// </summary>
        private readonly IUnitOfWork unitOfWork;
        private readonly IDatabaseFactory databaseFactory;
        private readonly tBaseEmployeeRepository baseEmployeeRepository;
        private readonly tBaseDepartmentRepository baseDepartmentRepository;
        private readonly tBaseDepartmentSubRepository baseDepartmentSubRepository;

        public BaseEmployeeService(IDatabaseFactory databaseFactory, IUnitOfWork unitOfWork)
        {
            this.databaseFactory = databaseFactory;
            this.unitOfWork = unitOfWork;
            // The repositories are built here rather than injected, all from the same factory.
            this.baseEmployeeRepository = new tBaseEmployeeRepository(databaseFactory);
            this.baseDepartmentRepository = new tBaseDepartmentRepository(databaseFactory);
            this.baseDepartmentSubRepository = new tBaseDepartmentSubRepository(databaseFactory);
        }
        /// <summary>
        /// 获取所有的员工
        /// </summary>
        /// <returns></returns>
        public List<tBaseEmployee> GetBaseEmployees()
        {

            DirectSpecification<tBaseEmployee> bEmp = new DirectSpecification<tBaseEmployee>(
                d => d.bValid);
          
            // The key sorts by department iSort, then sub-department iSort, then employee iSort.
            // For example, an employee with iSort 1 in a department with iSort 2 comes after every
            // employee of a department with iSort 1.
            return baseEmployeeRepository.GetEntitys(bEmp,null, b => new
            {
                iSort = b.tBaseDepartmentSub.tBaseDepartment.iSort,
                iSort1 = b.tBaseDepartmentSub.iSort,
                iSort2 = b.iSort
            }).ToList();
        }
        /// <summary>
        /// 获取分页数据
        /// </summary>
        /// <param name="page"></param>
        /// <param name="rows"></param>
        /// <param name="total"></param>
        /// <param name="order"></param>
        /// <param name="sort"></param>
        /// <returns></returns>
        public List<EmployeeModel> GetBaseEmployees(int page, int rows, out long total, string order, string sort)
        {
            // The filter is built over the joined model rather than the entity so that it can be
            // applied after the join.
            DirectSpecification<EmployeeModel> emodel = new DirectSpecification<EmployeeModel>(
                        d => d.baseEmployee.bValid);

            // Any value other than exactly "asc", including null or "ASC", gives a descending
            // sort.
            var isAsc = order == "asc" ? true : false;
            // These are inner joins, so an employee with no matching sub-department or department
            // row is left out of both the count and the page.
            var emp = from e in baseEmployeeRepository.Entities
                      join s in baseDepartmentSubRepository.Entities on e.sGuidtBaseDepartmentSub equals s.sGuid
                      join d in baseDepartmentRepository.Entities on s.sGuidtBaseDepartment equals d.sGuid
                      select new EmployeeModel
                      {
                          baseDepartment = d,
                          baseDepartmentSub = s,
                          baseEmployee = e
                      };



            // The total is counted before paging so callers can work out the page count. For
            // example, 45 valid rows with rows = 10 gives total 45 and 5 pages.
            total = emp.Where(emodel.SatisfiedBy()).Count();
            // The sort must come before Skip and Take so that each page is cut from one consistent
            // ordering.
            emp = emp.Where(emodel.SatisfiedBy()).IncludeOrderBy(sort, isAsc);

            // Pages are 1-based: page 3 with rows 10 skips 20 rows and takes the next 10.
            emp = emp.Skip((page - 1) * rows).Take(rows);

            return emp.ToList();
        }
        /// <summary>
        /// 根据部门Id获取员工
        /// </summary>
        /// <param name="deptId"></param>
        /// <returns></returns>
        public List<tBaseEmployee> GetBaseEmployeesByDeptId(string deptId)
        {
            DirectSpecification<tBaseEmployee> bEmp = new DirectSpecification<tBaseEmployee>(d => d.bValid);
            // deptId is compared with the sub-department guid, not a top-level department id. The
            // results are ordered by employee iSort only.
            AndSpecification<tBaseEmployee> newEmp = bEmp.And(new DirectSpecification<tBaseEmployee>(d => d.sGuidtBaseDepartmentSub == deptId));
            return baseEmployeeRepository.GetEntitys(newEmp, null, b => b.iSort).ToList();
        }
        /// <summary>
        /// 获取部门及员工关系
        /// </summary>
        /// <returns></returns>
        public List<tBaseEmployee> GetEmp()
        {
            return baseEmployeeRepository.GetBaseEmployeeList();
        }
        /// <summary>
        /// 更改员工所属部门
        /// </summary>
        /// <param name="id"></param>
        /// <param name="deptId"></param>
        public void EditDept(string id, string deptId)
        {
            try
            {
                // If the id matches nothing, the method throws before any change or commit.
                tBaseEmployee tmpEmp = baseEmployeeRepository.GetById(id);
                if (tmpEmp == null)
                {
                    throw new Exception("无法获取角色信息");
                }
                // The new sub-department guid is assigned without checking that such a
                // sub-department exists.
                tmpEmp.sGuidtBaseDepartmentSub = deptId;
                baseEmployeeRepository.Update(tmpEmp);
                this.unitOfWork.Commit();

            }
            catch(Exception e)
            {
                // Every failure, including the missing-employee case, reaches the caller as a
                // plain Exception that carries only the original message.
                throw new Exception(e.Message);
            }
        }

    }
    /// <summary>
    /// 登录服务
    /// </summary>
    public class UserInfoManageService : IUserInfoManageService
    {
        private readonly IUnitOfWork unitOfWork;
        private readonly IDatabaseFactory databaseFactory;
        private readonly tBaseOperatorRepository userInfoManageRepository;

        public UserInfoManageService(IDatabaseFactory databaseFactory, IUnitOfWork unitOfWork)
        {
            this.databaseFactory = databaseFactory;
            this.unitOfWork = unitOfWork;
            this.userInfoManageRepository = new tBaseOperatorRepository(databaseFactory);
        }

        #region IUserInfoManageService Members

        /// <summary>
        /// 通过用户名密码查询
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="passWord"></param>
        /// <returns></returns>
        public tBaseOperator GetBaseOperatorByNamePassWord(string userName, string passWord)
        {
            try
            {
                // Only the encrypted form of the password is used in the query, so the stored
                // passwords must have been saved through the same encryption.
                string passWordDES = EncryptAndDecrypt.EncryptTripleDES(passWord);
                DirectSpecification<tBaseOperator> userNameSpe = new DirectSpecification<tBaseOperator>(u => u.sLoginName == userName);
                DirectSpecification<tBaseOperator> passWordSpe = new DirectSpecification<tBaseOperator>(u => u.sPassWord == passWordDES);
                // A row matches only when both the login name and the encrypted password are
                // equal.
                AndSpecification<tBaseOperator> nameandSpe = new AndSpecification<tBaseOperator>(userNameSpe, passWordSpe);
                return userInfoManageRepository.GetBaseOperatorByNamePassWord(nameandSpe);
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }
        public string GetBaseOperatorByNamePassWord1(string userName, string passWord)
        {
            try
            {
                string passWordDES = EncryptAndDecrypt.EncryptTripleDES(passWord);
               // The values are bound as SQL parameters, and a null name or encrypted password is
               // sent as an empty string.
               var resultlist= userInfoManageRepository.SqlQuery(typeof(string), "select sGuid from tBaseOperator where sLoginName = @userName and sPassWord = @passWord",
                   new SqlParameter("@userName", userName ?? ""),
                   new SqlParameter("@passWord", passWordDES ?? ""));
               // First throws when no row matches, and the catch rethrows that as an Exception. A
               // failed login therefore ends in an exception rather than an empty result.
               return resultlist.Cast<string>().First();
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }
        #endregion
    }
    
}

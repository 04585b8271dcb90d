using System.Collections.Generic;
using ProjectManageApp.Domain;
using ProjectManageApp.Model;

namespace ProjectManageApp.Service
{
    public interface IBaseEmployeeService
    {
        /// <summary>
        /// 获取所有的员工
        /// </summary>
        /// <returns></returns>
        List<tBaseEmployee> GetBaseEmployees();

        /// <summary>
        /// The shown implementation treats deptId as a sub-department id and returns only valid
        /// employees.
        /// </summary>
        List<tBaseEmployee> GetBaseEmployeesByDeptId(string deptId);
        /// <summary>
        /// 获取分页数据
        /// </summary>
        /// <param name="page"></param>
        /// <param name="rows"></param>
        /// <param name="total"></param>
        /// <param name="order"></param>
        /// <param name="sort"></param>
        /// <returns></returns>
        List<EmployeeModel> GetBaseEmployees(int page, int rows, out long total, string order, string sort);
        /// <summary>
        /// Moves an employee to another sub-department and commits at once.
        /// </summary>
        void EditDept(string id, string deptId);
    }
}

/*
 * Declares a lookup that returns the sub-departments belonging to a given department id as a list.
 */
using System.Collections.Generic;
using ProjectManageApp.Domain;
using ProjectManageApp.Model;

namespace ProjectManageApp.Service
{
    public interface IBaseDepartmentSubService
    {
        /// <summary>
        /// 获取所有的部门
        /// </summary>
        /// <returns></returns>
        List<tBaseDepartmentSub> GetBaseDepartmentsById(string deptId);
    }
}

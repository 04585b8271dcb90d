/*
 * Declares department reads: a list of all departments, plus the department-to-employee relation
 * in two shapes, one untyped enumerable and one typed list.
 */
using System.Collections;
using System.Collections.Generic;
using ProjectManageApp.Domain;
using ProjectManageApp.Model;

namespace ProjectManageApp.Service
{
    public interface IBaseDepartmentService
    {
        /// <summary>
        /// 获取所有的部门
        /// </summary>
        /// <returns></returns>
        List<tBaseDepartment> GetBaseDepartments();

        IEnumerable GetDeptEmpList();
        /// <summary>
        /// 获取部门及员工关系
        /// </summary>
        /// <returns></returns>
        List<tBaseDepartment> GetDeptEmps();
    }
}

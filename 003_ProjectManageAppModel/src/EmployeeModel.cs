/*
 * Holds one department, one sub-department and one employee domain object side by side in a single
 * settable container.
 */
using ProjectManageApp.Domain;

namespace ProjectManageApp.Model
{
    public class EmployeeModel
    {
        public tBaseDepartment baseDepartment { get; set; }

        public tBaseDepartmentSub baseDepartmentSub { get; set; }

        public tBaseEmployee baseEmployee { get; set; }
    }
}

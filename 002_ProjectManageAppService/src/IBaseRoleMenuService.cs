/*
 * Declares role management: a paged, sorted role listing with a total, add, edit, delete by an ids
 * string, and an unpaged role list for combobox choices.
 */
using System.Collections.Generic;
using ProjectManageApp.Domain;
using ProjectManageApp.Model;

namespace ProjectManageApp.Service
{
    public interface IBaseRoleMenuService
    {
        List<RoleModel> GetRoleModels(int page, int rows, out long total, string order, string sort);

        void EditRole(RoleModel roleModel);

        void AddRole(RoleModel roleModel);

        void DelRole(string ids);

        List<RoleModel> RoleCombobox();
    }
}

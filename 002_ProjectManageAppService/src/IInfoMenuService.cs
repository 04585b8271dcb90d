using System.Collections.Generic;
using ProjectManageApp.Domain;

namespace ProjectManageApp.Service
{
    public interface IInfoMenuService
    {
        #region IInfoMenuService Members

        /// <summary>
        /// 通过用户Id来获取所有的菜单
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        List<tInfoMenu> GetMenuByUserId(string userId);

        /// <summary>
        /// 通过父级菜单Id来获取所有的子菜单
        /// </summary>
        /// <param name="pId"></param>
        /// <returns></returns>
        List<tInfoMenu> GetMenuByParentId(string pId=null);

        /// <summary>
        /// 获取所有菜单
        /// </summary>
        /// <returns></returns>
        List<tInfoMenu> GetMenuAll();

        #endregion
    }
}

/*
 * Reads menu rows in three ways: the menus visible to one operator, the children of one parent
 * ordered by iSort, or every menu. Two of the lookups pass straight to repository methods. The
 * by-parent lookup builds its own specification.
 */
using ProjectManageApp.Model;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;
using ProjectManageApp.Data.Infrastructure;
using ProjectManageApp.Data.Repositories;
using ProjectManageApp.Data.Specification;
using ProjectManageApp.Domain;
using ProjectManageApp.Utility;

namespace ProjectManageApp.Service
{
    /// <summary>菜单Service接口实现</summary>
    public class InfoMenuService : IInfoMenuService
    {
        private readonly IUnitOfWork unitOfWork;
        private readonly IDatabaseFactory databaseFactory;
        private readonly tInfoMenuRepository infoMenuRepository;
        public InfoMenuService(IDatabaseFactory databaseFactory, IUnitOfWork unitOfWork)
        {
            this.databaseFactory = databaseFactory;
            this.unitOfWork = unitOfWork;
            infoMenuRepository = new tInfoMenuRepository(databaseFactory);
        }

        /// <summary>
        ///  根据操作员获取用户菜单
        /// </summary>
        /// <param name="userId">操作员Id</param>
        /// <returns>系统菜单</returns>
        public List<tInfoMenu> GetMenuByUserId(string userId)
        {
            // The repository method decides which menus an operator gets. This service adds no
            // filtering or ordering.
            return infoMenuRepository.GetMenuByUserId(userId);
        }

        /// <summary>
        /// 根据菜单父ID获取子菜单
        /// </summary>
        /// <param name="pId">菜单父ID</param>
        /// <returns>菜单列表</returns>
        public List<tInfoMenu> GetMenuByParentId(string pId = null)
        {
            if (string.IsNullOrEmpty(pId))
            {
                pId = string.Empty;
            }
            // Because pId was normalised above, a call with no argument, null or "" selects the
            // same rows: those whose sGuidParent equals string.Empty. The include argument is
            // null, and the rows are keyed by iSort for ordering.
            return infoMenuRepository.GetEntitys<int>(new DirectSpecification<tInfoMenu>(m => m.sGuidParent == pId), null, c => c.iSort).ToList();
        }

        /// <summary>
        /// 获取所有菜单
        /// </summary>
        /// <returns>全部菜单</returns>
        public List<tInfoMenu> GetMenuAll()
        {
            // Delegates to the repository; the result is passed through unchanged.
            return infoMenuRepository.GetMenuAll();
        }
    }
}

/*
 * Manages roles and the menu permissions attached to them, writing through two repositories and
 * saving each operation with one unit-of-work commit. Listing pages through roles and, for each
 * one, loads its permission rows with their menus to build comma-joined id and name strings.
 * Adding, editing and deleting change role rows and replace or remove permission rows, then commit
 * and clear the cached role list. The combobox reads that list through the cache, filling it from
 * the repository on a miss.
 */
using ProjectManageApp.Core.Caching;
using ProjectManageApp.Data.Infrastructure;
using ProjectManageApp.Data.Repositories;
using ProjectManageApp.Data.Specification;
using ProjectManageApp.Domain;
using ProjectManageApp.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Caching;

namespace ProjectManageApp.Service
{
	public class BaseRoleMenuService : IBaseRoleMenuService
	{
		/// <summary>
		/// Key for the cached role list. Every write calls RemoveByPattern with it, so the next
		/// combobox read reloads from the repository.
		/// </summary>
		private const string CacheKey = "ProjectManageApp|RoleMenu";

		private readonly IUnitOfWork unitOfWork;

		private readonly IDatabaseFactory databaseFactory;

		private readonly tBaseRoleMenuRepository baseRoleMenuRepository;

		private readonly tBaseRoleMenuPermissionRepository baseRoleMenuPermissionRepository;

		private readonly ICacheManager cacheManager;

		public BaseRoleMenuService(IDatabaseFactory databaseFactory, IUnitOfWork unitOfWork, ICacheManager cacheManager)
		{
			this.databaseFactory = databaseFactory;
			this.unitOfWork = unitOfWork;
			this.baseRoleMenuRepository = new tBaseRoleMenuRepository(databaseFactory);
			this.baseRoleMenuPermissionRepository = new tBaseRoleMenuPermissionRepository(databaseFactory);
			this.cacheManager = cacheManager;
		}

		public List<RoleModel> GetRoleModels(int page, int rows, out long total, string order, string sort)
		{
			DirectSpecification<tBaseRoleMenu> directSpecification = new DirectSpecification<tBaseRoleMenu>(a => true);
			List<RoleModel> roleModels = new List<RoleModel>();
			// The caller chooses the sort column. Order is ascending only when order is exactly
			// "asc"; any other value sorts descending. total receives the count of matching rows.
			List<tBaseRoleMenu> roleMenus = this.baseRoleMenuRepository.GetPagedList(directSpecification, page, rows, out total, null, sort, order == "asc").ToList();
			foreach (tBaseRoleMenu roleMenu in roleMenus)
			{
				// Runs one query per role on the page, so 20 roles cost 20 extra queries. The menu
				// entity is loaded with each row, and the menu's parent id and sort value are
				// passed as the key.
				List<tBaseRoleMenuPermission> permissions = this.baseRoleMenuPermissionRepository.GetEntitys<object>(new DirectSpecification<tBaseRoleMenuPermission>(a => a.sGuidtBaseRoleMenu == roleMenu.sGuid), "tInfoMenu", a => new { sGuidParent = a.tInfoMenu.sGuidParent, iSort = a.tInfoMenu.iSort }, false).ToList();
				string authIds = string.Empty;
				string authNames = string.Empty;
				if (permissions.Count > 0)
				{
					// Ids and names are projected from the same list, so the n-th id matches the
					// n-th name. For example, two permissions give "a,b" and "Menu A,Menu B". A
					// role with no permissions keeps both strings empty.
					authIds = string.Join(",", permissions.Select(p => p.tInfoMenu.sGuid).ToArray());
					authNames = string.Join(",", permissions.Select(p => p.tInfoMenu.sName).ToArray());
				}
				roleModels.Add(new RoleModel()
				{
					sGuid = roleMenu.sGuid,
					sName = roleMenu.sName,
					iSort = roleMenu.iSort,
					bValid = roleMenu.bValid,
					bAll = roleMenu.bAll,
					authIds = authIds,
					authNames = authNames
				});
			}
			return roleModels;
		}

		public void EditRole(RoleModel roleModel)
		{
			try
			{
				// A role that cannot be found throws before any field or permission changes.
				tBaseRoleMenu roleMenu = this.baseRoleMenuRepository.GetById(roleModel.sGuid);
				if (roleMenu == null)
				{
					throw new Exception("无法获取角色信息");
				}
				roleMenu.sName = roleModel.sName;
				roleMenu.bAll = roleModel.bAll;
				roleMenu.bValid = roleModel.bValid;
				roleMenu.iSort = roleModel.iSort;
				this.baseRoleMenuRepository.Update(roleMenu);
				if (roleModel.sGuid != string.Empty)
				{
					// The role's existing permission rows are removed and rebuilt from authIds as
					// a whole, not compared item by item.
					this.baseRoleMenuPermissionRepository.Delete(d => d.sGuidtBaseRoleMenu == roleModel.sGuid);
				}
				if (roleModel.authIds != string.Empty)
				{
					// Each comma-separated item becomes one permission row with its own new id,
					// linked to this role.
					string[] authIdArray = roleModel.authIds.Split(',');
					for (int i = 0; i < authIdArray.Length; i++)
					{
						this.baseRoleMenuPermissionRepository.Add(new tBaseRoleMenuPermission()
						{
							sGuid = Guid.NewGuid().ToString("N"),
							sGuidtBaseRoleMenu = roleModel.sGuid,
							sGuidtInfoMenu = authIdArray[i]
						});
					}
				}
				// The role update, the deletes and the adds are saved together. The cache is
				// cleared only after Commit returns.
				this.unitOfWork.Commit();
				this.cacheManager.RemoveByPattern(CacheKey);
			}
			catch (Exception exception)
			{
				// Any failure, including the missing-role case, reaches the caller as a plain
				// Exception that carries only the original message.
				throw new Exception(exception.Message);
			}
		}

		public void AddRole(RoleModel roleModel)
		{
			// The "N" format gives 32 hex digits without hyphens. This value is the role key and
			// also the foreign key on each of its permission rows.
			string roleGuid = Guid.NewGuid().ToString("N");
			this.baseRoleMenuRepository.Add(new tBaseRoleMenu()
			{
				sGuid = roleGuid,
				sName = roleModel.sName,
				iSort = roleModel.iSort,
				bAll = roleModel.bAll,
				bValid = roleModel.bValid
			});
			if (roleModel.authIds != string.Empty)
			{
				string[] authIdArray = roleModel.authIds.Split(',');
				for (int i = 0; i < authIdArray.Length; i++)
				{
					this.baseRoleMenuPermissionRepository.Add(new tBaseRoleMenuPermission()
					{
						sGuid = Guid.NewGuid().ToString("N"),
						sGuidtBaseRoleMenu = roleGuid,
						sGuidtInfoMenu = authIdArray[i]
					});
				}
			}
			this.unitOfWork.Commit();
			this.cacheManager.RemoveByPattern(CacheKey);
		}

		public void DelRole(string ids)
		{
			if (ids == string.Empty)
			{
				throw new Exception("无法获取角色信息");
			}
			// Each id deletes the role and its permission rows. All deletions for all ids are
			// saved in the single Commit below.
			string[] idArray = ids.Split(',');
			for (int i = 0; i < idArray.Length; i++)
			{
				string id = idArray[i];
				this.baseRoleMenuRepository.Delete(a => a.sGuid == id);
				this.baseRoleMenuPermissionRepository.Delete(d => d.sGuidtBaseRoleMenu == id);
			}
			this.unitOfWork.Commit();
			this.cacheManager.RemoveByPattern(CacheKey);
		}

		public List<RoleModel> RoleCombobox()
		{
			List<tBaseRoleMenu> baseRoleMenus = this.GetBaseRoleMenus(true);
			if (baseRoleMenus == null || baseRoleMenus.Count <= 0)
			{
				// Returns null rather than an empty list when there are no roles, so callers must
				// check for null.
				return null;
			}
			return (
                from r in baseRoleMenus
                select new RoleModel()
                {
                    // Only the id and name carry data. The other fields are fixed defaults for
                    // combobox use.
                    sGuid = r.sGuid,
                    sName = r.sName,
                    iSort = 0,
                    bAll = false,
                    bValid = false,
                    authIds = string.Empty,
                    authNames = string.Empty
                }).ToList();
		}

		/// <summary>
		/// With useCache false, this always queries the repository. With true, a cache hit returns
		/// the stored list; a miss queries, stores the result under CacheKey and returns it.
		/// </summary>
		private List<tBaseRoleMenu> GetBaseRoleMenus(bool useCache)
		{
			List<tBaseRoleMenu> roleMenus = null;
			if (!useCache)
			{
				DirectSpecification<tBaseRoleMenu> directSpecification = new DirectSpecification<tBaseRoleMenu>(a => true);
				// Loads all roles, with iSort passed as the key selector.
				roleMenus = this.baseRoleMenuRepository.GetEntitys<int>(directSpecification, null, r => r.iSort, false).ToList();
			}
			else
			{
				object cached = this.cacheManager.Get(CacheKey);
				if (cached == null)
				{
					DirectSpecification<tBaseRoleMenu> directSpecification = new DirectSpecification<tBaseRoleMenu>(a => true);
					roleMenus = this.baseRoleMenuRepository.GetEntitys<int>(directSpecification, null, r => r.iSort, false).ToList();
					this.cacheManager.Insert(CacheKey, roleMenus, 60, CacheItemPriority.Normal);
				}
				else
				{
					// The cached object is cast back to the list type that was inserted under
					// CacheKey above.
					roleMenus = (List<tBaseRoleMenu>)cached;
				}
			}
			return roleMenus;
		}
	}
}

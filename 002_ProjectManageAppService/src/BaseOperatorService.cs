/*
 * Manages operator accounts: a paged listing with role ids and names attached, plus edit, add and
 * delete. Each write method stages operator rows, operator-to-role-menu link rows and, for edit
 * and delete, work-edit log rows through repositories built from one database factory, then calls
 * unitOfWork.Commit once at the end. Passwords are written through EncryptTripleDES and handed
 * back through DecryptTripleDES. The row Timestamp goes out to callers as Base64 and is written
 * back on edit so concurrency conflicts can surface. Every method rethrows failures as a plain
 * Exception carrying only the original message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using ProjectManageApp.Model;
using ProjectManageApp.Data.Infrastructure;
using ProjectManageApp.Data.Repositories;
using ProjectManageApp.Data.Specification;
using ProjectManageApp.Domain;
using ProjectManageApp.Utility;

namespace ProjectManageApp.Service
{
    /// <summary>操作员Service接口实现</summary>
    public class BaseOperatorService : IBaseOperatorService
    {
        private readonly IUnitOfWork unitOfWork;
        private readonly IDatabaseFactory databaseFactory;
        private readonly tBaseOperatorRepository baseOperatorRepository;
        private readonly tBaseOperatorRoleMenuRepository baseOperatorRoleMenuRepository;//操作员角色菜单
        //工作变动日志
        private readonly tWorkEditLogRepository workEditLogRepository;
        /// <summary>
        /// All three repositories are built from the same databaseFactory that arrives alongside
        /// unitOfWork. The write methods stage work on them and persist it only through
        /// unitOfWork.Commit.
        /// </summary>
        public BaseOperatorService(IDatabaseFactory databaseFactory, IUnitOfWork unitOfWork)
        {
            this.databaseFactory = databaseFactory;
            this.unitOfWork = unitOfWork;
            baseOperatorRepository = new tBaseOperatorRepository(databaseFactory);
            this.baseOperatorRoleMenuRepository = new tBaseOperatorRoleMenuRepository(databaseFactory);
            this.workEditLogRepository = new tWorkEditLogRepository(databaseFactory);
        }

        /// <summary>
        /// 操作员分页查询
        /// </summary>
        /// <param name="page">第几页</param>
        /// <param name="rows">页大小</param>
        /// <param name="total">返回总记录数</param>
        /// <param name="order">排序方式</param>
        /// <param name="sort">排序字段</param>
        /// <param name="operatorModel">查询条件</param>
        /// <returns>操作员列表</returns>
        public List<OperatorModel> GetOperators(int page, int rows, out long total, string order, string sort, OperatorModel operatorModel)
        {
            try
            {
                List<DirectSpecification<tBaseOperator>> specList = new List<DirectSpecification<tBaseOperator>>();
                // The always-true spec keeps the list non-empty, so with no name or login filter
                // the combined spec matches every operator.
                specList.Add(new DirectSpecification<tBaseOperator>(a => true));
                if (!string.IsNullOrEmpty(operatorModel.sName))
                {
                    // The name filter is a substring match, while the login-name filter below is
                    // an exact match.
                    specList.Add(new DirectSpecification<tBaseOperator>(a => a.sName.Contains(operatorModel.sName)));
                }
                if (!string.IsNullOrEmpty(operatorModel.sLoginName))
                {
                    specList.Add(new DirectSpecification<tBaseOperator>(a => a.sLoginName.Equals(operatorModel.sLoginName)));
                }
                //生成查询条件
                ISpecification<tBaseOperator> spec = SetAndSpecification<tBaseOperator>
                                                    .SetAndSpec(specList, null);
                //排序
                bool isAsc = order == "asc" ? true : false;
                List<OperatorModel> opModelList = new List<OperatorModel>();
                // Any order value other than exactly "asc" sorts descending, including null or
                // "ASC". The repository fills total with the full match count, not the page size.
                List<tBaseOperator> opList = baseOperatorRepository.GetPagedList(spec, page, rows, out total, null, sort, isAsc).ToList();
               
                foreach (var o in opList)
                {
                    string ids = string.Empty;
                    string names = string.Empty;
                    //获取操作员角色
                    if (!string.IsNullOrEmpty(o.sGuid))
                    {
                        // Runs one extra query per operator on the page, fetching its role-menu
                        // links with the "tBaseRoleMenu" argument, so the linked role can be read
                        // through p.tBaseRoleMenu below. A page of 20 operators therefore issues
                        // 20 such queries.
                        List<tBaseOperatorRoleMenu> opRoleMenu = baseOperatorRoleMenuRepository.GetEntitys<string>(new DirectSpecification<tBaseOperatorRoleMenu>(r => r.sGuidtBaseOperator == o.sGuid), "tBaseRoleMenu", op => op.sGuid).ToList();
                        if (opRoleMenu != null && opRoleMenu.Count > 0)
                        {
                            // Ids and names are joined from the same list in the same order, so
                            // position i in each string refers to the same role. For example, two
                            // links give ids "a,b" and names "RoleA,RoleB". Operators with no
                            // links keep two empty strings.
                            ids = string.Join(",", opRoleMenu.Select(p => p.tBaseRoleMenu.sGuid).ToArray());
                            names = string.Join(",", opRoleMenu.Select(p => p.tBaseRoleMenu.sName).ToArray());
                        }
                    }
                    // The password is returned decrypted, and the Timestamp is returned as Base64
                    // so the caller can pass both back unchanged to EditOperator.
                    opModelList.Add(new OperatorModel()
                    {
                        sGuid = o.sGuid,
                        sName = o.sName,
                        sLoginName = o.sLoginName,
                        sPassWord = EncryptAndDecrypt.DecryptTripleDES(o.sPassWord),
                        iSort = o.iSort,
                        bValid = o.bValid,
                        roleIds = ids,
                        roleNames = names,
                        Timestamp = Convert.ToBase64String(o.Timestamp)
                    });
                }
                return opModelList;
            }
            catch (Exception ex)
            {
                // Callers receive a new Exception with only the message; the original exception
                // type is not passed on.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// 编辑操作员
        /// </summary>
        /// <param name="operatorModel">操作员Model</param>
        public void EditOperator(OperatorModel operatorModel)
        {
            try
            {
                //先获取操作员
                tBaseOperator op = baseOperatorRepository.Get(r => r.sGuid == operatorModel.sGuid);
                // An unknown sGuid stops the edit here, before any field, log or role link is
                // touched.
                if (op == null)
                {
                    throw new Exception("无法获取操作员信息");
                }
                op.iSort=operatorModel.iSort;
                op.sName=operatorModel.sName; 
                // The model's password is re-encrypted on every edit, so the caller must send the
                // plain password, as GetOperators returns it, even when it has not changed.
                op.sPassWord=EncryptAndDecrypt.EncryptTripleDES(operatorModel.sPassWord); 
                op.sLoginName=operatorModel.sLoginName;
                op.bValid=operatorModel.bValid;
                // The caller's Timestamp replaces the one just loaded. The
                // DbUpdateConcurrencyException catch below depends on this when the row changed
                // after the caller read it.
                op.Timestamp=Convert.FromBase64String(operatorModel.Timestamp);
                //插入工作变动日志
                string log = baseOperatorRepository.GetModifiedOperatorLogInfo(op);
                // The log text is computed from op after the new values are assigned but before
                // Update is called. The acting operator fields are left empty, and the IP and MAC
                // come from RequestHelper.
                workEditLogRepository.Add(new tWorkEditLog
                {
                    sGuid = Guid.NewGuid().ToString("N"),
                    dCreateDateTime = DateTime.Now,
                    sGuidtBaseOperator = string.Empty,//操作人编号 不记录新增人
                    sNametBaseOperator = string.Empty,
                    sOperatorType = "修改",//操作类型 
                    sOperatorObject = string.Empty,
                    sRemark = string.Empty,
                    sIP = RequestHelper.GetIP(),//IP
                    sMAC = RequestHelper.GetMAC(),//MAC地址
                    sValue = log//详细内容
                });




                baseOperatorRepository.Update(op);
               
                //先删除角色-菜单
                baseOperatorRoleMenuRepository.Delete(r => r.sGuidtBaseOperator == operatorModel.sGuid);
                // Role links are replaced wholesale: every existing link was deleted above, then
                // one link is added per comma-separated id. "r1,r2" adds two rows, and an empty
                // roleIds leaves the operator with no roles. Split does not trim or drop empty
                // parts, so "r1,,r2" also adds a link whose role id is "".
                if (!string.IsNullOrEmpty(operatorModel.roleIds))
                {
                    string[] roleIdArray = operatorModel.roleIds.Split(',');
                    foreach (string roleId in roleIdArray)
                    {
                        baseOperatorRoleMenuRepository.Add(new tBaseOperatorRoleMenu
                        {
                            sGuid = Guid.NewGuid().ToString("N"),
                            sGuidtBaseOperator = operatorModel.sGuid,
                            sGuidtBaseRoleMenu = roleId
                        });
                    }
                }
                // Nothing staged above is persisted until this call. Exceptions from here are
                // mapped by the catch blocks that follow.
                unitOfWork.Commit();
            }
            catch (System.Data.Entity.Validation.DbEntityValidationException e)
            {
                // Only the summary message survives; the per-property validation errors are not
                // copied into the new exception.
                throw new Exception(e.Message);
            }
            catch (System.Data.Entity.Infrastructure.DbUpdateConcurrencyException)
            {
                //和别人修改冲突...
                throw new Exception("并发");
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// 新增操作员
        /// </summary>
        /// <param name="operatorModel">操作员</param>
        public void AddOperator(OperatorModel operatorModel)
        {
            try
            {
                // One "N"-format guid (32 hex digits, no hyphens) serves as both the operator key
                // and the foreign key on every role link added below.
                string guid=Guid.NewGuid().ToString("N");
                tBaseOperator op = new tBaseOperator();
                op.sGuid = guid;
                op.iSort = operatorModel.iSort;
                op.sLoginName = operatorModel.sLoginName;
                op.sPassWord = EncryptAndDecrypt.EncryptTripleDES(operatorModel.sPassWord);
                op.sName = operatorModel.sName;
                op.bValid = operatorModel.bValid;
                // The new operator gets no Timestamp here, and unlike edit and delete, adding an
                // operator writes no work-edit log entry.
                baseOperatorRepository.Add(op);
              
                if (!string.IsNullOrEmpty(operatorModel.roleIds))
                {
                    string[] roleIdArray = operatorModel.roleIds.Split(',');
                    foreach (string roleId in roleIdArray)
                    {
                        baseOperatorRoleMenuRepository.Add(new tBaseOperatorRoleMenu
                        {
                            sGuid = Guid.NewGuid().ToString("N"),
                            sGuidtBaseOperator = guid,
                            sGuidtBaseRoleMenu = roleId
                        });
                    }
                }
                
                
      
                // The operator row and its role links are all staged before this single commit.
                unitOfWork.Commit();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }


        /// <summary>
        /// 删除操作员
        /// </summary>
        /// <param name="ids">按','分割</param>
        public void DelOperator(string ids)
        {
            try
            {
                // A null or empty id list is rejected before anything is staged.
                if (string.IsNullOrEmpty(ids))
                {
                    throw new Exception("无法获取删除操作员信息");
                }

                string[] idArray = ids.Split(',');
                for (int i = 0; i < idArray.Length; i++)
                {
                    string id = idArray[i];
                    // Every id must resolve to an operator. One unknown id throws inside the loop,
                    // so Commit is never reached for any of the ids.
                    tBaseOperator op = baseOperatorRepository.Get(o => o.sGuid == id);
                    if (op == null)
                    {
                        throw new Exception("无法获取删除操作员信息");
                    }
                    baseOperatorRepository.Delete(op);
                    //插入工作变动日志
                    string log = baseOperatorRepository.GetDeletedOperatorLogInfo(op);
                    // The log is built from op after its Delete has been staged. Unlike
                    // EditOperator, the IP and MAC are left empty here.
                    workEditLogRepository.Add(new tWorkEditLog
                    {
                        sGuid = Guid.NewGuid().ToString("N"),
                        dCreateDateTime = DateTime.Now,
                        sGuidtBaseOperator = string.Empty,//操作人编号 不记录新增人
                        sNametBaseOperator = string.Empty,
                        sOperatorType = "删除",//操作类型 
                        sOperatorObject = string.Empty,
                        sRemark = string.Empty,
                        sIP = string.Empty,//IP
                        sMAC = string.Empty,
                        sValue = log
                    });
                    //删除操作员角色
                    baseOperatorRoleMenuRepository.Delete(r => r.sGuidtBaseOperator == id);
                }
                // The deletes, logs and link removals for all ids are committed together in this
                // one call.
                unitOfWork.Commit();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        
    }
}

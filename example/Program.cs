using System;
using System.IO;
using ProjectManageApp.Core.Caching;
using ProjectManageApp.Data.Infrastructure;
using ProjectManageApp.Model;
using ProjectManageApp.Service;
using ProjectManageApp.SqlServerStandIn;

namespace ProjectManageApp.Example
{
    /// <summary>
    /// Creates a fresh database, wires the services as the web front end does and runs a few jobs.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            // Under Mono, System.Web's HttpRuntime (behind the cache manager) swaps the application's
            // config for a web.config once it starts, so the connection is read through EF first.
            string connectionString;
            using (BaseContext context = new BaseContext())
            {
                connectionString = context.Database.Connection.ConnectionString;
            }
            StandInDatabase.Create(connectionString, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Schema", "ProjectManageApp.sql"));

            using (DatabaseFactory factory = new DatabaseFactory())
            {
                UnitOfWork unitOfWork = new UnitOfWork(factory);
                ICacheManager cacheManager = new CacheManager();
                IBaseRoleMenuService roleService = new BaseRoleMenuService(factory, unitOfWork, cacheManager);
                IBaseOperatorService operatorService = new BaseOperatorService(factory, unitOfWork);
                IUserInfoManageService userInfoService = new UserInfoManageService(factory, unitOfWork);
                IWorkLogService workLogService = new WorkLogService(factory, unitOfWork, cacheManager);

                roleService.AddRole(new RoleModel { sName = "项目经理", iSort = 1, bAll = true, bValid = true, authIds = string.Empty });
                RoleModel role = roleService.RoleCombobox()[0];
                Console.WriteLine("AddRole, RoleCombobox: {0} {1}", role.sGuid, role.sName);

                operatorService.AddOperator(new OperatorModel { sName = "张三", sLoginName = "zhangsan", sPassWord = "zs-2026", iSort = 1, bValid = true, roleIds = role.sGuid });
                long total;
                OperatorModel op = operatorService.GetOperators(1, 10, out total, "asc", "sName", new OperatorModel())[0];
                Console.WriteLine("AddOperator, GetOperators: {0} operator(s); {1} ({2}) roles: {3}", total, op.sName, op.sLoginName, op.roleNames);

                Console.WriteLine("GetBaseOperatorByNamePassWord(zhangsan, zs-2026): {0}", Describe(userInfoService.GetBaseOperatorByNamePassWord("zhangsan", "zs-2026")));
                Console.WriteLine("GetBaseOperatorByNamePassWord(zhangsan, wrong): {0}", Describe(userInfoService.GetBaseOperatorByNamePassWord("zhangsan", "wrong")));

                string[] keys = workLogService.WorkLogSave(new WorkLogModel
                {
                    sGuidtBaseDepartment = "d1", sNametBaseDepartment = "工程部",
                    sGuidtBaseDepartmentSub = "s1", sNametBaseDepartmentSub = "实施一组",
                    sGuidtBaseEmployee = "e1", sNametBaseEmployee = "李四",
                    sGuidtBaseOperator = op.sGuid, sNametBaseOperator = op.sName,
                    CreateDate = DateTime.Today.ToString("yyyy-MM-dd"),
                    sGuidtWorkOrder = "w1", sNametWorkOrder = "机房布线",
                    nHoursCount = 7.5, sLogText = "布线并测试", bOvertime = false
                });
                Console.WriteLine("WorkLogSave: log {0}, detail {1}", keys[0], keys[1]);

                foreach (var log in workLogService.GetWorkLogLists(1, 10, out total, "desc", "dCreateDate", new WorkLogQuery()))
                {
                    foreach (var detail in log.tWorkLogDetails)
                    {
                        Console.WriteLine("GetWorkLogLists ({0} in the current period): No.{1} {2:yyyy-MM-dd} {3} {4} {5}h {6}",
                            total, log.iDDBH, log.dCreateDate, log.sNametBaseEmployee, detail.sNametWorkOrder, detail.nHoursCount, detail.sLogText);
                    }
                }
            }
        }

        private static string Describe(ProjectManageApp.Domain.tBaseOperator op)
        {
            return op == null ? "no operator" : op.sName + " (" + op.sGuid + ")";
        }
    }
}

/*
 * Reads and writes work logs (one header row per employee and creation date) and their detail
 * rows, and records edits and deletions as edit-log rows. Queries come in three styles:
 * specification-based paging through workLogRepository, a LINQ left join projected into
 * WorkLogsModel, and raw SQL with positional parameters that returns dynamic or WorkLogAndDetail
 * rows. Four of the query methods fall back to a period running from the 26th of one month to the
 * 25th of the next when no dates are given. The save methods either create a header with one
 * detail or update a header and one detail, turning field changes into audit rows. Each write
 * method ends with one unitOfWork.Commit.
 */
using ProjectManageApp.Core.Caching;
using ProjectManageApp.Data.Infrastructure;
using ProjectManageApp.Data.Repositories;
using ProjectManageApp.Data.Specification;
using ProjectManageApp.Domain;
using ProjectManageApp.Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text.RegularExpressions;
using System.Web;
using System.Data;
using System.Data.SqlClient;

namespace ProjectManageApp.Service
{
    public class WorkLogService : IWorkLogService
    {
        private const string CacheKey = "ProjectManageAppWorkLog";
        /// <summary>
        /// Commits the adds, updates and deletes staged through the three repositories;
        /// WorkLogSave, WorkLogSaveMobile and DeleteWorkLogById each call Commit once, at their
        /// end.
        /// </summary>
        private readonly IUnitOfWork unitOfWork;
        private readonly IDatabaseFactory databaseFactory;
        private readonly ICacheManager cacheManager;

        private readonly tWorkLogRepository workLogRepository;
        private readonly tWorkLogDetailRepository workLogDetailRepository;
        private readonly tWorkEditLogRepository workEditLogRepository;

        public WorkLogService(IDatabaseFactory databaseFactory, IUnitOfWork unitOfWork, ICacheManager cacheManager)
        {
            this.databaseFactory = databaseFactory;
            this.unitOfWork = unitOfWork;
            this.cacheManager = cacheManager;
            
            // All three repositories are built from the injected factory rather than being
            // injected themselves, so log, detail and edit-log changes all go through one factory
            // and are committed through the single unitOfWork.
            workLogRepository = new tWorkLogRepository(databaseFactory);
            workLogDetailRepository = new tWorkLogDetailRepository(databaseFactory);
            workEditLogRepository = new tWorkEditLogRepository(databaseFactory);
        }

        /// <summary>
        /// 工作日志列表
        /// </summary>
        /// <param name="page"></param>
        /// <param name="rows"></param>
        /// <param name="total"></param>
        /// <param name="order"></param>
        /// <param name="sort"></param>
        /// <param name="workLogQuery"></param>
        /// <returns></returns>
        public List<tWorkLog> GetWorkLogs(int page, int rows, out long total, string order, string sort, WorkLogQuery workLogQuery)
        {
            // The order, sort and workLogQuery arguments are not used: the window comes from two
            // literal dates, and the end is pushed forward one day so that the < test takes in the
            // whole last day.
            var dstart = DateTime.Parse("2012-01-26");
            var dend = DateTime.Parse("2012-02-25").AddDays(1);
            var spec = new DirectSpecification<tWorkLog>(d => d.dCreateDate >= dstart);
            var spec1 = new DirectSpecification<tWorkLog>(d => d.dCreateDate < dend);

            var spec2 = new AndSpecification<tWorkLog>(spec, spec1);
            // A log matches only if at least one of its tWorkLogDetails has bOvertime true, so
            // logs with no details never match.
            var spec3 = new DirectSpecification<tWorkLog>(d => d.tWorkLogDetails.Where(a => a.bOvertime == true).Count() != 0);
            var spec4 = new AndSpecification<tWorkLog>(spec2, spec3);
            // page, rows and out total go straight to GetPagedLists, and the sort column is always
            // dCreateDate, whatever sort holds.
            return workLogRepository.GetPagedLists(spec4, page, rows, out total, "dCreateDate", true).ToList();
        }

        /// <summary>
        /// Applies the same literal-date window and overtime-only filter as GetWorkLogs, with its
        /// own pair of dates. Paging goes through GetPagedList, which also gets "tWorkLogDetails",
        /// the caller's sort and a flag that is true only when order is exactly "asc".
        /// </summary>
        public List<tWorkLog> GetWorkLogsTest(int page, int rows, out long total, string order, string sort, WorkLogQuery workLogQuery)
        {
            var dstart = DateTime.Parse("2012-06-01");
            var dend = DateTime.Parse("2012-08-31").AddDays(1);
            var spec = new DirectSpecification<tWorkLog>(d => d.dCreateDate >= dstart);
            var spec1 = new DirectSpecification<tWorkLog>(d => d.dCreateDate < dend);

            var spec2 = new AndSpecification<tWorkLog>(spec, spec1);
            var spec3 = new DirectSpecification<tWorkLog>(d => d.tWorkLogDetails.Where(a => a.bOvertime == true).Count() != 0);
            var spec4 = new AndSpecification<tWorkLog>(spec2, spec3);

            return workLogRepository.GetPagedList(spec4, page, rows, out total, "tWorkLogDetails", sort, order == "asc").ToList();
        }

        /// <summary>
        /// 工作日志查询
        /// </summary>
        /// <param name="page"></param>
        /// <param name="rows"></param>
        /// <param name="total"></param>
        /// <param name="order"></param>
        /// <param name="sort"></param>
        /// <param name="workLogQuery"></param>
        /// <returns></returns>
        public List<tWorkLog> GetWorkLogLists(int page, int rows, out long total, string order, string sort, WorkLogQuery workLogQuery)
        {
            //默认范围 当前月的26日到下一月的25日
            AndSpecification<tWorkLog> spec = null;
            // Each active filter becomes its own DirectSpecification, and all are ANDed at the
            // end. Both date filters are always added, from the query or from the default period,
            // so the list is never empty and spec is always set.
            List<DirectSpecification<tWorkLog>> directSpecCollection = new List<DirectSpecification<tWorkLog>>();

            // A supplied start date is parsed with DateTime.Parse under the current culture; a
            // string it cannot parse throws FormatException before any query runs.
            if (!string.IsNullOrEmpty(workLogQuery.CreateDateStart))
            {
                var dstart = DateTime.Parse(workLogQuery.CreateDateStart);
                directSpecCollection.Add(new DirectSpecification<tWorkLog>(d => d.dCreateDate >= dstart));
            }
            else
            {
                // Default start is the 26th of this month if today is past the 25th, otherwise the
                // 26th of the previous month. Taking both Year and Month from AddMonths(-1)
                // carries January back to December of the prior year. On the 10th the window
                // starts on the 26th of last month; on the 28th it starts on the 26th of this
                // month. Both branches replace the first value.
                var dstart = DateTime.Parse(DateTime.Now.Year + "-" + DateTime.Now.Month + "-26");
                if (DateTime.Now.Day > 25)
                {
                    dstart = DateTime.Parse(DateTime.Now.Year + "-" + DateTime.Now.Month + "-26");
                }
                else
                {
                    dstart = DateTime.Parse(DateTime.Now.AddMonths(-1).Year + "-" + DateTime.Now.AddMonths(-1).Month + "-26");
                }
                directSpecCollection.Add(new DirectSpecification<tWorkLog>(d => d.dCreateDate >= dstart));
            }

            if (!string.IsNullOrEmpty(workLogQuery.CreateDateEnd))
            {
                // The chosen end date is moved forward a day and compared with <, so every time on
                // that day counts: an end of the 25th becomes midnight starting the 26th.
                var dend = DateTime.Parse(workLogQuery.CreateDateEnd).AddDays(1);
                directSpecCollection.Add(new DirectSpecification<tWorkLog>(d => d.dCreateDate < dend));
            }
            else
            {
                // Default exclusive end is midnight after the 25th of next month when today is
                // past the 25th, otherwise midnight after the 25th of this month, so with the
                // default start it covers the 26th through the 25th. Late in December,
                // AddMonths(1) gives January of the next year for both year and month. Both
                // branches overwrite the first value.
                var dend = DateTime.Parse(DateTime.Now.Year + "-" + DateTime.Now.AddMonths(1).Month + "-25");
                if (DateTime.Now.Day > 25)
                {
                    dend = DateTime.Parse(DateTime.Now.AddMonths(1).Year + "-" + DateTime.Now.AddMonths(1).Month + "-25").AddDays(1);
                }
                else
                {
                    dend = DateTime.Parse(DateTime.Now.Year + "-" + DateTime.Now.Month + "-25").AddDays(1);
                }
                directSpecCollection.Add(new DirectSpecification<tWorkLog>(d => d.dCreateDate < dend));
            }

            if (!string.IsNullOrEmpty(workLogQuery.NametBaseEmployee))
            {
                // Exact match on the stored employee name. Unlike the raw-SQL methods, the name is
                // not URL-decoded here.
                directSpecCollection.Add(new DirectSpecification<tWorkLog>(d => d.sNametBaseEmployee == workLogQuery.NametBaseEmployee));
            }

            if (!string.IsNullOrEmpty(workLogQuery.Overtime))
            {
                // Overtime "1" keeps logs with at least one overtime detail; any other non-empty
                // value keeps logs with at least one non-overtime detail. A log holding both kinds
                // matches either setting, and a log without details matches neither.
                if (workLogQuery.Overtime == "1")
                {
                    directSpecCollection.Add(new DirectSpecification<tWorkLog>(d => d.tWorkLogDetails.Where(a => a.bOvertime).Count() != 0));
                }
                else
                {
                    directSpecCollection.Add(new DirectSpecification<tWorkLog>(d => d.tWorkLogDetails.Where(a => !a.bOvertime).Count() != 0));
                }
            }

            // SetAndSpec folds the list into one AndSpecification; its second argument is passed
            // as null.
            if (directSpecCollection.Count > 0) spec = SetAndSpecification<tWorkLog>.SetAndSpec(directSpecCollection, null);

            // Only the exact lower-case "asc" sets isAsc; "ASC", null or anything else leaves it
            // false.
            bool isAsc = order == "asc" ? true : false;

            // Pages with tWorkLogDetails requested alongside each log and the caller's sort
            // column; total is set by GetPagedList.
            return workLogRepository.GetPagedList(spec, page, rows, out total, "tWorkLogDetails", sort, isAsc).ToList();
        }

        /// <summary>
        /// Uses the same filters as GetWorkLogLists, but over a left join of logs and details
        /// projected to WorkLogsModel. That gives one row per detail, or a single row with a null
        /// detail for a log that has none, and the overtime filter tests each detail row rather
        /// than asking whether any detail matches. With isPage false, every matching row comes back
        /// with no ordering applied, and total is set to 0 rather than to a count.
        /// </summary>
        public List<WorkLogsModel> GetWorkLogListsTest(int page, int rows, out long total, string order, string sort, bool isPage, WorkLogQuery workLogQuery)
        {
            AndSpecification<WorkLogsModel> spec = null;
            List<DirectSpecification<WorkLogsModel>> directSpecCollection = new List<DirectSpecification<WorkLogsModel>>();

            if (!string.IsNullOrEmpty(workLogQuery.CreateDateStart))
            {
                var dstart = DateTime.Parse(workLogQuery.CreateDateStart);
                directSpecCollection.Add(new DirectSpecification<WorkLogsModel>(d => d.workLog.dCreateDate >= dstart));
            }
            else
            {
                var dstart = DateTime.Parse(DateTime.Now.Year + "-" + DateTime.Now.Month + "-26");
                if (DateTime.Now.Day > 25)
                {
                    dstart = DateTime.Parse(DateTime.Now.Year + "-" + DateTime.Now.Month + "-26");
                }
                else
                {
                    dstart = DateTime.Parse(DateTime.Now.AddMonths(-1).Year + "-" + DateTime.Now.AddMonths(-1).Month + "-26");
                }
                directSpecCollection.Add(new DirectSpecification<WorkLogsModel>(d => d.workLog.dCreateDate >= dstart));
            }

            if (!string.IsNullOrEmpty(workLogQuery.CreateDateEnd))
            {
                var dend = DateTime.Parse(workLogQuery.CreateDateEnd).AddDays(1);
                directSpecCollection.Add(new DirectSpecification<WorkLogsModel>(d => d.workLog.dCreateDate < dend));
            }
            else
            {
                var dend = DateTime.Parse(DateTime.Now.Year + "-" + DateTime.Now.AddMonths(1).Month + "-25");
                if (DateTime.Now.Day > 25)
                {
                    dend = DateTime.Parse(DateTime.Now.AddMonths(1).Year + "-" + DateTime.Now.AddMonths(1).Month + "-25").AddDays(1);
                }
                else
                {
                    dend = DateTime.Parse(DateTime.Now.Year + "-" + DateTime.Now.Month + "-25").AddDays(1);
                }
                directSpecCollection.Add(new DirectSpecification<WorkLogsModel>(d => d.workLog.dCreateDate < dend));
            }

            if (!string.IsNullOrEmpty(workLogQuery.NametBaseEmployee))
            {
                directSpecCollection.Add(new DirectSpecification<WorkLogsModel>(d => d.workLog.sNametBaseEmployee == workLogQuery.NametBaseEmployee));
            }

            if (!string.IsNullOrEmpty(workLogQuery.Overtime))
            {
                if (workLogQuery.Overtime == "1")
                {
                    directSpecCollection.Add(new DirectSpecification<WorkLogsModel>(d => d.workLogDetails.bOvertime));
                }
                else
                {
                    directSpecCollection.Add(new DirectSpecification<WorkLogsModel>(d => !d.workLogDetails.bOvertime));
                }
            }

            if (directSpecCollection.Count > 0) spec = SetAndSpecification<WorkLogsModel>.SetAndSpec(directSpecCollection, null);

            bool isAsc = order == "asc" ? true : false;

            // DefaultIfEmpty makes this a left outer join: a log with three details yields three
            // WorkLogsModel rows, and a log with no details yields one row whose workLogDetails is
            // null.
            var entitys = from z in workLogRepository.Entities
                          join c in workLogDetailRepository.Entities on z.sGuid equals c.sGuidtWorkLog
                          into g
                          from a in g.DefaultIfEmpty()
                          select new WorkLogsModel { workLog = z, workLogDetails = a };
            // spec is never null here because the two date specifications are always added above.
            // The filter is applied before counting and paging.
            var results = entitys.Where(spec.SatisfiedBy());

            if (isPage)
            {
                // total counts all filtered joined rows before Skip and Take, so it covers every
                // page. page is 1-based: page 3 with rows 20 skips 40 rows and takes the next 20.
                total = results.Count();
                // Sorting comes before Skip and Take, so each page is cut from the ordered
                // sequence.
                results = results.IncludeOrderBy(sort, isAsc).Skip((page - 1) * rows).Take(rows);
            }
            else
            {
                total = 0;
            }
            return results.ToList();
        }

        /// <summary>
        /// 工作日志查询
        /// </summary>
        /// <param name="page"></param>
        /// <param name="rows"></param>
        /// <param name="total"></param>
        /// <param name="order"></param>
        /// <param name="sort"></param>
        /// <param name="isPage"></param>
        /// <param name="workLogQuery"></param>
        /// <returns></returns>
        public IEnumerable<object> GetWorkLogList1(int page, int rows, out long total, string order, string sort, bool isPage, WorkLogQuery workLogQuery)
        {
            // Builds a raw SQL WHERE clause with positional parameters @0 to @3 and runs it
            // through SqlQueryForDynamic, which returns untyped rows. The date condition always
            // comes first with no leading "and", so every later condition can be appended as " and
            // ..." and the clause is never empty.
            string strWhere = string.Empty;
            List<SqlParameter> paramList = new List<SqlParameter>();

            if (!string.IsNullOrEmpty(workLogQuery.CreateDateStart))
            {
                // A supplied start date is bound as the raw string and left to SQL Server to
                // convert. The end date, by contrast, is parsed and shifted a day in .NET.
                strWhere += "dCreateDate >= @0";
                paramList.Add(new SqlParameter("@0", workLogQuery.CreateDateStart));
            }
            else
            {
                // Same default start as GetWorkLogLists: the 26th of this month after the 25th,
                // otherwise the 26th of the previous month.
                var dstart = DateTime.Parse(DateTime.Now.Year + "-" + DateTime.Now.Month + "-26");
                if (DateTime.Now.Day > 25)
                {
                    dstart = DateTime.Parse(DateTime.Now.Year + "-" + DateTime.Now.Month + "-26");
                }
                else
                {
                    dstart = DateTime.Parse(DateTime.Now.AddMonths(-1).Year + "-" + DateTime.Now.AddMonths(-1).Month + "-26");
                }
                strWhere += "dCreateDate >= @0";
                paramList.Add(new SqlParameter("@0", dstart));
            }

            if (!string.IsNullOrEmpty(workLogQuery.CreateDateEnd))
            {
                var dend = DateTime.Parse(workLogQuery.CreateDateEnd).AddDays(1);
                strWhere += " and dCreateDate < @1";
                paramList.Add(new SqlParameter("@1", dend));
            }
            else
            {
                // Same default exclusive end as GetWorkLogLists: midnight after the 25th that
                // closes the current period.
                var dend = DateTime.Parse(DateTime.Now.Year + "-" + DateTime.Now.AddMonths(1).Month + "-25");
                if (DateTime.Now.Day > 25)
                {
                    dend = DateTime.Parse(DateTime.Now.AddMonths(1).Year + "-" + DateTime.Now.AddMonths(1).Month + "-25").AddDays(1);
                }
                else
                {
                    dend = DateTime.Parse(DateTime.Now.Year + "-" + DateTime.Now.Month + "-25").AddDays(1);
                }
                strWhere += " and dCreateDate < @1";
                paramList.Add(new SqlParameter("@1", dend));
            }


            if (!string.IsNullOrEmpty(workLogQuery.NametBaseEmployee))
            {
                strWhere += " and sNametBaseEmployee = @2";
                // The employee name is URL-decoded before binding, so a percent-encoded name
                // compares in plain form; UrlDecode also turns a literal "+" into a space.
                paramList.Add(new SqlParameter("@2", HttpUtility.UrlDecode(workLogQuery.NametBaseEmployee)));
            }

            if (!string.IsNullOrEmpty(workLogQuery.Overtime)) {
                // Maps "0" to "false" and any other non-empty value to "true", and writes the
                // result back into workLogQuery.Overtime. A caller that reuses the same query
                // object afterwards sees "false" or "true", and a later call that gets "false"
                // maps it to "true".
                if (workLogQuery.Overtime == "0")
                {
                    workLogQuery.Overtime = "false";
                }
                else {
                    workLogQuery.Overtime = "true";
                }
                // The select list reads this column as b.bOvertime, the detail's column. WHERE is
                // evaluated before the isnull defaults in the select list, so for a log with no
                // detail row the column is NULL there, and that row matches neither value.
                strWhere += " and bOvertime = @3";
                paramList.Add(new SqlParameter("@3", workLogQuery.Overtime));
            }

            // tWorkLog a is on the preserved side of the right join, so each matching log appears
            // once per detail row, or once if it has none. isnull fills a missing detail's columns
            // with '' or 0. Only fixed text is concatenated into the SQL; filter values travel as
            // parameters.
            string strSql = @"select a.sGuid,a.sNametBaseEmployee,a.dCreateDate,a.sNametBaseOperator,a.sNametBaseDepartment,a.sNametBaseDepartmentSub,
                            isnull(b.sNametWorkOrder,'') as sNametWorkOrder,isnull(nHoursCount,0) as nHoursCount,isnull(b.bOvertime,0) as bOvertime,isnull(b.bApproval,0) as bApproval,
                            isnull(b.sLogText,'') as sLogText from tWorkLogDetail b right join tWorkLog a on b.sGuidtWorkLog = a.sguid where " + strWhere + " ";

            // A non-empty sort must start with a letter or underscore, followed only by letters,
            // digits, underscores or dots. Anything else, such as a value with spaces or commas,
            // is replaced by dCreateDate; an empty or null sort passes through unchanged.
            if (!string.IsNullOrEmpty(sort) && !Regex.IsMatch(sort, "^[A-Za-z_][A-Za-z0-9_.]*$"))
            {
                sort = "dCreateDate";
            }
            // order passes through only if it is "asc" or "desc" in any letter case. Any other
            // non-empty value becomes "desc"; null or empty passes through.
            if (!string.IsNullOrEmpty(order) && !string.Equals(order, "asc", StringComparison.OrdinalIgnoreCase) && !string.Equals(order, "desc", StringComparison.OrdinalIgnoreCase))
            {
                order = "desc";
            }

            // Both branches make the same call; isPage is forwarded so that SqlQueryForDynamic
            // decides whether to page and how to set total.
            if(isPage)
            {
                        return workLogRepository.SqlQueryForDynamic(page, rows, out total, sort, order, strSql, isPage, paramList.ToArray());
                    }
                else
                    {
                        return workLogRepository.SqlQueryForDynamic(page, rows, out total, sort, order, strSql, isPage, paramList.ToArray());
                    }
        }

        /// <summary>
        /// Builds the same WHERE clause, parameters and right-join SQL as GetWorkLogList1, and
        /// normalises sort and order the same way. The difference is that SqlQuery maps each row to
        /// WorkLogAndDetail and the result is a non-generic IEnumerable. This method also
        /// URL-decodes the employee name and rewrites workLogQuery.Overtime in place.
        /// </summary>
        public IEnumerable GetWorkLogAndDetailList(int page, int rows, out long total, string order, string sort, bool isPage, WorkLogQuery workLogQuery)
        {
            string strWhere = string.Empty;
            List<SqlParameter> paramList = new List<SqlParameter>();

            if (!string.IsNullOrEmpty(workLogQuery.CreateDateStart))
            {
                strWhere += "dCreateDate >= @0";
                paramList.Add(new SqlParameter("@0", workLogQuery.CreateDateStart));
            }
            else
            {
                var dstart = DateTime.Parse(DateTime.Now.Year + "-" + DateTime.Now.Month + "-26");
                if (DateTime.Now.Day > 25)
                {
                    dstart = DateTime.Parse(DateTime.Now.Year + "-" + DateTime.Now.Month + "-26");
                }
                else
                {
                    dstart = DateTime.Parse(DateTime.Now.AddMonths(-1).Year + "-" + DateTime.Now.AddMonths(-1).Month + "-26");
                }
                strWhere += "dCreateDate >= @0";
                paramList.Add(new SqlParameter("@0", dstart));
            }

            if (!string.IsNullOrEmpty(workLogQuery.CreateDateEnd))
            {
                var dend = DateTime.Parse(workLogQuery.CreateDateEnd).AddDays(1);
                strWhere += " and dCreateDate < @1";
                paramList.Add(new SqlParameter("@1", dend));
            }
            else
            {
                var dend = DateTime.Parse(DateTime.Now.Year + "-" + DateTime.Now.AddMonths(1).Month + "-25");
                if (DateTime.Now.Day > 25)
                {
                    dend = DateTime.Parse(DateTime.Now.AddMonths(1).Year + "-" + DateTime.Now.AddMonths(1).Month + "-25").AddDays(1);
                }
                else
                {
                    dend = DateTime.Parse(DateTime.Now.Year + "-" + DateTime.Now.Month + "-25").AddDays(1);
                }
                strWhere += " and dCreateDate < @1";
                paramList.Add(new SqlParameter("@1", dend));
            }


            if (!string.IsNullOrEmpty(workLogQuery.NametBaseEmployee))
            {
                strWhere += " and sNametBaseEmployee = @2";
                paramList.Add(new SqlParameter("@2", HttpUtility.UrlDecode(workLogQuery.NametBaseEmployee)));
            }

            if (!string.IsNullOrEmpty(workLogQuery.Overtime))
            {
                if (workLogQuery.Overtime == "0")
                {
                    workLogQuery.Overtime = "false";
                }
                else
                {
                    workLogQuery.Overtime = "true";
                }
                strWhere += " and bOvertime = @3";
                paramList.Add(new SqlParameter("@3", workLogQuery.Overtime));
            }

            string strSql = @"select a.sGuid,a.sNametBaseEmployee,a.dCreateDate,a.sNametBaseOperator,a.sNametBaseDepartment,a.sNametBaseDepartmentSub,
                            isnull(b.sNametWorkOrder,'') as sNametWorkOrder,isnull(nHoursCount,0) as nHoursCount,isnull(b.bOvertime,0) as bOvertime,isnull(b.bApproval,0) as bApproval,
                            isnull(b.sLogText,'') as sLogText from tWorkLogDetail b right join tWorkLog a on b.sGuidtWorkLog = a.sguid where " + strWhere + " ";

            if (!string.IsNullOrEmpty(sort) && !Regex.IsMatch(sort, "^[A-Za-z_][A-Za-z0-9_.]*$"))
            {
                sort = "dCreateDate";
            }
            if (!string.IsNullOrEmpty(order) && !string.Equals(order, "asc", StringComparison.OrdinalIgnoreCase) && !string.Equals(order, "desc", StringComparison.OrdinalIgnoreCase))
            {
                order = "desc";
            }

            // As in GetWorkLogList1, both branches forward isPage; typeof(WorkLogAndDetail) names
            // the type each row is mapped to.
            if (isPage)
            {
                return workLogRepository.SqlQuery(typeof(WorkLogAndDetail), page, rows, out total, sort, order, strSql, isPage, paramList.ToArray());
            }
            else
            {
                return workLogRepository.SqlQuery(typeof(WorkLogAndDetail), page, rows, out total, sort, order, strSql, isPage, paramList.ToArray());
            }
        }

        /// <summary>
        /// 工作日志保存
        /// </summary>
        /// <param name="workLogModel"></param>
        /// <returns></returns>
        public string[] WorkLogSave(WorkLogModel workLogModel)
        {
            // Returns {log id, detail id}. With an empty sGuidWorkLog it creates a log with one
            // detail, unless the employee already has a log with the same dCreateDate; then
            // nothing is added, array[0] is "" and array[1] stays null. Otherwise it updates the
            // given log and either adds a detail (no detail id) or updates the given one. Each
            // entity whose changes GetModifiedOperatorLogInfo reports gets an edit-log row.
            string[] array = new string[2];
            //判断保存或修改
            if (string.IsNullOrEmpty(workLogModel.sGuidWorkLog))
            {
                var d = DateTime.Parse(workLogModel.CreateDate);
                // The duplicate check is employee id plus exact DateTime equality, so a CreateDate
                // carrying a time of day collides only with a log stored at that same instant.
                var entitys = workLogRepository.GetMany(w => w.sGuidtBaseEmployee == workLogModel.sGuidtBaseEmployee && w.dCreateDate == d);
                if (entitys.Count() == 0)
                {
                    //工作日志对象
                    tWorkLog tWorkLogEntity = new tWorkLog();

                    //工作日志明细对象
                    tWorkLogDetail tWorkLogDetailEntity = new tWorkLogDetail();

                    //主键
                    string sGuidWorkLog = Guid.NewGuid().ToString("N");
                    // Format "N" gives 32 hex digits with no hyphens. Both keys are made up front
                    // so the detail can point at its log before either is saved.
                    string sGuidWorkLogDetail = Guid.NewGuid().ToString("N");

                    tWorkLogEntity.sGuid = sGuidWorkLog;
                    tWorkLogEntity.sGuidtBaseDepartment = workLogModel.sGuidtBaseDepartment;
                    tWorkLogEntity.sNametBaseDepartment = workLogModel.sNametBaseDepartment;
                    tWorkLogEntity.sGuidtBaseDepartmentSub = workLogModel.sGuidtBaseDepartmentSub;
                    tWorkLogEntity.sNametBaseDepartmentSub = workLogModel.sNametBaseDepartmentSub;
                    tWorkLogEntity.sGuidtBaseEmployee = workLogModel.sGuidtBaseEmployee;
                    tWorkLogEntity.sNametBaseEmployee = workLogModel.sNametBaseEmployee;
                    tWorkLogEntity.sGuidtBaseOperator = workLogModel.sGuidtBaseOperator;
                    tWorkLogEntity.sNametBaseOperator = workLogModel.sNametBaseOperator;

                    tWorkLogEntity.dCreateDate = DateTime.Parse(workLogModel.CreateDate);

                    tWorkLogDetailEntity.sGuid = sGuidWorkLogDetail;
                    tWorkLogDetailEntity.sGuidtWorkLog = sGuidWorkLog;
                    tWorkLogDetailEntity.sGuidtWorkOrder = workLogModel.sGuidtWorkOrder;
                    tWorkLogDetailEntity.sNametWorkOrder = workLogModel.sNametWorkOrder;
                    // Fields the model does not supply are set to empty strings or 0, and each new
                    // detail starts unapproved with no approval person.
                    tWorkLogDetailEntity.sGuidtBaseNoWork = string.Empty;
                    tWorkLogDetailEntity.sNametBaseNoWork = string.Empty;
                    // nHoursCount goes through its string form and back with decimal.Parse, which
                    // uses the current culture both ways.
                    tWorkLogDetailEntity.nHoursCount = decimal.Parse(workLogModel.nHoursCount.ToString());
                    tWorkLogDetailEntity.sLogText = workLogModel.sLogText;
                    tWorkLogDetailEntity.nWagePercent = 0;
                    tWorkLogDetailEntity.sGuidtBaseTest = string.Empty;
                    tWorkLogDetailEntity.sNametBaseTest = string.Empty;
                    tWorkLogDetailEntity.bOvertime = workLogModel.bOvertime;
                    tWorkLogDetailEntity.bApproval = false;
                    tWorkLogDetailEntity.sApprovalPerson = string.Empty;

                    // The log is staged before its detail; the Commit at the end of the method
                    // writes both.
                    workLogRepository.Add(tWorkLogEntity);
                    workLogDetailRepository.Add(tWorkLogDetailEntity);

                    array[0] = sGuidWorkLog;
                    array[1] = sGuidWorkLogDetail;
                }
                else
                {
                    // An empty id in array[0] tells the caller nothing was created; nothing is
                    // staged in this branch, though Commit still runs.
                    array[0] = string.Empty;
                }
            }
            else
            {
                // Edit path: loads the stored log and overwrites every header field from the
                // model, dCreateDate included. No duplicate-date check is made here.
                tWorkLog tWorkLogEntity = workLogRepository.GetById(workLogModel.sGuidWorkLog);
                tWorkLogEntity.sGuidtBaseDepartment = workLogModel.sGuidtBaseDepartment;
                tWorkLogEntity.sNametBaseDepartment = workLogModel.sNametBaseDepartment;
                tWorkLogEntity.sGuidtBaseDepartmentSub = workLogModel.sGuidtBaseDepartmentSub;
                tWorkLogEntity.sNametBaseDepartmentSub = workLogModel.sNametBaseDepartmentSub;
                tWorkLogEntity.sGuidtBaseEmployee = workLogModel.sGuidtBaseEmployee;
                tWorkLogEntity.sNametBaseEmployee = workLogModel.sNametBaseEmployee;
                tWorkLogEntity.sGuidtBaseOperator = workLogModel.sGuidtBaseOperator;
                tWorkLogEntity.sNametBaseOperator = workLogModel.sNametBaseOperator;
                tWorkLogEntity.dCreateDate = DateTime.Parse(workLogModel.CreateDate);

                //工作日志 修改记录
                string sModifiedtWorkLogValue = workLogRepository.GetModifiedOperatorLogInfo(tWorkLogEntity);
                // GetModifiedOperatorLogInfo is called after the new values are assigned and
                // before Update, so it sees the changes. An empty result means no edit-log row is
                // added.
                if (!string.IsNullOrEmpty(sModifiedtWorkLogValue))
                {
                    // The audit row holds type "修改" and the change text in sValue; the operator,
                    // object, IP and MAC fields stay empty.
                    var tWorkEditLogEntity = new tWorkEditLog
                    {
                        sGuid = Guid.NewGuid().ToString("N"),
                        dCreateDateTime = DateTime.Now,
                        sGuidtBaseOperator = string.Empty,//操作人Guid
                        sNametBaseOperator = string.Empty,//操作人姓名
                        sOperatorType = "修改",//操作类型
                        sOperatorObject = string.Empty,//操作对象
                        sRemark = string.Empty,
                        sIP = string.Empty,
                        sMAC = string.Empty,
                        sValue = sModifiedtWorkLogValue
                    };
                    workEditLogRepository.Add(tWorkEditLogEntity);
                }

                workLogRepository.Update(tWorkLogEntity);

                array[0] = workLogModel.sGuidWorkLog;

                // With no detail id a new detail is attached to the existing log, so each save
                // with an empty detail id adds one more detail.
                if (string.IsNullOrEmpty(workLogModel.sGuidWorkLogDetail))
                {
                    string sGuidWorkLogDetail = Guid.NewGuid().ToString("N");
                    var tWorkLogDetailEntity = new tWorkLogDetail
                    {
                        sGuid = sGuidWorkLogDetail,
                        sGuidtWorkLog = workLogModel.sGuidWorkLog,
                        sGuidtWorkOrder = workLogModel.sGuidtWorkOrder,
                        sNametWorkOrder = workLogModel.sNametWorkOrder,
                        sGuidtBaseNoWork = string.Empty,
                        sNametBaseNoWork = string.Empty,
                        nHoursCount = decimal.Parse(workLogModel.nHoursCount.ToString()),
                        sLogText = workLogModel.sLogText,
                        nWagePercent = 0,
                        sGuidtBaseTest = string.Empty,
                        sNametBaseTest = string.Empty,
                        bOvertime = workLogModel.bOvertime,
                        bApproval = false,
                        sApprovalPerson = string.Empty
                    };

                    workLogDetailRepository.Add(tWorkLogDetailEntity);
                    array[1] = sGuidWorkLogDetail;
                }
                else
                {
                    //工作日志 控制查询到明细
                    tWorkLogDetail tWorkLogDetailEntity = workLogDetailRepository.GetById(workLogModel.sGuidWorkLogDetail);
                    // Every header-level detail field is rewritten from the model. bApproval is
                    // reset to false on every edit, which clears any earlier approval.
                    tWorkLogDetailEntity.sGuid = workLogModel.sGuidWorkLogDetail;
                    tWorkLogDetailEntity.sGuidtWorkLog = workLogModel.sGuidWorkLog;
                    tWorkLogDetailEntity.sGuidtWorkOrder = workLogModel.sGuidtWorkOrder;
                    tWorkLogDetailEntity.sNametWorkOrder = workLogModel.sNametWorkOrder;
                    tWorkLogDetailEntity.sGuidtBaseNoWork = string.Empty;
                    tWorkLogDetailEntity.sNametBaseNoWork = string.Empty;
                    tWorkLogDetailEntity.nHoursCount = decimal.Parse(workLogModel.nHoursCount.ToString());
                    tWorkLogDetailEntity.sLogText = workLogModel.sLogText;
                    tWorkLogDetailEntity.nWagePercent = 0;
                    tWorkLogDetailEntity.sGuidtBaseTest = string.Empty;
                    tWorkLogDetailEntity.sNametBaseTest = string.Empty;
                    tWorkLogDetailEntity.bOvertime = workLogModel.bOvertime;
                    tWorkLogDetailEntity.bApproval = false;
                    tWorkLogDetailEntity.sApprovalPerson = string.Empty;

                    //工作日志明细 修改记录
                    string sModifiedtWorkLogDetailValue = workLogDetailRepository.GetModifiedOperatorLogInfo(tWorkLogDetailEntity);
                    // Same diff-then-audit order as for the header: the detail's changes are read
                    // before Update is staged.
                    if (!string.IsNullOrEmpty(sModifiedtWorkLogDetailValue))
                    {
                        var tWorkEditLogEntity = new tWorkEditLog
                        {
                            sGuid = Guid.NewGuid().ToString("N"),
                            dCreateDateTime = DateTime.Now,
                            sGuidtBaseOperator = string.Empty,//操作人Guid
                            sNametBaseOperator = string.Empty,//操作人姓名
                            sOperatorType = "修改",//操作类型
                            sOperatorObject = string.Empty,//操作对象
                            sRemark = string.Empty,
                            sIP = string.Empty,
                            sMAC = string.Empty,
                            sValue = sModifiedtWorkLogDetailValue
                        };
                        workEditLogRepository.Add(tWorkEditLogEntity);
                    }

                    workLogDetailRepository.Update(tWorkLogDetailEntity);
                    array[1] = workLogModel.sGuidWorkLogDetail;
                }

            }
            // One commit for the whole save writes the header, detail and edit-log changes staged
            // above.
            unitOfWork.Commit();
            return array;
        }

        //手机上传工作日志
        public string[] WorkLogSaveMobile(WorkLogModel workLogModel)
        {
            // Same return contract and edit path as WorkLogSave. The create path differs: if the
            // employee already has a log for the same dCreateDate, a new detail is appended to it
            // instead of the save being refused, and array[0] returns that log's id.
            string[] array = new string[2];
            //判断保存或修改
            if (string.IsNullOrEmpty(workLogModel.sGuidWorkLog))
            {
                var d = DateTime.Parse(workLogModel.CreateDate);
                var entitys = workLogRepository.GetMany(w => w.sGuidtBaseEmployee == workLogModel.sGuidtBaseEmployee && w.dCreateDate == d);

                if (entitys.Count() != 0)
                {
                    // If several logs share the employee and date, the detail goes to whichever
                    // one the query returns first.
                    var sGuidWorkLog = entitys.FirstOrDefault().sGuid;

                    //工作日志明细对象
                    tWorkLogDetail tWorkLogDetailEntity = new tWorkLogDetail();

                    //主键
                    string sGuidWorkLogDetail = Guid.NewGuid().ToString("N");

                    tWorkLogDetailEntity.sGuid = sGuidWorkLogDetail;
                    tWorkLogDetailEntity.sGuidtWorkLog = sGuidWorkLog;
                    tWorkLogDetailEntity.sGuidtWorkOrder = workLogModel.sGuidtWorkOrder;
                    tWorkLogDetailEntity.sNametWorkOrder = workLogModel.sNametWorkOrder;
                    tWorkLogDetailEntity.sGuidtBaseNoWork = string.Empty;
                    tWorkLogDetailEntity.sNametBaseNoWork = string.Empty;
                    tWorkLogDetailEntity.nHoursCount = decimal.Parse(workLogModel.nHoursCount.ToString());
                    tWorkLogDetailEntity.sLogText = workLogModel.sLogText;
                    tWorkLogDetailEntity.nWagePercent = 0;
                    tWorkLogDetailEntity.sGuidtBaseTest = string.Empty;
                    tWorkLogDetailEntity.sNametBaseTest = string.Empty;
                    tWorkLogDetailEntity.bOvertime = workLogModel.bOvertime;
                    tWorkLogDetailEntity.bApproval = false;
                    tWorkLogDetailEntity.sApprovalPerson = string.Empty;

                    workLogDetailRepository.Add(tWorkLogDetailEntity);

                    array[0] = sGuidWorkLog;
                    array[1] = sGuidWorkLogDetail;
                }
                else
                {
                    //工作日志对象
                    tWorkLog tWorkLogEntity = new tWorkLog();

                    //工作日志明细对象
                    tWorkLogDetail tWorkLogDetailEntity = new tWorkLogDetail();

                    //主键
                    string sGuidWorkLog = Guid.NewGuid().ToString("N");
                    // No log yet for that employee and date: creates the header and detail just as
                    // WorkLogSave does.
                    string sGuidWorkLogDetail = Guid.NewGuid().ToString("N");

                    tWorkLogEntity.sGuid = sGuidWorkLog;
                    tWorkLogEntity.sGuidtBaseDepartment = workLogModel.sGuidtBaseDepartment;
                    tWorkLogEntity.sNametBaseDepartment = workLogModel.sNametBaseDepartment;
                    tWorkLogEntity.sGuidtBaseDepartmentSub = workLogModel.sGuidtBaseDepartmentSub;
                    tWorkLogEntity.sNametBaseDepartmentSub = workLogModel.sNametBaseDepartmentSub;
                    tWorkLogEntity.sGuidtBaseEmployee = workLogModel.sGuidtBaseEmployee;
                    tWorkLogEntity.sNametBaseEmployee = workLogModel.sNametBaseEmployee;
                    tWorkLogEntity.sGuidtBaseOperator = workLogModel.sGuidtBaseOperator;
                    tWorkLogEntity.sNametBaseOperator = workLogModel.sNametBaseOperator;

                    tWorkLogEntity.dCreateDate = DateTime.Parse(workLogModel.CreateDate);

                    tWorkLogDetailEntity.sGuid = sGuidWorkLogDetail;
                    tWorkLogDetailEntity.sGuidtWorkLog = sGuidWorkLog;
                    tWorkLogDetailEntity.sGuidtWorkOrder = workLogModel.sGuidtWorkOrder;
                    tWorkLogDetailEntity.sNametWorkOrder = workLogModel.sNametWorkOrder;
                    tWorkLogDetailEntity.sGuidtBaseNoWork = string.Empty;
                    tWorkLogDetailEntity.sNametBaseNoWork = string.Empty;
                    tWorkLogDetailEntity.nHoursCount = decimal.Parse(workLogModel.nHoursCount.ToString());
                    tWorkLogDetailEntity.sLogText = workLogModel.sLogText;
                    tWorkLogDetailEntity.nWagePercent = 0;
                    tWorkLogDetailEntity.sGuidtBaseTest = string.Empty;
                    tWorkLogDetailEntity.sNametBaseTest = string.Empty;
                    tWorkLogDetailEntity.bOvertime = workLogModel.bOvertime;
                    tWorkLogDetailEntity.bApproval = false;
                    tWorkLogDetailEntity.sApprovalPerson = string.Empty;

                    workLogRepository.Add(tWorkLogEntity);
                    workLogDetailRepository.Add(tWorkLogDetailEntity);

                    array[0] = sGuidWorkLog;
                    array[1] = sGuidWorkLogDetail;
                }
            }
            else
            {
                // From here the edit path matches WorkLogSave's: overwrite the header, audit any
                // changes, then add or update one detail.
                tWorkLog tWorkLogEntity = workLogRepository.GetById(workLogModel.sGuidWorkLog);
                tWorkLogEntity.sGuidtBaseDepartment = workLogModel.sGuidtBaseDepartment;
                tWorkLogEntity.sNametBaseDepartment = workLogModel.sNametBaseDepartment;
                tWorkLogEntity.sGuidtBaseDepartmentSub = workLogModel.sGuidtBaseDepartmentSub;
                tWorkLogEntity.sNametBaseDepartmentSub = workLogModel.sNametBaseDepartmentSub;
                tWorkLogEntity.sGuidtBaseEmployee = workLogModel.sGuidtBaseEmployee;
                tWorkLogEntity.sNametBaseEmployee = workLogModel.sNametBaseEmployee;
                tWorkLogEntity.sGuidtBaseOperator = workLogModel.sGuidtBaseOperator;
                tWorkLogEntity.sNametBaseOperator = workLogModel.sNametBaseOperator;
                tWorkLogEntity.dCreateDate = DateTime.Parse(workLogModel.CreateDate);

                //工作日志 修改记录
                string sModifiedtWorkLogValue = workLogRepository.GetModifiedOperatorLogInfo(tWorkLogEntity);
                if (!string.IsNullOrEmpty(sModifiedtWorkLogValue))
                {
                    var tWorkEditLogEntity = new tWorkEditLog
                    {
                        sGuid = Guid.NewGuid().ToString("N"),
                        dCreateDateTime = DateTime.Now,
                        sGuidtBaseOperator = string.Empty,//操作人Guid
                        sNametBaseOperator = string.Empty,//操作人姓名
                        sOperatorType = "修改",//操作类型
                        sOperatorObject = string.Empty,//操作对象
                        sRemark = string.Empty,
                        sIP = string.Empty,
                        sMAC = string.Empty,
                        sValue = sModifiedtWorkLogValue
                    };
                    workEditLogRepository.Add(tWorkEditLogEntity);
                }

                workLogRepository.Update(tWorkLogEntity);

                array[0] = workLogModel.sGuidWorkLog;

                if (string.IsNullOrEmpty(workLogModel.sGuidWorkLogDetail))
                {
                    string sGuidWorkLogDetail = Guid.NewGuid().ToString("N");
                    var tWorkLogDetailEntity = new tWorkLogDetail
                    {
                        sGuid = sGuidWorkLogDetail,
                        sGuidtWorkLog = workLogModel.sGuidWorkLog,
                        sGuidtWorkOrder = workLogModel.sGuidtWorkOrder,
                        sNametWorkOrder = workLogModel.sNametWorkOrder,
                        sGuidtBaseNoWork = string.Empty,
                        sNametBaseNoWork = string.Empty,
                        nHoursCount = decimal.Parse(workLogModel.nHoursCount.ToString()),
                        sLogText = workLogModel.sLogText,
                        nWagePercent = 0,
                        sGuidtBaseTest = string.Empty,
                        sNametBaseTest = string.Empty,
                        bOvertime = workLogModel.bOvertime,
                        bApproval = false,
                        sApprovalPerson = string.Empty
                    };

                    workLogDetailRepository.Add(tWorkLogDetailEntity);
                    array[1] = sGuidWorkLogDetail;
                }
                else
                {
                    //工作日志 控制查询到明细
                    tWorkLogDetail tWorkLogDetailEntity = workLogDetailRepository.GetById(workLogModel.sGuidWorkLogDetail);
                    tWorkLogDetailEntity.sGuid = workLogModel.sGuidWorkLogDetail;
                    tWorkLogDetailEntity.sGuidtWorkLog = workLogModel.sGuidWorkLog;
                    tWorkLogDetailEntity.sGuidtWorkOrder = workLogModel.sGuidtWorkOrder;
                    tWorkLogDetailEntity.sNametWorkOrder = workLogModel.sNametWorkOrder;
                    tWorkLogDetailEntity.sGuidtBaseNoWork = string.Empty;
                    tWorkLogDetailEntity.sNametBaseNoWork = string.Empty;
                    tWorkLogDetailEntity.nHoursCount = decimal.Parse(workLogModel.nHoursCount.ToString());
                    tWorkLogDetailEntity.sLogText = workLogModel.sLogText;
                    tWorkLogDetailEntity.nWagePercent = 0;
                    tWorkLogDetailEntity.sGuidtBaseTest = string.Empty;
                    tWorkLogDetailEntity.sNametBaseTest = string.Empty;
                    tWorkLogDetailEntity.bOvertime = workLogModel.bOvertime;
                    tWorkLogDetailEntity.bApproval = false;
                    tWorkLogDetailEntity.sApprovalPerson = string.Empty;

                    //工作日志明细 修改记录
                    string sModifiedtWorkLogDetailValue = workLogDetailRepository.GetModifiedOperatorLogInfo(tWorkLogDetailEntity);
                    if (!string.IsNullOrEmpty(sModifiedtWorkLogDetailValue))
                    {
                        var tWorkEditLogEntity = new tWorkEditLog
                        {
                            sGuid = Guid.NewGuid().ToString("N"),
                            dCreateDateTime = DateTime.Now,
                            sGuidtBaseOperator = string.Empty,//操作人Guid
                            sNametBaseOperator = string.Empty,//操作人姓名
                            sOperatorType = "修改",//操作类型
                            sOperatorObject = string.Empty,//操作对象
                            sRemark = string.Empty,
                            sIP = string.Empty,
                            sMAC = string.Empty,
                            sValue = sModifiedtWorkLogDetailValue
                        };
                        workEditLogRepository.Add(tWorkEditLogEntity);
                    }

                    workLogDetailRepository.Update(tWorkLogDetailEntity);
                    array[1] = workLogModel.sGuidWorkLogDetail;
                }

            }
            // One Commit writes everything staged by whichever path ran.
            unitOfWork.Commit();
            return array;
        }

        /// <summary>
        /// 工作日志查看
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public tWorkLog GetWorkLogById(string id)
        {
            // Matches sGuid exactly and requests tWorkLogDetails with the log. First throws
            // InvalidOperationException when no log has that id, so callers get an exception
            // rather than null.
            var spec = new DirectSpecification<tWorkLog>(d => d.sGuid == id);
            return workLogRepository.GetEntitys(spec, "tWorkLogDetails", a=>a.sGuid,false).First();
        }

        /// <summary>
        /// 工作日志删除
        /// </summary>
        /// <param name="id"></param>
        public void DeleteWorkLogById(string id)
        {
            // A missing id is not an error: when GetById finds nothing, the method only calls
            // Commit.
            var workLogEntity = workLogRepository.GetById(id);
            if (workLogEntity != null)
            {
                // ToList copies the detail references before the loop, so the loop walks a
                // separate list rather than the navigation collection it is deleting from. Each
                // detail is fetched again by id and deleted before the parent log.
                var workLogDetails = workLogEntity.tWorkLogDetails.ToList();
                for (int i = 0; i < workLogDetails.Count; i++)
                {
                    //工作日志 控制查询到明细
                    tWorkLogDetail workLogDetailEntity = workLogDetailRepository.GetById(workLogDetails[i].sGuid);
                    workLogDetailRepository.Delete(workLogDetailEntity);
                }
                 

                // The delete audit text is taken after Delete is staged, from the same entity
                // object. A "删除" edit-log row is added even when that text is empty, unlike in the
                // save methods.
                workLogRepository.Delete(workLogEntity);

                //工作日志 删除记录
                string sDeletedtWorkLogValue = workLogRepository.GetDeletedOperatorLogInfo(workLogEntity);
                var tWorkEditLogEntity = new tWorkEditLog
                {
                    sGuid = Guid.NewGuid().ToString("N"),
                    dCreateDateTime = DateTime.Now,
                    sGuidtBaseOperator = string.Empty,//操作人Guid
                    sNametBaseOperator = string.Empty,//操作人姓名
                    sOperatorType = "删除",//操作类型
                    sOperatorObject = string.Empty,//操作对象
                    sRemark = string.Empty,
                    sIP = string.Empty,
                    sMAC = string.Empty,
                    sValue = sDeletedtWorkLogValue
                };
                workEditLogRepository.Add(tWorkEditLogEntity);
            }
            // Commit runs even when no log was found.
            unitOfWork.Commit();
        }
    }
}

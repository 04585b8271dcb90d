/*
 * Queries work logs together with their detail rows and returns them in pages, using a left join,
 * an Include or raw SQL. Each paging method sets total to the full match count before it skips and
 * takes, and treats pageIndex as starting at 1.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text.RegularExpressions;
using ProjectManageApp.Data.Infrastructure;
using ProjectManageApp.Data.Specification;
using ProjectManageApp.Domain;
using System.Data.Entity;
using ProjectManageApp.Model;
using System.Data;
namespace ProjectManageApp.Data.Repositories
{ 
    public class tWorkLogRepository
           : RepositoryBase<tWorkLog>
      {
          /// <summary>
          /// 关联检索
          /// </summary>
          /// <returns></returns>
        public IQueryable<tWorkLog> GetWorkLogs()
        {
            // The left join yields one row per detail, or a single row for a log with none, and
            // projecting back to the log and then applying Distinct leaves each log once; a log
            // with three details gives three rows that collapse to one.
            return DataContext.tWorkLogs.GroupJoin(DataContext.tWorkLogDetails, s => s.sGuid, d => d.sGuidtWorkLog, (s, g) => new { s, g })
            .SelectMany(h => h.g.DefaultIfEmpty(), (h, a) => h.s).Distinct();
        }
          /// <summary>
          /// 带有 include的分页方法
          /// </summary>
          /// <param name="spec"></param>
          /// <param name="pageIndex"></param>
          /// <param name="pageSize"></param>
          /// <param name="total"></param>
          /// <param name="orderBy"></param>
          /// <param name="descending"></param>
          /// <returns></returns>
        public IEnumerable<tWorkLog> GetWorkLogs1(ISpecification<tWorkLog> spec, int pageIndex, int pageSize, out long total, string orderBy, bool descending)
        {
            var query = DataContext.tWorkLogs.Where(spec.SatisfiedBy()).Include("tWorkLogDetails");
            // Counted before ordering and paging, so total is the number of matching logs, not the
            // size of the page.
            total = query.Count();
            if (orderBy != null)
            {
                query = query.IncludeOrderBy(orderBy, descending);
            }
            // With pageIndex 2 and pageSize 10 this skips 10 rows and takes the next 10; when
            // orderBy is null the rows come in whatever order the query yields.
            return query.Skip((pageIndex - 1) * pageSize).Take(pageSize).AsEnumerable();
        }
          /// <summary>
          /// 联合查询分页方法
          /// </summary>
          /// <param name="spec"></param>
          /// <param name="pageIndex"></param>
          /// <param name="pageSize"></param>
          /// <param name="total"></param>
          /// <param name="orderBy"></param>
          /// <param name="descending"></param>
          /// <returns></returns>
        public IEnumerable<tWorkLog> GetPagedLists(ISpecification<tWorkLog> spec, int pageIndex, int pageSize, out long total, string orderBy, bool descending)
        {
         // The filter is applied after Distinct, so the specification sees each log once and total
         // counts logs rather than log-detail pairs.
         var query= DataContext.tWorkLogs.GroupJoin(DataContext.tWorkLogDetails, s => s.sGuid, d => d.sGuidtWorkLog, (s, g) => new { s, g })
         
         .SelectMany(x => x.g.DefaultIfEmpty(),
         (x, a) => x.s).Distinct().Where(spec.SatisfiedBy());
            total = query.Count();
            if (orderBy != null)
            {
                query = query.IncludeOrderBy(orderBy, descending);
            }
            return query.Skip((pageIndex - 1) * pageSize).Take(pageSize).AsEnumerable();
        }
          /// <summary>
          /// 自定义分页方法
          /// </summary>
          /// <param name="where"></param>
          /// <param name="pageIndex"></param>
          /// <param name="pageSize"></param>
          /// <param name="total"></param>
          /// <param name="orderBy"></param>
          /// <param name="descending"></param>
          /// <returns></returns>
        public IEnumerable GetPagedList1(string where, int pageIndex, int pageSize, out long total, string orderBy, string descending)
        {
            // A null orderBy, or one containing anything besides letters, digits, underscores,
            // dots, commas and whitespace, is replaced by the creation-date column.
            if (orderBy == null || !Regex.IsMatch(orderBy, @"^[\w\.,\s]+$"))
            {
                orderBy = "a.dCreateDate";
            }
            // Only "desc", in any letter case and with surrounding spaces allowed, gives
            // descending order; null or any other text gives ascending.
            descending = descending != null && descending.Trim().Equals("desc", StringComparison.OrdinalIgnoreCase) ? "desc" : "asc";
            // This is an inner join, so logs without details are left out and a log with several
            // details appears once per detail; the caller's where text goes into the SQL as it is.
            string sql =
             @"select a.sGuid,a.sNametBaseEmployee,a.dCreateDate,a.sNametBaseOperator,b.bOvertime,b.sLogText from tWorkLogDetail b join tWorkLog a on b.sGuidtWorkLog = a.sguid where "
             + where + " order by " + orderBy+" "+descending;
            IEnumerable list = DataContext.Database.SqlQueryForDynamic(sql);
            // Counting and paging run over the returned enumerable in memory, not in SQL.
            total = (list.Cast<object>()).Count();
            return (list.Cast<object>()).Skip((pageIndex-1) * pageSize).Take(pageSize);
        }
          /// <summary>
          /// include分页方法
          /// </summary>
          /// <param name="spec"></param>
          /// <param name="pageIndex"></param>
          /// <param name="pageSize"></param>
          /// <param name="total"></param>
          /// <param name="orderBy"></param>
          /// <param name="descending"></param>
          /// <returns></returns>
        public IEnumerable<WorkLogsModel> GetPagedLists3(ISpecification<WorkLogsModel> spec, int pageIndex, int pageSize, out long total, string orderBy, bool descending)
        {
          // Each log-detail pair becomes one WorkLogsModel, and a log without details yields one
          // model whose workLogDetails is null, so total counts these pairs.
          var query=  DataContext.tWorkLogs.GroupJoin(DataContext.tWorkLogDetails, z => z.sGuid, c => c.sGuidtWorkLog, (z, g) => new { z, g })
.SelectMany(h => h.g.DefaultIfEmpty(), (h, a) => new WorkLogsModel{workLog=h.z,workLogDetails=a}).Where(spec.SatisfiedBy());
          total = query.Count();
            query = query.IncludeOrderBy(orderBy, descending).Skip((pageIndex - 1) * pageSize).Take(pageSize);
            return query;
        }

        public tWorkLogRepository(IDatabaseFactory databaseFactory) : base(databaseFactory)
        {
        }
    }

}

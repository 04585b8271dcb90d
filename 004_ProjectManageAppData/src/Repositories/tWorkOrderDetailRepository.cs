/*
 * Reads work-order detail rows in two ways: through a specification over the entity set, or
 * through raw SQL that joins details to their orders and maps each row onto Test. Both
 * GetDetailPagedList overloads first count every matching row into total and then return one
 * 1-based page of the sorted result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq.Expressions;
using ProjectManageApp.Data.Infrastructure;
using ProjectManageApp.Domain;
using ProjectManageApp.Data.Specification;
using System.Data.Entity;
using System.Linq;
namespace ProjectManageApp.Data.Repositories
{
    public class tWorkOrderDetailRepository : RepositoryBase<tWorkOrderDetail>
    {
        public tWorkOrderDetailRepository(IDatabaseFactory databaseFactory)
            : base(databaseFactory)
        {
        }

        /// <summary>
        /// total is passed by ref, so callers must assign it before the call; it is overwritten
        /// with the count taken before paging.
        /// </summary>
        public IEnumerable<tWorkOrderDetail> GetDetailPagedList(ISpecification<tWorkOrderDetail> spec,
                                              int pageIndex, int pageSize,
                                              ref long total, string orderBy, bool descending)
        {
            var baseQuery = DataContext.Set<tWorkOrderDetail>().Include(a => a.tWorkOrder).Where(spec.SatisfiedBy());
            total = baseQuery.Count();
            // pageIndex is 1-based, so pageIndex 3 with pageSize 20 skips 40 rows and returns rows
            // 41 to 60. The query is still deferred, so the context must be alive when the caller
            // enumerates it.
            return baseQuery.OrderBy(orderBy, descending)
                        .Skip((pageIndex - 1) * pageSize)
                        .Take(pageSize)
                        .AsEnumerable();

        }

        public IEnumerable<Test> GetDetailPagedList(string where, int pageIndex, int pageSize, out long total, string orderBy, bool descending, params object[] parameters)
        {
            // The where text is appended after the fixed join, so it must use alias a for
            // tWorkOrder and alias b for tWorkOrderDetail, and parameters go to SqlQuery.
            // AsQueryable only wraps the raw results, so the count below and the sort and paging
            // each run in memory over an enumeration of the SQL result.
            var baseQuery = DataContext.Database.SqlQuery<Test>("select a.sGuid,a.iDDBH,a.sNumber,a.sName,b.sNametBaseEmployee from tWorkOrderDetail b join tWorkOrder a on b.sGuidtWorkOrder = a.sguid where " + where, parameters).AsQueryable();
            total = baseQuery.Count();
            return baseQuery.OrderBy(orderBy, descending)
                        .Skip((pageIndex - 1) * pageSize)
                        .Take(pageSize)
                        .AsEnumerable();
        }
        public IEnumerable<object> GetDetailPagedList1(string where, int pageIndex, int pageSize, out long total, string orderBy, bool descending, params object[] parameters)
        {
            var baseQuery = DataContext.Database.SqlQuery<Test>("select a.sGuid,a.iDDBH,a.sNumber,a.sName,b.sNametBaseEmployee from tWorkOrderDetail b join tWorkOrder a on b.sGuidtWorkOrder = a.sguid where " + where, parameters).AsQueryable();
            total = baseQuery.Count();
            // Returns every matching row, with no sort and no paging.
            return baseQuery.AsEnumerable();
        }

        /// <summary>
        /// 获取明细内容
        /// </summary>
        public IEnumerable<Test> GetDetail()
        {
            // ToList runs the join at once, limited by a fixed start-date cutoff.
            return DataContext.Database.SqlQuery<Test>("select a.sGuid,a.iDDBH,a.sNumber,a.sName,b.sNametBaseEmployee from tWorkOrderDetail b join tWorkOrder a on b.sGuidtWorkOrder = a.sguid where a.dStartDate >='2011-12-31'").ToList();
        }

        public IEnumerable GetDetail1()
        {
            var r = DataContext.Set<tWorkLog>().Include(a => a.tWorkLogDetails).ToList();
            var dd = DataContext.Set<tWorkLogDetail>().Include(a => a.tWorkLog).ToList();
            var menu = from a in DataContext.Set<tInfoMenu>()
                       where a.sGuidParent == string.Empty
                       select a;
            var r1 = menu.Include(a => a.tInfoMenus).ToList();
            DateTime dateTime = DateTime.Parse("2012-01-01");
            var keys = "select a.sGuid,a.iDDBH,a.sNumber,a.sName,b.sNametBaseEmployee from tWorkOrderDetail b join tWorkOrder a on b.sGuidtWorkOrder = a.sguid where a.dStartDate >='2011-12-31'";
            var r2 = DataContext.Set<tWorkOrderDetail>().Include(a => a.tWorkOrder).ToList();
            // Returns the same fixed join as a non-generic sequence through the SqlQueryForDynamic
            // extension on Database.
            return DataContext.Database.SqlQueryForDynamic(keys);
        }
    }

    /// <summary>
    /// Gives the row shape for the raw queries. SqlQuery matches result columns to these properties
    /// by name, so the select lists and these names must stay in step.
    /// </summary>
    public class Test
    {
        public string sGuid { get; set; }
        public int iDDBH { get; set; }
        public string sNumber { get; set; }
        public string sName { get; set; }
        public string sNametBaseEmployee { get; set; }
    }
}

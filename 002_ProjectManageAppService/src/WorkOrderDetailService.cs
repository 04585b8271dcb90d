/*
 * Serves paged lists of work-order details and order views, and saves new details. Each paged
 * query builds its own date window: start on or after 2011-01-01 and end before 2012-02-01. The
 * filter reaches the repository in one of two forms. Entity queries get specifications combined
 * with AndSpecification. Detail queries get SQL filter text plus a SqlParameter. AddOrder wraps
 * the add and the unit-of-work commit in one transaction scope.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ProjectManageApp.Data.Repositories;
using ProjectManageApp.Data.Infrastructure;
using ProjectManageApp.Domain;
using ProjectManageApp.Data.Specification;
using System.Data.SqlClient;
using System.Transactions;

namespace ProjectManageApp.Service
{
    public class WorkOrderDetailService : IWorkOrderDetailService
    {
        private readonly IUnitOfWork unitOfWork;
        private readonly IDatabaseFactory databaseFactory;
        private readonly tWorkOrderDetailRepository workOrderDetailRepository;
        private readonly ViewOrderRepository viewOrderRepository;

        public WorkOrderDetailService(IDatabaseFactory databaseFactory, IUnitOfWork unitOfWork)
        {
            this.databaseFactory = databaseFactory;
            this.workOrderDetailRepository = new tWorkOrderDetailRepository(databaseFactory);
            this.viewOrderRepository = new ViewOrderRepository(databaseFactory);
            this.unitOfWork = unitOfWork;
        }

        #region 分页列表查询
        /// <summary>
        /// 查询分页列表
        /// </summary>
        /// <param name="page">当前页</param>
        /// <param name="rows">每页多少条</param>
        /// <param name="total">总共条数</param>
        /// <param name="order">排序方式</param>
        /// <param name="sort">排序列</param>
        /// <param name="workOrderDetail">查询条件</param>
        /// <returns></returns>
        public IEnumerable<tWorkOrderDetail> GetPagedList(int page, int rows, out long total,string order,string sort,tWorkOrderDetail workOrderDetail)
        {
            

            DateTime dstart = DateTime.Parse("2011-01-01");
            // Adding a day makes the bound midnight of 2012-02-01 and the test strict. An end of
            // 2012-01-31 18:00 is earlier than that, so it passes, and the whole last day is kept.
            DateTime dend = DateTime.Parse("2012-01-31").AddDays(1);
            ISpecification<tWorkOrderDetail> spec1 = new DirectSpecification<tWorkOrderDetail>(d => d.tWorkOrder.dStartDate >= dstart);
            ISpecification<tWorkOrderDetail> spec2 = new DirectSpecification<tWorkOrderDetail>(d => d.tWorkOrder.dEndDate < dend);
            // spec requires both the start and end conditions.
            ISpecification<tWorkOrderDetail> spec = new AndSpecification<tWorkOrderDetail>(spec1, spec2);
            ISpecification<tWorkOrderDetail> spec3 = new DirectSpecification<tWorkOrderDetail>(d => d.tWorkOrder.iDDBH == 272);
            // Only spec4 is sent to the repository, so a row must satisfy all three conditions:
            // start, end and iDDBH equal to 272.
            ISpecification<tWorkOrderDetail> spec4 = new AndSpecification<tWorkOrderDetail>(spec, spec3);
            // Only the exact lowercase "asc" sorts ascending. Null, "ASC" or any other value sorts
            // descending.
            bool isAsc = order == "asc" ? true : false;
            // "tWorkOrder" is passed where GetPagedListview passes null. ToList runs the query
            // before returning, and the repository fills total.
            return workOrderDetailRepository.GetPagedList(spec4, page, rows, out total, "tWorkOrder", sort, isAsc).ToList();
        }
        #endregion
        #region 分页列表查询
        /// <summary>
        /// 查询分页列表
        /// </summary>
        /// <param name="page">当前页</param>
        /// <param name="rows">每页多少条</param>
        /// <param name="total">总共条数</param>
        /// <param name="order">排序方式</param>
        /// <param name="sort">排序列</param>
        /// <param name="workOrderDetail">查询条件</param>
        /// <returns></returns>
        public IEnumerable<Test> GetPagedListTest(int page, int rows, out long total, string order, string sort, tWorkOrderDetail workOrderDetail)
        {
            // GetDetail is called without page, rows or sort, so those arguments have no effect on
            // the result.
            IEnumerable<ProjectManageApp.Data.Repositories.Test> list=workOrderDetailRepository.GetDetail();
            // C# requires the out parameter to be assigned before returning; here it is always 0.
            total = 0;
            return list;
        }

        public IEnumerable<Test> GetDetailPagedList(int page, int rows, out long total, string order, string sort, Test test)
        {
            // The filter reaches the repository as a SQL text fragment; the upper bound goes with it
            // as a parameter. The same whole-last-day rule applies as in GetPagedList.
            string filter = "dStartDate >= '2011-01-01' and dEndDate < @dEndDate";
            bool isAsc = order == "asc" ? true : false;
            // The lower bound is inline text, while the upper bound travels as a DateTime
            // parameter. A new SqlParameter is made on every call because ADO.NET refuses a
            // parameter that already belongs to another command's collection.
            return workOrderDetailRepository.GetDetailPagedList(filter, page, rows, out total, sort, isAsc, new SqlParameter("@dEndDate", DateTime.Parse("2012-01-31").AddDays(1))).ToList();
        }

        public IEnumerable<object> GetDetailPagedList1(int page, int rows, out long total, string order, string sort, Test test)
        {
            // Same filter text and parameter as GetDetailPagedList.
            string filter = "dStartDate >= '2011-01-01' and dEndDate < @dEndDate";
            bool isAsc = order == "asc" ? true : false;
            // Rows come back typed as object, so callers get whatever shape GetDetailPagedList1
            // projects.
            return workOrderDetailRepository.GetDetailPagedList1(filter, page, rows, out total, sort, isAsc, new SqlParameter("@dEndDate", DateTime.Parse("2012-01-31").AddDays(1))).ToList();
        }

        public System.Collections.IEnumerable GetDetailPagedList2()
        {
            
            // Nothing is paged or materialised here; the non-generic sequence from GetDetail1 is
            // returned as is.
            return workOrderDetailRepository.GetDetail1();
        }
        #endregion

        /// <summary>
        /// Uses the same window as GetPagedList, but on the view's own date columns and with no
        /// iDDBH condition. It passes null where GetPagedList passes "tWorkOrder".
        /// </summary>
        public IEnumerable<ViewOrder> GetPagedListview(int page, int rows, out long total, string order, string sort, ViewOrder viewOrder)
        {
            DateTime dstart = DateTime.Parse("2011-01-01");
            DateTime dend = DateTime.Parse("2012-01-31").AddDays(1);
            ISpecification<ViewOrder> spec1 = new DirectSpecification<ViewOrder>(d => d.dStartDate >= dstart);
            ISpecification<ViewOrder> spec2 = new DirectSpecification<ViewOrder>(d => d.dEndDate < dend);
            ISpecification<ViewOrder> spec = new AndSpecification<ViewOrder>(spec1, spec2);
            bool isAsc = order == "asc" ? true : false;
            return viewOrderRepository.GetPagedList(spec, page, rows, out total, null, sort, isAsc).ToList();
        }


        #region 提交订单明细
        public void AddOrder(tWorkOrderDetail orderDetail)
        {
            // Required joins an ambient transaction if one exists and otherwise starts one. Work
            // done before Complete only sticks if Complete is reached.
            using (TransactionScope ts = new TransactionScope(TransactionScopeOption.Required))
            {
                try
                {
                    this.workOrderDetailRepository.Add(orderDetail);
                    // The commit runs inside the scope, so the save joins the scope's transaction.
                    unitOfWork.Commit();
                    ts.Complete();
                }
                catch (Exception ex)
                {
                    // The rethrown exception carries only the message text. Complete was not
                    // reached, so disposing the scope at the end of the using block does not
                    // commit.
                    throw new Exception(ex.Message);
                }
            }
        }
        #endregion

    }
}

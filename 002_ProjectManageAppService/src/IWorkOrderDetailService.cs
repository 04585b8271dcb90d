/*
 * Declares work-order detail access: paged, sorted queries with a total, filtered by a
 * tWorkOrderDetail, Test or ViewOrder instance, plus adding one order detail and one list query
 * with no inputs.
 */
using System.Collections;
using System.Collections.Generic;
using ProjectManageApp.Domain;
using ProjectManageApp.Data.Repositories;

namespace ProjectManageApp.Service
{
    public interface IWorkOrderDetailService
    {
        /// <summary>
        /// The filter argument is an entity instance rather than a separate query model.
        /// </summary>
        IEnumerable<tWorkOrderDetail> GetPagedList(int page, int rows,out long total, string order, string sort,tWorkOrderDetail workOrderDetail);
        IEnumerable<Test> GetPagedListTest(int page, int rows, out long total, string order, string sort, tWorkOrderDetail workOrderDetail);

        IEnumerable<Test> GetDetailPagedList(int page, int rows, out long total, string order, string sort, Test test);

        IEnumerable<ViewOrder> GetPagedListview(int page, int rows, out long total, string order, string sort, ViewOrder viewOrder);
        void AddOrder(tWorkOrderDetail orderDetail);

        IEnumerable<object> GetDetailPagedList1(int page, int rows, out long total, string order, string sort, Test test);
        /// <summary>
        /// This is the only member that takes no paging, sort or filter inputs.
        /// </summary>
        IEnumerable GetDetailPagedList2();
    }
}

/*
 * Declares the contract for work order operations: listing, single lookup, create, delete, a
 * separate save call, loading orders with details, a paged query and a lookup by employee string.
 */
using System.Collections.Generic;
using ProjectManageApp.Data.Infrastructure;
using ProjectManageApp.Domain;
using System.Linq.Expressions;

namespace ProjectManageApp.Service
{
    public interface IWorkOrderService
    {
        IEnumerable<tWorkOrder> GetWorkOrders();
        tWorkOrder GetWorkOrder(int id);
        void CreateWorkOrder(tWorkOrder category);
        void DeleteWorkOrder(int id);
        void SaveWorkOrder();
        tWorkOrder GetWorkOrderAndDetalsBy(string id);
        List<tWorkOrder> GetWorkOrderAndDetals();
        List<tWorkOrderDetail> GetWorkOrderAndDetals1();
        /// <summary>
        /// The total count comes back through an out parameter alongside the returned page, with a
        /// tWorkOrder passed as the last argument.
        /// </summary>
        IEnumerable<tWorkOrder> GetPagedList(int page, int rows, out long total, string order, string sort, tWorkOrder workOrder);
        /// <summary>
        /// Results are typed only as object.
        /// </summary>
        IEnumerable<object> GetWorkOrderByEmployee(string emp);
    }
}

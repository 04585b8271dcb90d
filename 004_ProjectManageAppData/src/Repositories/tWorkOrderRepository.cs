/*
 * Loads work orders together with their detail lines, either by key or for one employee.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using ProjectManageApp.Data.Infrastructure;
using ProjectManageApp.Domain;

namespace ProjectManageApp.Data.Repositories
{
    public class tWorkOrderRepository : RepositoryBase<tWorkOrder>
    {
        public tWorkOrderRepository(IDatabaseFactory databaseFactory)
            : base(databaseFactory)
        {
        }

        /// <summary>
        /// Returns null when no order has this sGuid; otherwise the order comes back with its
        /// details already loaded.
        /// </summary>
        public tWorkOrder GetWorkOrderAndDetalsBy(string id)
        {
            //使用预加载,将明细内容关联取出
            return DataContext.Set<tWorkOrder>().Include(o => o.tWorkOrderDetail).FirstOrDefault(o => o.sGuid == id);
        }

        public List<tWorkOrder> GetWorkOrderAndDetals()
        {
            //使用预加载,将明细内容关联取出
            var workOrder = DataContext.Set<tWorkOrder>().Include(o => o.tWorkOrderDetail);
            // Filters on one hard-coded sGuid, so the list holds only orders with that key.
            return workOrder.Where(o => o.sGuid == "0261ad216de440ceab0390b351bbd278").ToList();
        }
        public List<tWorkOrderDetail> GetWorkOrderAndDetals1()
        {
            //使用预加载,将明细内容关联取出
            var workOrderDetails = DataContext.Set<tWorkOrderDetail>().Include(o => o.tWorkOrder);
            // Uses the same hard-coded key, matched from the detail side; each detail carries its
            // loaded order.
            return workOrderDetails.Where(o => o.sGuidtWorkOrder == "0261ad216de440ceab0390b351bbd278").ToList();
            
        }
        public IEnumerable<object> GetWorkOrderByEmployee(string emp)
        {   
            var workOrderDetails = DataContext.Set<tWorkOrderDetail>().Include(o => o.tWorkOrder);
            // Distinct removes repeats, so an employee with three detail lines across two orders
            // yields two id/name objects. The navigation inside Select becomes a join, and the
            // caller receives a deferred query of anonymous objects.
            return workOrderDetails.Where(d => d.sNametBaseEmployee == emp).Select(a => new { id = a.tWorkOrder.sGuid, name = a.tWorkOrder.sName }).Distinct();
        }
    }
}

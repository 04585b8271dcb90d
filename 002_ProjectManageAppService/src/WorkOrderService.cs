/*
 * Wraps tWorkOrderRepository for work orders. Reads pass straight through to the repository, while
 * CreateWorkOrder and DeleteWorkOrder change it and then call SaveWorkOrder, which commits the
 * shared unit of work. GetPagedList turns optional start and end dates on a sample order into an
 * AND of two date filters and returns one sorted page with the total count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ProjectManageApp.Core;
using ProjectManageApp.Data.Infrastructure;
using ProjectManageApp.Data.Repositories;
using ProjectManageApp.Domain;
using ProjectManageApp.Data.Specification;
using System.Linq.Expressions;
namespace ProjectManageApp.Service
{
  public class WorkOrderService:IWorkOrderService
  {
       private readonly IUnitOfWork unitOfWork;
       private readonly IDatabaseFactory databaseFactory;
       /// <summary>
       /// Created in the constructor from the injected database factory rather than injected
       /// itself.
       /// </summary>
       private readonly  tWorkOrderRepository   workOrderRepository ;
    
       public WorkOrderService(IDatabaseFactory databaseFactory, IUnitOfWork unitOfWork)
        {
            this.databaseFactory = databaseFactory;
            this.workOrderRepository = new tWorkOrderRepository(databaseFactory);
            this.unitOfWork = unitOfWork;
        }
       public IEnumerable<tWorkOrder> GetWorkOrders()
        {
            return workOrderRepository.GetAll();
        }
       public ProjectManageApp.Domain.tWorkOrder GetWorkOrderAndDetalsBy(string id)
       {
           return workOrderRepository.GetWorkOrderAndDetalsBy(id);
       }
       public List<ProjectManageApp.Domain.tWorkOrder> GetWorkOrderAndDetals()
       {
           return workOrderRepository.GetWorkOrderAndDetals();
       }
       public List<ProjectManageApp.Domain.tWorkOrderDetail> GetWorkOrderAndDetals1()
       {
           return workOrderRepository.GetWorkOrderAndDetals1();
       }
       /// <summary>
       /// Looks up the order whose iDDBH equals id.
       /// </summary>
       public tWorkOrder GetWorkOrder(int id)
       {
           return workOrderRepository.Get(o => o.iDDBH == id);
       }
       /// <summary>
       /// Any exception from Add or the commit reaches the caller.
       /// </summary>
       public void CreateWorkOrder(ProjectManageApp.Domain.tWorkOrder workOrder)
       { 
           try
           {
               workOrderRepository.Add(workOrder);
               this.SaveWorkOrder();
           }
           catch (Exception) 
           { 
               throw;
           }
       }      
       public void DeleteWorkOrder(int id)
        {
            // The order is fetched by iDDBH and handed to Delete, and the commit follows right
            // away, so the delete is saved within this call.
            var wo = workOrderRepository.Get(o => o.iDDBH == id);
            workOrderRepository.Delete(wo);
            this.SaveWorkOrder();
        }
       /// <summary>
       /// Orders between the start and end dates set on workOrder, sorted by sort (sGuid when none)
       /// in the given order.
       /// </summary>
       public IEnumerable<tWorkOrder> GetPagedList(int page, int rows, out long total, string order, string sort, tWorkOrder workOrder)
       {
           // A date that workOrder leaves unset does not filter. The end bound adds one day and is
           // compared with "<", so the whole last day is included.
           DateTime? startTime = workOrder != null && workOrder.dStartDate != default(DateTime) ? workOrder.dStartDate : (DateTime?)null;
           DateTime? endTime = workOrder != null && workOrder.dEndDate != default(DateTime) ? workOrder.dEndDate.AddDays(1) : (DateTime?)null;

           // Each lambda tests its captured bound for null itself. An unset date makes that filter
           // true for every row, so both filters can always be combined without branching.
           var dtStart = new DirectSpecification<tWorkOrder>(d => startTime == null || d.dStartDate >= startTime);
           var dtEnd = new DirectSpecification<tWorkOrder>(d => endTime == null || d.dEndDate < endTime);

           AndSpecification<tWorkOrder> dt = new AndSpecification<tWorkOrder>(dtStart, dtEnd);

           // Only the exact text "asc" sorts ascending; null, "ASC" or anything else sorts
           // descending.
           bool isAsc = order == "asc" ? true : false;
           return workOrderRepository.GetPagedList(dt, page, rows, out total, null, sort ?? "sGuid", isAsc).ToList();
       }
       public IEnumerable<Object> GetWorkOrderByEmployee(string emp)
       {
           return workOrderRepository.GetWorkOrderByEmployee(emp);
       }
       /// <summary>
       /// Commits the unit of work; CreateWorkOrder and DeleteWorkOrder call it right after each
       /// change.
       /// </summary>
       public void SaveWorkOrder()
       { 
           unitOfWork.Commit();
       }
  }
}

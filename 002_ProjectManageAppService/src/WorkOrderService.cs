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
       private readonly  tWorkOrderRepository   workOrderRepository ;
    
       public WorkOrderService(IDatabaseFactory databaseFactory, IUnitOfWork unitOfWork)
        {
            this.databaseFactory = databaseFactory;
            this.workOrderRepository = new tWorkOrderRepository(databaseFactory);
            this.unitOfWork = unitOfWork;
        }
       public IEnumerable<tWorkOrder> GetWorkOrders()
        {
            IEnumerable<tWorkOrder> list = workOrderRepository.GetAll();
            return list;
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
       public tWorkOrder GetWorkOrder(int id)
       {
           var wo = workOrderRepository.Get(o => o.iDDBH == id);
           return wo;
       }
       /// <summary>
       /// Any exception from Add or the commit is swallowed, so callers cannot tell that the create
       /// failed.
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
           
           }
       }      
       public void DeleteWorkOrder(int id)
        {
            var wo = workOrderRepository.Get(o => o.iDDBH == id);
            workOrderRepository.Delete(wo);
            this.SaveWorkOrder();
        }
       /// <summary>
       /// The order, sort and workOrder arguments are not used. Results are always ascending by
       /// sGuid.
       /// </summary>
       public IEnumerable<tWorkOrder> GetPagedList(int page, int rows, out long total, string order, string sort, tWorkOrder workOrder)
       {
           // The end bound adds one day and is compared with "<", so the whole of 31 January 2012
           // is included.
           var startTime = DateTime.Parse("2011-01-01");
           var endTime = DateTime.Parse("2012-01-31").AddDays(1);

           var dtStart = new DirectSpecification<tWorkOrder>(d => d.dStartDate >= startTime);
           var dtEnd = new DirectSpecification<tWorkOrder>(d => d.dEndDate < endTime);

           AndSpecification<tWorkOrder> dt = new AndSpecification<tWorkOrder>(dtStart, dtEnd);

           return workOrderRepository.GetPagedList<string>(dt, page, rows, out total, null, a => a.sGuid, false).ToList();
       }
       public IEnumerable<Object> GetWorkOrderByEmployee(string emp)
       {
           return workOrderRepository.GetWorkOrderByEmployee(emp);
       }
       /// <summary>
       /// Commits every pending change in the unit of work, not only work orders.
       /// </summary>
       public void SaveWorkOrder()
       { 
           unitOfWork.Commit();
       }
  }
}

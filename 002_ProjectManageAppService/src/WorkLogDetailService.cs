/*
 * Serves work-log detail rows. GetWorkLogDetails turns a WorkLogQuery into filters on the parent
 * work log and the overtime flag, and SetAndSpecification.SetAndSpec joins them into one AND
 * specification. The repository then returns one sorted page and the total. Both date bounds are
 * always set: when the query leaves one empty, a window from the 26th of one month to the 25th of
 * the next fills it in. The other methods read details by work-log id or delete one by id,
 * committing through the shared unit of work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ProjectManageApp.Core;
using ProjectManageApp.Data.Infrastructure;
using ProjectManageApp.Data.Repositories;
using ProjectManageApp.Domain;
using System.Linq.Expressions;
using ProjectManageApp.Data.Specification;
using ProjectManageApp.Utility;
using ProjectManageApp.Model;

namespace ProjectManageApp.Service
{
public class WorkLogDetailService : IWorkLogDetailService
{

    private readonly IUnitOfWork unitOfWork;
    private readonly IDatabaseFactory databaseFactory;
    /// <summary>
    /// Built in the constructor from the injected database factory rather than injected itself.
    /// </summary>
    private readonly tWorkLogDetailRepository workLogDetailRepository;
   

    public WorkLogDetailService(IDatabaseFactory databaseFactory, IUnitOfWork unitOfWork)
    {
        this.databaseFactory = databaseFactory;
        this.unitOfWork = unitOfWork;
        workLogDetailRepository = new tWorkLogDetailRepository(databaseFactory);
    }

    public List<tWorkLogDetail> GetWorkLogDetails(int page, int rows, out long total, string order, string sort, WorkLogQuery workLogQuery)
    {
        AndSpecification<tWorkLogDetail> andSpecification = null;

        List<DirectSpecification<tWorkLogDetail>> directSpecifications = new List<DirectSpecification<tWorkLogDetail>>();
        // A given start date keeps rows whose parent work log was created on or after it;
        // DateTime.Parse throws on text it cannot read.
        if (!string.IsNullOrEmpty(workLogQuery.CreateDateStart))
        {
            DateTime dstart = DateTime.Parse(workLogQuery.CreateDateStart);
            directSpecifications.Add(new DirectSpecification<tWorkLogDetail>(d => d.tWorkLog.dCreateDate >= dstart));
        }
        else
        {
            // Without a start date the window opens on the 26th: of this month once the 25th has
            // passed, otherwise of last month. When today is the 10th, the start is the 26th of
            // last month; on the 28th it is the 26th of this month.
            DateTime dstart;
            if(DateTime.Now.Day>25)
                dstart = DateTime.Parse(DateTime.Now.Year + "-" + DateTime.Now.Month + "-26");
            else
                dstart = DateTime.Parse(DateTime.Now.AddMonths(-1).Year + "-" + DateTime.Now.AddMonths(-1).Month + "-26");
            directSpecifications.Add(new DirectSpecification<tWorkLogDetail>(d => d.tWorkLog.dCreateDate >= dstart));
        }
        if (!string.IsNullOrEmpty(workLogQuery.CreateDateEnd))
        {           
            // One day is added and compared with "<", so every time on the given end day is still
            // included.
            DateTime dend = DateTime.Parse(workLogQuery.CreateDateEnd).AddDays(1);
            directSpecifications.Add(new DirectSpecification<tWorkLogDetail>(d => d.tWorkLog.dCreateDate < dend));
        }
        else
        {
            // The default end pairs with the default start: the 25th of next month once the 25th
            // has passed, else of this month, plus a day. So on the 28th the window runs from this
            // month's 26th through all of next month's 25th.
            DateTime dend;
            if(DateTime.Now.Day>25)
                dend = DateTime.Parse(DateTime.Now.AddMonths(1).Year + "-" + DateTime.Now.AddMonths(1).Month + "-25").AddDays(1);
            else
                dend = DateTime.Parse(DateTime.Now.Year + "-" + DateTime.Now.Month + "-25").AddDays(1);
            directSpecifications.Add(new DirectSpecification<tWorkLogDetail>(d => d.tWorkLog.dCreateDate < dend));
        }

        if (!string.IsNullOrEmpty(workLogQuery.NametBaseEmployee))
        {
            // Matches the employee name on the parent work log exactly.
            directSpecifications.Add(new DirectSpecification<tWorkLogDetail>(d => d.tWorkLog.sNametBaseEmployee == workLogQuery.NametBaseEmployee));
        }
        if (!string.IsNullOrEmpty(workLogQuery.Overtime))
        {
            // "1" keeps overtime details; any other non-empty value keeps those whose bOvertime is
            // not true.
            if (workLogQuery.Overtime == "1")
            {
                directSpecifications.Add(new DirectSpecification<tWorkLogDetail>(d => d.bOvertime == true));
            }
            else { 
                directSpecifications.Add(new DirectSpecification<tWorkLogDetail>(d => d.bOvertime != true));
            }
        }
        // Both date bounds were added above, so this list always holds at least two entries here.
        if (directSpecifications.Count > 0)
        {
            //按顺序取值,使用快捷方式
            andSpecification = ProjectManageApp.Data.Specification.SetAndSpecification<tWorkLogDetail>.SetAndSpec(directSpecifications, andSpecification);
        }
        // Only the exact text "asc" sorts ascending; null, "ASC" or anything else sorts
        // descending.
        bool isAsc = order == "asc" ? true : false;
        return workLogDetailRepository.GetPagedList(andSpecification, page, rows, out total, "tWorkLog", sort, isAsc).ToList();
    }

    /// <summary>
    /// Folds the list into a left-nested AND and consumes it. On the first call (and is null) it
    /// joins the first two items, and each recursion adds one more, so [a, b, c] becomes And(And(a,
    /// b), c). With and null it needs at least two items, and it empties the caller's list.
    /// </summary>
    private AndSpecification<tWorkLogDetail> SetAndSpecification(List<DirectSpecification<tWorkLogDetail>> directSpecifications, AndSpecification<tWorkLogDetail> and)
    {
        if (and == null)
        {
            and = new AndSpecification<tWorkLogDetail>(directSpecifications[0], directSpecifications[1]);
            directSpecifications.RemoveAt(0);
            directSpecifications.RemoveAt(0);
        }
        else
        {
            and = new AndSpecification<tWorkLogDetail>(and, directSpecifications[0]);
            directSpecifications.RemoveAt(0);
        }

        if (directSpecifications.Count > 0)
        {
            and = SetAndSpecification(directSpecifications, and);
        }
        return and;
    }
    public List<tWorkLogDetail> GetWorkLogDetailsByWorkLogId(string workLogId)
    {
        return workLogDetailRepository.GetMany(d => d.sGuidtWorkLog == workLogId).ToList();
    }
    public void DeleteDetailById(string id)
    {
        // The detail is loaded first because Delete takes the entity, and the change is committed
        // at once.
        var d= workLogDetailRepository.GetById(id);
        workLogDetailRepository.Delete(d);
        unitOfWork.Commit();
    }
}
}

/*
 * Declares work-log operations: several paged, sorted queries filtered by WorkLogQuery that differ
 * only in result shape, two save paths that return string arrays, lookup of one log by id, and
 * deletion by id. Each paged query passes a count back through total.
 */
using System.Collections;
using System.Collections.Generic;
using ProjectManageApp.Domain;
using ProjectManageApp.Model;

namespace ProjectManageApp.Service
{
    public interface IWorkLogService
    {
        //GET
        List<tWorkLog> GetWorkLogs(int page, int rows, out long total, string order, string sort, WorkLogQuery workLogQuery);
        /// <summary>
        /// 保存日志(最近修改人姓名，修改时间)只有在PC调用的情况下才调用
        /// </summary>
        /// <param name="workLogModel"></param>
        /// <returns></returns>
        string[] WorkLogSave(WorkLogModel workLogModel);
        /// <summary>
        /// 保存日志(最近修改人代码，修改时间)
        /// </summary>
        /// <param name="workLogModel"></param>
        /// <returns></returns>
        string[] WorkLogSaveMobile(WorkLogModel workLogModel);

        /// <summary>
        /// 根绝日志Id获取日志
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        tWorkLog GetWorkLogById(string id);

        /// <summary>
        /// All four take the same paging, sort and filter inputs. The last three add an isPage flag
        /// and return untyped objects, a non-generic enumerable or WorkLogsModel items.
        /// </summary>
        List<tWorkLog> GetWorkLogLists(int page, int rows, out long total, string order, string sort, WorkLogQuery workLogQuery);
        IEnumerable<object> GetWorkLogList1(int page, int rows, out long total, string order, string sort,bool isPage, WorkLogQuery workLogQuery);

       
        IEnumerable GetWorkLogAndDetailList(int page, int rows, out long total, string order, string sort, bool isPage, WorkLogQuery workLogQuery);

        List<WorkLogsModel> GetWorkLogListsTest(int page, int rows, out long total, string order, string sort, bool isPage,WorkLogQuery workLogQuery);



        /// <summary>
        /// Removes one work log chosen by its id.
        /// </summary>
        void DeleteWorkLogById(string id);
        #region IWorkLogService Members


        #endregion
    }
}

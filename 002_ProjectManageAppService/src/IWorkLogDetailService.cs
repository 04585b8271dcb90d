/*
 * Declares work-log detail access: a paged, sorted query filtered by WorkLogQuery, all details of
 * one work log by its id, and deletion of one detail by id.
 */
using System.Collections.Generic;
using ProjectManageApp.Domain;
using ProjectManageApp.Model;

namespace ProjectManageApp.Service
{
    public interface IWorkLogDetailService
    {
        #region IWorkLogDetailService Members

        List<tWorkLogDetail> GetWorkLogDetails(int page, int rows, out long total, string order, string sort, WorkLogQuery workLogQuery);
        List<tWorkLogDetail> GetWorkLogDetailsByWorkLogId(string workLogId);

        void DeleteDetailById(string id);


        #endregion
    }
}

/*
 * Declares operator management: a paged, sorted listing filtered by an OperatorModel that also
 * returns a total, plus edit, add and delete, where delete takes its ids as one string.
 */
using System.Collections.Generic;
using ProjectManageApp.Domain;
using ProjectManageApp.Model;

namespace ProjectManageApp.Service
{
    public interface IBaseOperatorService
    {
        /// <summary>
        /// 获取所有的操作员
        /// </summary>
        /// <returns></returns>
        List<OperatorModel> GetOperators(int page, int rows, out long total, string order, string sort, OperatorModel operatorModel);

        void EditOperator(OperatorModel operatorModel);

        void AddOperator(OperatorModel operatorModel);

        void DelOperator(string ids);
    }
}

/*
 * Declares operator lookups by user name and password. The shown implementation encrypts the
 * password first; one method returns the operator entity and the other returns the matching
 * operator's sGuid.
 */
using System.Web;
using ProjectManageApp.Domain;


namespace ProjectManageApp.Service
{
    public interface IUserInfoManageService
    {
         #region IUserInfoManageService Members
        /// <summary>
        /// 通过用户名密码查询
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="passWord"></param>
        /// <returns></returns>
        tBaseOperator GetBaseOperatorByNamePassWord(string userName, string passWord);
        string GetBaseOperatorByNamePassWord1(string userName, string passWord);
        #endregion
    }
}

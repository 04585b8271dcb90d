namespace ProjectManageApp.Data.Infrastructure
{
    /// <summary>
    /// 工作单元：提交工厂上下文中的全部更改
    /// </summary>
    public interface IUnitOfWork
    {
        void Commit();
    }
}

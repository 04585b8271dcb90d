using System;

namespace ProjectManageApp.Data.Infrastructure
{
    /// <summary>
    /// 数据上下文工厂：同一工厂的仓储共用一个上下文
    /// </summary>
    public interface IDatabaseFactory : IDisposable
    {
        BaseContext Get();
    }
}

namespace ProjectManageApp.Data.Infrastructure
{
    /// <summary>
    /// 首次Get()时创建上下文，随工厂一起释放
    /// </summary>
    public class DatabaseFactory : IDatabaseFactory
    {
        private BaseContext dataContext;

        public BaseContext Get()
        {
            return this.dataContext ?? (this.dataContext = new BaseContext());
        }

        public void Dispose()
        {
            if (this.dataContext != null)
            {
                this.dataContext.Dispose();
                this.dataContext = null;
            }
        }
    }
}

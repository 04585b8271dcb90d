// Stand-in for SQL Server: a transaction over the SQLite connection's transaction.
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace ProjectManageApp.SqlServerStandIn
{
    public sealed class StandInTransaction : DbTransaction
    {
        private readonly StandInConnection connection;
        private readonly IsolationLevel isolationLevel;

        internal SqliteTransaction Inner { get; private set; }

        internal StandInTransaction(StandInConnection connection, SqliteTransaction inner, IsolationLevel isolationLevel)
        {
            this.connection = connection;
            this.Inner = inner;
            this.isolationLevel = isolationLevel;
        }

        protected override DbConnection DbConnection
        {
            get { return this.connection; }
        }

        public override IsolationLevel IsolationLevel
        {
            // Reports the level that was asked for, even though SQLite runs it as ReadCommitted or
            // Serializable; SqlTransaction reports the level in force.
            get { return this.isolationLevel; }
        }

        public override void Commit()
        {
            this.Inner.Commit();
            this.Finish();
        }

        public override void Rollback()
        {
            this.Inner.Rollback();
            this.Finish();
        }

        private void Finish()
        {
            if (this.connection.CurrentTransaction == this)
            {
                this.connection.CurrentTransaction = null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.Inner.Dispose();
                this.Finish();
            }
            base.Dispose(disposing);
        }
    }
}

// Stand-in for SQL Server: a connection that stands for the SQL Server connection and holds a SQLite one.
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Transactions;
using Mono.Data.Sqlite;

namespace ProjectManageApp.SqlServerStandIn
{
    /// <summary>
    /// Connection string: "Data Source=file.db"; a relative path is taken from the program's folder.
    /// </summary>
    public sealed class StandInConnection : DbConnection
    {
        private string connectionString = string.Empty;

        internal SqliteConnection Inner { get; private set; }

        internal StandInTransaction CurrentTransaction { get; set; }

        public StandInConnection()
        {
            this.Inner = new SqliteConnection();
            // Entity Framework follows the connection's state through this event.
            this.Inner.StateChange += (sender, e) => this.OnStateChange(e);
        }

        public StandInConnection(string connectionString) : this()
        {
            this.ConnectionString = connectionString;
        }

        public override string ConnectionString
        {
            get { return this.connectionString; }
            set
            {
                this.connectionString = value ?? string.Empty;
                DbConnectionStringBuilder builder = new DbConnectionStringBuilder { ConnectionString = this.connectionString };
                object source;
                string path = builder.TryGetValue("Data Source", out source) ? Convert.ToString(source) : string.Empty;
                // Only Data Source is read and every other key is dropped, whereas SqlConnection
                // honours keys such as Initial Catalog and the credentials.
                this.Inner.ConnectionString = "Data Source=" + FullPath(path) + ";Version=3";
            }
        }

        /// <summary>
        /// The database file that a connection string names.
        /// </summary>
        public static string FullPath(string path)
        {
            return string.IsNullOrEmpty(path) ? path : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
        }

        public override string Database
        {
            // Always "main", unlike SqlConnection, which reports the database currently in use.
            get { return "main"; }
        }

        public override string DataSource
        {
            get { return this.Inner.DataSource; }
        }

        public override string ServerVersion
        {
            // A fixed version string, where SqlConnection reports the connected server's own.
            get { return "10.00.0000"; }
        }

        public override ConnectionState State
        {
            get { return this.Inner.State; }
        }

        protected override DbProviderFactory DbProviderFactory
        {
            get { return StandInProviderFactory.Instance; }
        }

        public override void Open()
        {
            this.Inner.Open();
        }

        public override void Close()
        {
            this.CurrentTransaction = null;
            this.Inner.Close();
        }

        public override void ChangeDatabase(string databaseName)
        {
            // SqlConnection switches to the named database; this stub always throws.
            throw new NotSupportedException("The stand-in holds one database.");
        }

        public override void EnlistTransaction(Transaction transaction)
        {
            this.Inner.EnlistTransaction(transaction);
        }

        protected override DbTransaction BeginDbTransaction(System.Data.IsolationLevel isolationLevel)
        {
            // SQLite knows two levels: ReadCommitted (deferred) and Serializable (immediate).
            System.Data.IsolationLevel level = isolationLevel == System.Data.IsolationLevel.Serializable || isolationLevel == System.Data.IsolationLevel.Snapshot
                ? System.Data.IsolationLevel.Serializable
                : System.Data.IsolationLevel.ReadCommitted;
            this.CurrentTransaction = new StandInTransaction(this, this.Inner.BeginTransaction(level), isolationLevel);
            return this.CurrentTransaction;
        }

        protected override DbCommand CreateDbCommand()
        {
            return new StandInCommand { Connection = this };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.Inner.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

// Stand-in for SQL Server: a command that takes T-SQL and SqlParameter objects and runs them on SQLite.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using Mono.Data.Sqlite;

namespace ProjectManageApp.SqlServerStandIn
{
    public sealed class StandInCommand : DbCommand
    {
        private readonly ParameterCollection parameters = new ParameterCollection();

        // The SQLite command whose reader was handed out last, for Cancel.
        private SqliteCommand running;

        public override string CommandText { get; set; }

        public override int CommandTimeout { get; set; }

        public override CommandType CommandType { get; set; }

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource { get; set; }

        protected override DbConnection DbConnection { get; set; }

        protected override DbTransaction DbTransaction { get; set; }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return this.parameters; }
        }

        public override void Cancel()
        {
            SqliteCommand command = this.running;
            if (command != null)
            {
                command.Cancel();
            }
        }

        public override void Prepare()
        {
            using (SqliteCommand command = this.CreateSqliteCommand())
            {
                command.Prepare();
            }
        }

        protected override DbParameter CreateDbParameter()
        {
            return StandInProviderFactory.Instance.CreateParameter();
        }

        public override int ExecuteNonQuery()
        {
            using (SqliteCommand command = this.CreateSqliteCommand())
            {
                return command.ExecuteNonQuery();
            }
        }

        public override object ExecuteScalar()
        {
            using (DbDataReader reader = this.ExecuteDbDataReader(CommandBehavior.Default))
            {
                return reader.Read() ? reader.GetValue(0) : null;
            }
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            SqliteCommand command = this.CreateSqliteCommand();
            this.running = command;
            return new StandInDataReader(command, command.ExecuteReader(behavior));
        }

        /// <summary>
        /// The SQLite command for this command's text, transaction and parameters, each translated.
        /// </summary>
        private SqliteCommand CreateSqliteCommand()
        {
            StandInConnection connection = (StandInConnection)this.Connection;
            SqliteCommand command = connection.Inner.CreateCommand();
            command.CommandText = TSqlTranslator.Translate(this.CommandText);
            StandInTransaction transaction = (StandInTransaction)this.Transaction ?? connection.CurrentTransaction;
            if (transaction != null)
            {
                command.Transaction = transaction.Inner;
            }
            bool written = TSqlTranslator.Writes(this.CommandText);
            foreach (DbParameter parameter in this.parameters)
            {
                command.Parameters.Add(new SqliteParameter("@" + ParameterCollection.BareName(parameter.ParameterName), TSqlTranslator.ToSqliteValue(parameter.Value, written)));
            }
            return command;
        }

        /// <summary>
        /// Parameters by name, with or without the leading @.
        /// </summary>
        private sealed class ParameterCollection : DbParameterCollection
        {
            private readonly List<DbParameter> items = new List<DbParameter>();

            internal static string BareName(string name)
            {
                return (name ?? string.Empty).TrimStart('@');
            }

            public override int Count
            {
                get { return this.items.Count; }
            }

            public override object SyncRoot
            {
                get { return ((ICollection)this.items).SyncRoot; }
            }

            public override int Add(object value)
            {
                this.items.Add((DbParameter)value);
                return this.items.Count - 1;
            }

            public override void AddRange(Array values)
            {
                foreach (object value in values)
                {
                    this.Add(value);
                }
            }

            public override void Clear()
            {
                this.items.Clear();
            }

            public override bool Contains(object value)
            {
                return this.items.Contains((DbParameter)value);
            }

            public override bool Contains(string value)
            {
                return this.IndexOf(value) >= 0;
            }

            public override void CopyTo(Array array, int index)
            {
                ((ICollection)this.items).CopyTo(array, index);
            }

            public override IEnumerator GetEnumerator()
            {
                return this.items.GetEnumerator();
            }

            public override int IndexOf(object value)
            {
                return this.items.IndexOf((DbParameter)value);
            }

            public override int IndexOf(string parameterName)
            {
                return this.items.FindIndex(p => string.Equals(BareName(p.ParameterName), BareName(parameterName), StringComparison.OrdinalIgnoreCase));
            }

            public override void Insert(int index, object value)
            {
                this.items.Insert(index, (DbParameter)value);
            }

            public override void Remove(object value)
            {
                this.items.Remove((DbParameter)value);
            }

            public override void RemoveAt(int index)
            {
                this.items.RemoveAt(index);
            }

            public override void RemoveAt(string parameterName)
            {
                this.items.RemoveAt(this.IndexOf(parameterName));
            }

            protected override DbParameter GetParameter(int index)
            {
                return this.items[index];
            }

            protected override DbParameter GetParameter(string parameterName)
            {
                return this.items[this.IndexOf(parameterName)];
            }

            protected override void SetParameter(int index, DbParameter value)
            {
                this.items[index] = value;
            }

            protected override void SetParameter(string parameterName, DbParameter value)
            {
                this.items[this.IndexOf(parameterName)] = value;
            }
        }
    }
}

// Stand-in for SQL Server: reads SQLite's values back as the CLR types that SQL Server would give.
using System;
using System.Collections;
using System.Data.Common;
using System.Globalization;
using Mono.Data.Sqlite;

namespace ProjectManageApp.SqlServerStandIn
{
    /// <summary>
    /// SQLite keeps integers as Int64, decimals as Double and dates as text; each typed getter
    /// converts the stored value to the type asked for.
    /// </summary>
    public sealed class StandInDataReader : DbDataReader
    {
        private readonly SqliteCommand command;
        private readonly SqliteDataReader inner;

        internal StandInDataReader(SqliteCommand command, SqliteDataReader inner)
        {
            this.command = command;
            this.inner = inner;
        }

        public override int Depth { get { return this.inner.Depth; } }
        public override int FieldCount { get { return this.inner.FieldCount; } }
        public override bool HasRows { get { return this.inner.HasRows; } }
        public override bool IsClosed { get { return this.inner.IsClosed; } }
        public override int RecordsAffected { get { return this.inner.RecordsAffected; } }
        public override object this[int ordinal] { get { return this.GetValue(ordinal); } }
        public override object this[string name] { get { return this.GetValue(this.GetOrdinal(name)); } }

        public override bool Read() { return this.inner.Read(); }
        public override bool NextResult() { return this.inner.NextResult(); }
        public override string GetName(int ordinal) { return this.inner.GetName(ordinal); }
        public override int GetOrdinal(string name) { return this.inner.GetOrdinal(name); }
        public override string GetDataTypeName(int ordinal) { return this.inner.GetDataTypeName(ordinal); }
        public override Type GetFieldType(int ordinal) { return this.inner.GetFieldType(ordinal); }
        public override bool IsDBNull(int ordinal) { return this.inner.IsDBNull(ordinal); }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }

        public override object GetValue(int ordinal)
        {
            return this.inner.GetValue(ordinal);
        }

        public override int GetValues(object[] values)
        {
            int count = Math.Min(values.Length, this.FieldCount);
            for (int i = 0; i < count; i++)
            {
                values[i] = this.GetValue(i);
            }
            return count;
        }

        public override T GetFieldValue<T>(int ordinal)
        {
            return (T)this.To(typeof(T), ordinal);
        }

        public override bool GetBoolean(int ordinal) { return (bool)this.To(typeof(bool), ordinal); }
        public override byte GetByte(int ordinal) { return (byte)this.To(typeof(byte), ordinal); }
        public override char GetChar(int ordinal) { return (char)this.To(typeof(char), ordinal); }
        public override DateTime GetDateTime(int ordinal) { return (DateTime)this.To(typeof(DateTime), ordinal); }
        public override decimal GetDecimal(int ordinal) { return (decimal)this.To(typeof(decimal), ordinal); }
        public override double GetDouble(int ordinal) { return (double)this.To(typeof(double), ordinal); }
        public override float GetFloat(int ordinal) { return (float)this.To(typeof(float), ordinal); }
        public override Guid GetGuid(int ordinal) { return (Guid)this.To(typeof(Guid), ordinal); }
        public override short GetInt16(int ordinal) { return (short)this.To(typeof(short), ordinal); }
        public override int GetInt32(int ordinal) { return (int)this.To(typeof(int), ordinal); }
        public override long GetInt64(int ordinal) { return (long)this.To(typeof(long), ordinal); }
        public override string GetString(int ordinal) { return (string)this.To(typeof(string), ordinal); }

        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
        {
            return this.inner.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length);
        }

        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
        {
            return this.inner.GetChars(ordinal, dataOffset, buffer, bufferOffset, length);
        }

        /// <summary>
        /// Converts between types, where SqlDataReader's typed getters throw InvalidCastException
        /// on a type mismatch. A null column comes back as DBNull, so a value-type getter then
        /// fails on the cast instead of throwing SqlNullValueException.
        /// </summary>
        private object To(Type type, int ordinal)
        {
            object value = this.GetValue(ordinal);
            if (value == null || value is DBNull || type.IsInstanceOfType(value))
            {
                return value;
            }
            if (type == typeof(DateTime))
            {
                return DateTime.Parse(Convert.ToString(value, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
            }
            if (type == typeof(Guid))
            {
                return new Guid(Convert.ToString(value, CultureInfo.InvariantCulture));
            }
            if (type == typeof(bool) && value is string)
            {
                return (string)value == "1" || string.Equals((string)value, "true", StringComparison.OrdinalIgnoreCase);
            }
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        public override void Close()
        {
            this.inner.Close();
            // Also disposes the command, which SqlDataReader.Close leaves to its caller.
            this.command.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.Close();
            }
            base.Dispose(disposing);
        }
    }
}

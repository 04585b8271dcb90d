// Stand-in for SQL Server: creates a new SQLite database file from the project's T-SQL schema script.
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;

namespace ProjectManageApp.SqlServerStandIn
{
    public static class StandInDatabase
    {
        private const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.CultureInvariant;

        private static readonly Regex BatchSeparator = new Regex(@"^\s*GO\s*$", Options | RegexOptions.Multiline);
        private static readonly Regex TableName = new Regex(@"CREATE\s+TABLE\s+(?:\[?\w+\]?\.)?\[?(\w+)\]?", Options);
        private static readonly Regex Identity = new Regex(@"^\s*\[?(\w+)\]?\s.*?(IDENTITY\s*\(\s*\d+\s*,\s*\d+\s*\))", Options | RegexOptions.Multiline);
        private static readonly Regex RowVersion = new Regex(@"^\s*\[?(\w+)\]?\s+(\[?rowversion\]?)", Options | RegexOptions.Multiline);
        private static readonly Regex TextType = new Regex(@"\b(n?varchar|n?char|n?text)\b(\s*\(\s*(\d+|max)\s*\))?", Options);

        /// <summary>
        /// Replaces the database file that the connection string names with a new one built from
        /// the script (T-SQL batches separated by GO lines).
        /// </summary>
        public static void Create(string connectionString, string scriptPath)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            string file = StandInConnection.FullPath((string)builder["Data Source"]);
            if (File.Exists(file))
            {
                File.Delete(file);
            }
            using (StandInConnection connection = new StandInConnection(connectionString))
            {
                connection.Open();
                foreach (string batch in BatchSeparator.Split(File.ReadAllText(scriptPath)))
                {
                    foreach (string statement in ToSqlite(batch))
                    {
                        using (DbCommand command = connection.CreateCommand())
                        {
                            command.CommandText = statement;
                            command.ExecuteNonQuery();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// One T-SQL batch as SQLite statements: IDENTITY and rowversion columns kept up
        /// by triggers; text columns compared without case, as SQL Server's default collation does.
        /// </summary>
        private static IEnumerable<string> ToSqlite(string batch)
        {
            if (batch.Trim().Length == 0)
            {
                yield break;
            }
            Match table = TableName.Match(batch);
            if (!table.Success)
            {
                yield return batch;
                yield break;
            }
            string name = table.Groups[1].Value;
            List<string> triggers = new List<string>();
            batch = Identity.Replace(batch, m =>
            {
                triggers.Add(string.Format(
                    "CREATE TRIGGER [{0}_{1}_identity] AFTER INSERT ON [{0}] FOR EACH ROW WHEN NEW.[{1}] = 0 BEGIN " +
                    "UPDATE [{0}] SET [{1}] = (SELECT ifnull(max([{1}]), 0) + 1 FROM [{0}]) WHERE rowid = NEW.rowid; END", name, m.Groups[1].Value));
                // The IDENTITY seed and step are dropped, and a row inserted with 0 gets the
                // table's highest id plus one. Unlike SQL Server, an id freed by deleting the top
                // row is handed out again.
                return m.Value.Substring(0, m.Groups[2].Index - m.Index) + "DEFAULT 0";
            });
            batch = RowVersion.Replace(batch, m =>
            {
                triggers.Add(string.Format(
                    "CREATE TRIGGER [{0}_{1}_rowversion] AFTER UPDATE ON [{0}] FOR EACH ROW BEGIN " +
                    "UPDATE [{0}] SET [{1}] = randomblob(8) WHERE rowid = NEW.rowid; END", name, m.Groups[1].Value));
                // SQL Server's rowversion grows across the database; here each update writes 8
                // random bytes, so the values don't increase.
                return m.Value.Substring(0, m.Groups[2].Index - m.Index) + "BLOB DEFAULT (randomblob(8))";
            });
            batch = TextType.Replace(batch, m => m.Groups[3].Value.ToLowerInvariant() == "max"
                ? m.Groups[1].Value + " COLLATE NOCASE"
                : m.Value + " COLLATE NOCASE");
            yield return batch;
            foreach (string trigger in triggers)
            {
                yield return trigger;
            }
        }
    }
}

// Stand-in for SQL Server: turns the T-SQL that EF6 and the project write into SQL that SQLite runs.
using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace ProjectManageApp.SqlServerStandIn
{
    /// <summary>
    /// Changes only what SQLite can't take; everything else is left as written.
    /// </summary>
    internal static class TSqlTranslator
    {
        private const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.CultureInvariant;

        private static readonly Regex ConvertDateTime = new Regex(@"convert\s*\(\s*datetime2?\s*,\s*('[^']*')\s*,\s*121\s*\)", Options);
        private static readonly Regex SchemaPrefix = new Regex(@"\[dbo\]\.|\bdbo\.", Options);
        private static readonly Regex Insert = new Regex(@"^(\s*)INSERT\s+(?!INTO\b)", Options);
        private static readonly Regex Delete = new Regex(@"^(\s*)DELETE\s+(?!FROM\b)", Options);
        private static readonly Regex RowCount = new Regex(@"@@ROWCOUNT", Options);
        private static readonly Regex IsNull = new Regex(@"\bisnull\s*\(", Options);
        private static readonly Regex MaxSize = new Regex(@"\(\s*max\s*\)", Options);
        private static readonly Regex NationalPrefix = new Regex(@"(?<![\w@#$\]])N$", Options);
        private static readonly Regex Top = new Regex(@"\bSELECT\s+(DISTINCT\s+)?TOP\s*(?:\(\s*([^)]+?)\s*\)|(\d+))", Options);
        private static readonly Regex DmlBatch = new Regex(@"^\s*(INSERT|UPDATE)\b", Options);
        private static readonly Regex NextStatement = new Regex(@"(\r?\n)(?=\s*SELECT\b)", Options);
        private static readonly Regex DateText = new Regex(
            @"^\s*(\d{4}[-/]\d{1,2}[-/]\d{1,2}(?:[ T]\d{1,2}:\d{2}(?::\d{2}(?:\.\d{1,7})?)?)?" +
            @"|\d{1,2}/\d{1,2}/\d{4}(?: \d{1,2}:\d{2}(?::\d{2})?(?: ?[AP]M)?)?)\s*$", Options);

        /// <summary>
        /// How dates are stored: text in one fixed form, so that text order is date order.
        /// </summary>
        internal const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";

        public static string Translate(string sql)
        {
            sql = ConvertDateTime.Replace(sql, "$1");
            sql = Insert.Replace(sql, "$1INSERT INTO ");
            sql = Delete.Replace(sql, "$1DELETE FROM ");
            sql = MapSegments(sql);
            sql = MoveTop(sql);
            if (DmlBatch.IsMatch(sql))
            {
                // EF's insert and update batches read generated columns back in a second statement.
                sql = NextStatement.Replace(sql, ";$1");
            }
            return sql;
        }

        /// <summary>
        /// A parameter value as SQLite stores it, read as SQL Server reads it; text that an INSERT
        /// or UPDATE writes (written) stays as it is.
        /// </summary>
        public static object ToSqliteValue(object value, bool written)
        {
            if (value == null)
            {
                return DBNull.Value;
            }
            if (value is bool)
            {
                return (bool)value ? 1L : 0L;
            }
            if (value is DateTime)
            {
                return ((DateTime)value).ToString(DateFormat, CultureInfo.InvariantCulture);
            }
            if (value is decimal)
            {
                return (double)(decimal)value;
            }
            string text = value as string;
            if (text != null && !written)
            {
                // SQL Server converts 'true' and 'false' to bit, and date text to dates, when it
                // compares them with such columns.
                if (string.Equals(text, "true", StringComparison.OrdinalIgnoreCase) || string.Equals(text, "false", StringComparison.OrdinalIgnoreCase))
                {
                    return string.Equals(text, "true", StringComparison.OrdinalIgnoreCase) ? 1L : 0L;
                }
                return NormalizeDate(text) ?? text;
            }
            return value;
        }

        /// <summary>
        /// Whether the statement writes rows (an INSERT or UPDATE batch).
        /// </summary>
        public static bool Writes(string sql)
        {
            return DmlBatch.IsMatch(sql);
        }

        /// <summary>
        /// Date text as SQL Server (us_english) reads it, in the stored form; null for other text.
        /// </summary>
        private static string NormalizeDate(string text)
        {
            DateTime date;
            if (DateText.IsMatch(text) && DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                return date.ToString(DateFormat, CultureInfo.InvariantCulture);
            }
            return null;
        }

        /// <summary>
        /// Translates the code between string literals, and date literals themselves.
        /// </summary>
        private static string MapSegments(string sql)
        {
            StringBuilder result = new StringBuilder();
            int position = 0;
            while (position < sql.Length)
            {
                int quote = sql.IndexOf('\'', position);
                string code = TranslateCode(sql.Substring(position, (quote < 0 ? sql.Length : quote) - position));
                if (quote < 0)
                {
                    result.Append(code);
                    break;
                }
                result.Append(NationalPrefix.Replace(code, string.Empty));
                int end = LiteralEnd(sql, quote);
                string literal = sql.Substring(quote + 1, end - quote - 1);
                string date = NormalizeDate(literal.Replace("''", "'"));
                result.Append('\'').Append(date ?? literal).Append('\'');
                position = end + 1;
            }
            return result.ToString();
        }

        private static string TranslateCode(string code)
        {
            code = SchemaPrefix.Replace(code, string.Empty);
            code = RowCount.Replace(code, "changes()");
            code = IsNull.Replace(code, "ifnull(");
            return MaxSize.Replace(code, string.Empty);
        }

        /// <summary>
        /// The index of the quote that closes the literal opened at start ('' stays inside).
        /// </summary>
        private static int LiteralEnd(string sql, int start)
        {
            int i = start + 1;
            while (i < sql.Length)
            {
                if (sql[i] == '\'')
                {
                    if (i + 1 < sql.Length && sql[i + 1] == '\'')
                    {
                        i += 2;
                        continue;
                    }
                    return i;
                }
                i++;
            }
            return sql.Length - 1;
        }

        /// <summary>
        /// SELECT TOP n … becomes SELECT … LIMIT n, the LIMIT closing that SELECT's own scope.
        /// </summary>
        private static string MoveTop(string sql)
        {
            Match match;
            while ((match = Top.Match(sql)).Success)
            {
                string count = match.Groups[2].Success ? match.Groups[2].Value : match.Groups[3].Value;
                string head = sql.Substring(0, match.Index) + "SELECT " + match.Groups[1].Value;
                string rest = sql.Substring(match.Index + match.Length);
                int end = ScopeEnd(rest);
                sql = head + rest.Substring(0, end) + " LIMIT " + count + " " + rest.Substring(end);
            }
            return sql;
        }

        /// <summary>
        /// Where the current scope closes: an unmatched ')' or ';', or the end of the text.
        /// </summary>
        private static int ScopeEnd(string sql)
        {
            int depth = 0;
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                if (c == '\'')
                {
                    i = LiteralEnd(sql, i);
                }
                else if (c == '(')
                {
                    depth++;
                }
                else if (c == ')' && depth-- == 0)
                {
                    return i;
                }
                else if (c == ';' && depth == 0)
                {
                    return i;
                }
            }
            return sql.Length;
        }
    }
}

// Part of the SQL Server stand-in (see TdsServer.cs): runs the T-SQL it is sent on an in-memory
// SQLite database through Mono.Data.Sqlite. SQL Server's own conversions are kept where the
// program relies on them: convert(datetime, '<text>', 120) is read as a datetime, and values
// stored in int, bit and datetime columns are converted as SQL Server converts them (a failed
// conversion is SQL Server's error). Datetimes are kept as "yyyy-MM-dd HH:mm:ss.fff" text, so
// SQLite's comparisons compare them as datetimes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
	public enum SqlType { Unknown, NVarChar, Int, Bit, Float, DateTime }

	public class SqlBackend
	{
		private const string DateTimeFormat = "yyyy-MM-dd HH:mm:ss.fff";
		private readonly SqliteConnection db;
		private readonly object gate = new object();

		public SqlBackend(string schemaScript)
		{
			SqliteFunction.RegisterFunction(typeof(TsqlConvert));
			db = new SqliteConnection("Data Source=:memory:");
			db.Open();
			// T-SQL scripts separate their batches with GO lines.
			foreach (string batch in Regex.Split(schemaScript, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
			{
				if (batch.Trim().Length > 0)
					NonQuery(batch);
			}
			AddConversionTriggers();
		}

		private void NonQuery(string sql)
		{
			using (SqliteCommand cmd = new SqliteCommand(sql, db))
			{
				cmd.ExecuteNonQuery();
			}
		}

		private List<object[]> Query(string sql)
		{
			List<object[]> rows = new List<object[]>();
			using (SqliteCommand cmd = new SqliteCommand(sql, db))
			using (SqliteDataReader reader = cmd.ExecuteReader())
			{
				while (reader.Read())
				{
					object[] row = new object[reader.FieldCount];
					reader.GetValues(row);
					rows.Add(row);
				}
			}
			return rows;
		}

		/// <summary>
		/// For each int, bit, float and datetime column: a value written to it is converted, or
		/// the statement fails as on SQL Server.
		/// </summary>
		private void AddConversionTriggers()
		{
			foreach (object[] table in Query("SELECT name FROM sqlite_master WHERE type = 'table'"))
			{
				string t = (string)table[0];
				foreach (object[] column in Query("PRAGMA table_info(\"" + t + "\")"))
				{
					string c = (string)column[1];
					SqlType type = TypeOfDeclared(Convert.ToString(column[2]));
					if (type == SqlType.NVarChar || type == SqlType.Unknown)
						continue;
					string typeName = type.ToString().ToLowerInvariant();
					string message = type == SqlType.DateTime
						? "Conversion failed when converting date and/or time from character string."
						: "Conversion failed when converting the nvarchar value to data type " + typeName + ".";
					string[,] events = { { "insert", "INSERT" }, { "update", "UPDATE OF \"" + c + "\"" } };
					for (int i = 0; i < 2; i++)
					{
						NonQuery("CREATE TRIGGER \"" + t + "_" + c + "_" + events[i, 0] + "\" AFTER " + events[i, 1] + " ON \"" + t + "\""
							+ " WHEN NEW.\"" + c + "\" IS NOT NULL BEGIN"
							+ " SELECT RAISE(ABORT, '" + message + "') WHERE tsql_convert(NEW.\"" + c + "\", '" + typeName + "') IS NULL;"
							+ " UPDATE \"" + t + "\" SET \"" + c + "\" = tsql_convert(NEW.\"" + c + "\", '" + typeName + "') WHERE rowid = NEW.rowid;"
							+ " END");
					}
				}
			}
		}

		public static SqlType TypeOfDeclared(string declared)
		{
			string d = (declared ?? "").ToLowerInvariant();
			if (d.Contains("char") || d.Contains("text"))
				return SqlType.NVarChar;
			if (d.StartsWith("bit"))
				return SqlType.Bit;
			if (d.Contains("date") || d.Contains("time"))
				return SqlType.DateTime;
			if (d.Contains("int"))
				return SqlType.Int;
			if (d.Contains("real") || d.Contains("float") || d.Contains("double"))
				return SqlType.Float;
			return SqlType.Unknown;
		}

		private static SqlType TypeOfValue(object value)
		{
			if (value is long || value is int)
				return SqlType.Int;
			if (value is double)
				return SqlType.Float;
			if (value is bool)
				return SqlType.Bit;
			if (value is DateTime)
				return SqlType.DateTime;
			return SqlType.NVarChar;
		}

		/// <summary>
		/// Reads a datetime as SQL Server does (us_english, month before day): blank text is
		/// 1900-01-01, and the datetime type's range starts in 1753.
		/// </summary>
		public static bool TryParseDateTime(string text, out DateTime value)
		{
			text = text.Trim();
			if (text.Length == 0)
			{
				value = new DateTime(1900, 1, 1);
				return true;
			}
			return DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out value)
				&& value.Year >= 1753;
		}

		public static string FormatDateTime(DateTime value)
		{
			return value.ToString(DateTimeFormat, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Runs one batch or sp_executesql statement and writes its result sets, row counts or
		/// error as SQL Server's tokens; inProc marks a statement run by sp_executesql.
		/// </summary>
		public void Execute(string sql, Dictionary<string, object> parameters, TokenWriter reply, bool inProc)
		{
			lock (gate)
			{
				try
				{
					string text = Translate(sql, parameters);
					bool anyResult = false;
					using (SqliteCommand cmd = new SqliteCommand(text, db))
					{
						foreach (KeyValuePair<string, object> p in parameters)
							cmd.Parameters.Add(new SqliteParameter(p.Key, ToSqlite(p.Value)));
						using (SqliteDataReader reader = cmd.ExecuteReader())
						{
							do
							{
								if (reader.FieldCount == 0)
									continue;
								anyResult = true;
								WriteResultSet(reader, reply, inProc);
							}
							while (reader.NextResult());
						}
					}
					long changes = anyResult ? 0 : (long)Query("SELECT changes()")[0][0];
					if (inProc)
					{
						if (!anyResult)
							reply.Done(0xFF, TokenWriter.DoneMore | TokenWriter.DoneCount, changes);
						reply.ReturnStatus(0);
						reply.Done(0xFE, 0, 0);
					}
					else
					{
						reply.Done(0xFD, anyResult ? (ushort)0 : TokenWriter.DoneCount, changes);
					}
				}
				catch (Exception ex)
				{
					int number = 50000;
					string message = ex.Message;
					SqlError sqlError = ex as SqlError;
					if (sqlError != null)
						number = sqlError.Number;
					else if (message.Contains("Conversion failed"))
					{
						number = message.Contains("date") ? 241 : 245;
						message = message.Substring(message.IndexOf("Conversion failed")).Trim();
					}
					else if (message.Contains("syntax error"))
						number = 102;
					reply.Error(number, message);
					reply.Done(inProc ? (byte)0xFE : (byte)0xFD, TokenWriter.DoneError, 0);
				}
			}
		}

		private static void WriteResultSet(SqliteDataReader reader, TokenWriter reply, bool inProc)
		{
			int count = reader.FieldCount;
			string[] names = new string[count];
			SqlType[] types = new SqlType[count];
			for (int i = 0; i < count; i++)
			{
				names[i] = reader.GetName(i);
				types[i] = TypeOfDeclared(reader.GetDataTypeName(i));
			}
			List<object[]> rows = new List<object[]>();
			while (reader.Read())
			{
				object[] row = new object[count];
				for (int i = 0; i < count; i++)
				{
					object v = reader.IsDBNull(i) ? null : reader.GetValue(i);
					if (types[i] == SqlType.Unknown && v != null)
						types[i] = TypeOfValue(v);
					DateTime t;
					if (types[i] == SqlType.DateTime && v is string)
						v = TryParseDateTime((string)v, out t) ? (object)t : null;
					row[i] = v;
				}
				rows.Add(row);
			}
			for (int i = 0; i < count; i++)
			{
				if (types[i] == SqlType.Unknown)
					types[i] = SqlType.NVarChar;
			}
			reply.ColumnMetadata(names, types);
			foreach (object[] row in rows)
				reply.Row(row, types);
			reply.Done(inProc ? (byte)0xFF : (byte)0xFD, TokenWriter.DoneMore | TokenWriter.DoneCount, rows.Count);
		}

		private static object ToSqlite(object value)
		{
			if (value == null)
				return DBNull.Value;
			if (value is DateTime)
				return FormatDateTime((DateTime)value);
			if (value is bool)
				return (bool)value ? 1L : 0L;
			return value;
		}

		/// <summary>
		/// Reads convert(datetime, '&lt;text&gt;'[, style]) into the stored datetime text, and
		/// refuses a variable that no parameter declares, as SQL Server does.
		/// </summary>
		private static string Translate(string sql, Dictionary<string, object> parameters)
		{
			string text = Regex.Replace(sql, @"convert\s*\(\s*datetime\s*,\s*'((?:[^']|'')*)'\s*(?:,\s*\d+\s*)?\)", m =>
			{
				DateTime t;
				if (!TryParseDateTime(m.Groups[1].Value.Replace("''", "'"), out t))
					throw new SqlError(241, "Conversion failed when converting date and/or time from character string.");
				return "'" + FormatDateTime(t) + "'";
			}, RegexOptions.IgnoreCase);
			string code = Regex.Replace(text, "'(?:[^']|'')*'", "''");
			foreach (Match m in Regex.Matches(code, @"(?<!@)@\w+"))
			{
				if (!parameters.ContainsKey(m.Value))
					throw new SqlError(137, "Must declare the scalar variable \"" + m.Value + "\".");
			}
			return text;
		}
	}

	public class SqlError : Exception
	{
		public readonly int Number;

		public SqlError(int number, string message) : base(message)
		{
			Number = number;
		}
	}

	/// <summary>
	/// tsql_convert(value, type): the value converted to int, bit, float or datetime as SQL
	/// Server converts it, or NULL when SQL Server would refuse it.
	/// </summary>
	[SqliteFunction(Name = "tsql_convert", Arguments = 2, FuncType = FunctionType.Scalar)]
	public class TsqlConvert : SqliteFunction
	{
		public override object Invoke(object[] args)
		{
			object value = args[0];
			string type = Convert.ToString(args[1]);
			string text = value as string;
			if (type == "datetime")
			{
				DateTime t;
				return text != null && SqlBackend.TryParseDateTime(text, out t) ? SqlBackend.FormatDateTime(t) : null;
			}
			double number;
			string word = text == null ? null : text.Trim().ToLowerInvariant();
			if (text == null)
				number = Convert.ToDouble(value, CultureInfo.InvariantCulture);
			else if (word.Length == 0)
				number = 0;
			else if (type == "bit" && (word == "true" || word == "false"))
				number = word == "true" ? 1 : 0;
			else if (type == "float" && double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
				return number;
			else
			{
				long whole;
				if (!long.TryParse(word, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out whole))
					return null;
				number = whole;
			}
			if (type == "bit")
				return number != 0 ? 1L : 0L;
			if (type == "float")
				return number;
			return (long)Math.Truncate(number);
		}
	}
}

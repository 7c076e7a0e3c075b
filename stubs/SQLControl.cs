// Stand-in for the outside SQLControl library, which is not available here. It was written from
// the way the library's callers in src/ use it, and runs over Microsoft.Data.Sqlite. Only the
// members that src/ calls are provided.

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Microsoft.Data.Sqlite;

namespace SQLControl
{
	/// <summary>
	/// One column of a table definition.
	/// </summary>
	public class SQLiteField
	{
		public enum SQLiteFieldType
		{
			INTEGER,
			TEXT,
			REAL,
			BOOLEAN
		}

		public SQLiteField(string name, SQLiteFieldType type, bool primaryKey = false)
		{
			this.Name = name;
			this.Type = type;
			this.PrimaryKey = primaryKey;
		}

		public string Name { get; private set; }

		/// <summary>
		/// The type; its name is used as the SQL column type.
		/// </summary>
		public SQLiteFieldType Type { get; private set; }

		public bool PrimaryKey { get; private set; }
	}

	/// <summary>
	/// A table definition that builds SQL text and can read the whole table.
	/// Arrays passed to InsertionSQL, UpdateSQL and DeleteSQL hold the column names first and
	/// then the values in the same order.
	/// </summary>
	public class SQLiteTable
	{
		private readonly SQLiteField[] fields;

		public SQLiteTable(string name, SQLiteField[] fields)
		{
			this.Name = name;
			this.fields = fields;
		}

		public string Name { get; private set; }

		public SQLiteField[] Columns
		{
			get { return this.fields; }
		}

		/// <summary>
		/// The rows of the last successful ReadEntireTable, as object[rows, cols]; null before
		/// the first read or after a failed one.
		/// </summary>
		public object Results { get; private set; }

		public string CreationSQL()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("CREATE TABLE ").Append(this.Name).Append(" (");
			for (int i = 0; i < this.fields.Length; i++)
			{
				if (i > 0)
				{
					sb.Append(", ");
				}
				sb.Append(this.fields[i].Name);
				sb.Append(this.fields[i].PrimaryKey ? " INTEGER PRIMARY KEY" : " " + this.fields[i].Type);
			}
			sb.Append(");");
			return sb.ToString();
		}

		public string InsertionSQL(object[] columnsAndValues)
		{
			int count = PairCount(columnsAndValues);
			if (count == 0)
			{
				return "INSERT INTO " + this.Name + " DEFAULT VALUES;";
			}
			StringBuilder names = new StringBuilder();
			StringBuilder values = new StringBuilder();
			for (int i = 0; i < count; i++)
			{
				if (i > 0)
				{
					names.Append(", ");
					values.Append(", ");
				}
				names.Append(columnsAndValues[i]);
				values.Append(Literal(columnsAndValues[count + i]));
			}
			return "INSERT INTO " + this.Name + " (" + names + ") VALUES (" + values + ");";
		}

		public string InsertionSQLJustValues(object[] values)
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < values.Length; i++)
			{
				if (i > 0)
				{
					sb.Append(", ");
				}
				sb.Append(Literal(values[i]));
			}
			return "INSERT INTO " + this.Name + " VALUES (" + sb + ");";
		}

		public string UpdateSQL(int id, object[] columnsAndValues)
		{
			int count = PairCount(columnsAndValues);
			StringBuilder sb = new StringBuilder();
			sb.Append("UPDATE ").Append(this.Name).Append(" SET ");
			for (int i = 0; i < count; i++)
			{
				if (i > 0)
				{
					sb.Append(", ");
				}
				sb.Append(columnsAndValues[i]).Append(" = ").Append(Literal(columnsAndValues[count + i]));
			}
			sb.Append(" WHERE ").Append(this.PrimaryKeyName()).Append(" = ");
			sb.Append(id.ToString(CultureInfo.InvariantCulture)).Append(";");
			return sb.ToString();
		}

		public string DeleteSQL(object[] columnsAndValues)
		{
			int count = PairCount(columnsAndValues);
			StringBuilder sb = new StringBuilder();
			sb.Append("DELETE FROM ").Append(this.Name);
			for (int i = 0; i < count; i++)
			{
				sb.Append(i == 0 ? " WHERE " : " AND ");
				object value = columnsAndValues[count + i];
				sb.Append(columnsAndValues[i]);
				sb.Append(value == null || value is DBNull ? " IS NULL" : " = " + Literal(value));
			}
			sb.Append(";");
			return sb.ToString();
		}

		/// <summary>
		/// The field names in order, with a trailing '*' on the primary key.
		/// </summary>
		public void GetTableColumnNames(out string[] names)
		{
			names = new string[this.fields.Length];
			for (int i = 0; i < this.fields.Length; i++)
			{
				names[i] = this.fields[i].PrimaryKey ? this.fields[i].Name + "*" : this.fields[i].Name;
			}
		}

		/// <summary>
		/// Reads every row into Results, each cell typed by its field.
		/// </summary>
		public bool ReadEntireTable(SQLiteClass db)
		{
			StringBuilder sb = new StringBuilder("SELECT ");
			for (int i = 0; i < this.fields.Length; i++)
			{
				if (i > 0)
				{
					sb.Append(", ");
				}
				sb.Append(this.fields[i].Name);
			}
			sb.Append(" FROM ").Append(this.Name).Append(";");

			List<object[]> rows;
			if (!db.ReadRows(sb.ToString(), out rows))
			{
				this.Results = null;
				return false;
			}
			object[,] results = new object[rows.Count, this.fields.Length];
			for (int r = 0; r < rows.Count; r++)
			{
				for (int c = 0; c < this.fields.Length; c++)
				{
					results[r, c] = ToFieldType(rows[r][c], this.fields[c].Type);
				}
			}
			this.Results = results;
			return true;
		}

		private string PrimaryKeyName()
		{
			foreach (SQLiteField field in this.fields)
			{
				if (field.PrimaryKey)
				{
					return field.Name;
				}
			}
			return "rowid";
		}

		private static int PairCount(object[] columnsAndValues)
		{
			if (columnsAndValues == null || columnsAndValues.Length % 2 != 0)
			{
				throw new ArgumentException("Expected column names followed by as many values.");
			}
			return columnsAndValues.Length / 2;
		}

		private static object ToFieldType(object value, SQLiteField.SQLiteFieldType type)
		{
			if (value == null || value is byte[])
			{
				return value;
			}
			try
			{
				switch (type)
				{
					case SQLiteField.SQLiteFieldType.INTEGER:
						return Convert.ToInt32(value, CultureInfo.InvariantCulture);
					case SQLiteField.SQLiteFieldType.BOOLEAN:
						if (value is long)
						{
							return (long)value != 0;
						}
						return Convert.ToBoolean(value, CultureInfo.InvariantCulture);
					case SQLiteField.SQLiteFieldType.REAL:
						return Convert.ToDouble(value, CultureInfo.InvariantCulture);
					default:
						return Convert.ToString(value, CultureInfo.InvariantCulture);
				}
			}
			catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
			{
				// A stored value that does not fit the declared type is passed through as read.
				return value;
			}
		}

		/// <summary>
		/// Writes a value as an SQL literal.
		/// </summary>
		internal static string Literal(object value)
		{
			if (value == null || value is DBNull)
			{
				return "NULL";
			}
			if (value is string)
			{
				return "'" + ((string)value).Replace("'", "''") + "'";
			}
			if (value is bool)
			{
				return (bool)value ? "1" : "0";
			}
			if (value is Enum)
			{
				return Convert.ToInt64(value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
			}
			if (value is byte[])
			{
				return "X'" + Convert.ToHexString((byte[])value) + "'";
			}
			if (value is sbyte || value is byte || value is short || value is ushort || value is int ||
				value is uint || value is long || value is ulong || value is float || value is double ||
				value is decimal)
			{
				return Convert.ToString(value, CultureInfo.InvariantCulture);
			}
			return "'" + Convert.ToString(value, CultureInfo.InvariantCulture).Replace("'", "''") + "'";
		}
	}

	/// <summary>
	/// A view whose SELECT comes from the subclass.
	/// </summary>
	public abstract class SQLiteView
	{
		protected SQLiteView(string viewName)
		{
			this.ViewName = viewName;
		}

		public string ViewName { get; private set; }

		protected abstract string GetSQL();

		/// <summary>
		/// Built when called, so subclasses can fill their settings after the base constructor.
		/// </summary>
		public string CreationSQL()
		{
			return "CREATE VIEW " + this.ViewName + " AS " + this.GetSQL();
		}

		public string DestructionSQL()
		{
			return "DROP VIEW " + this.ViewName;
		}
	}

	/// <summary>
	/// One open connection to an SQLite file, created if missing.
	/// Statements run as plain commands, so raw BEGIN / COMMIT / ROLLBACK work through Execute.
	/// </summary>
	public class SQLiteClass : IDisposable
	{
		private SqliteConnection connection;

		public SQLiteClass(string fileName)
		{
			this.FileName = fileName;
			SqliteConnectionStringBuilder builder = new SqliteConnectionStringBuilder();
			builder.DataSource = fileName;
			builder.Mode = SqliteOpenMode.ReadWriteCreate;
			builder.Pooling = false;
			this.connection = new SqliteConnection(builder.ToString());
			this.connection.Open();
		}

		public string FileName { get; private set; }

		/// <summary>
		/// The message of the last statement that failed.
		/// </summary>
		public string LastError { get; private set; }

		public bool Execute(string sql)
		{
			try
			{
				using (SqliteCommand command = this.connection.CreateCommand())
				{
					command.CommandText = sql;
					command.ExecuteNonQuery();
				}
				return true;
			}
			catch (Exception e)
			{
				this.LastError = e.Message;
				return false;
			}
		}

		/// <summary>
		/// Runs a query; results is object[rows, cols] with each non-NULL cell as its text and
		/// NULL as null.
		/// </summary>
		public bool Query(string sql, out object[,] results, out int cols, out int rows)
		{
			List<object[]> list;
			if (!this.ReadRows(sql, out list, out cols))
			{
				results = null;
				rows = 0;
				return false;
			}
			rows = list.Count;
			results = new object[rows, cols];
			for (int r = 0; r < rows; r++)
			{
				for (int c = 0; c < cols; c++)
				{
					object value = list[r][c];
					if (value is byte[])
					{
						results[r, c] = Encoding.UTF8.GetString((byte[])value);
					}
					else if (value != null)
					{
						results[r, c] = Convert.ToString(value, CultureInfo.InvariantCulture);
					}
				}
			}
			return true;
		}

		public int GetLastInsertRowID()
		{
			using (SqliteCommand command = this.connection.CreateCommand())
			{
				command.CommandText = "SELECT last_insert_rowid();";
				return Convert.ToInt32(command.ExecuteScalar(), CultureInfo.InvariantCulture);
			}
		}

		public List<string> GetTableNames()
		{
			return this.Names("SELECT name FROM sqlite_master WHERE type = 'table' ORDER BY name;");
		}

		public List<string> GetViewNames()
		{
			return this.Names("SELECT name FROM sqlite_master WHERE type = 'view' ORDER BY name;");
		}

		public List<string> GetColumnNames(string table)
		{
			List<string> names = new List<string>();
			List<object[]> rows;
			if (this.ReadRows("PRAGMA table_info(\"" + table.Replace("\"", "\"\"") + "\");", out rows))
			{
				// table_info rows are: cid, name, type, notnull, dflt_value, pk.
				foreach (object[] row in rows)
				{
					names.Add((string)row[1]);
				}
			}
			return names;
		}

		public void Dispose()
		{
			if (this.connection != null)
			{
				this.connection.Dispose();
				this.connection = null;
			}
		}

		/// <summary>
		/// Runs a query and keeps each cell as SQLite returned it (long, double, string,
		/// byte[]), with NULL as null.
		/// </summary>
		internal bool ReadRows(string sql, out List<object[]> rows)
		{
			int cols;
			return this.ReadRows(sql, out rows, out cols);
		}

		private bool ReadRows(string sql, out List<object[]> rows, out int cols)
		{
			rows = new List<object[]>();
			cols = 0;
			try
			{
				using (SqliteCommand command = this.connection.CreateCommand())
				{
					command.CommandText = sql;
					using (SqliteDataReader reader = command.ExecuteReader())
					{
						cols = reader.FieldCount;
						while (reader.Read())
						{
							object[] row = new object[cols];
							for (int c = 0; c < cols; c++)
							{
								row[c] = reader.IsDBNull(c) ? null : reader.GetValue(c);
							}
							rows.Add(row);
						}
					}
				}
				return true;
			}
			catch (Exception e)
			{
				this.LastError = e.Message;
				rows = null;
				cols = 0;
				return false;
			}
		}

		private List<string> Names(string sql)
		{
			List<string> names = new List<string>();
			List<object[]> rows;
			if (this.ReadRows(sql, out rows))
			{
				foreach (object[] row in rows)
				{
					names.Add((string)row[0]);
				}
			}
			return names;
		}
	}
}

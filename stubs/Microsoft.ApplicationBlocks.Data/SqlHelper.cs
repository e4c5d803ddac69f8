// Stand-in for Microsoft.ApplicationBlocks.Data (SqlHelper, SqlHelperParameterCache): runs the DAL's SQL Server calls on PostgreSQL through Npgsql.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using Npgsql;
using NpgsqlTypes;

namespace Microsoft.ApplicationBlocks.Data
{
	public sealed class SqlHelper
	{
		private SqlHelper() { }

		public static DataSet ExecuteDataset(string connectionString, CommandType commandType, string commandText)
		{
			return ExecuteDataset(connectionString, commandType, commandText, (SqlParameter[])null);
		}

		public static DataSet ExecuteDataset(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
		{
			return Run(connectionString, commandType, commandText, commandParameters, 0) as DataSet;
		}

		public static DataSet ExecuteDataset(string connectionString, string spName, params object[] parameterValues)
		{
			return ExecuteDataset(connectionString, CommandType.StoredProcedure, spName, Positional(parameterValues));
		}

		public static int ExecuteNonQuery(string connectionString, CommandType commandType, string commandText)
		{
			return ExecuteNonQuery(connectionString, commandType, commandText, (SqlParameter[])null);
		}

		public static int ExecuteNonQuery(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
		{
			return (int)Run(connectionString, commandType, commandText, commandParameters, 1);
		}

		public static int ExecuteNonQuery(string connectionString, string spName, params object[] parameterValues)
		{
			return ExecuteNonQuery(connectionString, CommandType.StoredProcedure, spName, Positional(parameterValues));
		}

		public static object ExecuteScalar(string connectionString, CommandType commandType, string commandText)
		{
			return ExecuteScalar(connectionString, commandType, commandText, (SqlParameter[])null);
		}

		public static object ExecuteScalar(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
		{
			DataSet ds = (DataSet)Run(connectionString, commandType, commandText, commandParameters, 0);
			if (ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0 || ds.Tables[0].Columns.Count == 0)
				return null;
			return ds.Tables[0].Rows[0][0];
		}

		public static object ExecuteScalar(string connectionString, string spName, params object[] parameterValues)
		{
			return ExecuteScalar(connectionString, CommandType.StoredProcedure, spName, Positional(parameterValues));
		}

		// Values handed to a procedure are taken by position; a parameter object gives its Value.
		private static SqlParameter[] Positional(object[] values)
		{
			// Any number of values is accepted and named @p0, @p1 and so on in this stub.
			// SqlHelper reads the procedure's parameters and throws ArgumentException when the
			// value count differs.
			if (values == null) return new SqlParameter[0];
			SqlParameter[] ps = new SqlParameter[values.Length];
			for (int i = 0; i < values.Length; i++)
			{
				IDataParameter p = values[i] as IDataParameter;
				ps[i] = new SqlParameter();
				ps[i].ParameterName = "@p" + i;
				ps[i].Value = p != null ? p.Value : values[i];
			}
			return ps;
		}

		internal static string MapConnectionString(string connectionString)
		{
			DbConnectionStringBuilder sql = new DbConnectionStringBuilder();
			sql.ConnectionString = connectionString;
			NpgsqlConnectionStringBuilder pg = new NpgsqlConnectionStringBuilder();
			foreach (string key in sql.Keys)
			{
				string v = Convert.ToString(sql[key]);
				switch (key.ToLowerInvariant())
				{
					case "server": case "data source": case "address": case "addr":
						string[] hp = v.Split(',');
						pg.Host = hp[0];
						if (hp.Length > 1) pg.Port = int.Parse(hp[1]);
						break;
					case "database": case "initial catalog": pg.Database = v; break;
					case "uid": case "user id": case "user": pg.Username = v; break;
					case "pwd": case "password": pg.Password = v; break;
				}
			}
			return pg.ConnectionString;
		}

		// mode 0: DataSet of every result set; mode 1: rows affected.
		private static object Run(string connectionString, CommandType commandType, string commandText, SqlParameter[] commandParameters, int mode)
		{
			using (NpgsqlConnection cn = new NpgsqlConnection(MapConnectionString(connectionString)))
			{
				cn.Open();
				using (NpgsqlTransaction tx = cn.BeginTransaction())
				{
					NpgsqlCommand cmd = new NpgsqlCommand(null, cn, tx);
					string returns = null;
					if (commandType == CommandType.StoredProcedure)
					{
						NpgsqlCommand rt = new NpgsqlCommand("select prorettype::regtype::text from pg_proc where proname=lower(@n) and pg_function_is_visible(oid)", cn, tx);
						rt.Parameters.AddWithValue("n", commandText);
						returns = Convert.ToString(rt.ExecuteScalar());
						string[] names = new string[commandParameters.Length];
						for (int i = 0; i < names.Length; i++) names[i] = "@p" + i;
						cmd.CommandText = "select * from " + commandText + "(" + string.Join(",", names) + ")";
					}
					else
						cmd.CommandText = Translate(commandText);
					if (commandParameters != null)
						foreach (SqlParameter p in commandParameters)
						{
							if (p == null) continue;
							// Only Value is passed on; Direction, type and size are ignored, so
							// output parameters never get a value back here. SqlHelper adds the
							// SqlParameter objects themselves to the command, so SQL Server fills
							// output and return values.
							NpgsqlParameter np = new NpgsqlParameter(p.ParameterName, NpgsqlDbType.Unknown);
							np.Value = ToText(p.Value, commandType == CommandType.StoredProcedure);
							cmd.Parameters.Add(np);
						}
					object result;
					if (mode == 1 && returns != "refcursor" || returns == "void")
					{
						result = cmd.ExecuteNonQuery();
						if (mode == 0) result = new DataSet();
					}
					else
					{
						DataSet ds = new DataSet();
						if (returns == "refcursor")
						{
							// A procedure that returns rows hands back a cursor over them.
							string name = Convert.ToString(cmd.ExecuteScalar());
							cmd = new NpgsqlCommand("fetch all from \"" + name.Replace("\"", "\"\"") + "\"", cn, tx);
						}
						new NpgsqlDataAdapter(cmd).Fill(ds);
						result = mode == 1 ? (object)(-1) : ds;
					}
					tx.Commit();
					return result;
				}
			}
		}

		// Values go as untyped text, so PostgreSQL converts them to the column's type as SQL Server does:
		// a bool is a bit (1/0) in a statement, and "True"/"False" for a procedure's (text) parameter.
		private static object ToText(object v, bool proc)
		{
			if (v == null || v == DBNull.Value) return DBNull.Value;
			if (v is bool) return proc ? v.ToString() : (bool)v ? "1" : "0";
			if (v is DateTime) return ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss.ffffff", CultureInfo.InvariantCulture);
			return Convert.ToString(v, CultureInfo.InvariantCulture);
		}

		private static readonly Regex TopN = new Regex(@"\bselect\s+top\s+(\d+)\s+", RegexOptions.IgnoreCase);

		// Only the T-SQL forms the DAL's own SQL uses.
		internal static string Translate(string sql)
		{
			sql = Regex.Replace(sql, @"getdate\s*\(\s*\)", "localtimestamp", RegexOptions.IgnoreCase);
			sql = Regex.Replace(sql, @"DATEDIFF\s*\(\s*day\s*,([^,()]+),([^,()]+)\)", "(($2)::date-($1)::date)", RegexOptions.IgnoreCase);
			sql = Regex.Replace(sql, @"^(\s*)delete\s+(?!from\b)", "$1delete from ", RegexOptions.IgnoreCase);
			sql = Regex.Replace(sql, @"'%'\s*\+\s*(@\w+)\s*\+\s*'%'", "'%'||$1||'%'");
			sql = Regex.Replace(sql, @"\[(\w+)\]", m => "\"" + m.Groups[1].Value.ToLowerInvariant() + "\"");
			sql = Regex.Replace(sql, @"@@IDENTITY", "lastval()", RegexOptions.IgnoreCase);
			// select top N ... becomes select ... limit N at the end of its own query level.
			MatchCollection tops = TopN.Matches(sql);
			for (int i = tops.Count - 1; i >= 0; i--)
			{
				Match m = tops[i];
				int depth = 0, end = m.Index + m.Length;
				for (; end < sql.Length; end++)
				{
					if (sql[end] == '(') depth++;
					else if (sql[end] == ')' && depth-- == 0) break;
					else if (sql[end] == ';' && depth == 0) break;
				}
				sql = sql.Substring(0, end) + " limit " + m.Groups[1].Value + sql.Substring(end);
				sql = sql.Substring(0, m.Index) + "select " + sql.Substring(m.Index + m.Length);
			}
			return sql;
		}
	}

	public sealed class SqlHelperParameterCache
	{
		private static Hashtable cache = Hashtable.Synchronized(new Hashtable());

		private SqlHelperParameterCache() { }

		// The function's input parameters in declared order, each with a null value.
		public static SqlParameter[] GetSpParameterSet(string connectionString, string spName)
		{
			string key = connectionString + ":" + spName.ToLowerInvariant();
			string[] names = cache[key] as string[];
			if (names == null)
			{
				using (NpgsqlConnection cn = new NpgsqlConnection(SqlHelper.MapConnectionString(connectionString)))
				{
					cn.Open();
					NpgsqlCommand cmd = new NpgsqlCommand("select proargnames[1:pronargs] from pg_proc where proname=lower(@n) and pg_function_is_visible(oid)", cn);
					cmd.Parameters.AddWithValue("n", spName);
					object o = cmd.ExecuteScalar();
					if (o == null)
						throw new ArgumentException("Stored procedure " + spName + " not found.");
					names = o == DBNull.Value ? new string[0] : (string[])o;
				}
				cache[key] = names;
			}
			SqlParameter[] ps = new SqlParameter[names.Length];
			for (int i = 0; i < names.Length; i++)
			{
				ps[i] = new SqlParameter();
				ps[i].ParameterName = "@" + names[i];
			}
			return ps;
		}
	}
}

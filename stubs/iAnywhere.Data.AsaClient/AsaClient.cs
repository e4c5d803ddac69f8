// Stand-in for the SQL Anywhere ADO.NET provider (iAnywhere.Data.AsaClient): the calls cDbConnectorAsa makes, run on PostgreSQL through Npgsql.
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;
using NpgsqlTypes;

namespace iAnywhere.Data.AsaClient
{
	public enum AsaDbType
	{
		Binary
	}

	/// <summary>
	/// Maps "uid=U;pwd=P;links=tcpip{...;host=H};eng=NAME" to host H, user U, password P, database NAME.
	/// </summary>
	public sealed class AsaConnection : IDisposable
	{
		internal readonly NpgsqlConnection Npg;

		public AsaConnection(string connectionString)
		{
			NpgsqlConnectionStringBuilder b = new NpgsqlConnectionStringBuilder();
			b.Host = Teil(connectionString, "host", "localhost");
			b.Username = Teil(connectionString, "uid", "");
			b.Password = Teil(connectionString, "pwd", "");
			b.Database = Teil(connectionString, "eng", "");
			Npg = new NpgsqlConnection(b.ConnectionString);
		}

		private static string Teil(string s, string key, string fallback)
		{
			Match m = Regex.Match(s ?? "", @"(?:^|[;{])\s*" + key + @"\s*=\s*([^;{}]*)", RegexOptions.IgnoreCase);
			return m.Success ? m.Groups[1].Value.Trim() : fallback;
		}

		public void Open() { Npg.Open(); }

		public void Close() { Npg.Close(); }

		public AsaTransaction BeginTransaction() { return new AsaTransaction(Npg.BeginTransaction()); }

		public void Dispose() { Npg.Dispose(); }
	}

	public sealed class AsaTransaction
	{
		internal readonly NpgsqlTransaction Npg;

		internal AsaTransaction(NpgsqlTransaction transaction) { Npg = transaction; }

		public void Commit() { Npg.Commit(); }
	}

	public sealed class AsaParameter
	{
		internal readonly string Name;
		public object Value;

		internal AsaParameter(string name, object value)
		{
			Name = name;
			Value = value;
		}
	}

	public sealed class AsaParameterCollection
	{
		internal readonly List<AsaParameter> Items = new List<AsaParameter>();

		public AsaParameter Add(string parameterName, object value)
		{
			AsaParameter p = new AsaParameter(parameterName, value);
			Items.Add(p);
			return p;
		}

		public AsaParameter Add(string parameterName, AsaDbType dbType, int size, string sourceColumn)
		{
			return Add(parameterName, null);
		}
	}

	/// <summary>
	/// Binds the parameters to the "?" placeholders by position; the command runs in the connection's open transaction, if any.
	/// </summary>
	public sealed class AsaCommand
	{
		private readonly string _sql;
		private readonly AsaConnection _connection;
		private readonly AsaParameterCollection _parameters = new AsaParameterCollection();

		public AsaCommand(string commandText, AsaConnection connection)
		{
			_sql = commandText;
			_connection = connection;
		}

		public AsaParameterCollection Parameters
		{
			get { return _parameters; }
		}

		public AsaTransaction Transaction { get; set; }

		internal static NpgsqlCommand Build(string sql, AsaParameterCollection parameters, NpgsqlConnection connection)
		{
			NpgsqlCommand cmd = new NpgsqlCommand();
			cmd.Connection = connection;
			StringBuilder sb = new StringBuilder();
			int n = 0;
			char quote = '\0';
			foreach (char c in sql)
			{
				if (quote != '\0')
				{
					if (c == quote) quote = '\0';
				}
				else if (c == '\'' || c == '"')
				{
					quote = c;
				}
				else if (c == '?')
				{
					n++;
					sb.Append("@p").Append(n);
					object v = parameters.Items[n - 1].Value;
					NpgsqlParameter p = new NpgsqlParameter("p" + n, v ?? DBNull.Value);
					// Strings go untyped, so the server converts them to the column's type as SQL Anywhere does.
					if (v is string) p.NpgsqlDbType = NpgsqlDbType.Unknown;
					cmd.Parameters.Add(p);
					continue;
				}
				sb.Append(c);
			}
			cmd.CommandText = sb.ToString();
			// SQL Anywhere cuts a string longer than its column (string_rtruncation off); PostgreSQL refuses it,
			// so the columns the program itself creates are made unbounded, and CITEXT to compare without case
			// as SQL Anywhere does (as db/load.sh makes the base tables' columns).
			if (Regex.IsMatch(sql, @"^\s*(CREATE|ALTER)\s+TABLE", RegexOptions.IgnoreCase))
				cmd.CommandText = Regex.Replace(cmd.CommandText, @"VARCHAR\s*\(\s*\d+\s*\)", "CITEXT", RegexOptions.IgnoreCase);
			return cmd;
		}

		public int ExecuteNonQuery()
		{
			return Build(_sql, _parameters, _connection.Npg).ExecuteNonQuery();
		}

		public AsaDataReader ExecuteReader()
		{
			return new AsaDataReader(Build(_sql, _parameters, _connection.Npg).ExecuteReader());
		}
	}

	public sealed class AsaDataReader
	{
		private readonly NpgsqlDataReader _reader;

		internal AsaDataReader(NpgsqlDataReader reader)
		{
			_reader = reader;
		}

		public bool Read()
		{
			return _reader.Read();
		}

		public void Close()
		{
			_reader.Close();
		}

		/// <summary>
		/// Column names match regardless of case (PostgreSQL folds unquoted names to lower case).
		/// </summary>
		public object this[string name]
		{
			get { return _reader[name]; }
		}
	}

	public sealed class AsaDataAdapter
	{
		private readonly string _sql;
		private readonly AsaConnection _connection;

		public AsaDataAdapter(string selectCommandText, AsaConnection selectConnection)
		{
			_sql = selectCommandText;
			_connection = selectConnection;
		}

		public int Fill(DataSet dataSet)
		{
			return new NpgsqlDataAdapter(AsaCommand.Build(_sql, new AsaParameterCollection(), _connection.Npg)).Fill(dataSet);
		}
	}
}

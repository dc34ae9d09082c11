/*
 * Opens a MySqlConnector connection to the server named in one INI section and runs SQL text or
 * stored procedures on it, filling a DataTable or DataSet or running a non-query. Open must come
 * before any Execute call, and it also switches the session to MSSQL mode. Every command passes
 * through CreateCommand, which first adjusts the text and the parameters.
 */
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace TRIAL.WELLATRA.ClassLibrary
{
	/// <summary>
	/// TRANSACTION は呼び出しをトランザクションで実行し、成功でコミット、例外でロールバックします。
	/// </summary>
	public enum TranType { TRANSACTION, DATA_INFO }

	/// <summary>
	/// setting.ini のセクションの接続先へ SQL とストアドプロシージャを実行します。
	/// </summary>
	public class DBAccess
	{
		private readonly MySqlConnection connection;

		public DBAccess(INIFile ini, string section)
		{
			MySqlConnectionStringBuilder builder = new MySqlConnectionStringBuilder();
			builder.Server = ini.GetValue(section, "Server");
			// A missing Port key reads as an empty string, which uint.Parse rejects with a
			// FormatException, so the section must give a number.
			builder.Port = uint.Parse(ini.GetValue(section, "Port"));
			builder.Database = ini.GetValue(section, "Database");
			builder.UserID = ini.GetValue(section, "User");
			builder.Password = ini.GetValue(section, "Password");
			builder.CharacterSet = "utf8mb4";
			// Script/*.sql のコメントに残る @名前 はパラメータではありません。
			builder.AllowUserVariables = true;
			connection = new MySqlConnection(builder.ConnectionString);
		}

		public void Open()
		{
			connection.Open();
			// [括弧] の名前を読むために MSSQL モードにします。
			new MySqlCommand("SET SESSION sql_mode='MSSQL'", connection).ExecuteNonQuery();
		}

		public void Close()
		{
			connection.Close();
		}

		public static string GetSQLString(string folder, string fileName)
		{
			return File.ReadAllText(Path.Combine(folder, fileName));
		}

		public DataTable ExecuteForDataTable(CommandType commandType, string sql)
		{
			DataTable dt = new DataTable();
			new MySqlDataAdapter(CreateCommand(commandType, sql, null)).Fill(dt);
			return dt;
		}

		public DataTable ExecuteForDataTable(string storedProcedure, SqlParameter[] prms)
		{
			DataTable dt = new DataTable();
			using (MySqlDataReader reader = CreateCommand(CommandType.StoredProcedure, storedProcedure, prms).ExecuteReader())
			{
				// A procedure that returns no result set has FieldCount 0, and the table is then
				// returned empty with no columns.
				if (reader.FieldCount > 0)
					dt.Load(reader);
			}
			return dt;
		}

		public DataSet ExecuteForDataSet(CommandType commandType, string sql, string tableName)
		{
			DataSet ds = new DataSet();
			new MySqlDataAdapter(CreateCommand(commandType, sql, null)).Fill(ds, tableName);
			return ds;
		}

		public void ExecuteSQL(string sql, TranType tranType)
		{
			Execute(CommandType.Text, sql, null, tranType);
		}

		public void ExecuteStoredProcedure(string name, SqlParameter[] prms, TranType tranType)
		{
			Execute(CommandType.StoredProcedure, name, prms, tranType);
		}

		private void Execute(CommandType commandType, string text, SqlParameter[] prms, TranType tranType)
		{
			MySqlCommand command = CreateCommand(commandType, text, prms);
			if (tranType == TranType.DATA_INFO)
			{
				command.ExecuteNonQuery();
				return;
			}
			using (MySqlTransaction transaction = connection.BeginTransaction())
			{
				command.Transaction = transaction;
				command.ExecuteNonQuery();
				// If ExecuteNonQuery throws, Commit is skipped, and disposing the uncommitted
				// transaction at the end of the using block rolls it back.
				transaction.Commit();
			}
		}

		/// <summary>
		/// For example, "--note" becomes "-- note", while "-- note" and a bare "--" at the end of a
		/// line stay as they are, because the lookahead needs a non-space character.
		/// </summary>
		private MySqlCommand CreateCommand(CommandType commandType, string text, SqlParameter[] prms)
		{
			// MariaDB は "--" の後に空白が無いと行コメントと見なしません。
			if (commandType == CommandType.Text)
				text = Regex.Replace(text, "--(?=\\S)", "-- ");
			MySqlCommand command = new MySqlCommand(text, connection);
			command.CommandType = commandType;
			// Only the name and value of each SqlParameter carry over, and a name such as "@CODE"
			// becomes "CODE". A null array adds no parameters.
			if (prms != null)
				foreach (SqlParameter p in prms)
					command.Parameters.AddWithValue(p.ParameterName.TrimStart('@'), p.Value);
			return command;
		}
	}
}

/*
 * Builds the SQL Server connection string from settings held on IniFile and runs commands or
 * queries on short-lived connections.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SMSSend.PubLibrary;

namespace SMSSend.DataAccess
{
	/// <summary>
	/// 数据库访问类.
	/// </summary>
	public sealed class Database
	{
		/// <summary>
		/// The private constructor means only the static members are used.
		/// </summary>
		private Database()
		{
		}

		/// <summary>
		/// 由INI文件[DB]参数组成的连接字符串.
		/// </summary>
		public static string ConnectionString
		{
			get
			{
				return "Data Source=" + IniFile.strServer + ";Initial Catalog=" + IniFile.strDatabase
					+ ";User ID=" + IniFile.strUser + ";Password=" + IniFile.strPwd;
			}
		}

		/// <summary>
		/// 执行命令,返回受影响的行数,数据库出错返回-2.
		/// </summary>
		public static int ExecuteNonQuery(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
		{
			// Only SqlException is caught; other exceptions reach the caller.
			try
			{
				using (SqlConnection connection = new SqlConnection(connectionString))
				using (SqlCommand cmd = new SqlCommand(commandText, connection))
				{
					cmd.CommandType = commandType;
					if (commandParameters != null)
					{
						cmd.Parameters.AddRange(commandParameters);
					}
					connection.Open();
					return cmd.ExecuteNonQuery();
				}
			}
			catch (SqlException)
			{
				// -2 keeps a failure distinct from the -1 that ExecuteNonQuery returns for
				// statements that report no row count.
				return -2;
			}
		}

		/// <summary>
		/// 执行查询,返回结果表.
		/// </summary>
		public static DataTable DataTable(string connectionString, string commandText)
		{
			DataTable dt = new DataTable();
			// Fill opens and closes the connection itself. SQL errors are not caught here.
			using (SqlDataAdapter adapter = new SqlDataAdapter(commandText, connectionString))
			{
				adapter.Fill(dt);
			}
			return dt;
		}
	}
}

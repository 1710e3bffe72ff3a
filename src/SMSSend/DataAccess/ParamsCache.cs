using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SMSSend.DataAccess
{
	/// <summary>
	/// 操纵参数的帮助类.
	/// </summary>
	public sealed class ParamsCache
	{

		#region 私有构造方法和使用的变量

		private ParamsCache()
		{
		}


		// Since this class provides only static methods, make the default constructor private to prevent 
		// instances from being created with "new ParamsCache()".
		private static Hashtable paramCache = Hashtable.Synchronized(new Hashtable());

		#endregion

		/// <summary>
		/// 通过查询数据库给指定的命令发现参数.
		/// </summary>
		/// <param name="connection">一个SqlConnection连接对象</param>
		/// <param name="spName">命令名称</param>
		/// <param name="includeReturnValueParameter">是否包含返回值参数</param>
		/// <returns>返回SqlParameter[]</returns>
		private static SqlParameter[] DiscoverSpParameterSet(SqlConnection connection, string spName, bool includeReturnValueParameter)
		{
			if (connection == null) throw new ArgumentNullException("connection");
			if ((spName == null) || (spName.Length == 0)) throw new ArgumentNullException("spName");

			SqlCommand cmd = new SqlCommand(spName, connection);
			cmd.CommandType = CommandType.StoredProcedure;
			
			// Open throws on a connection that is already open, so callers must pass a closed one.
			// It is closed again after discovery.
			connection.Open();

			SqlCommandBuilder.DeriveParameters(cmd);
			connection.Close();

			if (!includeReturnValueParameter)
			{
				// DeriveParameters puts the return-value parameter first, so removing index 0
				// drops it and keeps the others in declaration order.
				cmd.Parameters.RemoveAt(0);
			}

			SqlParameter[] discoveredParameters = new SqlParameter[cmd.Parameters.Count];
			cmd.Parameters.CopyTo(discoveredParameters, 0);

			// Init the parameters with a DBNull value
			foreach( SqlParameter discoveredParameter in discoveredParameters )
			{
				// Cached templates hold DBNull values, so they never carry a caller's values.
				discoveredParameter.Value = DBNull.Value;
			}
			return discoveredParameters;
		}

		// Deep copy of cached SqlParameter array
		
		/// <summary>
		/// 生成缓存的参数的一个深拷贝.
		/// </summary>
		/// <param name="originalParameters">原始的参数集合</param>
		/// <returns>返回SqlParameter[]</returns>
		private static SqlParameter[] CloneParameters(SqlParameter[] originalParameters)
		{
			SqlParameter[] clonedParameters = new SqlParameter[originalParameters.Length];

			for (int i = 0, j = originalParameters.Length; i < j; i++)
			{
				// Each parameter is cloned, so callers can set values without changing the cached
				// objects. An empty array gives an empty result.
				clonedParameters[i] = (SqlParameter)((ICloneable)originalParameters[i]).Clone();
			}

			return clonedParameters;
		}
		
		#region 缓存方法片段
		
		/// <summary>
		/// 缓存参数集, 使用一个已知的连接字符串命名.
		/// </summary>
		/// <param name="connectionString">与参数一同使用的一个有效的数据库的连接字符串</param>
		/// <param name="commandText">要缓存参数的命令名称或SQL语句</param>
		/// <param name="commandParameters">要缓存的参数数组</param>
		public static void CacheParameterSet(string connectionString, string commandText, params SqlParameter[] commandParameters)
		{
			if ((connectionString == null) || (connectionString.Length == 0)) throw new ArgumentNullException("connectionString");
			if ((commandText == null) || (commandText.Length == 0)) throw new ArgumentNullException("commandText");

			// The caller's array is stored itself, not a copy. Later changes to those objects are
			// visible to every later lookup.
			string hashKey = connectionString + ":" + commandText;

			paramCache[hashKey] = commandParameters;
		}
		
		/// <summary>
		/// 取出缓存的参数集.
		/// </summary>
		/// <param name="connectionString">与参数一同使用的一个有效的数据库的连接字符串</param>
		/// <param name="commandText">要查找的命令名称</param>
		/// <returns>If found, returns the cached parameter set, ///otherwise return 'null'.</returns>
		public static SqlParameter[] GetCachedParameterSet(string connectionString, string commandText)
		{
			if ((connectionString == null) || (connectionString.Length == 0)) throw new ArgumentNullException("connectionString");
			if ((commandText == null) || (commandText.Length == 0)) throw new ArgumentNullException("commandText");

			// Build the key, that is connection string + command name
			string hashKey = connectionString + ":" + commandText;         
			// The as-cast makes a missing key and a stored null both come back as null.
			SqlParameter[] cachedParameters = paramCache[hashKey] as SqlParameter [];
			if (cachedParameters == null)
			{
				return null;
			}
			else
			{
				return CloneParameters(cachedParameters);
			}
		}

		/// <summary>
		/// 取出缓存的参数集, 使用连接和存储过程的名字.
		/// </summary>
		/// <param name="connectionString">用来参数缓存的数据库连接字符串</param>
		/// <param name="spName">存储过程名称</param>
		/// <param name="parms">缓存参数数组</param>
		/// <returns>是否找到缓存的参数集</returns>
		public static bool GetCachedParameterSet(string connectionString, string spName, out SqlParameter[] parms)
		{
			bool ret = false;

			if (connectionString == null || 0 == connectionString.Length ) throw new ArgumentNullException( "connectionString" );
			if (spName == null || 0 == spName.Length ) throw new ArgumentNullException( "spName" );

			// 创建key
			string hashKey = connectionString + ":" + spName;      

			// The key is built the same way as in CacheParameterSet, so sets stored there are
			// found here. Keys built by GetSpParameterSetInternal are not.
			SqlParameter[] cachedParms = paramCache[hashKey] as SqlParameter [];

			if (cachedParms == null)
			{
				parms = null;
			}
			else
			{
				parms = CloneParameters(cachedParms);
				ret = true ;
			}

			return ret;
		}
		#endregion

		#region 检索参数

		/// <summary>
		/// 检索一个存储过程的参数集 (使用存储发现).
		/// </summary>
		/// <remarks>
		/// 这个方法会查询数据库并且生成SqlParameter对象.
		/// </remarks>
		/// <param name="connectionString">与存储过程一起使用的连接字符串</param>
		/// <param name="spName">存储过程的名称</param>
		/// <returns>返回SqlParameter[]</returns>
		public static SqlParameter[] GetSpParameterSet(string connectionString, string spName)
		{
			return GetSpParameterSet(connectionString, spName, false);
		}

		/// <summary>
		/// 检索一个存储过程的参数集 (使用存储发现).
		/// </summary>
		/// <remarks>
		/// 这个方法会查询数据库并且生成SqlParameter对象.
		/// </remarks>
		/// <param name="connectionString">与存储过程一起使用的连接字符串</param>
		/// <param name="spName">存储过程的名称</param>
		/// <param name="includeReturnValueParameter">一个机制表示是否包含返回值参数</param>
		/// <returns>返回SqlParameter[]</returns>
		public static SqlParameter[] GetSpParameterSet(string connectionString, string spName, bool includeReturnValueParameter)
		{
			if ((connectionString == null) || (connectionString.Length == 0)) throw new ArgumentNullException("connectionString");
			if ((spName == null) || (spName.Length == 0)) throw new ArgumentNullException("spName");

			// The connection is disposed after discovery; the cached parameters outlive it.
			using (SqlConnection connection = new SqlConnection(connectionString))
			{
				return GetSpParameterSetInternal(connection, spName, includeReturnValueParameter);
			}
		}

		/// <summary>
		/// 检索一个存储过程的参数集 (使用连接对象).
		/// </summary>
		/// <remarks>
		/// 这个方法会查询数据库并且生成SqlParameter对象.
		/// </remarks>
		/// <param name="connection">与存储过程一起使用的连接字符串</param>
		/// <param name="spName">存储过程的名称</param>
		/// <returns>返回SqlParameter[]</returns>
		internal static SqlParameter[] GetSpParameterSet(SqlConnection connection, string spName)
		{
			return GetSpParameterSet(connection, spName, false);
		}

		/// <summary>
		/// 检索一个存储过程的参数集 (使用连接对象).
		/// </summary>
		/// <remarks>
		/// 这个方法会查询数据库并且生成SqlParameter对象.
		/// </remarks>
		/// <param name="connection">与存储过程一起使用的连接对象</param>
		/// <param name="spName">存储过程的名称</param>
		/// <param name="includeReturnValueParameter">一个机制表示是否包含返回值参数</param>
		/// <returns>返回SqlParameter[]</returns>
		internal static SqlParameter[] GetSpParameterSet(SqlConnection connection, string spName, bool includeReturnValueParameter)
		{
			if (connection == null) throw new ArgumentNullException("connection");

			// Discovery opens and closes a clone, so the open or closed state of the caller's
			// connection is left alone.
			using (SqlConnection clonedConnection = (SqlConnection)((ICloneable)connection).Clone())
			{
				return GetSpParameterSetInternal(clonedConnection, spName, includeReturnValueParameter);
			}
		}

		/// <summary>
		/// [内部]检索一个存储过程的参数集 (使用连接对象).
		/// </summary>
		/// <remarks>
		/// 这个方法会查询数据库并且生成SqlParameter对象.
		/// </remarks>
		/// <param name="connection">与存储过程一起使用的连接对象</param>
		/// <param name="spName">存储过程的名称</param>
		/// <param name="includeReturnValueParameter">一个机制表示是否包含返回值参数</param>
		/// <returns>返回SqlParameter[]</returns>
		private static SqlParameter[] GetSpParameterSetInternal(SqlConnection connection, string spName, bool includeReturnValueParameter)
		{
			if (connection == null) throw new ArgumentNullException("connection");
			if ((spName == null) || (spName.Length == 0)) throw new ArgumentNullException("spName");

			// The suffix keeps the sets with and without the return value apart. The same
			// procedure can therefore be cached twice, once in each form.
			string hashKey = connection.ConnectionString + ":" + spName + (includeReturnValueParameter ? ":include ReturnValue Parameter":"");  

			SqlParameter[] cachedParameters;
			
			cachedParameters = paramCache[hashKey] as SqlParameter [];
			
			if (cachedParameters == null) 
			{            
				// Two threads that miss at the same moment may both query the database. The later
				// store replaces the earlier one, and both return equivalent sets.
				SqlParameter[] spParameters = DiscoverSpParameterSet(connection, spName, includeReturnValueParameter);
				paramCache[hashKey] = spParameters;
				cachedParameters = spParameters;
			} 
  
			// Even a freshly discovered set is cloned, so no caller ever holds the instances kept
			// in the cache.
			return CloneParameters(cachedParameters);
		}
		#endregion
	}
}

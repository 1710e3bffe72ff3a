using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SMSSend.DataAccess
{
	/// <summary>
	/// 自定义数据库异常类.
	/// </summary>
	public class SqlNullException :ApplicationException
	{
		/// <summary>
		/// 错误日志类自定义类.
		/// </summary>
		private ErrorLog err = new ErrorLog();

		#region 构造方法

		/// <summary>
		/// 构造方法.
		/// </summary>
		public SqlNullException() : this("DataAccess类中静态成员 参数不能为空。")
		{
		}

		/// <summary>
		/// 构造方法(3.提示为空方法).
		/// </summary>
		/// <param name="message">传入信息内容</param>
		public SqlNullException(string message) : base(message)
		{
			// ErrorLog shows a modal box, so creating this exception blocks the creating thread
			// until the user closes it.
			try
			{
				ErrorLog err=new ErrorLog();
				//插入错误信息
				err.AccessError(message);
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// 构造方法(2.接受数据库异常).
		/// </summary>
		/// <param name="e">数据库异常</param>
		public SqlNullException(SqlException e) : base(e.Message, e)
		{
			//日志记录错误
			try
			{
				ErrorLog err=new ErrorLog();
				// If formatting the SqlException fails, ErrorLog exits the application before the
				// exception is thrown.
				err.AccessError(e);
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// 析构函数.
		/// </summary>
		~SqlNullException()
		{

		}

		#endregion
	}
}

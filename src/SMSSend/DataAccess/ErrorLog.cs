/*
 * Turns a SqlException or a plain message into the text of an insert statement for sys_errorLog
 * and shows that text in an error dialog. The SqlException overload combines the message, line
 * number, procedure, source and error number first. If that fails, it warns about the connection
 * and exits the application.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SMSSend.DataAccess
{
	/// <summary>
	/// 错误日志参数类.
	/// </summary>
	public class ErrorLog
	{
		public ErrorLog()
		{
		}

		#region 两种错误日志方法

		/// <summary>
		/// 数据库错误插入错误日志异常.
		/// </summary>
		public void AccessError(SqlException e)
		{

			int nErrorLineNumber=e.LineNumber;
			string sErrorMessage=e.Message;
			int nErrorNumber=e.Number;
			string sErrorProcedureName=e.Procedure;
			string sErrorSource=e.Source;
			string sErrorCode=e.ErrorCode.ToString();
			try
			{
				// If e.Procedure is null, this ToString call throws. Control then reaches the
				// catch, which shows the connection-failure dialog and calls Application.Exit.
				string sErrorMessage1=sErrorMessage+" ---- "+"LineNumber："+nErrorLineNumber.ToString()+" ---- "+"Procedure："+sErrorProcedureName.ToString();
				String sErrorSource1=sErrorSource;
				string sErrorCode1="错误号："+nErrorNumber;

				string forMat="insert into sys_errorLog(ErrMessage,ErrSource,ErrTargetSite)"+
					"values('{0}','{1}','{2}') ";
				string insertSql=string.Format(forMat,sErrorMessage1,sErrorSource1,sErrorCode1);
				MessageBox.Show(insertSql,"数据库操作错误！",
					MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			catch
			{
				MessageBox.Show("请检查数据库连接、尝试重新启动软件！","与数据库连接失败！",
					MessageBoxButtons.OK,MessageBoxIcon.Error);
				Application.Exit();
			}
		}

		/// <summary>
		/// 数据库操作插入错误日志.
		/// </summary>
		public void AccessError(string message)
		{
			string strErrorMessage=message;
			string strErrorMessage1="";
			string strErrorSource="";

			try
			{
				string forMat="insert into sys_errorLog(ErrMessage,ErrSource,ErrTargetSite)"+
					"values('{0}','{1}','{2}') ";
				// The message fills ErrMessage unchanged, and the other two columns get empty
				// text. Any exception here is swallowed.
				string insertSql=string.Format(forMat,strErrorMessage,strErrorMessage1,
					strErrorSource);
				MessageBox.Show(insertSql,"数据库操作错误！",
					MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			catch
			{
			}

		}
		#endregion
	}
}

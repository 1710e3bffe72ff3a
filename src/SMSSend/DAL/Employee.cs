/*
 * Runs the SMS sender's alarm, sensor-reading, history, collection-interval and user queries. Each
 * method sends one SQL text command through Database against Database.ConnectionString and keeps
 * no state. Select methods return a DataTable, and write methods return what
 * Database.ExecuteNonQuery reports. Alarm and stale-data rows are only picked while Send_Number is
 * 0. The matching Update…SendSql methods write Send_Number and Send_Time back, so once a nonzero
 * count is stored the row drops out of the next select.
 */
using System.Data;
using System.Data.SqlClient;
using SMSSend.DataAccess;

namespace SMSSend.DAL
{
	/// <summary>
	/// 告警、数据与用户查询的数据访问类。
	/// </summary>
	public class Employee
	{
		/// <summary>
		/// 测试数据库连接
		/// </summary>
		public int TestDB()
		{
			// A minimal round trip to the server. The number returned is whatever
			// Database.ExecuteNonQuery reports for this select.
			string strSql="select getdate()";
			int nTest=Database.ExecuteNonQuery(Database.ConnectionString,System.Data.CommandType.Text,strSql,null);
			return nTest;
		}
		/// <summary>
		/// 查询数据库中满足条件的，并将超过5分钟的不能传到手机
		/// </summary>
		public DataTable SelectDtuAlarm()
		{
			// Picks unsent alarms (Send_Number 0) for greenhouses with Is_Alarm_Phone 1. That test
			// is on the joined table b, so an alarm whose Address_Id has no greenhouse row is
			// dropped despite the left join. The phone columns are unqualified and come from
			// whichever joined table holds them.
			string strSql="select a.Address_Id,b.House_Name,a.Alarm_Prop,a.Alarm_Type,a.Alarm_Value,a.Send_Number,";
            strSql+=" Alarm_Phone1,Alarm_Phone2,Alarm_Phone3 from D_Alarm AS a left JOIN A_Greenhouse AS b ON a.Address_Id = b.Address_Id";
            strSql += " left join Bm AS c on c.Bm_id=b.Bm_id where a.Send_Number=0 and b.Is_Alarm_Phone=1";
			DataTable dt=Database.DataTable(Database.ConnectionString,strSql);
			return dt;
		}
		/// <summary>
		/// 发送成功写入值并且记下时间
		/// </summary>
		public int UpdateDtuAlarmSendSql(int User_Id,int Send_Number,string Send_Time,int Alarm_Prop)
		{
			string strSql=string.Empty;
			// The alarm is identified by address and Alarm_Prop together, and User_Id is the value
			// compared with Address_Id. Send_Time is passed as a parameter, and a null time is
			// sent as an empty string.
			strSql="update D_Alarm set Send_Number="+Send_Number+",Send_Time=@Send_Time "
				+" where Address_Id= "+User_Id+" and Alarm_Prop= "+Alarm_Prop+"";
			SqlParameter[] parms=new SqlParameter[]{new SqlParameter("@Send_Time",(object)Send_Time ?? string.Empty)};
			int nUp=Database.ExecuteNonQuery(Database.ConnectionString,System.Data.CommandType.Text,strSql,parms);
			return nUp;
		}
		/// <summary>
		/// 查询温湿光定时数据
		/// </summary>
		public DataTable SelectMetAlarm(int nBm_id)
		{
			// Splits Update_Time into the nDay, nHour and nMinute columns so callers can compare
			// the reading time without parsing a date. Only greenhouses with Is_Data_Phone 1 in
			// the given Bm_id are listed.
			string strSql="select Address_Id,House_Name,Temp_ValueD,Wet_ValueD,Lux_ValueN,nDay=day(Update_Time),DATEPART(hh, Update_Time) AS [nHour],";
			strSql+=" DATEPART(mi, Update_Time) AS [nMinute] from A_Greenhouse ";
			strSql=strSql+" where Is_Data_Phone=1 and Bm_id= "+nBm_id+" order by Address_Id asc";
			DataTable dt=Database.DataTable(Database.ConnectionString,strSql);
			return dt;
		}
		/// <summary>
		/// 更新历史数据库
		/// </summary>
		public int InsertTempWetDataSql(int Address_Id,double Temp,double Wet,int Lux)
		{
			string strSql=string.Empty;
			// The four values are written into the statement as their ToString text.
			strSql="insert into D_DataHist (Address_Id,Temp_ValueD,Wet_ValueD,Lux_ValueN) values("
				+Address_Id+","+Temp+","+Wet+","+Lux+")";
			int nDataSql=Database.ExecuteNonQuery(Database.ConnectionString,System.Data.CommandType.Text,strSql,null);
			return nDataSql;
		}
		/// <summary>
		/// 查询数据采集时间
		/// </summary>
		public DataTable SelectDataTime(string strNoDataAddress)
		{
			System.Text.StringBuilder sbAddress=new System.Text.StringBuilder();
			// Keeps only digits and commas. Null gives an empty list, and "3, 5;7" becomes "3,57",
			// because dropped separators join neighbouring digits.
			if(strNoDataAddress!=null)
			{
				foreach(char ch in strNoDataAddress)
				{
					if((ch>='0' && ch<='9') || ch==',')
					{
						sbAddress.Append(ch);
					}
				}
			}
			string strSql="select Address_Id,House_Name,Update_Time,Send_Number,Alarm_Phone1,Alarm_Phone2,Alarm_Phone3";
			strSql = strSql + " from A_Greenhouse AS a left join Bm AS b on b.Bm_id=a.Bm_id where Address_Id in ("+sbAddress.ToString()+") ";
            // Selects listed greenhouses that have nothing sent yet and whose last update is more
            // than 60 minutes old.
            strSql += " and Send_Number=0 and datediff(n,Update_Time,getdate())>60 and a.Is_Alarm_Phone=1";
			DataTable dt=Database.DataTable(Database.ConnectionString,strSql);
			return dt;
		}
		/// <summary>
		/// 发送成功写入值并且记下时间
		/// </summary>
		public int UpdateDataTimeSendSql(int Address_Id,int Send_Number,string Send_Time)
		{
			string strSql=string.Empty;
			strSql="update A_Greenhouse set Send_Number="+Send_Number+",Send_Time=@Send_Time "
				+" where Address_Id= "+Address_Id+"";
			SqlParameter[] parms=new SqlParameter[]{new SqlParameter("@Send_Time",(object)Send_Time ?? string.Empty)};
			int nUp=Database.ExecuteNonQuery(Database.ConnectionString,System.Data.CommandType.Text,strSql,parms);
			return nUp;
		}
		/// <summary>
		/// 更新数据采集时间表间隔时间
		/// </summary>
		public int UpdateA_CollTimeSql(int Coll_Time)
		{
			string strSql=string.Empty;
			// Only the row with Time_Id 1 is changed.
			strSql="update A_CollTime set Coll_Time="+Coll_Time+"  where Time_Id= 1";
			int nUp=Database.ExecuteNonQuery(Database.ConnectionString,System.Data.CommandType.Text,strSql,null);
			return nUp;
		}
		/// <summary>
		/// 查询群发短信人员
		/// </summary>
		public DataTable SelectA_User()
		{
			string strSql="select User_Tel,Account_Name,User_Id,User_Name from A_User order by User_Id asc";
			DataTable dt=Database.DataTable(Database.ConnectionString,strSql);
			return dt;
		}
		/// <summary>
		/// 查询地址号的值
		/// </summary>
		public DataTable SelectA_Greenhouse(int Address_Id)
		{
			// A row comes back only if the address was updated within the last 60 minutes.
			// Otherwise the table is empty.
			string strSql="select Temp_ValueD,Wet_ValueD,Lux_ValueN from A_Greenhouse where Address_Id = "+Address_Id
				+ " and datediff(n,Update_Time,getdate())<60";
			DataTable dt=Database.DataTable(Database.ConnectionString,strSql);
			return dt;
		}
		/// <summary>
		/// 插入D_DataHistTpy
		/// </summary>
		public int InsertD_DataHistTpySql(int Address_Id,double Temp,double Wet,int Lux)
		{
			string strSql=string.Empty;
			strSql="insert into D_DataHistTpy (Address_Id,Temp_ValueD,Wet_ValueD,Lux_ValueN) values("
				+Address_Id+","+Temp+","+Wet+","+Lux+")";
			int nDataSql=Database.ExecuteNonQuery(Database.ConnectionString,System.Data.CommandType.Text,strSql,null);
			return nDataSql;
		}
		/// <summary>
		/// 查询Bm表
		/// </summary>
		public DataTable SelectBm()
		{
			// Returns only Bm rows that have at least one nonzero data phone.
			string strSql="select Bm_id,Data_Type,Data_Phone1,Data_Phone2,Data_Phone3 from Bm where Data_Phone1 <>0 or Data_Phone2 <>0 or Data_Phone3 <>0";
			DataTable dt=Database.DataTable(Database.ConnectionString,strSql);
			return dt;
		}
	}
}

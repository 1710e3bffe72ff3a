/*
 * Thin wrappers, each of which creates a new SMSSend.DAL.Employee object per call and forwards its
 * arguments unchanged to one method of that object. Query methods return the DataTable they
 * receive, as it is. Test, insert and update methods turn the integer result into a bool: -2 alone
 * means failure, and every other value means success. No state is kept between calls, so the
 * methods can run in any order and no DAL object is shared or reused.
 */
using System.Data;
using System.Data.SqlClient;

namespace SMSSend
{
    /// <summary>
    /// Has no fields, so every instance behaves the same and one can be created wherever it is
    /// needed.
    /// </summary>
    public class Utls
    {
        public Utls()
        {
        }

        /// <summary>
        /// 测试数据库连接
        /// </summary>
        /// <returns>成功或失败</returns>
        public bool TestDB()
        {
            SMSSend.DAL.Employee DbObject = new SMSSend.DAL.Employee();
            int nRet = DbObject.TestDB();
            // Only -2 counts as a failed test; any other result, including other negative numbers,
            // is reported as a working connection.
            if (nRet == -2) return false;
            return true;
        }

        /// <summary>
        /// 查询报警设备发送表
        /// </summary>
        /// <returns>返回结果</returns>
        public DataTable  GetDtuAlarm()
        {
        
            SMSSend.DAL.Employee DbObject=new SMSSend.DAL.Employee();		
            // Whatever SelectDtuAlarm returns, null included, is handed back unchecked.
            DataTable dt=DbObject.SelectDtuAlarm();
            return dt;
        }

        /// <summary>
        /// 更新发送表
        /// </summary>
        /// <param name="User_Id">用户编号</param>
        /// <param name="Send_Number">已发送次数</param>
        /// <param name="Send_Time">已发送时间</param>
        /// <param name="Alarm_Prop">已发送的进度</param>
        /// <returns>成功或失败</returns>
        public bool UpdateDtuAlarmSend(
            int User_Id,
            int Send_Number,
            string Send_Time,
            int Alarm_Prop
            )
        {
            int nRet;
            SMSSend.DAL.Employee DbObject = new SMSSend.DAL.Employee();
            nRet = DbObject.UpdateDtuAlarmSendSql(
                            User_Id,
                            Send_Number,
							Send_Time,
							Alarm_Prop
                );
            // Any result other than -2, such as a zero, is reported as success.
            if (nRet == -2) return false;
            return true;
        }


        /// <summary>
        /// 查询报警设备发送表
        /// </summary>
        /// <returns>返回结果</returns>
        public DataTable  GetMetAlarm(int nBm_id)
        {
        
            SMSSend.DAL.Employee DbObject=new SMSSend.DAL.Employee();		
            // nBm_id is passed on unchanged; no range check happens here.
            DataTable dt=DbObject.SelectMetAlarm(nBm_id);
            return dt;
        }

        /// <summary>
        /// 添加采集数据
        /// </summary>
        /// <param name="Address_Id">地址</param>
        /// <param name="Temp">温度</param>
        /// <param name="Wet">湿度</param>
        /// <param name="Lux">光照</param>
        /// <returns>成功或失败</returns>
        public bool InsertTempWetData(
            int Address_Id,
            double Temp,
            double Wet,
            int Lux
            )
        {
            int nRet;
            SMSSend.DAL.Employee DbObject = new SMSSend.DAL.Employee();
            // Temp and Wet are both doubles, so swapping them would still compile; the order here
            // must match the DAL method's parameter order.
            nRet = DbObject.InsertTempWetDataSql(
                            Address_Id,
                            Temp,
							Wet,
							Lux
                );
            // Same rule as the other writers: only -2 gives false.
            if (nRet == -2) return false;
            return true;
        }

        /// <summary>
        /// 查询长时间无数据表
        /// </summary>
        /// <returns>返回结果</returns>
        public DataTable  GetDataTime(string strNoDataAddress)
        {
        
            SMSSend.DAL.Employee DbObject=new SMSSend.DAL.Employee();		
            // strNoDataAddress is forwarded as plain text; any format it needs is set by
            // SelectDataTime.
            DataTable dt=DbObject.SelectDataTime(strNoDataAddress);
            return dt;
        }


        /// <summary>
        /// 更新发送表
        /// </summary>
        /// <param name="Address_Id">地址</param>
        /// <param name="Send_Number">已发送次数</param>
        /// <param name="Send_Time">已发送时间</param>
        /// <returns>成功或失败</returns>
        public bool UpdateDataTimeSend(
            int Address_Id,
            int Send_Number,
            string Send_Time
           
            )
        {
            int nRet;
            SMSSend.DAL.Employee DbObject = new SMSSend.DAL.Employee();
            // Same pattern as UpdateDtuAlarmSend without the progress value: -2 maps to false, and
            // anything else to true.
            nRet = DbObject.UpdateDataTimeSendSql(
                            Address_Id,
                            Send_Number,
							Send_Time			
                );
            if (nRet == -2) return false;
            return true;
        }

        /// <summary>
        /// 更新采集时间
        /// </summary>
        /// <param name="Coll_Time">采集时间</param>
        /// <returns>成功或失败</returns>
        public bool UpdateA_CollTime(
            int Coll_Time
            )
        {
            int nRet;
            SMSSend.DAL.Employee DbObject = new SMSSend.DAL.Employee();
            // One int goes to UpdateA_CollTimeSql, and the result follows the same -2 rule.
            nRet = DbObject.UpdateA_CollTimeSql(
							Coll_Time
                );
            if (nRet == -2) return false;
            return true;
        }
		
        /// <summary>
        /// 查询报警用户表
        /// </summary>
        /// <returns>返回结果</returns>
        public DataTable  GetA_User()
        {
        
            SMSSend.DAL.Employee DbObject=new SMSSend.DAL.Employee();		
            // Takes no filter arguments; the DataTable from SelectA_User comes back unchanged.
            DataTable dt=DbObject.SelectA_User();
            return dt;
        }

        /// <summary>
        /// 查询用户所以可以查看的地址
        /// </summary>
        /// <param name="Address_Id">地址</param>
        /// <returns>返回结果</returns>
        public DataTable  GetA_Greenhouse(
            int Address_Id
            )
        {
        
            SMSSend.DAL.Employee DbObject=new SMSSend.DAL.Employee();		
            // Address_Id is forwarded unchanged, and the returned table is not checked here.
            DataTable dt=DbObject.SelectA_Greenhouse(Address_Id);
            return dt;
        }
		
        /// <summary>
        /// 添加温湿度光照数据历史表
        /// </summary>
        /// <param name="Address_Id">地址</param>
        /// <param name="Temp">温度</param>
        /// <param name="Wet">湿度</param>
        /// <param name="Lux">光照</param>
        /// <returns>成功或失败</returns>
        public bool InsertD_DataHistTpy(
            int Address_Id,
            double Temp,
            double Wet,
            int Lux
            )
        {
            int nRet;
            SMSSend.DAL.Employee DbObject = new SMSSend.DAL.Employee();
            // Same argument order as InsertTempWetData but sent to InsertD_DataHistTpySql. The two
            // inserts are separate calls, so a caller that needs both rows must call both methods
            // and check each result.
            nRet = DbObject.InsertD_DataHistTpySql(
                            Address_Id,
                            Temp,
							Wet,
							Lux
                );
            if (nRet == -2) return false;
            return true;
        }
		
        /// <summary>
        /// 查询气象站数据表
        /// </summary>
        /// <returns>返回结果</returns>
        public DataTable  GetBm()
        {
        
            SMSSend.DAL.Employee DbObject=new SMSSend.DAL.Employee();		
            // No arguments; the table from SelectBm is handed back unchecked.
            DataTable dt=DbObject.SelectBm();
            return dt;
        }
    }
}

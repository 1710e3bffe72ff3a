/*
 * Static helpers shared by the forms. They show message boxes, build the SQL connection string
 * held in the static SqlConnectString field, and read and write string values under a
 * per-application registry key. They also append entries to a daily log file, join or trim
 * ArrayList entries, place one form beside another and check a date range. The no-argument
 * getDBConnection relies on ReadRegistryString, so the registry values User, Password and
 * ServicesName must already hold data (for example through WriteRegistryString) for it to build a
 * usable string. The class keeps no instance state; the constructor is empty and all other members
 * are static.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.IO;
using Microsoft.Win32;
using System.Security.Cryptography;
using System.Threading;

namespace SMSSend.PubLibrary
{
    public class PubFunction
    {
        /// <summary>
        /// Registry path under HKEY_LOCAL_MACHINE, built once from the application's company and
        /// product names; both registry helpers open this same key.
        /// </summary>
        private static string RegKeyTitle	= @"Software\\" + Application.CompanyName + @"\\" + Application.ProductName;
        /// <summary>
        /// Assigned by either getDBConnection overload and null until one of them has run.
        /// </summary>
        public static string SqlConnectString;		
        public PubFunction()
        {
		
        }
		
		
		/// <summary>
		/// 消息提示框
		/// </summary>
		/// <param name="strMessageInfo"></param>
		public static void ShowMessageInfo(string strMessageInfo)
		{
			MessageBox.Show(strMessageInfo,Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Information);	
		}
	
		public static void ShowMessageError(string strMessageInfo)
		{
			// Unlike ShowMessageInfo, this uses a fixed caption text rather than the product name.
			MessageBox.Show(strMessageInfo,@"Evrivik",MessageBoxButtons.OK,MessageBoxIcon.Error);	
		}


        /// <summary>
        /// 获取数据库连接字符串
        /// </summary>
        /// <param name="ServericesName">ODBC别名</param>
        /// <param name="UserName">用户名</param>
        /// <param name="Password">密码</param>
        /// <returns></returns>
        public static bool getDBConnection(string ServericesName, string UserName, string Password)
        {
            bool ret = false;
            try
            {
                string conn;
                // The pool keys ask the provider to keep at least 20 and at most 200 pooled
                // connections for this string.
                conn =
                    "User Id=" + UserName + ";" +
                    "Password=" + Password + ";" +
                    "Data Source=" + ServericesName + ";" +
                    "Max Pool Size=200;Min Pool Size=20";
                // Only the static field changes; no connection is opened, so true means the string
                // was built, not that the database can be reached.
                SqlConnectString = conn;
                ret = true;
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.ToString());
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// 获取数据库连接字符串(重载)
        /// </summary>
        /// <returns></returns>
        public static bool getDBConnection()
        {
            bool ret = false;
            try
            {
                string conn;
                // A missing registry value becomes an empty string, so a key that was never
                // written still yields an assigned string and a true result.
                conn =
                    "User Id=" + ReadRegistryString("User", "") + ";" +
                    "Password=" + ReadRegistryString("Password", "") + ";" +
                    "Data Source=" + ReadRegistryString("ServicesName", "") + ";Max Pool Size=200;Min Pool Size=20";
                SqlConnectString = conn;
                ret = true;
            }
            catch (Exception ee)
            {
                ee.ToString();
                // When reading the registry throws, SqlConnectString keeps its previous value and
                // the caller gets false.
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// 在注册表(HKEY_LOCAL_MACHINE下的公司名和产品名键)中读取一个字符串
        /// </summary>
        /// <param name="Key">Key</param>
        /// <param name="DefaultValue">默认值</param>
        /// <returns>有则返回Key的值,没有则返回默认值</returns>
        public static string ReadRegistryString(string Key, string DefaultValue)
        {

            // Opens the key read-only and returns DefaultValue when the key does not exist; when
            // the key exists but the value does not, GetValue returns DefaultValue, which ToString
            // then returns. The using block closes the key on every path.
            using (RegistryKey regKey = Registry.LocalMachine.OpenSubKey(RegKeyTitle))
                return regKey == null ? DefaultValue : regKey.GetValue(Key, DefaultValue).ToString();
        }

        /// <summary>
        /// 在注册表(HKEY_LOCAL_MACHINE下的公司名和产品名键)中写入字符串值(String)
        /// </summary>
        /// <param name="Key">Key</param>
        /// <param name="Value">Value</param>
        /// <returns>是否写入成功</returns>
        public static bool WriteRegistryString(string Key, string Value)
        {
            bool ret = false;
            try
            {
                // CreateSubKey opens the key or creates it, so the first write also creates the
                // key; any exception, such as lacking rights to HKEY_LOCAL_MACHINE, becomes a
                // false return.
                using (RegistryKey regKey = Registry.LocalMachine.CreateSubKey(RegKeyTitle))
                    regKey.SetValue(Key, Value);
                ret = true;
            }
            catch
            {
                ret = false;
            }
            return ret;
        }

		/// <summary>
		/// Unnamed mutex shared by every WirteLog call in this process, so concurrent threads
		/// append whole entries one after another.
		/// </summary>
		private static Mutex mut = new Mutex();
		/// <summary>
		/// 写错误日志
		/// </summary>
		/// <param name="logMsg">日志消息</param>
		public static void WirteLog(string logMsg)
		{
			StreamWriter sw = null;
			// One file per day in a Log folder next to the executable, named by the current date
			// in yyyy-MM-dd form; this method does not create the folder.
			string fileName = Application.StartupPath + @"\Log\" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt";
			try
			{
				// Taken before the file is opened, so no two threads hold writers on the same file
				// at once.
				mut.WaitOne();
				// The true argument appends to an existing file and creates the file when it is
				// missing.
				sw = new System.IO.StreamWriter(fileName, true);
				sw.WriteLine(DateTime.Now.ToString() + "发生错误:");
				sw.WriteLine("");
				sw.WriteLine(logMsg);
				sw.WriteLine("--");
				sw.WriteLine("");
			}
			catch (IOException e)
			{
				// Only IOException is handled here, and that includes DirectoryNotFoundException
				// when the Log folder is absent; any other exception still runs the finally block
				// and then propagates.
				MessageBox.Show(e.ToString());

			}
			finally
			{
				if( sw != null )
				{
					// The writer is closed before the mutex is released, so the next writer finds
					// the previous entry fully flushed.
					sw.Close();
				}
				mut.ReleaseMutex();
			}
			
			
		}


        /// <summary>
        /// 从ArrayList创建带逗号分割的文本字符串
        /// </summary>
        /// <param name="array">输入的数组列表</param>
        /// <returns>返回创建的带逗号分割的文本字符串</returns>
        public static string GetArrayText(ArrayList array)
        {
            string str = "";
            int nIndex = 0;

            // Each element's ToString is used, so every element must be non-null.
            for (int i = 0; i < array.Count; i++)
            {
                // Wrapping both the built text and the candidate in commas matches whole entries
                // only. For [a, b, a], str becomes "a," and then "a,b,". For the second a, the
                // test text ",a,b," contains ",a,", so that a is skipped. An entry "ab" would not
                // match ",a,".
                nIndex = ("," + str).IndexOf("," + array[i].ToString() + ",");
                if (nIndex == -1) str = str + array[i].ToString() + ",";
            }
            // Drops the trailing comma, turning "a,b," into "a,b"; an empty list returns an empty
            // string.
            if (str != "") str = str.Substring(0, str.Length - 1);
            return str;
        }

        /// <summary>
        /// 从ArrayList创建带上级部门的文本字符串
        /// </summary>
        /// <param name="array">输入的数组列表</param>
        /// <returns>返回创建的带上级部门的文本字符串</returns>
        public static ArrayList SetArrayText(ArrayList array)
        {
            // Changes the passed list in place and returns that same instance, so the caller's
            // list is altered too.
            for (int i = 0; i < array.Count; i++)
            {

                int nLength = array[i].ToString().Length;
                int nIndex = array[i].ToString().LastIndexOf("-");
                // Cuts from the last '-' onward, so "A-B-C" becomes "A-B". Entries with no '-', or
                // with '-' only at index 0, stay unchanged, and each entry is cut at most once per
                // call.
                if (nIndex != 0 && nIndex != -1)
                {
                    array[i] = array[i].ToString().Substring(0, nIndex);
                }
            }
            return array;

        }

		
		
		/// <summary>
		/// 匹配两个Form使窗体吸附在一起
		/// </summary>
		/// <param name="dockForm">需要吸附的窗体</param>
		/// <param name="positionForm">需要依靠的窗体</param>
		public static void SetDockWindow(Form dockForm,Form positionForm)
		{
			// When either form is null the method returns without moving anything.
			if (dockForm==null || positionForm == null)
			{
				return;
			}
			// Puts dockForm flush against positionForm's left edge, with the same top and height.
			// For example, positionForm.Left 500 and dockForm.Width 200 give dockForm.Left 300.
			dockForm.Top = positionForm.Top;
			dockForm.Left = positionForm.Left - dockForm.Width;	
			dockForm.Height = positionForm.Height;
		}

        /// <summary>
        /// 比较两个日期的大小，在时间范围内查询时
        /// </summary>
        public static bool CompareToDate(string dateB, string dateE)
        {
            bool ret = false;
            // DateTime.Parse uses the current culture and throws FormatException for text it
            // cannot read. Equal dates return true; only a start later than the end shows the
            // error and returns false.
            if (DateTime.Parse(dateB) > DateTime.Parse(dateE))
            {
                ShowMessageError("开始日期不能大于结束日期！");
                ret = false;
            }
            else
            {
                ret = true;
            }
            return ret;
        }
    }
}

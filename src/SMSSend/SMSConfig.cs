/*
 * Edits the ComConfig.ini file in the application's startup folder through a fixed dialog of six
 * tab pages. On load, every page except tabPage3 (the COM, polling and Modbus settings) is removed
 * from the tab strip, and ReadIniFile fills the static IniFile fields and then all controls from
 * the file. WriteIniFile writes every control back, including those on the removed pages, so their
 * values pass through unchanged. The OK button writes and closes. The Apply button writes,
 * re-reads and confirms. On/off options are stored as the strings "0" and "1", with reading and
 * writing using the same section and key names.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;//线程中断引用
using System.Diagnostics;//进程管理
using SMSSend.PubLibrary;

namespace SMSSend
{
	/// <summary>
	/// INI文件参数配置窗口
	/// </summary>
	public class SMSConfig : System.Windows.Forms.Form
	{
		/// <summary>
		/// Container for designer-created components, released in Dispose; it stays null unless the
		/// designer adds components to it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Holds six pages, but SMSConfig_Load removes all except tabPage3, so only that page is
		/// reachable at run time.
		/// </summary>
		private System.Windows.Forms.TabControl iniTabControl;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.TabPage tabPage5;
		private System.Windows.Forms.TabPage tabPage6;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox CsCaTextBox;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox BaudRateTextBox;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox ComPortTextBox;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox HostNameTextBox;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.TextBox UserPasswordTextBox;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox UserNameTextBox;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox DataBaseNameTextBox;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox DSAComProt;
		private System.Windows.Forms.Label label15;		
		private System.Windows.Forms.TextBox DSABaudRate;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.TextBox DSAStopBit;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.TextBox DSADataBit;
		private System.Windows.Forms.Label label21;
		/// <summary>
		/// The six DTUTel boxes map one to one onto keys Tel1 to Tel6 in the TEL section; per the
		/// page's hint text, a value of 0 means that number is skipped.
		/// </summary>
		private System.Windows.Forms.TextBox DTUTelTextBox6;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.TextBox DTUTelTextBox5;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.TextBox DTUTelTextBox4;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.TextBox DTUTelTextBox3;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.TextBox DTUTelTextBox2;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.TextBox DTUTelTextBox1;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.TextBox Time3Minute;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.TextBox Time3Hour;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.TextBox Time2Minute;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.TextBox Time2Hour;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.TextBox Time1Minute;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.TextBox Time1Hour;
		private System.Windows.Forms.Label label35;
		/// <summary>
		/// AlarmCheckBox and TimeCheckBox map to AlarmCheck and TimeCheck in the OPTION section,
		/// stored as "1" when checked and "0" otherwise.
		/// </summary>
		private System.Windows.Forms.CheckBox AlarmCheckBox;
		private System.Windows.Forms.CheckBox TimeCheckBox;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.Button IniButton1;
		private System.Windows.Forms.Button IniButton2;
		private System.Windows.Forms.Label label37;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label38;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label39;
		private System.Windows.Forms.TextBox DSAAddressId;
		private System.Windows.Forms.Label label40;
		private System.Windows.Forms.CheckBox Time3CheckBox;
		private System.Windows.Forms.CheckBox Time2CheckBox;
		private System.Windows.Forms.CheckBox Time1CheckBox;
		private System.Windows.Forms.Label label41;
		private System.Windows.Forms.Label label42;
		private System.Windows.Forms.Label label43;
		private System.Windows.Forms.Label label44;
		private System.Windows.Forms.TextBox DSAReadTime;
		private System.Windows.Forms.Label label45;
		private System.Windows.Forms.Label label46;
		private System.Windows.Forms.TextBox NoDataAddress;
		private System.Windows.Forms.Label label47;
		private System.Windows.Forms.Label label48;
		private System.Windows.Forms.TextBox FormTextTextBox;
		private System.Windows.Forms.Label label49;
		/// <summary>
		/// The two LinkModem radio buttons share tabPage1, so checking one unchecks the other;
		/// together they encode the single COM/LinkModem key.
		/// </summary>
		private System.Windows.Forms.RadioButton LinkModemRadioButton2;
		private System.Windows.Forms.Label label50;
		private System.Windows.Forms.RadioButton LinkModemRadioButton1;
		private System.Windows.Forms.Label label51;
		private System.Windows.Forms.TextBox TempValue;
		private System.Windows.Forms.Label label52;
		private System.Windows.Forms.TextBox WetValue;
		private System.Windows.Forms.Label label53;
		private System.Windows.Forms.Label label54;
		private System.Windows.Forms.Label label55;
		private System.Windows.Forms.TextBox DSAParityBit;
		private System.Windows.Forms.Label label56;
		private System.Windows.Forms.Label label57;
		private System.Windows.Forms.TextBox DSARegAid;
		private System.Windows.Forms.Label label58;
		private System.Windows.Forms.Label label59;
		private System.Windows.Forms.TextBox DSARegNum;
		private System.Windows.Forms.Label label60;
		private System.Windows.Forms.Label label61;
		private System.Windows.Forms.TextBox DSACodeAid;
		private System.Windows.Forms.Label label62;
	
		public SMSConfig()
		{			
			// Must run before Load fires: every control that ReadIniFile writes into is created
			// here, and the Load, OK and Apply handlers are attached here.
			InitializeComponent();
		}

		#region 参数配置方法
		/// <summary>
		/// 参数配置窗口初始化
		/// </summary>
		private void SMSConfig_Load(object sender, System.EventArgs e)
		{
			//不显示配置文件
			iniTabControl.TabPages.Remove(tabPage1);
			// Removing a page only detaches it from the tab strip; its controls still exist, are
			// still filled by ReadIniFile and are still saved by WriteIniFile, so hidden settings
			// survive a save.
			iniTabControl.TabPages.Remove(tabPage2);
			iniTabControl.TabPages.Remove(tabPage4);
			iniTabControl.TabPages.Remove(tabPage5);
			iniTabControl.TabPages.Remove(tabPage6);
			// Shows tabPage3, which is the only page still attached after the removals above.
			tabPage3.Show();

			// Runs after the tab removal, so the file is read once per dialog opening, before the
			// user sees any values.
			ReadIniFile();
		}

		/// <summary>
		/// 读取INI文件参数
		/// </summary>
		public void ReadIniFile()
		{
			// The path is built from the executable's folder, not the current working directory,
			// so the same file is used however the program is started; WriteIniFile builds the
			// identical path.
			IniFile oIni = new IniFile(System.Windows.Forms.Application.StartupPath + "\\ComConfig.ini");
			//读取短信参数文件
			IniFile.strComPort = oIni.IniReadValue("COM","ComPort");
			IniFile.strBaudRate = oIni.IniReadValue("COM","BaudRate");
			IniFile.strCsCa = oIni.IniReadValue("COM","CsCa");
			IniFile.strFormText = oIni.IniReadValue("COM","FormText");
			IniFile.strLinkModem = oIni.IniReadValue("COM","LinkModem");
			//读取数据库参数文件
			IniFile.strServer = oIni.IniReadValue("DB","HostName");
			IniFile.strDatabase = oIni.IniReadValue("DB","DataBaseName");
			IniFile.strUser = oIni.IniReadValue("DB","UserName");
			IniFile.strPwd = oIni.IniReadValue("DB","UserPassword");
			//读取DSAINI参数文件
			IniFile.strDSAComPort = oIni.IniReadValue("DSA","ComPort");
			IniFile.strDSABaudRate = oIni.IniReadValue("DSA","BaudRate");
			IniFile.strDSADataBit = oIni.IniReadValue("DSA","DataBit");
			IniFile.strDSAStopBit = oIni.IniReadValue("DSA","StopBit");
			IniFile.strDSAParityBit = oIni.IniReadValue("DSA","ParityBit");
			IniFile.strAddressId = oIni.IniReadValue("DSA","AddressId");
			IniFile.strReadTime = oIni.IniReadValue("DSA","ReadTime");
			IniFile.strCodeAid = oIni.IniReadValue("DSA","CodeAid");
			IniFile.strRegAid = oIni.IniReadValue("DSA","RegAid");
			IniFile.strRegNum = oIni.IniReadValue("DSA","RegNum");
			//读取终端机手机号码参数
			IniFile.strDTUTel1 = oIni.IniReadValue("TEL","Tel1");
			IniFile.strDTUTel2 = oIni.IniReadValue("TEL","Tel2");
			IniFile.strDTUTel3 = oIni.IniReadValue("TEL","Tel3");
			IniFile.strDTUTel4 = oIni.IniReadValue("TEL","Tel4");
			IniFile.strDTUTel5 = oIni.IniReadValue("TEL","Tel5");
			IniFile.strDTUTel6 = oIni.IniReadValue("TEL","Tel6");
			//读取定时短信参数
			IniFile.strTime1Hour = oIni.IniReadValue("TIME","Time1Hour");
			IniFile.strTime1Minute = oIni.IniReadValue("TIME","Time1Minute");
			IniFile.strTime1Check = oIni.IniReadValue("TIME","Time1Check");
			IniFile.strTime2Hour = oIni.IniReadValue("TIME","Time2Hour");
			IniFile.strTime2Minute = oIni.IniReadValue("TIME","Time2Minute");
			IniFile.strTime2Check = oIni.IniReadValue("TIME","Time2Check");
			IniFile.strTime3Hour = oIni.IniReadValue("TIME","Time3Hour");
			IniFile.strTime3Minute = oIni.IniReadValue("TIME","Time3Minute");
			IniFile.strTime3Check = oIni.IniReadValue("TIME","Time3Check");
			//读取开启业务参数
			IniFile.strAlarmCheck = oIni.IniReadValue("OPTION","AlarmCheck");
			IniFile.strTimeCheck = oIni.IniReadValue("OPTION","TimeCheck");
			IniFile.strNoDataAddress = oIni.IniReadValue("OPTION","NoDataAddress");
			IniFile.strTempValue = oIni.IniReadValue("OPTION","TempValue");
			IniFile.strWetValue = oIni.IniReadValue("OPTION","WetValue");
			//修改界面字符
			ComPortTextBox.Text = IniFile.strComPort;
			BaudRateTextBox.Text = IniFile.strBaudRate;
			CsCaTextBox.Text = IniFile.strCsCa;
			FormTextTextBox.Text = IniFile.strFormText;
			// Only the exact string "1" selects the connect option; any other stored value selects
			// the not-connect option, and saving then writes "0".
			if(IniFile.strLinkModem =="1")
			{
				LinkModemRadioButton1.Checked = true;
				LinkModemRadioButton2.Checked = false;
			}
			else
			{
				LinkModemRadioButton1.Checked = false;
				LinkModemRadioButton2.Checked = true;
			}

			HostNameTextBox.Text = IniFile.strServer;
			DataBaseNameTextBox.Text = IniFile.strDatabase;
			UserNameTextBox.Text = IniFile.strUser;
			UserPasswordTextBox.Text = IniFile.strPwd;
			

			DSAComProt.Text = IniFile.strDSAComPort;
			DSABaudRate.Text = IniFile.strDSABaudRate;
			DSADataBit.Text = IniFile.strDSADataBit;
			DSAStopBit.Text = IniFile.strDSAStopBit;
			DSAParityBit.Text = IniFile.strDSAParityBit;
			DSAAddressId.Text = IniFile.strAddressId;
			DSAReadTime.Text = IniFile.strReadTime;
			DSACodeAid.Text = IniFile.strCodeAid;
			DSARegAid.Text = IniFile.strRegAid;
			DSARegNum.Text = IniFile.strRegNum;

			DTUTelTextBox1.Text = IniFile.strDTUTel1;
			DTUTelTextBox2.Text = IniFile.strDTUTel2;
			DTUTelTextBox3.Text = IniFile.strDTUTel3;
			DTUTelTextBox4.Text = IniFile.strDTUTel4;
			DTUTelTextBox5.Text = IniFile.strDTUTel5;
			DTUTelTextBox6.Text = IniFile.strDTUTel6;

			Time1Hour.Text = IniFile.strTime1Hour;
			Time1Minute.Text = IniFile.strTime1Minute;
			// The check boxes treat only the exact string "0" as off, so any other stored value,
			// such as "yes", shows as checked and is normalised to "1" on the next save.
			if(IniFile.strTime1Check == "0")
			{
				Time1CheckBox.Checked = false;
			}
			else
			{
				Time1CheckBox.Checked = true;
			}

			Time2Hour.Text = IniFile.strTime2Hour;
			Time2Minute.Text = IniFile.strTime2Minute;
			if(IniFile.strTime2Check == "0")
			{
				Time2CheckBox.Checked = false;
			}
			else
			{
				Time2CheckBox.Checked = true;
			}
			
			Time3Hour.Text = IniFile.strTime3Hour;
			Time3Minute.Text = IniFile.strTime3Minute;
			if(IniFile.strTime3Check == "0")
			{
				Time3CheckBox.Checked = false;
			}
			else
			{
				Time3CheckBox.Checked = true;
			}

			// AlarmCheck and TimeCheck follow the same rule as the TIME flags: only "0" leaves the
			// box unchecked.
			if(IniFile.strAlarmCheck == "0")
			{
				AlarmCheckBox.Checked = false;			
			}
			else
			{
				AlarmCheckBox.Checked = true;	
			}

			if(IniFile.strTimeCheck == "0")
			{
				TimeCheckBox.Checked = false;			
			}
			else
			{
				TimeCheckBox.Checked = true;			
			}

			NoDataAddress.Text = IniFile.strNoDataAddress;
			TempValue.Text = IniFile.strTempValue;
			WetValue.Text = IniFile.strWetValue;
		}

		/// <summary>
		/// 把配置参数更新写入INI配置文件
		/// </summary>
		public void WriteIniFile()
		{
			// Every key written here must keep the same section and key names as in ReadIniFile,
			// or a value saved here will not be read back.
			IniFile oIni = new IniFile(System.Windows.Forms.Application.StartupPath + "\\ComConfig.ini");
			//写入短信参数文件
			oIni.IniWriteValue("COM","ComPort",ComPortTextBox.Text);
			oIni.IniWriteValue("COM","BaudRate",BaudRateTextBox.Text);
			oIni.IniWriteValue("COM","CsCa",CsCaTextBox.Text);
			oIni.IniWriteValue("COM","FormText",FormTextTextBox.Text);
			// LinkModem is saved as "1" for connect and "0" for every other state, which is the
			// form ReadIniFile expects.
			if(LinkModemRadioButton1.Checked)
			{
				oIni.IniWriteValue("COM","LinkModem","1");
			}
			else
			{
				oIni.IniWriteValue("COM","LinkModem","0");
			}
			//写入数据库参数文件
			oIni.IniWriteValue("DB","HostName",HostNameTextBox.Text);
			oIni.IniWriteValue("DB","DataBaseName",DataBaseNameTextBox.Text);
			oIni.IniWriteValue("DB","UserName",UserNameTextBox.Text);
			oIni.IniWriteValue("DB","UserPassword",UserPasswordTextBox.Text);
			//写入DSAINI参数文件
			oIni.IniWriteValue("DSA","ComPort",DSAComProt.Text);
			oIni.IniWriteValue("DSA","BaudRate",DSABaudRate.Text);
			oIni.IniWriteValue("DSA","DataBit",DSADataBit.Text );
			oIni.IniWriteValue("DSA","StopBit",DSAStopBit.Text);
			oIni.IniWriteValue("DSA","ParityBit",DSAParityBit.Text);
			oIni.IniWriteValue("DSA","AddressId",DSAAddressId.Text);
			oIni.IniWriteValue("DSA","ReadTime",DSAReadTime.Text);
			oIni.IniWriteValue("DSA","CodeAid",DSACodeAid.Text);
			oIni.IniWriteValue("DSA","RegAid",DSARegAid.Text);
			oIni.IniWriteValue("DSA","RegNum",DSARegNum.Text);
			//写入短信终端机手机号码参数
			oIni.IniWriteValue("TEL","Tel1",DTUTelTextBox1.Text);
			oIni.IniWriteValue("TEL","Tel2",DTUTelTextBox2.Text);
			oIni.IniWriteValue("TEL","Tel3",DTUTelTextBox3.Text);
			oIni.IniWriteValue("TEL","Tel4",DTUTelTextBox4.Text);
			oIni.IniWriteValue("TEL","Tel5",DTUTelTextBox5.Text);
			oIni.IniWriteValue("TEL","Tel6",DTUTelTextBox6.Text);
			//写入定时短信参数
			string ch1 = "0";
			string ch2 = "0";
			string ch3 = "0";
			// For each of the three send times, the hour, minute and enabled flag are written as a
			// group; hour and minute text is saved as typed, without range checking.
			oIni.IniWriteValue("TIME","Time1Hour",Time1Hour.Text);
			oIni.IniWriteValue("TIME","Time1Minute",Time1Minute.Text);
			if(Time1CheckBox.Checked)
			{
				ch1="1";
			}
			oIni.IniWriteValue("TIME","Time1Check",ch1);
			oIni.IniWriteValue("TIME","Time2Hour",Time2Hour.Text);
			oIni.IniWriteValue("TIME","Time2Minute",Time2Minute.Text);
			if(Time2CheckBox.Checked)
			{
				ch2="1";
			}
			oIni.IniWriteValue("TIME","Time2Check",ch2);
			oIni.IniWriteValue("TIME","Time3Hour",Time3Hour.Text);
			oIni.IniWriteValue("TIME","Time3Minute",Time3Minute.Text);
			if(Time3CheckBox.Checked)
			{
				ch3="1";
			}
			oIni.IniWriteValue("TIME","Time3Check",ch3);
			//写入开启业务参数
			string ch4 = "0";
			string ch5 = "0";
			if(AlarmCheckBox.Checked)
			{
				ch4 = "1";
			}
			if(TimeCheckBox.Checked)
			{
				ch5 = "1";
			}
			oIni.IniWriteValue("OPTION","AlarmCheck",ch4);
			oIni.IniWriteValue("OPTION","TimeCheck",ch5);
			// NoDataAddress and both correction values are free text; the page hints describe
			// formats such as "1,3" or "-1.5", but nothing here enforces them.
			oIni.IniWriteValue("OPTION","NoDataAddress",NoDataAddress.Text);
			oIni.IniWriteValue("OPTION","TempValue",TempValue.Text);
			oIni.IniWriteValue("OPTION","WetValue",WetValue.Text);
		}

		//确定
		private void IniButton1_Click(object sender, System.EventArgs e)
		{	
			// The file is written before the form closes, so closing cannot discard the edits; the
			// window's close box skips this and saves nothing.
			WriteIniFile();		
			this.Close();
		}

		//应用
		private void IniButton2_Click(object sender, System.EventArgs e)
		{
			// The Apply button stays disabled until the confirmation box is dismissed, so it
			// cannot start a second write while one is in progress.
			IniButton2.Enabled = false;
			WriteIniFile();
			// Re-reading after the write brings the static IniFile fields and the controls into
			// line with what the file now holds.
			ReadIniFile();
			// Per the dialog's own note, saved settings take effect only after the program
			// restarts.
			MessageBox.Show("修改INI文件参数成功!");
			IniButton2.Enabled = true;
		}
		#endregion		
		
		#region Windows Form Designer generated code

		/// <summary>
		/// Releases the designer's component container only on an explicit dispose, where disposing
		/// is true, and then lets the base Form release its own controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		/// <summary>
		/// Builds all six pages and their controls, positions them, and attaches the Load and
		/// button Click handlers; the control and field names set here are the ones ReadIniFile and
		/// WriteIniFile rely on.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SMSConfig));
			this.iniTabControl = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.label51 = new System.Windows.Forms.Label();
			this.LinkModemRadioButton2 = new System.Windows.Forms.RadioButton();
			this.label50 = new System.Windows.Forms.Label();
			this.LinkModemRadioButton1 = new System.Windows.Forms.RadioButton();
			this.label48 = new System.Windows.Forms.Label();
			this.FormTextTextBox = new System.Windows.Forms.TextBox();
			this.label49 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.CsCaTextBox = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.BaudRateTextBox = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.ComPortTextBox = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.label13 = new System.Windows.Forms.Label();
			this.UserPasswordTextBox = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.UserNameTextBox = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.DataBaseNameTextBox = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.HostNameTextBox = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.label59 = new System.Windows.Forms.Label();
			this.DSARegNum = new System.Windows.Forms.TextBox();
			this.label60 = new System.Windows.Forms.Label();
			this.label57 = new System.Windows.Forms.Label();
			this.DSARegAid = new System.Windows.Forms.TextBox();
			this.label58 = new System.Windows.Forms.Label();
			this.label55 = new System.Windows.Forms.Label();
			this.DSAParityBit = new System.Windows.Forms.TextBox();
			this.label56 = new System.Windows.Forms.Label();
			this.label44 = new System.Windows.Forms.Label();
			this.DSAReadTime = new System.Windows.Forms.TextBox();
			this.label45 = new System.Windows.Forms.Label();
			this.label39 = new System.Windows.Forms.Label();
			this.DSAAddressId = new System.Windows.Forms.TextBox();
			this.label40 = new System.Windows.Forms.Label();
			this.label38 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.DSADataBit = new System.Windows.Forms.TextBox();
			this.label21 = new System.Windows.Forms.Label();
			this.DSABaudRate = new System.Windows.Forms.TextBox();
			this.label19 = new System.Windows.Forms.Label();
			this.DSAStopBit = new System.Windows.Forms.TextBox();
			this.label17 = new System.Windows.Forms.Label();
			this.DSAComProt = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.DTUTelTextBox6 = new System.Windows.Forms.TextBox();
			this.label22 = new System.Windows.Forms.Label();
			this.DTUTelTextBox5 = new System.Windows.Forms.TextBox();
			this.label23 = new System.Windows.Forms.Label();
			this.DTUTelTextBox4 = new System.Windows.Forms.TextBox();
			this.label24 = new System.Windows.Forms.Label();
			this.DTUTelTextBox3 = new System.Windows.Forms.TextBox();
			this.label25 = new System.Windows.Forms.Label();
			this.DTUTelTextBox2 = new System.Windows.Forms.TextBox();
			this.label26 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.DTUTelTextBox1 = new System.Windows.Forms.TextBox();
			this.label28 = new System.Windows.Forms.Label();
			this.tabPage5 = new System.Windows.Forms.TabPage();
			this.Time3CheckBox = new System.Windows.Forms.CheckBox();
			this.Time2CheckBox = new System.Windows.Forms.CheckBox();
			this.Time1CheckBox = new System.Windows.Forms.CheckBox();
			this.label41 = new System.Windows.Forms.Label();
			this.label42 = new System.Windows.Forms.Label();
			this.label43 = new System.Windows.Forms.Label();
			this.Time3Minute = new System.Windows.Forms.TextBox();
			this.label29 = new System.Windows.Forms.Label();
			this.Time3Hour = new System.Windows.Forms.TextBox();
			this.label30 = new System.Windows.Forms.Label();
			this.Time2Minute = new System.Windows.Forms.TextBox();
			this.label31 = new System.Windows.Forms.Label();
			this.Time2Hour = new System.Windows.Forms.TextBox();
			this.label32 = new System.Windows.Forms.Label();
			this.Time1Minute = new System.Windows.Forms.TextBox();
			this.label33 = new System.Windows.Forms.Label();
			this.label34 = new System.Windows.Forms.Label();
			this.Time1Hour = new System.Windows.Forms.TextBox();
			this.label35 = new System.Windows.Forms.Label();
			this.tabPage6 = new System.Windows.Forms.TabPage();
			this.label54 = new System.Windows.Forms.Label();
			this.WetValue = new System.Windows.Forms.TextBox();
			this.label53 = new System.Windows.Forms.Label();
			this.TempValue = new System.Windows.Forms.TextBox();
			this.label52 = new System.Windows.Forms.Label();
			this.label46 = new System.Windows.Forms.Label();
			this.NoDataAddress = new System.Windows.Forms.TextBox();
			this.label47 = new System.Windows.Forms.Label();
			this.label36 = new System.Windows.Forms.Label();
			this.TimeCheckBox = new System.Windows.Forms.CheckBox();
			this.AlarmCheckBox = new System.Windows.Forms.CheckBox();
			this.IniButton1 = new System.Windows.Forms.Button();
			this.IniButton2 = new System.Windows.Forms.Button();
			this.label37 = new System.Windows.Forms.Label();
			this.label61 = new System.Windows.Forms.Label();
			this.DSACodeAid = new System.Windows.Forms.TextBox();
			this.label62 = new System.Windows.Forms.Label();
			this.iniTabControl.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.tabPage5.SuspendLayout();
			this.tabPage6.SuspendLayout();
			this.SuspendLayout();
			// 
			// iniTabControl
			// 
			this.iniTabControl.Controls.Add(this.tabPage1);
			this.iniTabControl.Controls.Add(this.tabPage2);
			this.iniTabControl.Controls.Add(this.tabPage3);
			this.iniTabControl.Controls.Add(this.tabPage4);
			this.iniTabControl.Controls.Add(this.tabPage5);
			this.iniTabControl.Controls.Add(this.tabPage6);
			this.iniTabControl.Location = new System.Drawing.Point(12, 12);
			this.iniTabControl.Name = "iniTabControl";
			this.iniTabControl.SelectedIndex = 0;
			this.iniTabControl.Size = new System.Drawing.Size(620, 342);
			this.iniTabControl.TabIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.label51);
			this.tabPage1.Controls.Add(this.LinkModemRadioButton2);
			this.tabPage1.Controls.Add(this.label50);
			this.tabPage1.Controls.Add(this.LinkModemRadioButton1);
			this.tabPage1.Controls.Add(this.label48);
			this.tabPage1.Controls.Add(this.FormTextTextBox);
			this.tabPage1.Controls.Add(this.label49);
			this.tabPage1.Controls.Add(this.label6);
			this.tabPage1.Controls.Add(this.label5);
			this.tabPage1.Controls.Add(this.label4);
			this.tabPage1.Controls.Add(this.CsCaTextBox);
			this.tabPage1.Controls.Add(this.label3);
			this.tabPage1.Controls.Add(this.BaudRateTextBox);
			this.tabPage1.Controls.Add(this.label2);
			this.tabPage1.Controls.Add(this.ComPortTextBox);
			this.tabPage1.Controls.Add(this.label1);
			this.tabPage1.Location = new System.Drawing.Point(4, 21);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(612, 267);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "短信COM口设置";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// label51
			// 
			this.label51.AutoSize = true;
			this.label51.Location = new System.Drawing.Point(245, 154);
			this.label51.Name = "label51";
			this.label51.Size = new System.Drawing.Size(341, 12);
			this.label51.TabIndex = 15;
			this.label51.Text = "当同时运行两个此软件时,其中一个需要配置无需连接短信Modem";
			// 
			// LinkModemRadioButton2
			// 
			this.LinkModemRadioButton2.AutoSize = true;
			this.LinkModemRadioButton2.Location = new System.Drawing.Point(176, 152);
			this.LinkModemRadioButton2.Name = "LinkModemRadioButton2";
			this.LinkModemRadioButton2.Size = new System.Drawing.Size(59, 16);
			this.LinkModemRadioButton2.TabIndex = 14;
			this.LinkModemRadioButton2.TabStop = true;
			this.LinkModemRadioButton2.Text = "不连接";
			this.LinkModemRadioButton2.UseVisualStyleBackColor = true;
			// 
			// label50
			// 
			this.label50.AutoSize = true;
			this.label50.Location = new System.Drawing.Point(6, 153);
			this.label50.Name = "label50";
			this.label50.Size = new System.Drawing.Size(113, 12);
			this.label50.TabIndex = 13;
			this.label50.Text = "是否连接短信Modem:";
			// 
			// LinkModemRadioButton1
			// 
			this.LinkModemRadioButton1.AutoSize = true;
			this.LinkModemRadioButton1.Location = new System.Drawing.Point(123, 152);
			this.LinkModemRadioButton1.Name = "LinkModemRadioButton1";
			this.LinkModemRadioButton1.Size = new System.Drawing.Size(47, 16);
			this.LinkModemRadioButton1.TabIndex = 12;
			this.LinkModemRadioButton1.TabStop = true;
			this.LinkModemRadioButton1.Text = "连接";
			this.LinkModemRadioButton1.UseVisualStyleBackColor = true;
			// 
			// label48
			// 
			this.label48.AutoSize = true;
			this.label48.Location = new System.Drawing.Point(354, 21);
			this.label48.Name = "label48";
			this.label48.Size = new System.Drawing.Size(149, 12);
			this.label48.TabIndex = 11;
			this.label48.Text = "增加主窗体标题栏文字说明";
			// 
			// FormTextTextBox
			// 
			this.FormTextTextBox.Location = new System.Drawing.Point(123, 17);
			this.FormTextTextBox.Name = "FormTextTextBox";
			this.FormTextTextBox.Size = new System.Drawing.Size(206, 21);
			this.FormTextTextBox.TabIndex = 10;
			// 
			// label49
			// 
			this.label49.AutoSize = true;
			this.label49.Location = new System.Drawing.Point(30, 21);
			this.label49.Name = "label49";
			this.label49.Size = new System.Drawing.Size(83, 12);
			this.label49.TabIndex = 9;
			this.label49.Text = "窗体标题说明:";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(238, 118);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(197, 12);
			this.label6.TabIndex = 8;
			this.label6.Text = "SIM卡中的短信中心号码,默认为card";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(238, 86);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(191, 12);
			this.label5.TabIndex = 7;
			this.label5.Text = "与设备通讯的波特率,默认为115200";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(193, 55);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(113, 12);
			this.label4.TabIndex = 6;
			this.label4.Text = "串口号,如1代表COM1";
			// 
			// CsCaTextBox
			// 
			this.CsCaTextBox.Location = new System.Drawing.Point(123, 112);
			this.CsCaTextBox.Name = "CsCaTextBox";
			this.CsCaTextBox.Size = new System.Drawing.Size(91, 21);
			this.CsCaTextBox.TabIndex = 5;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(30, 116);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(83, 12);
			this.label3.TabIndex = 4;
			this.label3.Text = "短信中心号码:";
			// 
			// BaudRateTextBox
			// 
			this.BaudRateTextBox.Location = new System.Drawing.Point(123, 80);
			this.BaudRateTextBox.Name = "BaudRateTextBox";
			this.BaudRateTextBox.Size = new System.Drawing.Size(91, 21);
			this.BaudRateTextBox.TabIndex = 3;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(66, 84);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(47, 12);
			this.label2.TabIndex = 2;
			this.label2.Text = "波特率:";
			// 
			// ComPortTextBox
			// 
			this.ComPortTextBox.Location = new System.Drawing.Point(123, 49);
			this.ComPortTextBox.Name = "ComPortTextBox";
			this.ComPortTextBox.Size = new System.Drawing.Size(46, 21);
			this.ComPortTextBox.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(72, 53);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(41, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "COM口:";
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.label13);
			this.tabPage2.Controls.Add(this.UserPasswordTextBox);
			this.tabPage2.Controls.Add(this.label14);
			this.tabPage2.Controls.Add(this.label11);
			this.tabPage2.Controls.Add(this.UserNameTextBox);
			this.tabPage2.Controls.Add(this.label12);
			this.tabPage2.Controls.Add(this.label9);
			this.tabPage2.Controls.Add(this.DataBaseNameTextBox);
			this.tabPage2.Controls.Add(this.label10);
			this.tabPage2.Controls.Add(this.label7);
			this.tabPage2.Controls.Add(this.HostNameTextBox);
			this.tabPage2.Controls.Add(this.label8);
			this.tabPage2.Location = new System.Drawing.Point(4, 21);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(612, 267);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "数据库设置";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(219, 136);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(89, 12);
			this.label13.TabIndex = 19;
			this.label13.Text = "登录数据库密码";
			// 
			// UserPasswordTextBox
			// 
			this.UserPasswordTextBox.Location = new System.Drawing.Point(94, 132);
			this.UserPasswordTextBox.Name = "UserPasswordTextBox";
			this.UserPasswordTextBox.Size = new System.Drawing.Size(112, 21);
			this.UserPasswordTextBox.TabIndex = 18;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(46, 136);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(35, 12);
			this.label14.TabIndex = 17;
			this.label14.Text = "密码:";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(219, 99);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(155, 12);
			this.label11.TabIndex = 16;
			this.label11.Text = "登录数据库用户名,默认为sa";
			// 
			// UserNameTextBox
			// 
			this.UserNameTextBox.Location = new System.Drawing.Point(94, 95);
			this.UserNameTextBox.Name = "UserNameTextBox";
			this.UserNameTextBox.Size = new System.Drawing.Size(112, 21);
			this.UserNameTextBox.TabIndex = 15;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(34, 99);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(47, 12);
			this.label12.TabIndex = 14;
			this.label12.Text = "用户名:";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(219, 60);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(179, 12);
			this.label9.TabIndex = 13;
			this.label9.Text = "数据库库名称,默认为YJDS_STEAM";
			// 
			// DataBaseNameTextBox
			// 
			this.DataBaseNameTextBox.Location = new System.Drawing.Point(94, 56);
			this.DataBaseNameTextBox.Name = "DataBaseNameTextBox";
			this.DataBaseNameTextBox.Size = new System.Drawing.Size(112, 21);
			this.DataBaseNameTextBox.TabIndex = 12;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(46, 56);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(35, 12);
			this.label10.TabIndex = 11;
			this.label10.Text = "名称:";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(219, 21);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(197, 12);
			this.label7.TabIndex = 10;
			this.label7.Text = "数据库服务器IP地址,如192.168.0.1";
			// 
			// HostNameTextBox
			// 
			this.HostNameTextBox.Location = new System.Drawing.Point(94, 17);
			this.HostNameTextBox.Name = "HostNameTextBox";
			this.HostNameTextBox.Size = new System.Drawing.Size(112, 21);
			this.HostNameTextBox.TabIndex = 9;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(34, 21);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(47, 12);
			this.label8.TabIndex = 8;
			this.label8.Text = "IP地址:";
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.label61);
			this.tabPage3.Controls.Add(this.DSACodeAid);
			this.tabPage3.Controls.Add(this.label62);
			this.tabPage3.Controls.Add(this.label59);
			this.tabPage3.Controls.Add(this.DSARegNum);
			this.tabPage3.Controls.Add(this.label60);
			this.tabPage3.Controls.Add(this.label57);
			this.tabPage3.Controls.Add(this.DSARegAid);
			this.tabPage3.Controls.Add(this.label58);
			this.tabPage3.Controls.Add(this.label55);
			this.tabPage3.Controls.Add(this.DSAParityBit);
			this.tabPage3.Controls.Add(this.label56);
			this.tabPage3.Controls.Add(this.label44);
			this.tabPage3.Controls.Add(this.DSAReadTime);
			this.tabPage3.Controls.Add(this.label45);
			this.tabPage3.Controls.Add(this.label39);
			this.tabPage3.Controls.Add(this.DSAAddressId);
			this.tabPage3.Controls.Add(this.label40);
			this.tabPage3.Controls.Add(this.label38);
			this.tabPage3.Controls.Add(this.label20);
			this.tabPage3.Controls.Add(this.label16);
			this.tabPage3.Controls.Add(this.label18);
			this.tabPage3.Controls.Add(this.DSADataBit);
			this.tabPage3.Controls.Add(this.label21);
			this.tabPage3.Controls.Add(this.DSABaudRate);
			this.tabPage3.Controls.Add(this.label19);
			this.tabPage3.Controls.Add(this.DSAStopBit);
			this.tabPage3.Controls.Add(this.label17);
			this.tabPage3.Controls.Add(this.DSAComProt);
			this.tabPage3.Controls.Add(this.label15);
			this.tabPage3.Location = new System.Drawing.Point(4, 21);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage3.Size = new System.Drawing.Size(612, 317);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "COM口设置";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// label59
			// 
			this.label59.AutoSize = true;
			this.label59.Location = new System.Drawing.Point(174, 276);
			this.label59.Name = "label59";
			this.label59.Size = new System.Drawing.Size(365, 12);
			this.label59.TabIndex = 39;
			this.label59.Text = "如为16个,则填写十进制16整数值即可,接收时每个寄存器占两个字节";
			// 
			// DSARegNum
			// 
			this.DSARegNum.Location = new System.Drawing.Point(107, 271);
			this.DSARegNum.Name = "DSARegNum";
			this.DSARegNum.Size = new System.Drawing.Size(61, 21);
			this.DSARegNum.TabIndex = 38;
			// 
			// label60
			// 
			this.label60.AutoSize = true;
			this.label60.Location = new System.Drawing.Point(30, 276);
			this.label60.Name = "label60";
			this.label60.Size = new System.Drawing.Size(71, 12);
			this.label60.TabIndex = 37;
			this.label60.Text = "寄存器个数:";
			// 
			// label57
			// 
			this.label57.AutoSize = true;
			this.label57.Location = new System.Drawing.Point(174, 246);
			this.label57.Name = "label57";
			this.label57.Size = new System.Drawing.Size(227, 12);
			this.label57.TabIndex = 36;
			this.label57.Text = "如为0x0A00,则填写十进制2560整数值即可";
			// 
			// DSARegAid
			// 
			this.DSARegAid.Location = new System.Drawing.Point(107, 241);
			this.DSARegAid.Name = "DSARegAid";
			this.DSARegAid.Size = new System.Drawing.Size(61, 21);
			this.DSARegAid.TabIndex = 35;
			// 
			// label58
			// 
			this.label58.AutoSize = true;
			this.label58.Location = new System.Drawing.Point(6, 245);
			this.label58.Name = "label58";
			this.label58.Size = new System.Drawing.Size(95, 12);
			this.label58.TabIndex = 34;
			this.label58.Text = "寄存器起始地址:";
			// 
			// label55
			// 
			this.label55.AutoSize = true;
			this.label55.Location = new System.Drawing.Point(174, 139);
			this.label55.Name = "label55";
			this.label55.Size = new System.Drawing.Size(329, 12);
			this.label55.TabIndex = 33;
			this.label55.Text = "默认为0无校验、1奇检验、2偶校验、3Mark校验、4Space校验";
			// 
			// DSAParityBit
			// 
			this.DSAParityBit.Location = new System.Drawing.Point(107, 134);
			this.DSAParityBit.Name = "DSAParityBit";
			this.DSAParityBit.Size = new System.Drawing.Size(61, 21);
			this.DSAParityBit.TabIndex = 32;
			// 
			// label56
			// 
			this.label56.AutoSize = true;
			this.label56.Location = new System.Drawing.Point(54, 138);
			this.label56.Name = "label56";
			this.label56.Size = new System.Drawing.Size(47, 12);
			this.label56.TabIndex = 31;
			this.label56.Text = "校验位:";
			// 
			// label44
			// 
			this.label44.AutoSize = true;
			this.label44.Location = new System.Drawing.Point(471, 19);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(17, 12);
			this.label44.TabIndex = 30;
			this.label44.Text = "秒";
			// 
			// DSAReadTime
			// 
			this.DSAReadTime.Location = new System.Drawing.Point(388, 14);
			this.DSAReadTime.Name = "DSAReadTime";
			this.DSAReadTime.Size = new System.Drawing.Size(77, 21);
			this.DSAReadTime.TabIndex = 29;
			// 
			// label45
			// 
			this.label45.AutoSize = true;
			this.label45.Location = new System.Drawing.Point(323, 19);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(59, 12);
			this.label45.TabIndex = 28;
			this.label45.Text = "采集频率:";
			// 
			// label39
			// 
			this.label39.AutoSize = true;
			this.label39.Location = new System.Drawing.Point(106, 189);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(341, 12);
			this.label39.TabIndex = 27;
			this.label39.Text = "格式为“1,3”则采集地址为1、3两个设备的数据，为0时不采集";
			// 
			// DSAAddressId
			// 
			this.DSAAddressId.Location = new System.Drawing.Point(107, 165);
			this.DSAAddressId.Name = "DSAAddressId";
			this.DSAAddressId.Size = new System.Drawing.Size(470, 21);
			this.DSAAddressId.TabIndex = 26;
			// 
			// label40
			// 
			this.label40.AutoSize = true;
			this.label40.Location = new System.Drawing.Point(42, 169);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(59, 12);
			this.label40.TabIndex = 25;
			this.label40.Text = "地址编号:";
			// 
			// label38
			// 
			this.label38.AutoSize = true;
			this.label38.Location = new System.Drawing.Point(174, 108);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(161, 12);
			this.label38.TabIndex = 24;
			this.label38.Text = "与设备通讯的停止位,默认为1";
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(174, 78);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(161, 12);
			this.label20.TabIndex = 23;
			this.label20.Text = "与设备通讯的数据位,默认为8";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(203, 48);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(179, 12);
			this.label16.TabIndex = 22;
			this.label16.Text = "与设备通讯的波特率,默认为9600";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(178, 19);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(113, 12);
			this.label18.TabIndex = 21;
			this.label18.Text = "串口号,如1代表COM1";
			// 
			// DSADataBit
			// 
			this.DSADataBit.Location = new System.Drawing.Point(107, 73);
			this.DSADataBit.Name = "DSADataBit";
			this.DSADataBit.Size = new System.Drawing.Size(61, 21);
			this.DSADataBit.TabIndex = 20;
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(54, 77);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(47, 12);
			this.label21.TabIndex = 19;
			this.label21.Text = "数据位:";
			// 
			// DSABaudRate
			// 
			this.DSABaudRate.Location = new System.Drawing.Point(107, 43);
			this.DSABaudRate.Name = "DSABaudRate";
			this.DSABaudRate.Size = new System.Drawing.Size(90, 21);
			this.DSABaudRate.TabIndex = 16;
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(54, 47);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(47, 12);
			this.label19.TabIndex = 15;
			this.label19.Text = "波特率:";
			// 
			// DSAStopBit
			// 
			this.DSAStopBit.Location = new System.Drawing.Point(107, 103);
			this.DSAStopBit.Name = "DSAStopBit";
			this.DSAStopBit.Size = new System.Drawing.Size(61, 21);
			this.DSAStopBit.TabIndex = 14;
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(54, 107);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(47, 12);
			this.label17.TabIndex = 13;
			this.label17.Text = "停止位:";
			// 
			// DSAComProt
			// 
			this.DSAComProt.Location = new System.Drawing.Point(107, 14);
			this.DSAComProt.Name = "DSAComProt";
			this.DSAComProt.Size = new System.Drawing.Size(61, 21);
			this.DSAComProt.TabIndex = 11;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(60, 18);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(41, 12);
			this.label15.TabIndex = 10;
			this.label15.Text = "COM口:";
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.DTUTelTextBox6);
			this.tabPage4.Controls.Add(this.label22);
			this.tabPage4.Controls.Add(this.DTUTelTextBox5);
			this.tabPage4.Controls.Add(this.label23);
			this.tabPage4.Controls.Add(this.DTUTelTextBox4);
			this.tabPage4.Controls.Add(this.label24);
			this.tabPage4.Controls.Add(this.DTUTelTextBox3);
			this.tabPage4.Controls.Add(this.label25);
			this.tabPage4.Controls.Add(this.DTUTelTextBox2);
			this.tabPage4.Controls.Add(this.label26);
			this.tabPage4.Controls.Add(this.label27);
			this.tabPage4.Controls.Add(this.DTUTelTextBox1);
			this.tabPage4.Controls.Add(this.label28);
			this.tabPage4.Location = new System.Drawing.Point(4, 21);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage4.Size = new System.Drawing.Size(612, 267);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = "手机号码设置";
			this.tabPage4.UseVisualStyleBackColor = true;
			// 
			// DTUTelTextBox6
			// 
			this.DTUTelTextBox6.Location = new System.Drawing.Point(317, 119);
			this.DTUTelTextBox6.Name = "DTUTelTextBox6";
			this.DTUTelTextBox6.Size = new System.Drawing.Size(105, 21);
			this.DTUTelTextBox6.TabIndex = 35;
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(264, 123);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(41, 12);
			this.label22.TabIndex = 34;
			this.label22.Text = "号码6:";
			// 
			// DTUTelTextBox5
			// 
			this.DTUTelTextBox5.Location = new System.Drawing.Point(104, 119);
			this.DTUTelTextBox5.Name = "DTUTelTextBox5";
			this.DTUTelTextBox5.Size = new System.Drawing.Size(105, 21);
			this.DTUTelTextBox5.TabIndex = 33;
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(51, 123);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(41, 12);
			this.label23.TabIndex = 32;
			this.label23.Text = "号码5:";
			// 
			// DTUTelTextBox4
			// 
			this.DTUTelTextBox4.Location = new System.Drawing.Point(317, 80);
			this.DTUTelTextBox4.Name = "DTUTelTextBox4";
			this.DTUTelTextBox4.Size = new System.Drawing.Size(105, 21);
			this.DTUTelTextBox4.TabIndex = 31;
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Location = new System.Drawing.Point(264, 84);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(41, 12);
			this.label24.TabIndex = 30;
			this.label24.Text = "号码4:";
			// 
			// DTUTelTextBox3
			// 
			this.DTUTelTextBox3.Location = new System.Drawing.Point(104, 80);
			this.DTUTelTextBox3.Name = "DTUTelTextBox3";
			this.DTUTelTextBox3.Size = new System.Drawing.Size(105, 21);
			this.DTUTelTextBox3.TabIndex = 29;
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Location = new System.Drawing.Point(51, 84);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(41, 12);
			this.label25.TabIndex = 28;
			this.label25.Text = "号码3:";
			// 
			// DTUTelTextBox2
			// 
			this.DTUTelTextBox2.Location = new System.Drawing.Point(317, 41);
			this.DTUTelTextBox2.Name = "DTUTelTextBox2";
			this.DTUTelTextBox2.Size = new System.Drawing.Size(105, 21);
			this.DTUTelTextBox2.TabIndex = 27;
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Location = new System.Drawing.Point(264, 45);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(41, 12);
			this.label26.TabIndex = 26;
			this.label26.Text = "号码2:";
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Location = new System.Drawing.Point(51, 17);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(353, 12);
			this.label27.TabIndex = 25;
			this.label27.Text = "当有告警时,会往以下6个手机号码发送短信,号码设置为0则不发送";
			// 
			// DTUTelTextBox1
			// 
			this.DTUTelTextBox1.Location = new System.Drawing.Point(104, 41);
			this.DTUTelTextBox1.Name = "DTUTelTextBox1";
			this.DTUTelTextBox1.Size = new System.Drawing.Size(105, 21);
			this.DTUTelTextBox1.TabIndex = 24;
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Location = new System.Drawing.Point(51, 45);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(41, 12);
			this.label28.TabIndex = 23;
			this.label28.Text = "号码1:";
			// 
			// tabPage5
			// 
			this.tabPage5.Controls.Add(this.Time3CheckBox);
			this.tabPage5.Controls.Add(this.Time2CheckBox);
			this.tabPage5.Controls.Add(this.Time1CheckBox);
			this.tabPage5.Controls.Add(this.label41);
			this.tabPage5.Controls.Add(this.label42);
			this.tabPage5.Controls.Add(this.label43);
			this.tabPage5.Controls.Add(this.Time3Minute);
			this.tabPage5.Controls.Add(this.label29);
			this.tabPage5.Controls.Add(this.Time3Hour);
			this.tabPage5.Controls.Add(this.label30);
			this.tabPage5.Controls.Add(this.Time2Minute);
			this.tabPage5.Controls.Add(this.label31);
			this.tabPage5.Controls.Add(this.Time2Hour);
			this.tabPage5.Controls.Add(this.label32);
			this.tabPage5.Controls.Add(this.Time1Minute);
			this.tabPage5.Controls.Add(this.label33);
			this.tabPage5.Controls.Add(this.label34);
			this.tabPage5.Controls.Add(this.Time1Hour);
			this.tabPage5.Controls.Add(this.label35);
			this.tabPage5.Location = new System.Drawing.Point(4, 21);
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage5.Size = new System.Drawing.Size(612, 267);
			this.tabPage5.TabIndex = 4;
			this.tabPage5.Text = "定时发送设置";
			this.tabPage5.UseVisualStyleBackColor = true;
			// 
			// Time3CheckBox
			// 
			this.Time3CheckBox.AutoSize = true;
			this.Time3CheckBox.Location = new System.Drawing.Point(266, 121);
			this.Time3CheckBox.Name = "Time3CheckBox";
			this.Time3CheckBox.Size = new System.Drawing.Size(72, 16);
			this.Time3CheckBox.TabIndex = 54;
			this.Time3CheckBox.Text = "是否开启";
			this.Time3CheckBox.UseVisualStyleBackColor = true;
			// 
			// Time2CheckBox
			// 
			this.Time2CheckBox.AutoSize = true;
			this.Time2CheckBox.Location = new System.Drawing.Point(266, 83);
			this.Time2CheckBox.Name = "Time2CheckBox";
			this.Time2CheckBox.Size = new System.Drawing.Size(72, 16);
			this.Time2CheckBox.TabIndex = 53;
			this.Time2CheckBox.Text = "是否开启";
			this.Time2CheckBox.UseVisualStyleBackColor = true;
			// 
			// Time1CheckBox
			// 
			this.Time1CheckBox.AutoSize = true;
			this.Time1CheckBox.Location = new System.Drawing.Point(266, 45);
			this.Time1CheckBox.Name = "Time1CheckBox";
			this.Time1CheckBox.Size = new System.Drawing.Size(72, 16);
			this.Time1CheckBox.TabIndex = 52;
			this.Time1CheckBox.Text = "是否开启";
			this.Time1CheckBox.UseVisualStyleBackColor = true;
			// 
			// label41
			// 
			this.label41.AutoSize = true;
			this.label41.Location = new System.Drawing.Point(227, 124);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(17, 12);
			this.label41.TabIndex = 51;
			this.label41.Text = "分";
			// 
			// label42
			// 
			this.label42.AutoSize = true;
			this.label42.Location = new System.Drawing.Point(227, 85);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(17, 12);
			this.label42.TabIndex = 50;
			this.label42.Text = "分";
			// 
			// label43
			// 
			this.label43.AutoSize = true;
			this.label43.Location = new System.Drawing.Point(227, 46);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(17, 12);
			this.label43.TabIndex = 49;
			this.label43.Text = "分";
			// 
			// Time3Minute
			// 
			this.Time3Minute.Location = new System.Drawing.Point(182, 119);
			this.Time3Minute.Name = "Time3Minute";
			this.Time3Minute.Size = new System.Drawing.Size(39, 21);
			this.Time3Minute.TabIndex = 48;
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.Location = new System.Drawing.Point(152, 123);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(17, 12);
			this.label29.TabIndex = 47;
			this.label29.Text = "时";
			// 
			// Time3Hour
			// 
			this.Time3Hour.Location = new System.Drawing.Point(109, 119);
			this.Time3Hour.Name = "Time3Hour";
			this.Time3Hour.Size = new System.Drawing.Size(37, 21);
			this.Time3Hour.TabIndex = 46;
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.Location = new System.Drawing.Point(56, 123);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(47, 12);
			this.label30.TabIndex = 45;
			this.label30.Text = "时间三:";
			// 
			// Time2Minute
			// 
			this.Time2Minute.Location = new System.Drawing.Point(182, 80);
			this.Time2Minute.Name = "Time2Minute";
			this.Time2Minute.Size = new System.Drawing.Size(39, 21);
			this.Time2Minute.TabIndex = 44;
			// 
			// label31
			// 
			this.label31.AutoSize = true;
			this.label31.Location = new System.Drawing.Point(152, 84);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(17, 12);
			this.label31.TabIndex = 43;
			this.label31.Text = "时";
			// 
			// Time2Hour
			// 
			this.Time2Hour.Location = new System.Drawing.Point(109, 80);
			this.Time2Hour.Name = "Time2Hour";
			this.Time2Hour.Size = new System.Drawing.Size(37, 21);
			this.Time2Hour.TabIndex = 42;
			// 
			// label32
			// 
			this.label32.AutoSize = true;
			this.label32.Location = new System.Drawing.Point(56, 84);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(47, 12);
			this.label32.TabIndex = 41;
			this.label32.Text = "时间二:";
			// 
			// Time1Minute
			// 
			this.Time1Minute.Location = new System.Drawing.Point(181, 41);
			this.Time1Minute.Name = "Time1Minute";
			this.Time1Minute.Size = new System.Drawing.Size(40, 21);
			this.Time1Minute.TabIndex = 40;
			// 
			// label33
			// 
			this.label33.AutoSize = true;
			this.label33.Location = new System.Drawing.Point(152, 45);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(17, 12);
			this.label33.TabIndex = 39;
			this.label33.Text = "时";
			// 
			// label34
			// 
			this.label34.AutoSize = true;
			this.label34.Location = new System.Drawing.Point(56, 17);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(269, 12);
			this.label34.TabIndex = 38;
			this.label34.Text = "复选框勾起时，软件会按填写的时间发送一次短信";
			// 
			// Time1Hour
			// 
			this.Time1Hour.Location = new System.Drawing.Point(109, 41);
			this.Time1Hour.Name = "Time1Hour";
			this.Time1Hour.Size = new System.Drawing.Size(37, 21);
			this.Time1Hour.TabIndex = 37;
			// 
			// label35
			// 
			this.label35.AutoSize = true;
			this.label35.Location = new System.Drawing.Point(56, 45);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(47, 12);
			this.label35.TabIndex = 36;
			this.label35.Text = "时间一:";
			// 
			// tabPage6
			// 
			this.tabPage6.Controls.Add(this.label54);
			this.tabPage6.Controls.Add(this.WetValue);
			this.tabPage6.Controls.Add(this.label53);
			this.tabPage6.Controls.Add(this.TempValue);
			this.tabPage6.Controls.Add(this.label52);
			this.tabPage6.Controls.Add(this.label46);
			this.tabPage6.Controls.Add(this.NoDataAddress);
			this.tabPage6.Controls.Add(this.label47);
			this.tabPage6.Controls.Add(this.label36);
			this.tabPage6.Controls.Add(this.TimeCheckBox);
			this.tabPage6.Controls.Add(this.AlarmCheckBox);
			this.tabPage6.Location = new System.Drawing.Point(4, 21);
			this.tabPage6.Name = "tabPage6";
			this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage6.Size = new System.Drawing.Size(612, 267);
			this.tabPage6.TabIndex = 5;
			this.tabPage6.Text = "业务开启设置";
			this.tabPage6.UseVisualStyleBackColor = true;
			// 
			// label54
			// 
			this.label54.AutoSize = true;
			this.label54.Location = new System.Drawing.Point(298, 156);
			this.label54.Name = "label54";
			this.label54.Size = new System.Drawing.Size(287, 12);
			this.label54.TabIndex = 35;
			this.label54.Text = "需要升高时输入正值，降低时输入负值，如1.5或-1.5";
			// 
			// WetValue
			// 
			this.WetValue.Location = new System.Drawing.Point(238, 152);
			this.WetValue.Name = "WetValue";
			this.WetValue.Size = new System.Drawing.Size(40, 21);
			this.WetValue.TabIndex = 34;
			// 
			// label53
			// 
			this.label53.AutoSize = true;
			this.label53.Location = new System.Drawing.Point(161, 156);
			this.label53.Name = "label53";
			this.label53.Size = new System.Drawing.Size(71, 12);
			this.label53.TabIndex = 33;
			this.label53.Text = "湿度校正值:";
			// 
			// TempValue
			// 
			this.TempValue.Location = new System.Drawing.Point(101, 152);
			this.TempValue.Name = "TempValue";
			this.TempValue.Size = new System.Drawing.Size(40, 21);
			this.TempValue.TabIndex = 32;
			// 
			// label52
			// 
			this.label52.AutoSize = true;
			this.label52.Location = new System.Drawing.Point(24, 156);
			this.label52.Name = "label52";
			this.label52.Size = new System.Drawing.Size(71, 12);
			this.label52.TabIndex = 31;
			this.label52.Text = "温度校正值:";
			// 
			// label46
			// 
			this.label46.AutoSize = true;
			this.label46.Location = new System.Drawing.Point(100, 127);
			this.label46.Name = "label46";
			this.label46.Size = new System.Drawing.Size(467, 12);
			this.label46.TabIndex = 30;
			this.label46.Text = "当数据1小时未更新，需要发送短信通知的设备地址编号，格式为“1,3”，为0时不发送";
			// 
			// NoDataAddress
			// 
			this.NoDataAddress.Location = new System.Drawing.Point(101, 103);
			this.NoDataAddress.Name = "NoDataAddress";
			this.NoDataAddress.Size = new System.Drawing.Size(470, 21);
			this.NoDataAddress.TabIndex = 29;
			// 
			// label47
			// 
			this.label47.AutoSize = true;
			this.label47.Location = new System.Drawing.Point(36, 107);
			this.label47.Name = "label47";
			this.label47.Size = new System.Drawing.Size(59, 12);
			this.label47.TabIndex = 28;
			this.label47.Text = "地址编号:";
			// 
			// label36
			// 
			this.label36.AutoSize = true;
			this.label36.Location = new System.Drawing.Point(71, 17);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(197, 12);
			this.label36.TabIndex = 3;
			this.label36.Text = "复选框勾起则表示软件将启动此业务";
			// 
			// TimeCheckBox
			// 
			this.TimeCheckBox.AutoSize = true;
			this.TimeCheckBox.Location = new System.Drawing.Point(71, 75);
			this.TimeCheckBox.Name = "TimeCheckBox";
			this.TimeCheckBox.Size = new System.Drawing.Size(144, 16);
			this.TimeCheckBox.TabIndex = 1;
			this.TimeCheckBox.Text = "定时发送短信业务开启";
			this.TimeCheckBox.UseVisualStyleBackColor = true;
			// 
			// AlarmCheckBox
			// 
			this.AlarmCheckBox.AutoSize = true;
			this.AlarmCheckBox.Location = new System.Drawing.Point(71, 44);
			this.AlarmCheckBox.Name = "AlarmCheckBox";
			this.AlarmCheckBox.Size = new System.Drawing.Size(144, 16);
			this.AlarmCheckBox.TabIndex = 0;
			this.AlarmCheckBox.Text = "告警发送短信业务开启";
			this.AlarmCheckBox.UseVisualStyleBackColor = true;
			// 
			// IniButton1
			// 
			this.IniButton1.Location = new System.Drawing.Point(404, 360);
			this.IniButton1.Name = "IniButton1";
			this.IniButton1.Size = new System.Drawing.Size(75, 23);
			this.IniButton1.TabIndex = 1;
			this.IniButton1.Text = "确定";
			this.IniButton1.UseVisualStyleBackColor = true;
			this.IniButton1.Click += new System.EventHandler(this.IniButton1_Click);
			// 
			// IniButton2
			// 
			this.IniButton2.Location = new System.Drawing.Point(518, 360);
			this.IniButton2.Name = "IniButton2";
			this.IniButton2.Size = new System.Drawing.Size(75, 23);
			this.IniButton2.TabIndex = 2;
			this.IniButton2.Text = "应用";
			this.IniButton2.UseVisualStyleBackColor = true;
			this.IniButton2.Click += new System.EventHandler(this.IniButton2_Click);
			// 
			// label37
			// 
			this.label37.AutoSize = true;
			this.label37.BackColor = System.Drawing.Color.WhiteSmoke;
			this.label37.Location = new System.Drawing.Point(56, 365);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(251, 12);
			this.label37.TabIndex = 3;
			this.label37.Text = "说明：INI文件配置成功后,软件重启才会生效.";
			// 
			// label61
			// 
			this.label61.AutoSize = true;
			this.label61.Location = new System.Drawing.Point(174, 214);
			this.label61.Name = "label61";
			this.label61.Size = new System.Drawing.Size(101, 12);
			this.label61.TabIndex = 42;
			this.label61.Text = "只支持3或4功能码";
			// 
			// DSACodeAid
			// 
			this.DSACodeAid.Location = new System.Drawing.Point(107, 209);
			this.DSACodeAid.Name = "DSACodeAid";
			this.DSACodeAid.Size = new System.Drawing.Size(61, 21);
			this.DSACodeAid.TabIndex = 41;
			// 
			// label62
			// 
			this.label62.AutoSize = true;
			this.label62.Location = new System.Drawing.Point(19, 213);
			this.label62.Name = "label62";
			this.label62.Size = new System.Drawing.Size(83, 12);
			this.label62.TabIndex = 40;
			this.label62.Text = "Modbus功能码:";
			// 
			// SMSConfig
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(644, 395);
			this.Controls.Add(this.label37);
			this.Controls.Add(this.IniButton2);
			this.Controls.Add(this.IniButton1);
			this.Controls.Add(this.iniTabControl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "SMSConfig";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "INI文件配置";
			this.Load += new System.EventHandler(this.SMSConfig_Load);
			this.iniTabControl.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.tabPage3.ResumeLayout(false);
			this.tabPage3.PerformLayout();
			this.tabPage4.ResumeLayout(false);
			this.tabPage4.PerformLayout();
			this.tabPage5.ResumeLayout(false);
			this.tabPage5.PerformLayout();
			this.tabPage6.ResumeLayout(false);
			this.tabPage6.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}

/*
 * Runs a WinForms monitor that polls serial slave devices with Modbus-style read-register requests
 * and sends SMS text messages through the modem library wrapped by `SMS`. A one-second timer
 * drives startup: about four ticks after Load it calls StartLoad, which reads ComConfig.ini into
 * fields and starts background loops that open the data port and poll each configured address.
 * Replies arrive on the port's DataReceived handler, which appends them to `REC_BUF` and
 * `DATA_LENTH`, while the polling loop waits on those fields plus the tick-driven `DATA_TIME`.
 * Other loops query the database through `Utls` and send alarm, stale-data and scheduled-data
 * messages to phone numbers taken from the returned rows. Worker threads pass log output and SMS
 * sends back to the UI thread through `Invoke`, and status flags such as `SRARTCOM`, `DSASRARTCOM`
 * and `CONNECTDB` decide which of these loops do any work.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using SMSSend.PubLibrary;
using System.Threading;
using System.IO.Ports;

namespace SMSSend
{
    public class SMSSendForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button SendButton;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox TelBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RichTextBox MsgRichTextBox;
        private System.Windows.Forms.RichTextBox InfoBox;
        private System.Windows.Forms.TextBox TelBox8;
        private System.Windows.Forms.TextBox TelBox7;
        private System.Windows.Forms.TextBox TelBox6;
        private System.Windows.Forms.TextBox TelBox5;
        private System.Windows.Forms.TextBox TelBox4;
        private System.Windows.Forms.TextBox TelBox3;
        private System.Windows.Forms.TextBox TelBox2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.RichTextBox LogTextBox;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripSplitButton tSSB1;
        private System.Windows.Forms.ToolStripStatusLabel tSSB2;
        private System.Windows.Forms.ToolStripStatusLabel tSSB3;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
        private System.Windows.Forms.ToolStripSplitButton tSSB4;
        private System.Windows.Forms.ToolStripStatusLabel tSSB5;
        private System.Windows.Forms.ToolStripStatusLabel tSSB6;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton iniButton;
        private System.Windows.Forms.ToolStripButton setButton;
        private System.Windows.Forms.ToolStripButton aboutButton;
        private System.Windows.Forms.ToolStripButton exitButton;
        private System.Windows.Forms.ToolStripSplitButton tSSB7;
        private System.Windows.Forms.NotifyIcon notifyIcon1;

        // 启动延时计数
        private int     UP_I            = 0;
        /// <summary>
        /// Becomes true on the tick that runs StartLoad, so timer1_Tick switches from counting
        /// startup seconds to polling SMS reports.
        /// </summary>
        private bool    STARTUP         = false;
        /// <summary>
        /// Set by StartCom after its first open attempt; together with ENDUP it lets timer1_Tick
        /// print the startup-finished banner once.
        /// </summary>
        private bool    OPENCOM         = false;
        /// <summary>
        /// Set after every DBConnectInfo run, whether or not the test succeeded; ISDBLOG below
        /// records whether the connection has already been logged as up.
        /// </summary>
        private bool    OPENDB          = false;
        private bool    ISDBLOG         = false;
        // Modem启动状态
        private int     SRARTCOM        = 0;
        // 采集数据串口启动状态
        private int     DSASRARTCOM     = 0;
        /// <summary>
        /// Holds whatever the last SMS.SMSSendMessage call in button2_Click returned, so with
        /// several numbers only the final recipient's result is kept.
        /// </summary>
        private uint    INDEX_NO        = 0;
        /// <summary>
        /// While true, each timer tick advances COUNTDOWN and shows it on the send button; at 6 the
        /// button is re-enabled, so manual sends are at least about six seconds apart.
        /// </summary>
        private bool    STARTSEND       = false;
        private int     COUNTDOWN       = 0;
        /// <summary>
        /// Updated only by DBConnectInfo; the DTU and MET loops stay idle while it is false.
        /// </summary>
        private bool    CONNECTDB       = false;
        /// <summary>
        /// These four flags are set by StartLoad or the options dialog, and each one lets its
        /// matching background loop do work.
        /// </summary>
        private bool    DBTHREAD        = false;
        private bool    DTUTHREAD       = false;
        private bool    METTHREAD       = false;
        private bool    LOSSTHREAD      = false;
        private bool    COMTHREAD       = false;
        /// <summary>
        /// Entry counters for the log and message panes; reaching 500 or 100 clears the pane and
        /// restarts the count.
        /// </summary>
        private int     LOG_NUMBER      = 0;
        private int     MSG_NUMBER      = 0;
        private int     DSAPARITYBIT    = 0;                        // 校验位
        private int     REGAID          = 0;                        // 寄存器起始地址
        private int     REGNUM          = 0;                        // 寄存器数量
        private int     TIME1CHECK      = 0;
        private int     TIME2CHECK      = 0;
        private int     TIME3CHECK      = 0;
        private int     ALARMCHECK      = 0;
        private int     TIMECHECK       = 0;
        private double  TEMPVALUE       = 0;
        private double  WETVALUE        = 0;
        /// <summary>
        /// Built in StartLoad by splitting ADDRESSID on commas, so "1,2,5" becomes three entries
        /// that DSASendData polls in order.
        /// </summary>
        private string[] ADDRESSID_SZ;
        /// <summary>
        /// Cooldown counters for the three daily send times; 0 means ready, and any other value is
        /// advanced on each METAlarmInfo call until it passes 5.
        /// </summary>
        private int     Time1Count      = 0;
        private int     Time2Count      = 0;
        private int     Time3Count      = 0;
        /// <summary>
        /// Written by port_DataReceived on the serial event thread and read by DSASendData's wait
        /// loop on the polling thread.
        /// </summary>
        private int     DATA_LENTH      = 0;                        // 接收数据长度
        /// <summary>
        /// Advanced once per timer tick while BOOL_SEND is true, so one unit is about one second of
        /// waiting for a reply.
        /// </summary>
        private int     DATA_TIME       = 0;                        // 接收等待时间
        /// <summary>
        /// True while DSASendData is running a poll cycle; it lets timer1_Tick advance DATA_TIME.
        /// </summary>
        private bool    BOOL_SEND       = false;
        /// <summary>
        /// Controls whether each request and reply frame is written to the log pane; Form1_Load
        /// turns it on and the options dialog can toggle it.
        /// </summary>
        public  bool    BOOL_SHOWLOG    = false;

        // 开始启动标志
        private bool ENDUP = true;
        // 用于给DT数据加锁 
        private Object thisLock = new Object();

        /*----------以下参数是配置文件读取数据----------*/
        private int     COMPORT         = 1;        //短信猫COM口
        /// <summary>
        /// Default values; StartLoad replaces every field from here to NODATAADDRESS with the
        /// values parsed from ComConfig.ini.
        /// </summary>
        private uint    BAUDRATE        = 115200;   //波特率
        private string  CSCA            = "card";
        private string  FORMTEXT        = "";
        private int     LINKMODEM       = 1;

        private string  HOSTNAME        = "127.0.0.1";
        private string  DATABASENAME    = "NORVAZO_AG";
        private string  USERNAME        = "sa";
        private string  USERPASSWORD    = "YOUR_PASSWORD";

        private string  DSACOMPORT 	    = "1";
        private int     DSABAUDRATE 	    = 9600;					    // 波特率
        private int     DSADATABIT 	    = 8;					    // 数据位
        private int     DSASTOPBIT 	    = 1;					    // 停止位
        private string  ADDRESSID 	    = "0";
        /// <summary>
        /// Read from the ini file in seconds, then multiplied by 1000 in StartLoad, so an ini value
        /// of 10 becomes a 10000 ms pause between poll cycles.
        /// </summary>
        private int     READTIME 		= 10;					    // 读取间隔时间
        private int     CODEAID 		= 3;					    // 功能码
        
        private string  TEL1            = "0";
        private string  TEL2            = "0";
        private string  TEL3            = "0";
        private string  TEL4            = "0";
        private string  TEL5            = "0";
        private string  TEL6            = "0";

        private int     TIME1HOUR       = 8;
        private int     TIME1MINUTE     = 30;

        private int     TIME2HOUR       = 14;
        private int     TIME2MINUTE     = 30;

        private int     TIME3HOUR       = 20;
        private int     TIME3MINUTE     = 30;

        /// <summary>
        /// Passed as is to Utls.GetDataTime when DataTimeInfo looks for devices whose data has not
        /// been updated.
        /// </summary>
        private string  NODATAADDRESS   = "0"; 
        /*----------以上参数是配置文件读取数据----------*/

        private string  DATA_PHONE1     = "0";
        private string  DATA_PHONE2     = "0";
        private string  DATA_PHONE3     = "0";

        /// <summary>
        /// Recipient fields that DTUSendMessage reads, and the DATA_PHONE fields above serve
        /// METSendMessage the same way. Callers fill them from a database row just before each
        /// Invoke. A value of "0" or an empty string means no recipient.
        /// </summary>
        private string  ALARM_PHONE1    = "0";
        private string  ALARM_PHONE2    = "0";
        private string  ALARM_PHONE3    = "0";
            
        /// <summary>
        /// The data-acquisition port; DSAShowSMSStartService sets it up and opens it, DSASendData
        /// writes requests to it, and port_DataReceived reads replies from it.
        /// </summary>
        SerialPort      comport         = new SerialPort();		    // 通讯串口
        /// <summary>
        /// Shared reply buffer; port_DataReceived copies bytes in at offset DATA_LENTH, and
        /// DSASendData clears it before each request and after each reply or timeout.
        /// </summary>
        private byte[]  REC_BUF         = new byte[1024];	        // 接收缓冲区
        
        /// <summary>
        /// 构造函数
        /// </summary>
        public SMSSendForm()
        {
            // The handler must be attached after the form exists, because port_DataReceived calls
            // this.Invoke to log errors. SerialPort raises DataReceived on a secondary thread, not
            // the UI thread.
            InitializeComponent();
            //委托设置串口的数据接收处理函数
            comport.DataReceived += new SerialDataReceivedEventHandler(port_DataReceived);
        }

        /// <summary>
        /// Releases the designer components container, which owns timer1 and notifyIcon1, before
        /// the base Form cleanup runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the events. The send and receive group boxes, the modem and
        /// database status items and the options and about buttons start hidden. Only the log pane,
        /// the sensor status item and the ini and exit buttons show by default. timer1 ticks every
        /// 1000 ms and drives startup, SMS polling and the reply timeout.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SMSSendForm));
            this.SendButton = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.TelBox8 = new System.Windows.Forms.TextBox();
            this.TelBox7 = new System.Windows.Forms.TextBox();
            this.TelBox6 = new System.Windows.Forms.TextBox();
            this.TelBox5 = new System.Windows.Forms.TextBox();
            this.TelBox4 = new System.Windows.Forms.TextBox();
            this.TelBox3 = new System.Windows.Forms.TextBox();
            this.TelBox2 = new System.Windows.Forms.TextBox();
            this.InfoBox = new System.Windows.Forms.RichTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.TelBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.MsgRichTextBox = new System.Windows.Forms.RichTextBox();
            this.LogTextBox = new System.Windows.Forms.RichTextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tSSB1 = new System.Windows.Forms.ToolStripSplitButton();
            this.tSSB2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tSSB3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tSSB4 = new System.Windows.Forms.ToolStripSplitButton();
            this.tSSB5 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tSSB6 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tSSB7 = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.iniButton = new System.Windows.Forms.ToolStripButton();
            this.setButton = new System.Windows.Forms.ToolStripButton();
            this.aboutButton = new System.Windows.Forms.ToolStripButton();
            this.exitButton = new System.Windows.Forms.ToolStripButton();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // SendButton
            // 
            this.SendButton.Location = new System.Drawing.Point(241, 199);
            this.SendButton.Name = "SendButton";
            this.SendButton.Size = new System.Drawing.Size(75, 23);
            this.SendButton.TabIndex = 2;
            this.SendButton.Text = "发送";
            this.SendButton.UseVisualStyleBackColor = true;
            this.SendButton.Click += new System.EventHandler(this.button2_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.TelBox8);
            this.groupBox1.Controls.Add(this.TelBox7);
            this.groupBox1.Controls.Add(this.TelBox6);
            this.groupBox1.Controls.Add(this.TelBox5);
            this.groupBox1.Controls.Add(this.TelBox4);
            this.groupBox1.Controls.Add(this.TelBox3);
            this.groupBox1.Controls.Add(this.TelBox2);
            this.groupBox1.Controls.Add(this.InfoBox);
            this.groupBox1.Controls.Add(this.SendButton);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.TelBox);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(12, 28);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(331, 226);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "发送信息区";
            this.groupBox1.Visible = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.label12.Location = new System.Drawing.Point(297, 108);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(17, 12);
            this.label12.TabIndex = 22;
            this.label12.Text = "8#";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.label11.Location = new System.Drawing.Point(176, 108);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(17, 12);
            this.label11.TabIndex = 21;
            this.label11.Text = "7#";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.label10.Location = new System.Drawing.Point(297, 79);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(17, 12);
            this.label10.TabIndex = 20;
            this.label10.Text = "6#";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.label9.Location = new System.Drawing.Point(176, 79);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(17, 12);
            this.label9.TabIndex = 19;
            this.label9.Text = "5#";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.label8.Location = new System.Drawing.Point(297, 50);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(17, 12);
            this.label8.TabIndex = 18;
            this.label8.Text = "4#";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.label7.Location = new System.Drawing.Point(176, 50);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(17, 12);
            this.label7.TabIndex = 17;
            this.label7.Text = "3#";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.label6.Location = new System.Drawing.Point(297, 24);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 12);
            this.label6.TabIndex = 16;
            this.label6.Text = "2#";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.label5.Location = new System.Drawing.Point(176, 24);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 12);
            this.label5.TabIndex = 15;
            this.label5.Text = "1#";
            // 
            // TelBox8
            // 
            this.TelBox8.Location = new System.Drawing.Point(208, 103);
            this.TelBox8.Name = "TelBox8";
            this.TelBox8.Size = new System.Drawing.Size(83, 21);
            this.TelBox8.TabIndex = 14;
            // 
            // TelBox7
            // 
            this.TelBox7.Location = new System.Drawing.Point(87, 103);
            this.TelBox7.Name = "TelBox7";
            this.TelBox7.Size = new System.Drawing.Size(83, 21);
            this.TelBox7.TabIndex = 13;
            // 
            // TelBox6
            // 
            this.TelBox6.Location = new System.Drawing.Point(208, 74);
            this.TelBox6.Name = "TelBox6";
            this.TelBox6.Size = new System.Drawing.Size(83, 21);
            this.TelBox6.TabIndex = 12;
            // 
            // TelBox5
            // 
            this.TelBox5.Location = new System.Drawing.Point(87, 74);
            this.TelBox5.Name = "TelBox5";
            this.TelBox5.Size = new System.Drawing.Size(83, 21);
            this.TelBox5.TabIndex = 11;
            // 
            // TelBox4
            // 
            this.TelBox4.Location = new System.Drawing.Point(208, 46);
            this.TelBox4.Name = "TelBox4";
            this.TelBox4.Size = new System.Drawing.Size(83, 21);
            this.TelBox4.TabIndex = 10;
            // 
            // TelBox3
            // 
            this.TelBox3.Location = new System.Drawing.Point(87, 46);
            this.TelBox3.Name = "TelBox3";
            this.TelBox3.Size = new System.Drawing.Size(83, 21);
            this.TelBox3.TabIndex = 9;
            // 
            // TelBox2
            // 
            this.TelBox2.Location = new System.Drawing.Point(208, 19);
            this.TelBox2.Name = "TelBox2";
            this.TelBox2.Size = new System.Drawing.Size(83, 21);
            this.TelBox2.TabIndex = 8;
            // 
            // InfoBox
            // 
            this.InfoBox.Location = new System.Drawing.Point(87, 132);
            this.InfoBox.Name = "InfoBox";
            this.InfoBox.Size = new System.Drawing.Size(229, 60);
            this.InfoBox.TabIndex = 7;
            this.InfoBox.Text = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 132);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "短信内容：";
            // 
            // TelBox
            // 
            this.TelBox.Location = new System.Drawing.Point(87, 19);
            this.TelBox.Name = "TelBox";
            this.TelBox.Size = new System.Drawing.Size(83, 21);
            this.TelBox.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "手机号码：";
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.MsgRichTextBox);
            this.groupBox2.Location = new System.Drawing.Point(363, 28);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(409, 226);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "接收信息区";
            this.groupBox2.Visible = false;
            // 
            // MsgRichTextBox
            // 
            this.MsgRichTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MsgRichTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.MsgRichTextBox.Location = new System.Drawing.Point(18, 19);
            this.MsgRichTextBox.Name = "MsgRichTextBox";
            this.MsgRichTextBox.ReadOnly = true;
            this.MsgRichTextBox.Size = new System.Drawing.Size(374, 203);
            this.MsgRichTextBox.TabIndex = 5;
            this.MsgRichTextBox.Text = "";
            // 
            // LogTextBox
            // 
            this.LogTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LogTextBox.Location = new System.Drawing.Point(6, 18);
            this.LogTextBox.Name = "LogTextBox";
            this.LogTextBox.ReadOnly = true;
            this.LogTextBox.Size = new System.Drawing.Size(748, 453);
            this.LogTextBox.TabIndex = 5;
            this.LogTextBox.Text = "";
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.LogTextBox);
            this.groupBox3.Location = new System.Drawing.Point(12, 28);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(760, 477);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "日志窗口";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSSB1,
            this.tSSB2,
            this.tSSB3,
            this.toolStripStatusLabel4,
            this.tSSB4,
            this.tSSB5,
            this.tSSB6,
            this.tSSB7});
            this.statusStrip1.Location = new System.Drawing.Point(0, 508);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(786, 22);
            this.statusStrip1.TabIndex = 6;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tSSB1
            // 
            this.tSSB1.Image = global::SMSSend.Properties.Resources.dtu2;
            this.tSSB1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSSB1.Name = "tSSB1";
            this.tSSB1.Size = new System.Drawing.Size(121, 20);
            this.tSSB1.Text = "COM口Modem状态";
            this.tSSB1.Visible = false;
            // 
            // tSSB2
            // 
            this.tSSB2.Name = "tSSB2";
            this.tSSB2.Size = new System.Drawing.Size(89, 17);
            this.tSSB2.Text = " 波特率:115200";
            this.tSSB2.Visible = false;
            // 
            // tSSB3
            // 
            this.tSSB3.Name = "tSSB3";
            this.tSSB3.Size = new System.Drawing.Size(83, 17);
            this.tSSB3.Text = "中心号码:card";
            this.tSSB3.Visible = false;
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            this.toolStripStatusLabel4.Size = new System.Drawing.Size(23, 17);
            this.toolStripStatusLabel4.Text = " | ";
            this.toolStripStatusLabel4.Visible = false;
            // 
            // tSSB4
            // 
            this.tSSB4.Image = global::SMSSend.Properties.Resources.db2;
            this.tSSB4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSSB4.Name = "tSSB4";
            this.tSSB4.Size = new System.Drawing.Size(121, 20);
            this.tSSB4.Text = "数据库连接状态";
            this.tSSB4.Visible = false;
            // 
            // tSSB5
            // 
            this.tSSB5.Name = "tSSB5";
            this.tSSB5.Size = new System.Drawing.Size(101, 17);
            this.tSSB5.Text = " 名称:NORVAZO_STEAM";
            this.tSSB5.Visible = false;
            // 
            // tSSB6
            // 
            this.tSSB6.Name = "tSSB6";
            this.tSSB6.Size = new System.Drawing.Size(83, 17);
            this.tSSB6.Text = " IP:127.0.0.1";
            this.tSSB6.Visible = false;
            // 
            // tSSB7
            // 
            this.tSSB7.Image = global::SMSSend.Properties.Resources.dtu2;
            this.tSSB7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSSB7.Name = "tSSB7";
            this.tSSB7.Size = new System.Drawing.Size(127, 20);
            this.tSSB7.Text = "COM口传感器状态";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.iniButton,
            this.setButton,
            this.aboutButton,
            this.exitButton});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(786, 25);
            this.toolStrip1.TabIndex = 7;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // iniButton
            // 
            this.iniButton.Image = global::SMSSend.Properties.Resources.ini;
            this.iniButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.iniButton.Name = "iniButton";
            this.iniButton.Size = new System.Drawing.Size(91, 22);
            this.iniButton.Text = "INI文件配置";
            this.iniButton.Click += new System.EventHandler(this.iniButton_Click);
            // 
            // setButton
            // 
            this.setButton.Image = global::SMSSend.Properties.Resources.set;
            this.setButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.setButton.Name = "setButton";
            this.setButton.Size = new System.Drawing.Size(97, 22);
            this.setButton.Text = "业务开启设置";
            this.setButton.Visible = false;
            this.setButton.Click += new System.EventHandler(this.setButton_Click);
            // 
            // aboutButton
            // 
            this.aboutButton.Image = global::SMSSend.Properties.Resources.about;
            this.aboutButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.aboutButton.Name = "aboutButton";
            this.aboutButton.Size = new System.Drawing.Size(49, 22);
            this.aboutButton.Text = "关于";
            this.aboutButton.Visible = false;
            this.aboutButton.Click += new System.EventHandler(this.aboutButton_Click);
            // 
            // exitButton
            // 
            this.exitButton.Image = global::SMSSend.Properties.Resources.exit;
            this.exitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.exitButton.Name = "exitButton";
            this.exitButton.Size = new System.Drawing.Size(49, 22);
            this.exitButton.Text = "退出";
            this.exitButton.Click += new System.EventHandler(this.exitButton_Click);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "示例采集软件";
            this.notifyIcon1.DoubleClick += new System.EventHandler(this.notifyIcon1_DoubleClick);
            // 
            // SMSSendForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(786, 530);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SMSSendForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sinlo之Modbus协议解析软件 V1.00";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.SizeChanged += new System.EventHandler(this.SMSSendForm_SizeChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SMSSendForm_FormClosing_1);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Only prepares the UI and enables timer1. The real startup runs later from timer1_Tick,
        /// and the send button stays disabled until the modem reports success.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            ShowLogTextBox("===========================软件启动开始:3秒后启动所有业务===========================");
            TelBox.Text = "";
            InfoBox.Text = "请输入短信内容！";
            SendButton.Enabled = false;
            timer1.Enabled = true;
            this.setButton.Enabled = false;
            BOOL_SHOWLOG = true;
        }

        /// <summary>
        /// Runs on the UI thread from timer1_Tick. It must finish reading the ini file before
        /// starting the two loops, because they read COMTHREAD, LOSSTHREAD, ADDRESSID_SZ and
        /// READTIME. int.Parse, uint.Parse and double.Parse throw FormatException on an empty or
        /// non-numeric value, which ends StartLoad before either thread is created.
        /// </summary>
        public void StartLoad()
        {
            ShowLogTextBox("1->正在读取int配置文件信息...");
            // The ini path is built from the executable's folder, while WriteLog writes under a
            // relative "log" folder.
            IniFile iniFile = new IniFile(Application.StartupPath + @"\ComConfig.ini");
            IniFile.strComPort      = iniFile.IniReadValue("COM", "ComPort");
            IniFile.strBaudRate     = iniFile.IniReadValue("COM", "BaudRate");
            IniFile.strCsCa         = iniFile.IniReadValue("COM", "CsCa");
            IniFile.strFormText     = iniFile.IniReadValue("COM", "FormText");
            IniFile.strLinkModem    = iniFile.IniReadValue("COM", "LinkModem");
         
            IniFile.strServer       = iniFile.IniReadValue("DB", "HostName");
            IniFile.strDatabase     = iniFile.IniReadValue("DB", "DataBaseName");
            IniFile.strUser         = iniFile.IniReadValue("DB", "UserName");
            IniFile.strPwd          = iniFile.IniReadValue("DB", "UserPassword");
         
            IniFile.strDSAComPort 	= iniFile.IniReadValue("DSA", "ComPort");
            IniFile.strDSABaudRate 	= iniFile.IniReadValue("DSA", "BaudRate");
            IniFile.strDSADataBit 	= iniFile.IniReadValue("DSA", "DataBit");
            IniFile.strDSAStopBit 	= iniFile.IniReadValue("DSA", "StopBit");
            IniFile.strDSAParityBit	= iniFile.IniReadValue("DSA", "ParityBit");
            IniFile.strAddressId 	= iniFile.IniReadValue("DSA", "AddressId");
            IniFile.strReadTime 	= iniFile.IniReadValue("DSA", "ReadTime");
            IniFile.strCodeAid 	    = iniFile.IniReadValue("DSA", "CodeAid");
            IniFile.strRegAid 	    = iniFile.IniReadValue("DSA", "RegAid");
            IniFile.strRegNum 	    = iniFile.IniReadValue("DSA", "RegNum");
         
            IniFile.strDTUTel1      = iniFile.IniReadValue("TEL", "Tel1");
            IniFile.strDTUTel2      = iniFile.IniReadValue("TEL", "Tel2");
            IniFile.strDTUTel3      = iniFile.IniReadValue("TEL", "Tel3");
            IniFile.strDTUTel4      = iniFile.IniReadValue("TEL", "Tel4");
            IniFile.strDTUTel5      = iniFile.IniReadValue("TEL", "Tel5");
            IniFile.strDTUTel6      = iniFile.IniReadValue("TEL", "Tel6");
         
            IniFile.strTime1Hour    = iniFile.IniReadValue("TIME", "Time1Hour");
            IniFile.strTime1Minute  = iniFile.IniReadValue("TIME", "Time1Minute");
            IniFile.strTime1Check   = iniFile.IniReadValue("TIME", "Time1Check");

            IniFile.strTime2Hour    = iniFile.IniReadValue("TIME", "Time2Hour");
            IniFile.strTime2Minute  = iniFile.IniReadValue("TIME", "Time2Minute");
            IniFile.strTime2Check   = iniFile.IniReadValue("TIME", "Time2Check");

            IniFile.strTime3Hour    = iniFile.IniReadValue("TIME", "Time3Hour");
            IniFile.strTime3Minute  = iniFile.IniReadValue("TIME", "Time3Minute");
            IniFile.strTime3Check   = iniFile.IniReadValue("TIME", "Time3Check");

            IniFile.strAlarmCheck   = iniFile.IniReadValue("OPTION", "AlarmCheck");
            IniFile.strTimeCheck    = iniFile.IniReadValue("OPTION", "TimeCheck");

            IniFile.strNoDataAddress= iniFile.IniReadValue("OPTION", "NoDataAddress");

            IniFile.strTempValue    = iniFile.IniReadValue("OPTION", "TempValue");
            IniFile.strWetValue     = iniFile.IniReadValue("OPTION", "WetValue");

            // The values are copied out of the static IniFile strings into instance fields, so a
            // later change in the config dialog takes effect only when StartLoad runs again.
            COMPORT             = int.Parse(IniFile.strComPort.ToString());
            BAUDRATE            = uint.Parse(IniFile.strBaudRate.ToString());
            CSCA                = IniFile.strCsCa;
            FORMTEXT            = IniFile.strFormText;
            LINKMODEM           = int.Parse(IniFile.strLinkModem.ToString());

            HOSTNAME            = IniFile.strServer.ToString();
            DATABASENAME        = IniFile.strDatabase.ToString();
            USERNAME            = IniFile.strUser.ToString();
            USERPASSWORD        = IniFile.strPwd.ToString();

            DSACOMPORT          = IniFile.strDSAComPort.ToString();
            DSABAUDRATE         = int.Parse(IniFile.strDSABaudRate.ToString());
            DSADATABIT          = int.Parse(IniFile.strDSADataBit.ToString());
            DSASTOPBIT          = int.Parse(IniFile.strDSAStopBit.ToString());
            DSAPARITYBIT        = int.Parse(IniFile.strDSAParityBit.ToString());
            ADDRESSID           = IniFile.strAddressId.ToString();
            READTIME            = int.Parse(IniFile.strReadTime.ToString());
            READTIME            = READTIME * 1000;
            CODEAID             = int.Parse(IniFile.strCodeAid.ToString());
            REGAID              = int.Parse(IniFile.strRegAid.ToString());
            REGNUM              = int.Parse(IniFile.strRegNum.ToString());
            
            TEL1                = IniFile.strDTUTel1.ToString();
            TEL2                = IniFile.strDTUTel2.ToString();
            TEL3                = IniFile.strDTUTel3.ToString();
            TEL4                = IniFile.strDTUTel4.ToString();
            TEL5                = IniFile.strDTUTel5.ToString();
            TEL6                = IniFile.strDTUTel6.ToString();
            
            TIME1HOUR           = int.Parse(IniFile.strTime1Hour.ToString());
            TIME1MINUTE         = int.Parse(IniFile.strTime1Minute.ToString());
            TIME1CHECK          = int.Parse(IniFile.strTime1Check.ToString());
            
            TIME2HOUR           = int.Parse(IniFile.strTime2Hour.ToString());
            TIME2MINUTE         = int.Parse(IniFile.strTime2Minute.ToString());
            TIME2CHECK          = int.Parse(IniFile.strTime2Check.ToString());
            
            TIME3HOUR           = int.Parse(IniFile.strTime3Hour.ToString());
            TIME3MINUTE         = int.Parse(IniFile.strTime3Minute.ToString());
            TIME3CHECK          = int.Parse(IniFile.strTime3Check.ToString());
            
            ALARMCHECK          = int.Parse(IniFile.strAlarmCheck.ToString());
            TIMECHECK           = int.Parse(IniFile.strTimeCheck.ToString());
            
            NODATAADDRESS       = IniFile.strNoDataAddress.ToString();
            
            TEMPVALUE           = double.Parse(IniFile.strTempValue.ToString());
            WETVALUE            = double.Parse(IniFile.strWetValue.ToString());
            ShowLogTextBox("1->读取int配置文件信息成功.");

            // DSA采集地址设置
            ADDRESSID_SZ = ADDRESSID.Split(',');

            // Prefixes the configured text to the designer title each time this runs.
            this.Text = FORMTEXT + " " + this.Text;
            this.notifyIcon1.Text = FORMTEXT;

            ShowLogTextBox("2->启动初始化采集数据串口线程...");
            //开开始init数据采集数据串口 线程
            if (!COMTHREAD)
            {
                // COMTHREAD serves both as this guard against a second thread and as the loop flag
                // StartComThread watches, so setting it here starts the first open attempt right
                // away.
                Thread initThread1 = new Thread(StartComThread);
                initThread1.IsBackground = true;
                initThread1.Start();
                COMTHREAD   = true;
                ShowLogTextBox("2->初始化采集数据串口线程启动成功.");
            }

            //启动真正的采集数据指令下发线程
            ShowLogTextBox("3->启动采集数据下发指令线程...");
            if (!LOSSTHREAD)
            {
                // A background thread does not keep the process alive after the form closes; this
                // loop polls the devices every READTIME milliseconds.
                Thread initThread6 = new Thread(LOSSAlarmThread);
                initThread6.IsBackground = true;
                initThread6.Start();
                LOSSTHREAD  = true;
                ShowLogTextBox("3->采集数据下发指令线程启动成功.");
            }

            // The options dialog becomes usable only now, after the fields its choices affect have
            // been loaded.
            this.setButton.Enabled = true;

            // Runs now and again on every timer tick, so the status bar follows later changes to
            // SRARTCOM, CONNECTDB and DSASRARTCOM.
            SetToolStripButton();
        }

        // 设置状态栏信息
        public void SetToolStripButton()
        {
            //修改状态栏连接Modem状态信息，连接Modem 0
            if (LINKMODEM == 1)
            {
                // With LINKMODEM 1 the first status item shows the modem port and result and the
                // next two show baud rate and center number. Any other value shows a fixed "no
                // modem" text and blanks those two. The database and sensor items are rebuilt
                // every call whatever LINKMODEM is.
                if (SRARTCOM == 1)
                {
                    this.tSSB1.Text = "COM" + COMPORT.ToString() + "口Modem成功";
                    this.tSSB1.Image = global::SMSSend.Properties.Resources.dtu1;
                }
                else
                {
                    this.tSSB1.Text = "COM" + COMPORT.ToString() + "口Modem失败";
                    this.tSSB1.Image = global::SMSSend.Properties.Resources.dtu2;
                }
                this.tSSB2.Text = " 波特率:" + BAUDRATE.ToString();
                this.tSSB3.Text = " 中心号码:" + CSCA;
            }
            else
            {
                this.tSSB1.Text = "不连接Modem";
                this.tSSB1.Image = global::SMSSend.Properties.Resources.dtu1;
                this.tSSB2.Text = "";
                this.tSSB3.Text = "";
            }

            // 数据库
            if (CONNECTDB)
            {
                this.tSSB4.Text = "数据库连接成功";
                this.tSSB4.Image = global::SMSSend.Properties.Resources.db1;
            }
            else
            {
                this.tSSB4.Text = "数据库连接失败";
                this.tSSB4.Image = global::SMSSend.Properties.Resources.db2;
            }
            this.tSSB5.Text = " 名称:" + DATABASENAME;
            this.tSSB6.Text = " IP:" + HOSTNAME;

            // 传感器
            if (DSASRARTCOM == 1)
            {
                this.tSSB7.Text = "COM" + DSACOMPORT + "口传感器成功";
                this.tSSB7.Image = global::SMSSend.Properties.Resources.dtu1;
            }
            else
            {
                this.tSSB7.Text = "COM" + DSACOMPORT + "口传感器失败";
                this.tSSB7.Image = global::SMSSend.Properties.Resources.dtu2;
            }
        }

        /// <summary>
        /// 串口数据采集线程函数
        /// </summary>
        private void StartComThread()
        {
            // Retries the data-port open every 180 seconds until it succeeds. After success
            // StartCom clears COMTHREAD, and the loop then only sleeps 20 ms at a time.
            while (true)
            {
                if (COMTHREAD)
                {
                    StartCom();
                    Thread.Sleep(180000);
                }
                Thread.Sleep(20);
            }
        }
        /// <summary>
        /// 开始采集串口数据函数
        /// </summary>
        public void StartCom()
        {
            // The port is opened through Invoke on the UI thread because DSAShowSMSStartService
            // can show a MessageBox. This worker thread blocks until the open attempt, and any
            // dialog, is finished.
            if (DSASRARTCOM != 1)
            {
                this.Invoke(new DSAComShowSMSStartService(DSAShowSMSStartService));
            }
            // A successful open stops further retries. OPENCOM is set after the first attempt
            // either way, so the startup banner does not wait for success.
            if (DSASRARTCOM == 1)
            {
                COMTHREAD = false;
            }
            OPENCOM = true;
        }
        public delegate void ComShowSMSStartService();
        public delegate void DSAComShowSMSStartService();
        /// <summary>
        /// 短信猫初始化函数
        /// </summary>
        private void ShowSMSStartService()
        {
            // Opens the modem with the configured port, baud rate and center number, passing two
            // stop bits and eight data bits. A result of 1 enables the send button and makes
            // timer1_Tick start polling reports. Any exception from the library call, such as a
            // missing DLL, is logged and shown in a dialog.
            try
            {
                SRARTCOM = SMS.SMSStartService(COMPORT, BAUDRATE, (int)StopBits.Two, 8, 0, 0, CSCA);
                if (SRARTCOM == 1)
                {
                    SendButton.Enabled = true;
                    this.Invoke(new LogShowMessageMsg(LogMessage), "6->打开串口初始化Modem成功.现在可以发送短信了.");
                }
                else
                {
                    SendButton.Enabled = false;
                    this.Invoke(new LogShowMessageMsg(LogMessage), "尝试重新打开串口、初始化Modem失败...");
                }
            }
            catch
            {
                WriteLog("初始化Modem串口出错，请检查同目录下是否存在SMSDLL.dll。");
                MessageBox.Show("初始化Modem串口出错，请检查同目录下是否存在SMSDLL.dll。");
            }
        }

        /// <summary>
        /// 串口采集数据初始化连接函数
        /// </summary>
        private void DSAShowSMSStartService()
        {
            // Runs on the UI thread through StartCom. The numeric ini codes are turned into enum
            // names by the two helpers and parsed with Enum.Parse. Open throws when the port is
            // missing or busy, so the catch branch is the usual failure path and leaves
            // DSASRARTCOM at 0 for the next retry.
            try
            {
                string szStopBit    = "One";
                szStopBit           = GetStopBitText(DSASTOPBIT);
                string szParityBit  = "None";
                szParityBit         = GetParityText(DSAPARITYBIT);

                comport.BaudRate    = DSABAUDRATE;
                comport.DataBits    = DSADATABIT;
                // Enum.Parse needs the names the helpers return to match StopBits and Parity
                // member names exactly.
                comport.StopBits    = (StopBits)System.Enum.Parse(typeof(StopBits), szStopBit);
                comport.Parity      = (Parity)System.Enum.Parse(typeof(Parity), szParityBit);
                comport.PortName    = "COM" + DSACOMPORT;
                comport.Open();
                if (comport.IsOpen)
                {
                    DSASRARTCOM = 1;
                    this.Invoke(new LogShowMessageMsg(LogMessage), "4->打开串口、初始化采集数据串口成功.");
                }
                else
                {
                    DSASRARTCOM = 0;
                    this.Invoke(new LogShowMessageMsg(LogMessage), "尝试重新打开串口、初始化采集数据串口失败...");
                }
            }
            catch
            {
                WriteLog("初始化采集数据串口出错，请检查COM口设置是否正确。");
                MessageBox.Show("初始化采集数据串口出错，请检查COM口设置是否正确。");
            }
        }

        /// <summary>
        /// 串口采集数据根据序号获取停止位参数
        /// </summary>
        /// <param name="nStopBit"></param>
        /// <returns></returns>
        private string GetStopBitText(int nStopBit)
        {
            // Maps 0–3 to StopBits names in enum order; any other code falls back to "One". For
            // example, an ini StopBit of 7 yields "One".
            string strStopBit = "One";
            if (nStopBit == 0)
            {
                strStopBit = "None";
            }
            else if (nStopBit == 1)
            {
                strStopBit = "One";
            }
            else if (nStopBit == 2)
            {
                strStopBit = "Two";
            }
            else if (nStopBit == 3)
            {
                strStopBit = "OnePointFive";
            }
            return strStopBit;
        }

        /// <summary>
        /// 串口采集数据根据序号获取校验参数
        /// </summary>
        /// <param name="nParity"></param>
        /// <returns></returns>
        private string GetParityText(int nParity)
        {
            // Maps 0–4 to Parity names in enum order (None, Odd, Even, Mark, Space); codes outside
            // that range fall back to "None".
            string strParityBit = "None";
            if (nParity == 0)
            {
                strParityBit = "None";
            }
            else if (nParity == 1)
            {
                strParityBit = "Odd";
            }
            else if (nParity == 2)
            {
                strParityBit = "Even";
            }
            else if (nParity == 3)
            {
                strParityBit = "Mark";
            }
            else if (nParity == 4)
            {
                strParityBit = "Space";
            }
            return strParityBit;
        }

        /// <summary>
        /// Accepts 11 characters, or 12 when the first is '0', and every byte must be an ASCII
        /// digit (48–57). A non-ASCII character encodes to bytes of 128 or more in UTF-8 and so
        /// fails the digit test. The length test counts characters, before encoding.
        /// </summary>
        private bool CheckCellPhoneNumber(string ANumber)
        {
            if ((ANumber.Length < 11) || (ANumber.Length > 12))
            {
                return false;
            }
            byte[] bNumber = System.Text.Encoding.UTF8.GetBytes(ANumber);
            if (((ANumber.Length == 12) && (bNumber[0] != 48)))
            {
                return false;
            }
            foreach (byte bNum in bNumber)
            {
                if ((bNum < 48) || (bNum > 57))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Sends the same InfoBox text to TelBox, which must not be empty, and to each of
        /// TelBox2–TelBox8 that holds any text. The numbers are not validated here. The button is
        /// disabled and STARTSEND set before sending, so the tick countdown re-enables it about six
        /// seconds later.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(TelBox.Text))
                {
                    MessageBox.Show("手机号码不能为空，至少填写1#手机号码！");
                    TelBox.Focus();
                    return;
                }
                else if (string.IsNullOrEmpty(InfoBox.Text))
                {
                    MessageBox.Show("短信内容不能为空！");
                    InfoBox.Focus();
                    return;
                }
                // Disabling happens before the sends, so even if a send throws, the countdown
                // still restores the button.
                SendButton.Enabled   = false;
                STARTSEND            = true;

                INDEX_NO = SMS.SMSSendMessage(InfoBox.Text, TelBox.Text);
                if (!string.IsNullOrEmpty(TelBox2.Text))
                {
                    INDEX_NO = SMS.SMSSendMessage(InfoBox.Text, TelBox2.Text);
                }
                if (!string.IsNullOrEmpty(TelBox3.Text))
                {
                    INDEX_NO = SMS.SMSSendMessage(InfoBox.Text, TelBox3.Text);
                }
                if (!string.IsNullOrEmpty(TelBox4.Text))
                {
                    INDEX_NO = SMS.SMSSendMessage(InfoBox.Text, TelBox4.Text);
                }
                if (!string.IsNullOrEmpty(TelBox5.Text))
                {
                    INDEX_NO = SMS.SMSSendMessage(InfoBox.Text, TelBox5.Text);
                }
                if (!string.IsNullOrEmpty(TelBox6.Text))
                {
                    INDEX_NO = SMS.SMSSendMessage(InfoBox.Text, TelBox6.Text);
                }
                
                if (!string.IsNullOrEmpty(TelBox7.Text))
                {
                    INDEX_NO = SMS.SMSSendMessage(InfoBox.Text, TelBox7.Text);
                }
                
                if (!string.IsNullOrEmpty(TelBox8.Text))
                {
                    INDEX_NO = SMS.SMSSendMessage(InfoBox.Text, TelBox8.Text);
                }
            }
            catch (Exception ex)
            {
                this.Invoke(new LogShowMessageMsg(LogMessage), ex.Message);
            }
        }

        /// <summary>
        /// Log日志函数
        /// </summary>
        public void setTextBox()
        {
            // Called once per timer tick while the modem is up. Each call takes at most one
            // delivery report and one incoming message from the library, so a backlog drains at
            // one of each per second. Byte fields are decoded with the system default code page.
            try
            {
                //状态報告
                String sMessage = "";
                SMS.SMSReportStruct mySMSReport = new SMS.SMSReportStruct();
                SMS.SMSMessageStruct mySMSMsg = new SMS.SMSMessageStruct();

                // A nonzero return means a report was available; the Success field then selects
                // the success or failure wording.
                if ((SMS.SMSReport(ref mySMSReport)) != 0)
                {
                    if (mySMSReport.Success != 0)
                    {
                        sMessage = "发往手机号码:" + Encoding.Default.GetString(mySMSReport.PhoneNo);
                        ShowLogTextBox(sMessage);
                        sMessage = "的短信发送成功,信息内容:" + Encoding.Default.GetString(mySMSReport.Msg);
                        ShowLogTextBox(sMessage);
                    }
                    else
                    {
                        sMessage = "发往手机号码:" + Encoding.Default.GetString(mySMSReport.PhoneNo);
                        ShowLogTextBox(sMessage);
                        sMessage = "的短信发送失败,信息内容:" + Encoding.Default.GetString(mySMSReport.Msg);
                        ShowLogTextBox(sMessage);
                    }
                }



                //短信接收
                if ((SMS.SMSGetNextMessage(ref mySMSMsg)) != 0)
                {
                    sMessage = "手机号码:" + Encoding.Default.GetString(mySMSMsg.PhoneNo);
                    ShowMsgRichTextBox(sMessage);
                    sMessage = "信息内容:" + Encoding.Default.GetString(mySMSMsg.Msg);
                    ShowMsgRichTextBox(sMessage);
                }
            }
            catch (Exception ex)
            {
                this.Invoke(new LogShowMessageMsg(LogMessage), ex.Message);
            }
        }

        /// <summary>
        /// Runs every second on the UI thread. The first four ticks only count: UP_I goes 0→1→2→3,
        /// and on the fourth tick UP_I ≥ 3 triggers StartLoad. After that each tick polls SMS when
        /// the modem is up. Every tick also handles the send-button countdown, the one-time banner,
        /// the status bar and the reply timeout for DSASendData.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (!STARTUP)
            {
                // 開始、3秒時間延遲
                if (UP_I >= 3)
                {
                    StartLoad();
                    STARTUP = true;
                }
                else
                {
                   UP_I += 1;
                }
            }
            else
            {
                // 短信服务启动成功	
                if (SRARTCOM == 1)
                {
                    setTextBox();
                }
            }
            
            // Example: after a manual send the button shows 1秒 to 5秒 over five ticks, and on the
            // sixth tick COUNTDOWN reaches 6 and resets.
            if (STARTSEND)
            {
                COUNTDOWN += 1;
                SendButton.Text = COUNTDOWN.ToString() + "秒";
                if (COUNTDOWN >= 6)
                {
                    SendButton.Text = "发送";
                    SendButton.Enabled = true;
                    STARTSEND = false;
                    COUNTDOWN = 0;
                }
            }
            
            // 服务启动完成
            if (OPENCOM && ENDUP)
            {
                ENDUP = false;
                ShowLogTextBox("===========================软件启动结束===========================");
            }

            SetToolStripButton();

            // 串口读取时间
            if (BOOL_SEND == true)
            {
                DATA_TIME += 1;
            }
            if (DATA_TIME > 100)
            {
                DATA_TIME = 0;
            }
        }

        /// <summary>
        /// Tests the database every 60 seconds while DBTHREAD is true, and otherwise checks the
        /// flag every 20 ms.
        /// </summary>
        private void DBConnectThread()
        {
            while (true)
            {
                if (DBTHREAD)
                {
                    DBConnectInfo();
                    Thread.Sleep(60000);
                }
                Thread.Sleep(20);
            }
        }
        /// <summary>
        /// 数据库操作函数
        /// </summary>
        private void DBConnectInfo()
        {
            // Tracks connection state. A failed test clears CONNECTDB and ISDBLOG, so the next
            // success is logged again. The first success after a failure also stores the poll
            // interval in seconds (READTIME 10000 ms → 10) through UpdateA_CollTime. Later
            // successes only keep CONNECTDB true.
            Utls myUtility = new Utls();
            if (!myUtility.TestDB())
            {
                this.Invoke(new LogShowMessageMsg(LogMessage), "尝试重新连接数据库失败-请检查ini文件配置是否正确或者网络连接是否正常...");
                CONNECTDB = false;
                ISDBLOG = false;
            }
            else
            {
                if (!ISDBLOG)
                {
                    this.Invoke(new LogShowMessageMsg(LogMessage), "2->连接数据库成功.");
                    ISDBLOG = true;
                    int nReadTime 	= 0;
					nReadTime 		= READTIME / 1000;
        	        myUtility.UpdateA_CollTime(nReadTime);
                }
                CONNECTDB = true;
            }
            OPENDB = true;
        }

        public delegate void LogShowMessageMsg(string msg);
        /// <summary>
        /// Target for Invoke from worker threads, so ShowLogTextBox always touches LogTextBox on
        /// the UI thread.
        /// </summary>
        private void LogMessage(string msg)
        {
            ShowLogTextBox(msg);
        }

        /// <summary>
        /// Clears the pane on the 500th entry, which keeps at most 499 lines before a wipe; every
        /// message also goes to the daily log file. The lock covers both the pane and the file
        /// write.
        /// </summary>
        private void ShowLogTextBox(string msg)
        {
            lock (thisLock)
            {
                LOG_NUMBER += 1;
                if (LOG_NUMBER >= 500)
                {
                    LOG_NUMBER = 0;
                    LogTextBox.Clear();
                }
                string dt = DateTime.Now.ToString();
                LogTextBox.AppendText("[" + dt + "] [" + msg + "]");
                LogTextBox.AppendText("\n");
                WriteLog(msg);
            }
        }

        /// <summary>
        /// Same pattern as the log pane but with a 100-entry limit and no lock; it is called only
        /// from setTextBox on the UI thread.
        /// </summary>
        private void ShowMsgRichTextBox(string msg)
        {
            MSG_NUMBER += 1;
            if (MSG_NUMBER >= 100)
            {
                MSG_NUMBER = 0;
                MsgRichTextBox.Clear();
            }
            string dt = DateTime.Now.ToString();
            MsgRichTextBox.AppendText(dt + " " + msg);
            MsgRichTextBox.AppendText("\r");
            WriteLog(msg);       
        }
        
        /// <summary>
        /// Appends a timestamped line to log/yyyy-MM/yyyy-MM-dd log.txt relative to the process
        /// working directory, creating the folders on demand. It is static and swallows every
        /// exception, so a logging failure never reaches the caller.
        /// </summary>
        protected static void WriteLog(string message)
        {
            try
            {
                String sDir = "";
                sDir += DateTime.Now.ToString("yyyy-MM");
                sDir += System.IO.Path.DirectorySeparatorChar;
                if (!System.IO.Directory.Exists("log"))
                {
                    System.IO.Directory.CreateDirectory("log");
                }
                sDir = "log" + System.IO.Path.DirectorySeparatorChar + sDir;
                if (!System.IO.Directory.Exists(sDir))
                {
                    System.IO.Directory.CreateDirectory(sDir);
                }

                // AppendText and CreateText both open the file for appending text; the writer is
                // closed after one line, so each message reopens the file.
                System.IO.StreamWriter sw = null;
                String sFileName = DateTime.Today.ToString("yyyy-MM-dd") + " log.txt";
                sFileName = sDir + sFileName;
                if (System.IO.File.Exists(sFileName))
                {
                    sw = System.IO.File.AppendText(sFileName);
                }
                else
                {
                    sw = System.IO.File.CreateText(sFileName);
                }
                sw.WriteLine("[" + DateTime.Now.ToString() + "]:" + message);
                sw.Close();
            }
            catch{}
        }

        /// <summary>
        /// Every 300 seconds, while alarm sending is enabled and the database is up, it first
        /// reports stale devices and then value alarms. The per-row 5-second sleeps inside both
        /// calls add to the cycle time.
        /// </summary>
        private void DTUAlarmThread()
        {
            while (true)
            {
                if (DTUTHREAD && CONNECTDB)
                {
                    DataTimeInfo();
                    DTUAlarmInfo();
                    Thread.Sleep(300000);
                }
                Thread.Sleep(20);
            }
        }
        /// <summary>
        /// 后台操作数据库告警查询温湿度数据超过一个小时未更新函数
        /// </summary>
        private void DataTimeInfo()
        {
            // Needs the modem up. For every row returned for stale devices it increments
            // Send_Number, writes that count and the current time back, and sends the text to that
            // row's alarm phones. With more than 50 rows no per-row SMS is sent; one summary SMS
            // follows instead. Each row still waits 5 seconds, so 60 rows take about 300 seconds
            // before the summary.
            if (SRARTCOM != 1)
            {
                return;
            }
            try
            {
                Utls myUtility = new Utls();
                DataTable dt = new DataTable();
                dt = myUtility.GetDataTime(NODATAADDRESS);
                DataRow[] rows = dt.Select();
                string strMsg       = "";
                int nSendNumber     = 0;
                int nAddress_Id     = 0;
                string strSql       = "";
                if (rows.Length > 0)
                {
                    foreach (DataRow dr in rows)
                    {
                        nSendNumber 	= int.Parse(dr["Send_Number"].ToString()) + 1;
                        nAddress_Id 	= int.Parse(dr["Address_Id"].ToString());
                        strSql 			= System.DateTime.Now.ToString();
                        // The row's phones must be stored in the shared fields before the Invoke,
                        // because DTUSendMessage reads them rather than taking them as arguments.
                        ALARM_PHONE1 	= dr["Alarm_Phone1"].ToString();
                        ALARM_PHONE2 	= dr["Alarm_Phone2"].ToString();
                        ALARM_PHONE3 	= dr["Alarm_Phone3"].ToString();
                        strMsg 			= "编号(" + dr["Address_Id"].ToString() + ")," + dr["House_Name"].ToString() + "已超过1小时数据未更新,请检查设备或网络是否正常.";
                        myUtility.UpdateDataTimeSend(nAddress_Id, nSendNumber, strSql);
                        // 大于50短信只发一条，更加节省费用
                        if (rows.Length < 51)
                        {
                            this.Invoke(new DTUShowMessageMsg(DTUSendMessage), strMsg);
                        }
                        Thread.Sleep(5000);
                    }
                    // The summary goes to the phone fields left over from the last row processed.
                    if (rows.Length > 50)
                    {
                        strMsg = "当前共有" + rows.Length.ToString() + "个大棚数据超过1小时未更新,请检查设备或网络是否正常.";
                        this.Invoke(new DTUShowMessageMsg(DTUSendMessage), strMsg);
                    }
                }
            }
            catch (Exception ex)
            {
                this.Invoke(new LogShowMessageMsg(LogMessage), ex.Message);
            }
        }

        /// <summary>
        /// 后台操作数据库告警查询温湿度数据报警函数
        /// </summary>
        private void DTUAlarmInfo()
        {
            // Needs both the modem and the data port up. Alarm_Prop 0, 1 and any other value map
            // to temperature, humidity and light, and Alarm_Type 0 or anything else maps to high
            // or low alarm. The update, the 5-second pacing and the 50-row summary rule work as in
            // DataTimeInfo, except that the update also passes Alarm_Prop.
            if ((SRARTCOM != 1) || (DSASRARTCOM != 1))
            {
                return;
            }
            try
            {
                Utls myUtility = new Utls();
                DataTable dt = new DataTable();
                dt = myUtility.GetDtuAlarm();
                DataRow[] rows = dt.Select();
                
                string strMsg       = "";
                int nSendNumber     = 0;
                int nAddress_Id     = 0;
                string strSql       = "";
                int nAlarm_Prop     = 0;
                int nAlarm_Type     = 0;
                string szAlarm_Prop = "";
                string szAlarm_Type = "";
                if (rows.Length > 0)
                {
                    foreach (DataRow dr in rows)
                    {
                        nSendNumber     = int.Parse(dr["Send_Number"].ToString()) + 1;
                        nAddress_Id     = int.Parse(dr["Address_Id"].ToString());
                        strSql          = System.DateTime.Now.ToString();
                        nAlarm_Prop     = int.Parse(dr["Alarm_Prop"].ToString());
                        nAlarm_Type     = int.Parse(dr["Alarm_Type"].ToString());
                        if (nAlarm_Prop == 0)
                        {
                            szAlarm_Prop = "温度";
                        }
                        else if(nAlarm_Prop == 1)
                        {
                            szAlarm_Prop = "湿度";
                        }
                        else
                        {
                            szAlarm_Prop = "光照";
                        }
                        if (nAlarm_Type == 0)
                        {
                            szAlarm_Type = "高报警";
                        }
                        else
                        {
                            szAlarm_Type = "低报警";
                        }
                        ALARM_PHONE1 	= dr["Alarm_Phone1"].ToString();
                        ALARM_PHONE2 	= dr["Alarm_Phone2"].ToString();
                        ALARM_PHONE3 	= dr["Alarm_Phone3"].ToString();
                        strMsg          = "编号(" + dr["Address_Id"].ToString() + ")," + dr["House_Name"].ToString() + "(" + szAlarm_Prop + ")" + szAlarm_Type + ",值(" + dr["Alarm_Value"].ToString() + ")";
                        myUtility.UpdateDtuAlarmSend(nAddress_Id, nSendNumber, strSql, nAlarm_Prop);
                        // 大于50短信只发一条，更加节省费用
                        if (rows.Length < 51)
                        {
                            this.Invoke(new DTUShowMessageMsg(DTUSendMessage), strMsg);
                        }
                        Thread.Sleep(5000);
                    }
                    if (rows.Length > 50)
                    {
                        strMsg = "当前共有" + rows.Length.ToString() + "条告警信息,由于告警信息太多,只发此一条短信提醒!";
                        this.Invoke(new DTUShowMessageMsg(DTUSendMessage), strMsg);
                    } 
                }
            }
            catch (Exception ex)
            {
                this.Invoke(new LogShowMessageMsg(LogMessage), ex.Message);
            }
        }

        /// <summary>
        /// 发送短信信息
        /// </summary>
        /// <param name="msg"></param>
        public delegate void DTUShowMessageMsg(string msg);
        /// <summary>
        /// Runs on the UI thread through Invoke and sends the same text to each of the three alarm
        /// phones that is neither "0" nor empty. A library exception stops the remaining sends for
        /// this message and is logged.
        /// </summary>
        private void DTUSendMessage(string msg)
        {
            try
            {
                if (ALARM_PHONE1 != "0" && ALARM_PHONE1 != "")
                {
                    SMS.SMSSendMessage(msg, ALARM_PHONE1);
                }
                if (ALARM_PHONE2 != "0" && ALARM_PHONE2 != "")
                {
                    SMS.SMSSendMessage(msg, ALARM_PHONE2);
                }
                if (ALARM_PHONE3 != "0" && ALARM_PHONE3 != "")
                {
                    SMS.SMSSendMessage(msg, ALARM_PHONE3);
                }
            }
            catch (Exception ex)
            {
                this.Invoke(new LogShowMessageMsg(LogMessage), ex.Message);
            }
        }

        /// <summary>
        /// 后台数据定时发送短信线程函数
        /// </summary>
        private void METAlarmThread()
        {
            // Checks the schedule every 30 seconds while scheduled sending is enabled and the
            // database is up.
            while (true)
            {
                if (METTHREAD && CONNECTDB)
                {
                    METAlarmInfo();
                    Thread.Sleep(30000);
                }
                Thread.Sleep(20);
            }
        }
        /// <summary>
        /// A send time fires when its check flag is 1 and the current hour and minute match. Its
        /// counter then becomes 1 and advances on each later call until it passes 5. Example: a
        /// match at 08:30 blocks that slot for five calls, about 150 seconds, by which time the
        /// minute is over. Without this, the 30-second loop could match the same minute twice.
        /// </summary>
        private void METAlarmInfo()
        {
            if ((SRARTCOM != 1) || (DSASRARTCOM != 1))
            {
                return;
            }

            // The counters advance before the time test, and only when the modem and port gates
            // above pass.
            if (Time1Count != 0)
            {
                Time1Count += 1;
                if (Time1Count > 5)
                {
                    Time1Count = 0;
                }
            }
            if (Time2Count != 0)
            {
                Time2Count += 1;
                if (Time2Count > 5)
                {
                    Time2Count = 0;
                }
            }
            if (Time3Count != 0)
            {
                Time3Count += 1;
                if (Time3Count > 5)
                {
                    Time3Count = 0;
                }
            }

            bool bSendState             = false;
            System.DateTime mCurDate    = new DateTime();
            mCurDate    = System.DateTime.Now;
            if (Time1Count == 0 && TIME1CHECK == 1 && (TIME1HOUR == mCurDate.Hour) && (TIME1MINUTE == mCurDate.Minute))
            {
                bSendState          = true;
                Time1Count          = 1;
            }
            if (Time2Count == 0 && TIME2CHECK == 1 && (TIME2HOUR == mCurDate.Hour) && (TIME2MINUTE == mCurDate.Minute))
            {
                bSendState          = true;
                Time2Count          = 1;
            }
            if (Time3Count == 0 && TIME3CHECK == 1 && (TIME3HOUR == mCurDate.Hour) && (TIME3MINUTE == mCurDate.Minute))
            {
                bSendState          = true;
                Time3Count          = 1;
            }
            // Several slots matching in the same call still produce just one round of sends.
            if (!bSendState)
            {
                return;
            }
            try
            {
                Utls myUtility = new Utls();
                DataTable dt = new DataTable();
                dt = myUtility.GetBm();
                DataRow[] rows = dt.Select();
                int nBm_id = 0;
                if (rows.Length > 0)
                {
                    // Each department row loads its three data phones into shared fields before
                    // SearchGreenhouseData sends, so every department's readings go to its own
                    // recipients.
                    foreach (DataRow dr in rows)
                    {
                        nBm_id = int.Parse(dr["Bm_id"].ToString());
                        DATA_PHONE1 = dr["Data_Phone1"].ToString();
                        DATA_PHONE2 = dr["Data_Phone2"].ToString();
                        DATA_PHONE3 = dr["Data_Phone3"].ToString();
                        SearchGreenhouseData(nBm_id);
                        Thread.Sleep(5000);
                    }
                }
            }
            catch (Exception ex)
            {
                this.Invoke(new LogShowMessageMsg(LogMessage), ex.Message);
            }
        }

        /// <summary>
        /// 后台查询数据库大棚数据函数
        /// </summary>
        /// <param name="nBm_id"></param>
        private void SearchGreenhouseData(int nBm_id)
        {
            // Joins readings into bracketed entries and sends them in batches. With fewer than 5
            // rows all of them go in one message once the last row is added. With 5 or more, every
            // 4 rows form a message followed by a 5-second pause, and any remainder is sent after
            // the loop. Example: 10 rows go out as messages of 4, 4 and 2.
            try
            {
                Utls myUtility = new Utls();
                DataTable dt = new DataTable();
                dt = myUtility.GetMetAlarm(nBm_id);
                DataRow[] rows = dt.Select();
                string strMsg = "";
                int nCountMsg = 0;
                if (rows.Length > 0)
                {
                    foreach (DataRow dr in rows)
                    {
                        strMsg = strMsg + "[" + dr["Address_Id"].ToString() + "棚" + dr["Temp_ValueD"].ToString() + "℃" + dr["nDay"].ToString() + "日" + dr["nHour"].ToString() + ":" + dr["nMinute"].ToString() + "]";
                        nCountMsg += 1;
                        if (rows.Length < 5)
                        {
                            if (nCountMsg == rows.Length)
                            {
                                this.Invoke(new METShowMessageMsg(METSendMessage), strMsg);
                                nCountMsg   = 0;
                                strMsg      = "";
                            }
                        }   
                        else
                        {
                            if (nCountMsg == 4)
                            {
                                this.Invoke(new METShowMessageMsg(METSendMessage), strMsg);
                                nCountMsg   = 0;
                                strMsg      = "";
                                Thread.Sleep(5000);
                            }
                        }
                    }
                    // In the under-5 case the count was already reset when the last row was sent,
                    // so this sends only a remainder from the 4-row batching.
                    if (nCountMsg != 0)
                    {
                        this.Invoke(new METShowMessageMsg(METSendMessage), strMsg);
                        nCountMsg   = 0;
                        strMsg      = "";
                    }
                }
            }
            catch (Exception ex)
            {
                this.Invoke(new LogShowMessageMsg(LogMessage), ex.Message);
            }
        }

        /// <summary>
        /// 发送短信信息
        /// </summary>
        /// <param name="msg"></param>
        public delegate void METShowMessageMsg(string msg);
        /// <summary>
        /// Same as DTUSendMessage, but it reads the DATA_PHONE fields set by METAlarmInfo for the
        /// current department.
        /// </summary>
        private void METSendMessage(string msg)
        {
            try
            {
                if (DATA_PHONE1 != "0" && DATA_PHONE1 != "")
                {
                    SMS.SMSSendMessage(msg, DATA_PHONE1);
                }
                if (DATA_PHONE2 != "0" && DATA_PHONE2 != "")
                {
                    SMS.SMSSendMessage(msg, DATA_PHONE2);
                }
                if (DATA_PHONE3 != "0" && DATA_PHONE3 != "")
                {
                    SMS.SMSSendMessage(msg, DATA_PHONE3);
                }
            }
            catch (Exception ex)
            {
                this.Invoke(new LogShowMessageMsg(LogMessage), ex.Message);
            }
        }

        /// <summary>
        /// 串口采集数据线程函数
        /// </summary>
        private void LOSSAlarmThread()
        {
            // Runs one poll cycle over every address, then waits READTIME milliseconds, so the
            // full period is the cycle time plus the configured interval.
            while (true)
            {
                if (LOSSTHREAD)
                {
                    DSASendData();
                    Thread.Sleep(READTIME);
                }
                Thread.Sleep(20);
            }
        }
        
        /// <summary>
        /// 串口采集数据函数
        /// </summary>
        private void DSASendData()
        {
			// Both checks return before BOOL_SEND is set, so no reply timeout runs while the port
			// is closed or AddressId is "0".
			if (DSASRARTCOM != 1)
			{
				return;
			}
			if (ADDRESSID == "0")
			{
				return;
			}

			try
			{
			    Utls myUtility = new Utls();
				byte[] SendBuff = new byte[8];

		        string  szDSATemp = "";
		        string  szDSADATA = "";
                string  hex       = "";
                string  DSAHEX    = "";
                string  strhex    = "";
                int	    Int_Id    = 0;
                int	    Int_Len   = 0;
                int     DSATemp   = 0;
                int     DATALen   = 3;

                bool    bErr      = false;
                int     nWLL_1    = 0;
                int     nWLL_2    = 0;
                int     nWLL_3    = 0;
                int     TempID    = 0;

                // Builds and sends one 8-byte read request per address, waits for its reply, then
                // pauses 3 seconds before the next address. An exception at any address ends the
                // whole cycle; the catch logs it and BOOL_SEND is then cleared.
                for (int i = 0; i < ADDRESSID_SZ.Length; i++)
                {
                    hex = ""; DATALen = 3;
                    TempID = int.Parse(ADDRESSID_SZ[i].ToString());
                    // Only the low byte of the address is sent, so an address of 257 goes out as
                    // 1.
                    SendBuff[0] = (byte)(TempID);	        //站点编号
                    SendBuff[1] = (byte)(CODEAID);	        //功能码 3
                    SendBuff[2] = (byte)(REGAID >> 8);	    //寄存器起始地址 先放高位
                    SendBuff[3] = (byte)(REGAID);	        //寄存器起始地址 后放低位
                    SendBuff[4] = (byte)(REGNUM >> 8);	    //读取寄存器数量 先放高位 
                    SendBuff[5] = (byte)(REGNUM); 	        //读取寄存器数量 后放低位
                    // CRC16_C is run twice over the first 6 bytes: once for the low byte, placed
                    // first, and once for the high byte.
                    SendBuff[6] = CRC16_C(SendBuff, 6, 1);	//CRC16校验 先放低位
                    SendBuff[7] = CRC16_C(SendBuff, 6, 0);	//CRC16校验 后放高位

				    // Expected reply length: address, function code, byte count, 2 bytes per
				    // register and 2 CRC bytes. For REGNUM 2 this is 9, with the CRC at indexes 7
				    // and 8 computed over the first 7 bytes.
				    Int_Len = REGNUM * 2 + 5;
				    nWLL_1  = Int_Len - 2;
				    nWLL_2  = Int_Len - 1;
				    nWLL_3  = Int_Len - 2;

					// The buffer and counters are reset before the write, so reply bytes are not
					// mixed with leftovers from the previous address.
					bErr = false;
					BOOL_SEND 		= true;
					DATA_LENTH 		= 0;
					DATA_TIME 		= 0;
			        Array.Clear(REC_BUF, 0, 1024);
                    comport.Write(SendBuff, 0, SendBuff.Length);
				
					if (BOOL_SHOWLOG)
					{
						this.Invoke(new LogShowMessageMsg(LogMessage), "下发->地址:" + TempID.ToString()  + " 十六进制指令:" + System.BitConverter.ToString(SendBuff).Replace("-", " "));
					}
			        // Checks repeatedly, without sleeping, until enough bytes have arrived or
			        // DATA_TIME passes 6 ticks. A full-length reply with a wrong address, function
			        // code or CRC is discarded without a log entry.
			        do
			        {
				        if (DATA_LENTH >= Int_Len)
				        {
					        if ((REC_BUF[0] == SendBuff[0])
					        && (REC_BUF[1] == SendBuff[1])
					        && (REC_BUF[nWLL_1] == CRC16_C(REC_BUF, nWLL_3, 1))
					        && (REC_BUF[nWLL_2] == CRC16_C(REC_BUF, nWLL_3, 0)))
					        {
						        bErr = true;
                                // Formatting a byte as hex and parsing it back gives the same
                                // value, so Int_Id and DSATemp equal REC_BUF[0] and REC_BUF[2].
                                szDSATemp = REC_BUF[0].ToString("X2");
                                szDSADATA = REC_BUF[2].ToString("X2");
                                //站台
                                Int_Id = Convert.ToInt32(szDSATemp, 16);
                                //数据长度
                                DSATemp = Convert.ToInt32(szDSADATA, 16);
						        // Registers are read big-endian from index 3 in 2-byte steps; for
						        // example bytes 0x01 0x2C give "012C", which is 300.
						        for (int j = 1; j <= REGNUM; j++)
						        {
					                int Val = 0;
							        strhex 	= REC_BUF[DATALen].ToString("X2") + REC_BUF[DATALen + 1].ToString("X2");
							        Val 	= Convert.ToInt32(strhex, 16);
							        hex = hex + "," + "第" + j.ToString() + "个:" + Val.ToString();
							        DATALen += 2;
						        }
						        if (BOOL_SHOWLOG)
						        {
                                    DSAHEX = System.BitConverter.ToString(REC_BUF).Replace("-", " ");
                                    // Each byte takes 3 characters ("XX ") in the joined dump, so
                                    // the first Int_Len*3−1 characters hold exactly the reply
                                    // without the trailing space; 9 bytes give 26 characters.
                                    DSAHEX = DSAHEX.Substring(0, (Int_Len * 3 - 1));
							        this.Invoke(new LogShowMessageMsg(LogMessage), "收到->地址:" + Int_Id.ToString() + " 十六进制指令:" + DSAHEX);
							        this.Invoke(new LogShowMessageMsg(LogMessage), new object[] {"数据长度为:" + DSATemp.ToString() + ",寄存器数量:" + REGNUM.ToString() + ",十进制值为" + hex});
						        }
					        }
					        DATA_LENTH 	    = 0;					
					        DATA_TIME 	    = 0;
			                Array.Clear(REC_BUF, 0, 1024);
                            break;
				        }
				        if (DATA_TIME > 6)
				        {
                            DATA_LENTH 	    = 0;					
					        DATA_TIME 	    = 0;
			                Array.Clear(REC_BUF, 0, 1024);
                            break;
				        }
			        }
			        while (true);
                    System.Threading.Thread.Sleep(3000);
                }
			}
			catch (Exception ex)
			{
				this.Invoke(new LogShowMessageMsg(LogMessage), ex.Message);
			}
			// Clearing BOOL_SEND after the cycle stops timer1_Tick from advancing DATA_TIME
			// between cycles.
			BOOL_SEND = false;
        }

        /// <summary>
        /// Reads all bytes the port has buffered and appends them at DATA_LENTH. A chunk that would
        /// reach 1000 bytes is not copied, yet it still adds to the length, which then triggers the
        /// reset. Example: DATA_LENTH 995 and n 10 skip the copy, make 1005, and reset the buffer
        /// to empty.
        /// </summary>
        private void port_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                // The count is taken once so the array size and the Read length agree even if more
                // bytes arrive during the call.
                int n = comport.BytesToRead;					// 先记录下来，避免某种原因，人为的原因，操作几次之间时间长，缓存不一致 
                byte[] buf = new byte[n];						// 声明一个临时数组存储当前来的串口数据
                comport.Read(buf, 0, n);						//读取缓冲数据

                if ((DATA_LENTH + n) < 1000)
                {
                    Array.Copy(buf, 0, REC_BUF, DATA_LENTH, n);
                }
                
                DATA_LENTH += n;
                if (DATA_LENTH >= 1000)
                {
                    DATA_LENTH = 0;
			        Array.Clear(REC_BUF, 0, 1024);
                }
            }
            catch (Exception ex)
            {
                this.Invoke(new LogShowMessageMsg(LogMessage), "串口接收包:" + ex.Message);
            }
        }

        /// <summary>
        /// 数据采集成功后写入一条记录到历史表
        /// </summary>
        /// <param name="nAddress_Id"></param>
        private void InsertD_DataHistTpy(int nAddress_Id)
        {
            // Loads the current greenhouse row for the address and writes one history record per
            // returned row with its temperature, humidity and light values; a parse failure on any
            // column is logged and stops the remaining rows.
            try
            {
                Utls myUtility = new Utls();
                DataTable dt = new DataTable();
                dt = myUtility.GetA_Greenhouse(nAddress_Id);
                DataRow[] rows = dt.Select();
                double nTemp = 0;
                double nWet = 0;
                int nLux = 0;
                if (rows.Length > 0)
                {
                    foreach (DataRow dr in rows)
                    {
                        nTemp       = double.Parse(dr["Temp_ValueD"].ToString());
                        nWet        = double.Parse(dr["Wet_ValueD"].ToString());
                        nLux        = int.Parse(dr["Lux_ValueN"].ToString());
                        myUtility.InsertD_DataHistTpy(nAddress_Id, nTemp, nWet, nLux);
                    }
                }
            }
            catch (Exception ex)
            {
                this.Invoke(new LogShowMessageMsg(LogMessage), ex.Message);
            }
        }

        /// <summary>
        /// Each byte becomes two uppercase hex digits and a space, so {0x01, 0xAB} gives "01 AB "
        /// with a trailing space.
        /// </summary>
        private String ByteArrayToHexString(byte[] data)
        {
            StringBuilder sb = new StringBuilder(data.Length * 3);
            foreach (byte b in data)
                sb.Append(Convert.ToString(b, 16).PadLeft(2, '0').PadRight(3, ' '));
            return sb.ToString().ToUpper();
        }
        
        /// <summary>
        /// 错误校验函数
        /// </summary>
        /// <param name="data"></param>
        /// <param name="nLength"></param>
        /// <param name="nRe"></param>
        /// <returns></returns>
        public byte CRC16_C(byte[] data, int nLength, int nRe)
        {
            // Computes the Modbus-style CRC-16 (start 0xFFFF, reflected polynomial 0xA001) over
            // the first nLength bytes. Despite the names, CRCH holds the low byte of the register,
            // since data is XORed into it and it receives CRCL's shifted-out bit. nRe 1 returns
            // that low byte, sent first in the frame, and nRe 0 returns the high byte.
            Byte CRCH = 0xFF;
            Byte CRCL = 0xFF;
            Byte CRCLSB = 0x01;
            Byte CRCPOLY = 0xA0;
            Byte LSB;
            Byte tmp;
            for (int i = 0; i < nLength; i++)
            {
                CRCH = (Byte)(CRCH ^ data[i]);
                for (int j = 0; j <= 7; j++)
                {
                    LSB = CRCL;
                    tmp = CRCH;
                    CRCL = (Byte)(CRCL >> 1);
                    CRCH = (Byte)(CRCH >> 1);
                    // Carries the bit shifted out of the high byte into the top of the low byte,
                    // making the two bytes behave as one 16-bit right shift.
                    if ((LSB & 1) == 1)
                    {
                        CRCH = (Byte)(CRCH | 0x80);
                    }
                    // Tests the register's lowest bit from before the shift; when it was set, the
                    // register is XORed with 0xA001 split across the two bytes.
                    if ((tmp & 1) == 1)
                    {
                        CRCL = (Byte)(CRCL ^ CRCPOLY);
                        CRCH = (Byte)(CRCH ^ CRCLSB);
                    }
                }
            }
            Byte Re;
            if (nRe == 0)
            {
                Re = CRCL;
            }
            else
            {
                Re = CRCH;
            }
            return Re;
        }

        /// <summary>
        /// Opens the configuration dialog modally. The values take effect only when StartLoad reads
        /// them again.
        /// </summary>
        private void iniButton_Click(object sender, EventArgs e)
        {
            SMSConfig dlg = new SMSConfig();
            dlg.ShowDialog();
        }

        private void aboutButton_Click(object sender, EventArgs e)
        {
            SMSAbout dlg = new SMSAbout();
            dlg.ShowDialog();
        }

        /// <summary>
        /// Asks for confirmation through the exit dialog before disposing and closing the form.
        /// </summary>
        private void exitButton_Click(object sender, EventArgs e)
        {
            if (this.ExitSystem())
            {
                base.Dispose();
                this.Close();
            }
        }
        //关闭提示
        public bool ExitSystem()
        {
            // Returns the dialog's bExitClose after it is closed, so dismissing it any other way
            // counts as not exiting.
            SMSExit ExitDialog = new SMSExit();
            ExitDialog.ShowDialog();
            if (ExitDialog.bExitClose == true)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Any close of the form, including the title-bar button, goes through the same
        /// confirmation, and it is cancelled unless the dialog confirms.
        /// </summary>
        private void SMSSendForm_FormClosing_1(object sender, FormClosingEventArgs e)
        {
            if (this.ExitSystem())
            {
                e.Cancel    = false;
            }
            else
            {
                e.Cancel    = true;
            }   
        }
        /// <summary>
        /// Passes the current log setting to the dialog and applies its three toggles only when
        /// bButton1 reports confirmation. Each toggle is logged whether or not it changed, and the
        /// loop flags take effect on the worker threads' next check.
        /// </summary>
        private void setButton_Click(object sender, EventArgs e)
        {
            SMSOption dlg = new SMSOption(BOOL_SHOWLOG);
            dlg.ShowDialog();
            if (dlg.bButton1)
            {
                if (dlg.Option_DTUTHREAD)
				{
					DTUTHREAD = true;
					ShowLogTextBox("温湿度数据告警短信发送业务已开启."); 
				}
				else
				{
					DTUTHREAD = false;
					ShowLogTextBox("温湿度数据告警短信发送业务已关闭.");
				}
				
				if (dlg.Option_METTHREAD)
				{
					METTHREAD = true;
					ShowLogTextBox("定时发送温湿度数据短信业务已开启."); 
				}
				else
				{
					METTHREAD = false;
					ShowLogTextBox("定时发送温湿度数据短信业务已关闭.");
				}

				if (dlg.Option_SHOWLOG)
				{
					BOOL_SHOWLOG = true;
					ShowLogTextBox("将采集到的温湿度数据显示到日志窗口中已开启."); 
				}
				else
				{
					BOOL_SHOWLOG = false;
					ShowLogTextBox("将采集到的温湿度数据显示到日志窗口中已关闭.");
				}
            }
        }

        private void userButton_Click(object sender, EventArgs e)
        {
            // Passes the current modem and database states to the dialog by value, so later
            // changes are not reflected while it is open.
            SMSUser dlg = new SMSUser(SRARTCOM, CONNECTDB);
            dlg.ShowDialog();
        }

        //隐藏到系统菜单
        private void notifyIcon1_DoubleClick(object sender, EventArgs e)
        {
            // Restores the window from the tray icon and hides the icon again, the reverse of
            // SMSSendForm_SizeChanged.
            this.ShowInTaskbar          = true;
            this.WindowState            = FormWindowState.Normal;
            this.notifyIcon1.Visible    = false;
        }
        //最小化隐藏到图标盘
        private void SMSSendForm_SizeChanged(object sender, EventArgs e)
        {
            // Minimizing hides the form from the taskbar and shows the tray icon, whose
            // double-click brings the window back.
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.ShowInTaskbar          = false;
                this.notifyIcon1.Visible    = true;
            }
        }
    }
}

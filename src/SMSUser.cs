/*
 * Lists A_User rows as checkable ListView items and sends the typed text to each checked phone on
 * one background loop, while a second loop polls delivery status. Both loops run for the form's
 * life and idle until the send button sets USERTHREAD and STATETHREAD; stop clears them. Every
 * ListView read or write goes through Invoke into ShowGetLVSendInfo under thisLVLock. Subitem 4
 * holds the index returned by SMS.SMSSendMessage and subitem 5 the status text. A failed row is
 * checked again and a delivered row unchecked, so pressing send again retries only failures.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using SMSSend.DAL;

namespace SMSSend
{
	/// <summary>
	/// 用户群发短信窗口。
	/// </summary>
	public class SMSUser : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ListView UserListView;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.CheckBox UserCheckBox;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RichTextBox UserRichTextBox;
		private System.Windows.Forms.Button UserButton;
		private System.Windows.Forms.Button button1;

		private int nLVNumber;//listview 的个数
		private int nSrartCom;
		private bool bConnectDb;
		private object thisLVLock = new object();
		private bool USERTHREAD;
		private bool STATETHREAD;
		private Thread myUSERThread;
		private Thread mySTATEThread;
		private bool bSendCheck;
		private uint  nIndex;//发送成功返回的序号
		/// <summary>
		/// Counts down once per non-sending row in a status pass after the send loop has finished.
		/// It is reset to nLVNumber after each pass.
		/// </summary>
		private int nSendNumber;//用于判断是否处理完线程
		private bool bSendUser;//用于判断发送是否完成一个
		private int nSendTime = 1500;//发送的短信间隔
		public SMSUser(int Srart_Com,bool Connct_Db)
		{
			InitializeComponent();
			nSrartCom=Srart_Com;
			bConnectDb=Connct_Db;
		}

		/// <summary>
		/// 清理所有正在使用的资源。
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

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SMSUser));
			this.UserListView = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.UserCheckBox = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.button1 = new System.Windows.Forms.Button();
			this.UserRichTextBox = new System.Windows.Forms.RichTextBox();
			this.UserButton = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// UserListView
			// 
			this.UserListView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.UserListView.CheckBoxes = true;
			this.UserListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						   this.columnHeader1,
																						   this.columnHeader2,
																						   this.columnHeader3,
																						   this.columnHeader4,
																						   this.columnHeader5,
																						   this.columnHeader6});
			this.UserListView.FullRowSelect = true;
			this.UserListView.GridLines = true;
			this.UserListView.HideSelection = false;
			this.UserListView.Location = new System.Drawing.Point(0, 0);
			this.UserListView.Name = "UserListView";
			this.UserListView.Size = new System.Drawing.Size(653, 351);
			this.UserListView.TabIndex = 0;
			this.UserListView.UseCompatibleStateImageBehavior = false;
			this.UserListView.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "   手机号码";
			this.columnHeader1.Width = 100;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "姓名";
			this.columnHeader2.Width = 70;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "编号";
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "单位名称";
			this.columnHeader4.Width = 200;
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "短信序号";
			this.columnHeader5.Width = 80;
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "状态";
			this.columnHeader6.Width = 117;
			// 
			// UserCheckBox
			// 
			this.UserCheckBox.AutoSize = true;
			this.UserCheckBox.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.UserCheckBox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.UserCheckBox.Location = new System.Drawing.Point(6, 3);
			this.UserCheckBox.Name = "UserCheckBox";
			this.UserCheckBox.Size = new System.Drawing.Size(15, 14);
			this.UserCheckBox.TabIndex = 1;
			this.UserCheckBox.UseVisualStyleBackColor = false;
			this.UserCheckBox.CheckedChanged += new System.EventHandler(this.UserCheckBox_CheckedChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.button1);
			this.groupBox1.Controls.Add(this.UserRichTextBox);
			this.groupBox1.Controls.Add(this.UserButton);
			this.groupBox1.Location = new System.Drawing.Point(0, 357);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(653, 98);
			this.groupBox1.TabIndex = 5;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "短信内容";
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(376, 50);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 6;
			this.button1.Text = "停止";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// UserRichTextBox
			// 
			this.UserRichTextBox.Location = new System.Drawing.Point(8, 20);
			this.UserRichTextBox.Name = "UserRichTextBox";
			this.UserRichTextBox.Size = new System.Drawing.Size(251, 69);
			this.UserRichTextBox.TabIndex = 5;
			this.UserRichTextBox.Text = "";
			// 
			// UserButton
			// 
			this.UserButton.Location = new System.Drawing.Point(286, 50);
			this.UserButton.Name = "UserButton";
			this.UserButton.Size = new System.Drawing.Size(75, 23);
			this.UserButton.TabIndex = 4;
			this.UserButton.Text = "发送";
			this.UserButton.UseVisualStyleBackColor = true;
			this.UserButton.Click += new System.EventHandler(this.UserButton_Click);
			// 
			// SMSUser
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(653, 455);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.UserCheckBox);
			this.Controls.Add(this.UserListView);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "SMSUser";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "用户群发短信";
			this.Load += new System.EventHandler(this.SMSUser_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SMSUser_FormClosing);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// 全选复选框
		/// </summary>
		private void UserCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if(UserCheckBox.Checked)
			{
				for(int i=nLVNumber-1;i>=0;i--)
				{
					UserListView.Items[i].Checked=true;
				}
			}
			else
			{
				for(int i=nLVNumber-1;i>=0;i--)
				{
					UserListView.Items[i].Checked=false;
				}
			}
		}

		private void SMSUser_Load(object sender, System.EventArgs e)
		{
			// Sending is allowed only when the start flag is 1 and the database connected.
			if(nSrartCom==1 && bConnectDb)
			{
				UserButton.Enabled=true;
			}
			else
			{
				UserButton.Enabled=false;
			}
			if(bConnectDb)
			{
				GetUserTel();
			}
			else
			{
				MessageBox.Show("对不起,连接数据库出错,请关闭窗口重试!");
			}
			if(!USERTHREAD)
			{
				// Both loops are background threads, so they do not keep the process alive after
				// the form's window closes.
				myUSERThread = new Thread(new ThreadStart(StartUserThread));
				myUSERThread.IsBackground=true;
				myUSERThread.Start();
				USERTHREAD=false;
			}
			if(!STATETHREAD)
			{
				mySTATEThread = new Thread(new ThreadStart(StartStateThread));
				mySTATEThread.IsBackground=true;
				mySTATEThread.Start();
				STATETHREAD=false;
			}
		}
		/// <summary>
		/// 00加载查询数据库
		/// </summary>
		private void GetUserTel()
		{
			Utls utls=new Utls();
			DataTable dt=new DataTable();
			dt=utls.GetA_User();
			DataRow[] row=dt.Select();

			// Both counts equal the loaded row count. Every loop in the form relies on nLVNumber
			// matching the ListView item count.
			nLVNumber=row.Length;
			nSendNumber=row.Length;
			try
			{
				if(row.Length>0)
				{
					ListViewItem lItem;
					foreach(DataRow dr in row)
					{
						lItem=new ListViewItem();
						lItem.Text=dr["User_Tel"].ToString();
						lItem.SubItems.Add(dr["Account_Name"].ToString());
						lItem.SubItems.Add(dr["User_Id"].ToString());
						lItem.SubItems.Add(dr["User_Name"].ToString());
						lItem.SubItems.Add("0");
						lItem.SubItems.Add("");
						lItem.ImageIndex=0;
						UserListView.Items.Add(lItem);
					}
				}
				else
				{
					return;
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// 发送短信按钮
		/// </summary>
		private void UserButton_Click(object sender, System.EventArgs e)
		{
			if(string.IsNullOrEmpty(UserRichTextBox.Text))
			{
				MessageBox.Show("短信内容不能为空！");
				UserRichTextBox.Focus();
				return;
			}
			// Clears old status text first, because the poller treats only rows reading "发送中" as
			// pending.
			CleanLVState();
			UserButton.Enabled=false;
			USERTHREAD=true;
			STATETHREAD=true;
		}
		/// <summary>
		/// 点击发送按钮清空状态
		/// </summary>
		public void CleanLVState()
		{
			for(int i=0;i<=nLVNumber-1;i++)
			{
				UserListView.Items[i].SubItems[5].Text="";
			}
		}

		/// <summary>
		/// 启动短信发送线程
		/// </summary>
		private	void StartUserThread()
		{
			while(true)
			{
				if(USERTHREAD)
				{
					StartUser();
					Thread.Sleep(100);
					continue;
				}
				Thread.Sleep(20);
			}			
		}
		/// <summary>
		/// 发送短信内容
		/// </summary>
		public void StartUser()
		{
			for(int i=0;i<=nLVNumber-1;i++)
			{
				GetLVSendInfo mySendTab=new GetLVSendInfo(ShowGetLVSendInfo);
				object[] gridParms=new object[2];
				gridParms[0]=i;
				gridParms[1]=0;
				// Invoke blocks until the UI thread has handled row i, so bSendCheck read next
				// reflects this row. The 1500 ms pause follows only checked rows.
				this.Invoke	(mySendTab,gridParms);
				if(bSendCheck)
				{
					Thread.Sleep(nSendTime);
				}
				if (!USERTHREAD)
				{
					// Pushing i past the end leaves the loop once stop is pressed.
					i=nLVNumber+1;
				}
			}
			// Clearing this flag tells the poller that sending is over, which lets nSendNumber
			// start counting down.
			USERTHREAD = false;
		}
		public delegate void GetLVSendInfo(int i,int nType);
		/// <summary>
		/// 发送短信到listview中的状态信息
		/// </summary>
		private	void ShowGetLVSendInfo(int i,int nType)
		{
			int nQuery=0;
			uint m_sindex=0U;
			lock(thisLVLock)
			{
				if(nType == 0)//发送短信 
				{
					if(UserListView.Items[i].Checked)
					{
						bSendCheck=true;
						if(UserListView.Items[i].Text != "")
						{
							// The returned index is kept in subitem 4 so the poller can query it
							// later.
							nIndex =  SMS.SMSSendMessage(UserRichTextBox.Text,UserListView.Items[i].Text);
							UserListView.Items[i].SubItems[4].Text=nIndex.ToString();
							UserListView.Items[i].SubItems[5].Text="发送中";
						}
					}
					else
					{
						bSendCheck=false;
					}
				}
				else//查询发送状态
				{
					nQuery=0;
					m_sindex=0;
					if(UserListView.Items[i].SubItems[5].Text == "发送中")
					{
						bSendUser=false;
						m_sindex=uint.Parse(UserListView.Items[i].SubItems[4].Text);
						nQuery=SMS.SMSQuery(m_sindex);
						// Only a result of 0 or 1 changes the row. Any other result leaves "发送中",
						// so the row is polled again on the next pass.
						if(nQuery==0)
						{
							UserListView.Items[i].SubItems[5].Text = "发送失败";
							UserListView.Items[i].Checked=true;
						}
						if(nQuery==1)
						{
							UserListView.Items[i].SubItems[5].Text = "发送成功";
							UserListView.Items[i].Checked=false;
						}
					}
					else
					{
						bSendUser=false;
						// Rows not marked sending, including failures, count as done.
						if(!USERTHREAD) nSendNumber--;//发送线程未结束时不算处理完
					}
				}
			}
		}
		public delegate void SetUserButton(bool bType);
		/// <summary>
		/// 设置发送按钮是否可用
		/// </summary>
		private	void ShowSetUserButton(bool bTy)
		{
			UserButton.Enabled=bTy;
		}

		/// <summary>
		/// 超时状态的线程
		/// </summary>
		private void StartStateThread()
		{
			while(true)
			{
				if(STATETHREAD)
				{
					// Waits 8 seconds before each pass, giving messages time to be delivered
					// before their status is queried.
					Thread.Sleep(8000);
					StartState();
					continue;
				}
				Thread.Sleep(20);
			}
		}
		/// <summary>
		/// 超时状态
		/// </summary>
		public void StartState()
		{ 
			for(int i=0;i<=nLVNumber-1;i++)
			{ 
				if(bSendUser)
				{
					Thread.Sleep(2000);
				}
				GetLVSendInfo mySendTab=new GetLVSendInfo(ShowGetLVSendInfo);
				object[] gridParms=new object[2];
				gridParms[0]=i;
				gridParms[1]=1;
				this.Invoke	(mySendTab,gridParms);
				if (!STATETHREAD)
				{
					i=nLVNumber+1;
					// Stopping forces the count to zero, so the code below ends polling and
					// re-enables the button.
					nSendNumber=0;
				}
			}
			// With 3 rows and one still sending after the send loop ends, the count drops 3→1.
			// That is above zero, so it resets to 3 and another pass follows 8 seconds later.
			if(nSendNumber<=0)
			{
				STATETHREAD=false;
				nSendNumber=nLVNumber;
				SetUserButton myButton=new SetUserButton(ShowSetUserButton);
				object[] parms=new object[1];
				parms[0]=true;
				this.Invoke(myButton,parms);
			}
			else
			{
				nSendNumber=nLVNumber;//保证重发是正确的数
			}
			
		}
		/// <summary>
		/// 停止发送
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			USERTHREAD=false;
			STATETHREAD=false;		
		}

		private void SMSUser_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Closing is refused while either loop is active. Otherwise both idle threads are
			// aborted.
			if(USERTHREAD || STATETHREAD)
			{
				e.Cancel=true;
				MessageBox.Show("请先停止发送再关闭窗口!");
			}
			else
			{
				mySTATEThread.Abort();
				myUSERThread.Abort();
				e.Cancel=false;
			}
		}
	}
}

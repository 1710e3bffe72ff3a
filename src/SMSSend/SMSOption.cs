/*
 * Lets the user turn the two SMS services and the log display on or off. The checkbox states are
 * copied into public fields when OK is pressed, so the caller can read them after the dialog
 * closes.
 */
using System;
using System.Windows.Forms;

namespace SMSSend
{
    /// <summary>
    /// 业务开启设置窗口
    /// </summary>
    public class SMSOption : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set to true only by OK. If the dialog closes any other way it stays false and the
        /// Option_ fields stay false.
        /// </summary>
        public bool bButton1;
        public bool Option_DTUTHREAD;
        public bool Option_METTHREAD;
        public bool Option_SHOWLOG;
        private System.Windows.Forms.CheckBox DTUCheckBox;
        private System.Windows.Forms.CheckBox METCheckBox;
        private System.Windows.Forms.CheckBox ShowLogCheckBox;
        private System.Windows.Forms.Button OkButton;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Only the log checkbox is preset from the caller; the two service checkboxes start
        /// unchecked every time.
        /// </summary>
        public SMSOption(bool bShowLog)
        {
            InitializeComponent();
            ShowLogCheckBox.Checked = bShowLog;
        }

        private void OkButton_Click(object sender, System.EventArgs e)
        {
            Option_DTUTHREAD = DTUCheckBox.Checked;
            Option_METTHREAD = METCheckBox.Checked;
            Option_SHOWLOG = ShowLogCheckBox.Checked;
            // The fields are set before Close so they are already filled when the caller resumes.
            bButton1 = true;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
            this.DTUCheckBox = new System.Windows.Forms.CheckBox();
            this.METCheckBox = new System.Windows.Forms.CheckBox();
            this.ShowLogCheckBox = new System.Windows.Forms.CheckBox();
            this.OkButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // DTUCheckBox
            // 
            this.DTUCheckBox.AutoSize = true;
            this.DTUCheckBox.Location = new System.Drawing.Point(30, 20);
            this.DTUCheckBox.Name = "DTUCheckBox";
            this.DTUCheckBox.TabIndex = 0;
            this.DTUCheckBox.Text = "开启温湿度数据告警短信发送业务";
            // 
            // METCheckBox
            // 
            this.METCheckBox.AutoSize = true;
            this.METCheckBox.Location = new System.Drawing.Point(30, 50);
            this.METCheckBox.Name = "METCheckBox";
            this.METCheckBox.TabIndex = 1;
            this.METCheckBox.Text = "开启定时发送温湿度数据短信业务";
            // 
            // ShowLogCheckBox
            // 
            this.ShowLogCheckBox.AutoSize = true;
            this.ShowLogCheckBox.Location = new System.Drawing.Point(30, 80);
            this.ShowLogCheckBox.Name = "ShowLogCheckBox";
            this.ShowLogCheckBox.TabIndex = 2;
            this.ShowLogCheckBox.Text = "将采集到的温湿度数据显示到日志窗口中";
            // 
            // OkButton
            // 
            this.OkButton.Location = new System.Drawing.Point(120, 115);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.TabIndex = 3;
            this.OkButton.Text = "确定";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // SMSOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(314, 155);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.ShowLogCheckBox);
            this.Controls.Add(this.METCheckBox);
            this.Controls.Add(this.DTUCheckBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "SMSOption";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "业务开启设置";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
    }
}

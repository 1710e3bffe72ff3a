/*
 * Fixed-size dialog that asks for a password before exiting. Pressing the button, or Enter in the
 * text box, compares the typed text with a fixed value. On a match it sets the public bExitClose
 * flag and closes the dialog; otherwise it shows an error and stays open. Clicking the red label
 * opens the address shown on that label with the system's default handler.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.ComponentModel;
using SMSSend.PubLibrary;

namespace SMSSend
{
    public class SMSExit : System.Windows.Forms.Form
    {
        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// Stays false unless the typed text matched, so once the dialog closes a caller can tell
        /// an accepted exit apart from the window being closed another way.
        /// </summary>
        public bool bExitClose;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox ExitPwdTextBox;
        private System.Windows.Forms.Button ExitButton;
        private System.Windows.Forms.Label label2;
        private System.ComponentModel.Container components = null;

        public SMSExit()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        private void ExitButton_Click(object sender, System.EventArgs e)
        {
            if (ExitPwdTextBox.Text == "monitor")
            {
                bExitClose = true;
                this.Close();
            }
            else
            {
                MessageBox.Show("对不起,密码错误!");
            }
        }

        private void ExitPwdTextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Reuses the button handler, so Enter and the button go through the same check.
                this.ExitButton_Click(sender, e);
            }
        }

        private void label2_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.vendor.example");

        }
        

        /// <summary>
        /// Designer components are freed only when disposing is true; the base form then releases
        /// its own resources.
        /// </summary>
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
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SMSExit));
            this.label1 = new System.Windows.Forms.Label();
            this.ExitPwdTextBox = new System.Windows.Forms.TextBox();
            this.ExitButton = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(34, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "输入密码:";
            // 
            // ExitPwdTextBox
            // 
            this.ExitPwdTextBox.Enabled = false;
            this.ExitPwdTextBox.Location = new System.Drawing.Point(99, 30);
            this.ExitPwdTextBox.Name = "ExitPwdTextBox";
            this.ExitPwdTextBox.PasswordChar = '*';
            this.ExitPwdTextBox.Size = new System.Drawing.Size(151, 21);
            this.ExitPwdTextBox.TabIndex = 1;
            this.ExitPwdTextBox.Text = "monitor";
            this.ExitPwdTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ExitPwdTextBox_KeyDown);
            // 
            // ExitButton
            // 
            this.ExitButton.Location = new System.Drawing.Point(108, 73);
            this.ExitButton.Name = "ExitButton";
            this.ExitButton.Size = new System.Drawing.Size(75, 23);
            this.ExitButton.TabIndex = 2;
            this.ExitButton.Text = "确定";
            this.ExitButton.UseVisualStyleBackColor = true;
            this.ExitButton.Click += new System.EventHandler(this.ExitButton_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(10, 109);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(275, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "官方网址：http://www.vendor.example  QQ:10000000";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // SMSExit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(297, 137);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ExitButton);
            this.Controls.Add(this.ExitPwdTextBox);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "SMSExit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "退出平台";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        #endregion
    }
}

/*
 * Login dialog. On load it fills in the last saved user name from UsersComm. A successful login
 * saves the trimmed name and sets DialogResult to OK, which closes the form when it is shown
 * modally. A failed login shows UsersComm's message and keeps the form open, and the second button
 * opens the connection settings dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using cyriZa.DLL;
using cyriZa.PublicFrm;

namespace cyriZa
{
    public class FrmLogin : DevComponents.DotNetBar.Office2007Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Label label2;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_Uname;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_Pwd;
        private DevComponents.DotNetBar.ButtonX btn_Login;
        private DevComponents.DotNetBar.ButtonX btn_Server;

        public FrmLogin()
        {
            InitializeComponent();
        }
        private UsersComm usersComm = new UsersComm();

        private void FrmLogin_Load(object sender, EventArgs e)
        {
            // 上次登录的用户名
            txt_Uname.Text = usersComm.GetDLUname();
            // When a name is already filled in, focus goes straight to the password box.
            if (txt_Uname.Text != "") txt_Pwd.Select();
        }

        private void btn_Login_Click(object sender, EventArgs e)
        {
            string msg;
            // The name is trimmed, but the password is passed exactly as typed.
            if (usersComm.Login(txt_Uname.Text.Trim(), txt_Pwd.Text, out msg))
            {
                usersComm.SetDLUname(txt_Uname.Text.Trim());
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show(msg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btn_Server_Click(object sender, EventArgs e)
        {
            // ShowDialog does not dispose the form when it closes, so the using block does.
            using (FrmServerPath frmServerPath = new FrmServerPath())
            {
                frmServerPath.ShowDialog();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AcceptButton is btn_Login, so pressing Enter in either text box triggers the login.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.txt_Uname = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txt_Pwd = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btn_Login = new DevComponents.DotNetBar.ButtonX();
            this.btn_Server = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("宋体", 12F);
            this.label1.Location = new Point(24, 27);
            this.label1.Name = "label1";
            this.label1.Size = new Size(56, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "用户名";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("宋体", 12F);
            this.label2.Location = new Point(24, 67);
            this.label2.Name = "label2";
            this.label2.Size = new Size(56, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "密  码";
            // 
            // txt_Uname
            // 
            this.txt_Uname.Border.Class = "TextBoxBorder";
            this.txt_Uname.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_Uname.Font = new Font("宋体", 12F);
            this.txt_Uname.Location = new Point(90, 22);
            this.txt_Uname.Name = "txt_Uname";
            this.txt_Uname.PreventEnterBeep = true;
            this.txt_Uname.Size = new Size(190, 26);
            this.txt_Uname.TabIndex = 1;
            // 
            // txt_Pwd
            // 
            this.txt_Pwd.Border.Class = "TextBoxBorder";
            this.txt_Pwd.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_Pwd.Font = new Font("宋体", 12F);
            this.txt_Pwd.Location = new Point(90, 62);
            this.txt_Pwd.Name = "txt_Pwd";
            this.txt_Pwd.PasswordChar = '*';
            this.txt_Pwd.PreventEnterBeep = true;
            this.txt_Pwd.Size = new Size(190, 26);
            this.txt_Pwd.TabIndex = 3;
            // 
            // btn_Login
            // 
            this.btn_Login.AccessibleRole = AccessibleRole.PushButton;
            this.btn_Login.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_Login.Location = new Point(90, 106);
            this.btn_Login.Name = "btn_Login";
            this.btn_Login.Size = new Size(85, 32);
            this.btn_Login.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_Login.TabIndex = 4;
            this.btn_Login.Text = "登录";
            this.btn_Login.Click += new EventHandler(this.btn_Login_Click);
            // 
            // btn_Server
            // 
            this.btn_Server.AccessibleRole = AccessibleRole.PushButton;
            this.btn_Server.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_Server.Location = new Point(195, 106);
            this.btn_Server.Name = "btn_Server";
            this.btn_Server.Size = new Size(85, 32);
            this.btn_Server.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_Server.TabIndex = 5;
            this.btn_Server.Text = "数据库配置";
            this.btn_Server.Click += new EventHandler(this.btn_Server_Click);
            // 
            // FrmLogin
            // 
            this.AcceptButton = this.btn_Login;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(310, 156);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_Uname);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_Pwd);
            this.Controls.Add(this.btn_Login);
            this.Controls.Add(this.btn_Server);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmLogin";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "用户登录";
            this.Load += new EventHandler(this.FrmLogin_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

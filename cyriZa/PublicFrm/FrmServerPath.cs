/*
 * Shows and replaces a stored server path string through UsersComm. Load fills the text box from
 * GetSerPath, and the save button passes the box's text back to SetSerPath. The red label warns
 * users not to edit the value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using cyriZa.DLL;

namespace cyriZa.PublicFrm
{
    public class FrmServerPath : DevComponents.DotNetBar.Office2007Form
    {
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.ButtonX buttonX1;
        private Label label1;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_path;

        public FrmServerPath()
        {
            InitializeComponent();
        }
        private UsersComm usersComm = new UsersComm();
        private void ButtonX1_Click(object sender, EventArgs e)
        {
            // The text is passed exactly as typed, with no trimming or check, and the form stays
            // open after saving.
            usersComm.SetSerPath(txt_path.Text);
            MessageBox.Show("保存成功!", "系统提示");
        }

        private void FrmServerPath_Load(object sender, EventArgs e)
        {
            txt_path.Text= usersComm.GetSerPath();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmServerPath));
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.label1 = new Label();
            this.txt_path = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.SuspendLayout();
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = AccessibleRole.PushButton;
            this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX1.Location = new Point(545, 75);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new Size(75, 32);
            this.buttonX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX1.TabIndex = 5;
            this.buttonX1.Text = "保存";
            this.buttonX1.Click += new EventHandler(this.ButtonX1_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("宋体", 10F);
            this.label1.ForeColor = Color.Red;
            this.label1.Location = new Point(9, 6);
            this.label1.Name = "label1";
            this.label1.Size = new Size(294, 14);
            this.label1.TabIndex = 4;
            this.label1.Text = "*非专业人士请勿修改，否则导致系统登录异常";
            // 
            // txt_path
            // 
            this.txt_path.Border.Class = "TextBoxBorder";
            this.txt_path.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_path.Font = new Font("宋体", 20F);
            this.txt_path.Location = new Point(6, 23);
            this.txt_path.Name = "txt_path";
            this.txt_path.PreventEnterBeep = true;
            this.txt_path.Size = new Size(614, 38);
            this.txt_path.TabIndex = 3;
            // 
            // FrmServerPath
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(626, 113);
            this.Controls.Add(this.buttonX1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_path);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmServerPath";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "数据库信息配置";
            this.Load += new EventHandler(this.FrmServerPath_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

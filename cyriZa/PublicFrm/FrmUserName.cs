/*
 * Sets one recipient name on a group of outbound records in a single step. The caller assigns
 * LUids before showing the form. The button sends the trimmed name and those IDs to
 * DLLOutboundrecord.GetUpdate and shows the string it returns as the message.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using cyriZa.DLL;

namespace cyriZa.PublicFrm
{
    public class FrmUserName : DevComponents.DotNetBar.Office2007Form
    {
        private System.ComponentModel.IContainer components = null;
        private TextBox txt_Uname;
        private Label lbl_sn;
        private DevComponents.DotNetBar.ButtonX buttonX1;

        public FrmUserName()
        {
            InitializeComponent();
        }
        private DLLOutboundrecord dLLOutboundrecord = new DLLOutboundrecord();
        /// <summary>
        /// 要填写领用人的记录ID，显示前赋值
        /// </summary>
        public string LUids = "";

        private void buttonX1_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only name does nothing, with no call and no message. After a
            // save the dialog stays open, so the button can be pressed again.
            if (txt_Uname.Text.Trim() != "")
            {
                string result = dLLOutboundrecord.GetUpdate(txt_Uname.Text.Trim(), LUids);
                MessageBox.Show(result, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUserName));
            this.txt_Uname = new TextBox();
            this.lbl_sn = new Label();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // txt_Uname
            // 
            this.txt_Uname.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txt_Uname.Location = new Point(65, 11);
            this.txt_Uname.Margin = new Padding(2);
            this.txt_Uname.Name = "txt_Uname";
            this.txt_Uname.Size = new Size(157, 26);
            this.txt_Uname.TabIndex = 3;
            // 
            // lbl_sn
            // 
            this.lbl_sn.AutoSize = true;
            this.lbl_sn.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbl_sn.Location = new Point(6, 15);
            this.lbl_sn.Margin = new Padding(2, 0, 2, 0);
            this.lbl_sn.Name = "lbl_sn";
            this.lbl_sn.Size = new Size(56, 16);
            this.lbl_sn.TabIndex = 2;
            this.lbl_sn.Text = "领用人";
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = AccessibleRole.PushButton;
            this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX1.Location = new Point(147, 66);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new Size(75, 34);
            this.buttonX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX1.TabIndex = 4;
            this.buttonX1.Text = "确定";
            this.buttonX1.Click += new EventHandler(this.buttonX1_Click);
            // 
            // FrmUserName
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(233, 112);
            this.Controls.Add(this.buttonX1);
            this.Controls.Add(this.txt_Uname);
            this.Controls.Add(this.lbl_sn);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmUserName";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "批量填写领用人";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

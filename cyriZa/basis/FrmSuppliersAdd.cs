/*
 * Edits one supplier record: new when Val_Luid is 0, otherwise the record with that id. The caller
 * sets Val_Luid and Val_IsSave before showing the form. Load enables saving from Val_IsSave and,
 * for an existing id, fills the boxes from the stored record and keeps that object. Saving checks
 * the name, copies the boxes into the kept object and passes it by reference to GetSave. The
 * returned id goes into Val_Luid, so a second click saves with that id rather than 0.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using cyriZa.Common;
using cyriZa.DLL;
using cyriZa.Model;

namespace cyriZa.basis
{
    /// <summary>
    /// 供应商新增/修改
    /// </summary>
    public class FrmSuppliersAdd : DevComponents.DotNetBar.Office2007Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private TextBox txt_Lno;
        private TextBox txt_Lname;
        private TextBox txt_Lbuyer;
        private TextBox txt_Lsource;
        private TextBox txt_LContact;
        private TextBox txt_LAddress;
        private TextBox txt_LRemark;
        private DevComponents.DotNetBar.ButtonX buttonX1;

        /// <summary>
        /// 0为新增，否则为修改的供应商ID
        /// </summary>
        public int Val_Luid = 0;
        /// <summary>
        /// 是否允许保存
        /// </summary>
        public bool Val_IsSave = false;
        private DLLSuppliers dLLSuppliers = new DLLSuppliers();
        /// <summary>
        /// Holds the record being edited. Load replaces it with the stored one, so fields the form
        /// does not show, such as the creator, keep their values on save.
        /// </summary>
        private MSuppliers mSuppliers = new MSuppliers();

        public FrmSuppliersAdd()
        {
            InitializeComponent();
        }

        private void FrmSuppliersAdd_Load(object sender, EventArgs e)
        {
            // Val_IsSave is read only here, so it must be set before the form loads.
            buttonX1.Enabled = Val_IsSave;
            if (Val_Luid != 0)
            {
                MSuppliers m = dLLSuppliers.GetInfo(Val_Luid);
                // If no record comes back, the boxes stay empty and the object stays fresh, yet
                // the nonzero Val_Luid is still used on save.
                if (m != null)
                {
                    mSuppliers = m;
                    txt_Lno.Text = m.Lno;
                    txt_Lname.Text = m.Lname;
                    txt_Lbuyer.Text = m.Lbuyer;
                    txt_Lsource.Text = m.Lsource;
                    txt_LContact.Text = m.LContact;
                    txt_LAddress.Text = m.LAddress;
                    txt_LRemark.Text = m.LRemark;
                }
            }
        }

        private void ButtonX1_Click(object sender, EventArgs e)
        {
            if (txt_Lname.Text.Trim() == "")
            {
                MessageBox.Show("请输入供应商名称！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            mSuppliers.Luid = Val_Luid;
            // Not trimmed; the box is read-only and holds whatever Load or the last save put
            // there.
            mSuppliers.Lno = txt_Lno.Text;
            mSuppliers.Lname = txt_Lname.Text.Trim();
            mSuppliers.Lbuyer = txt_Lbuyer.Text.Trim();
            mSuppliers.Lsource = txt_Lsource.Text.Trim();
            mSuppliers.LContact = txt_LContact.Text.Trim();
            mSuppliers.LAddress = txt_LAddress.Text.Trim();
            mSuppliers.LRemark = txt_LRemark.Text.Trim();
            // 新建人和新建时间只在新增时写入，修改保留原值
            if (Val_Luid == 0)
            {
                mSuppliers.LNewUser = AppConfig.UserName;
                mSuppliers.LNewDate = AppConfig.Current_date;
            }
            // A result above zero counts as success: Luid becomes the id, e.g. "15" turns Val_Luid
            // from 0 to 15. The number is then redisplayed from the object GetSave received by
            // ref. The message is shown in every case.
            int ir = dLLSuppliers.GetSave(ref mSuppliers, out string msg, out string Luid);
            if (ir > 0)
            {
                Val_Luid = Convert.ToInt32(Luid);
                txt_Lno.Text = mSuppliers.Lno;
            }
            MessageBox.Show(msg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSuppliersAdd));
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.txt_Lno = new TextBox();
            this.txt_Lname = new TextBox();
            this.txt_Lbuyer = new TextBox();
            this.txt_Lsource = new TextBox();
            this.txt_LContact = new TextBox();
            this.txt_LAddress = new TextBox();
            this.txt_LRemark = new TextBox();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("宋体", 11F);
            this.label1.Location = new Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new Size(82, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "供应商编号";
            // 
            // txt_Lno
            // 
            this.txt_Lno.Font = new Font("宋体", 11F);
            this.txt_Lno.Location = new Point(100, 14);
            this.txt_Lno.Name = "txt_Lno";
            this.txt_Lno.ReadOnly = true;
            this.txt_Lno.Size = new Size(220, 24);
            this.txt_Lno.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("宋体", 11F);
            this.label2.Location = new Point(340, 18);
            this.label2.Name = "label2";
            this.label2.Size = new Size(82, 15);
            this.label2.TabIndex = 0;
            this.label2.Text = "供应商名称";
            // 
            // txt_Lname
            // 
            this.txt_Lname.Font = new Font("宋体", 11F);
            this.txt_Lname.Location = new Point(428, 14);
            this.txt_Lname.Name = "txt_Lname";
            this.txt_Lname.Size = new Size(220, 24);
            this.txt_Lname.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("宋体", 11F);
            this.label3.Location = new Point(12, 53);
            this.label3.Name = "label3";
            this.label3.Size = new Size(82, 15);
            this.label3.TabIndex = 0;
            this.label3.Text = "负责采购员";
            // 
            // txt_Lbuyer
            // 
            this.txt_Lbuyer.Font = new Font("宋体", 11F);
            this.txt_Lbuyer.Location = new Point(100, 49);
            this.txt_Lbuyer.Name = "txt_Lbuyer";
            this.txt_Lbuyer.Size = new Size(220, 24);
            this.txt_Lbuyer.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("宋体", 11F);
            this.label4.Location = new Point(385, 53);
            this.label4.Name = "label4";
            this.label4.Size = new Size(37, 15);
            this.label4.TabIndex = 0;
            this.label4.Text = "来源";
            // 
            // txt_Lsource
            // 
            this.txt_Lsource.Font = new Font("宋体", 11F);
            this.txt_Lsource.Location = new Point(428, 49);
            this.txt_Lsource.Name = "txt_Lsource";
            this.txt_Lsource.Size = new Size(220, 24);
            this.txt_Lsource.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("宋体", 11F);
            this.label5.Location = new Point(42, 88);
            this.label5.Name = "label5";
            this.label5.Size = new Size(52, 15);
            this.label5.TabIndex = 0;
            this.label5.Text = "联系人";
            // 
            // txt_LContact
            // 
            this.txt_LContact.Font = new Font("宋体", 11F);
            this.txt_LContact.Location = new Point(100, 84);
            this.txt_LContact.Name = "txt_LContact";
            this.txt_LContact.Size = new Size(220, 24);
            this.txt_LContact.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("宋体", 11F);
            this.label6.Location = new Point(355, 88);
            this.label6.Name = "label6";
            this.label6.Size = new Size(67, 15);
            this.label6.TabIndex = 0;
            this.label6.Text = "联系地址";
            // 
            // txt_LAddress
            // 
            this.txt_LAddress.Font = new Font("宋体", 11F);
            this.txt_LAddress.Location = new Point(428, 84);
            this.txt_LAddress.Name = "txt_LAddress";
            this.txt_LAddress.Size = new Size(220, 24);
            this.txt_LAddress.TabIndex = 5;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new Font("宋体", 11F);
            this.label7.Location = new Point(57, 123);
            this.label7.Name = "label7";
            this.label7.Size = new Size(37, 15);
            this.label7.TabIndex = 0;
            this.label7.Text = "备注";
            // 
            // txt_LRemark
            // 
            this.txt_LRemark.Font = new Font("宋体", 11F);
            this.txt_LRemark.Location = new Point(100, 119);
            this.txt_LRemark.Multiline = true;
            this.txt_LRemark.Name = "txt_LRemark";
            this.txt_LRemark.Size = new Size(548, 60);
            this.txt_LRemark.TabIndex = 6;
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = AccessibleRole.PushButton;
            this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX1.Location = new Point(573, 190);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new Size(75, 32);
            this.buttonX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX1.TabIndex = 7;
            this.buttonX1.Text = "保存";
            this.buttonX1.Click += new EventHandler(this.ButtonX1_Click);
            // 
            // FrmSuppliersAdd
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(662, 232);
            this.Controls.Add(this.buttonX1);
            this.Controls.Add(this.txt_LRemark);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txt_LAddress);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txt_LContact);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txt_Lsource);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txt_Lbuyer);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txt_Lname);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_Lno);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSuppliersAdd";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "供应商信息";
            this.Load += new EventHandler(this.FrmSuppliersAdd_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

namespace cyriZa.basis
{
    partial class FrmSuppliers
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSuppliers));
            this.txt_Lno = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txt_Lname = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lbl_sn = new System.Windows.Forms.Label();
            this.QXCX = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.QXDE = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.QXIN = new System.Windows.Forms.ToolStripButton();
            this.QXUP = new System.Windows.Forms.ToolStripButton();
            this.listviewitemPage1 = new cyriZa.Controls.ListviewitemPage();
            this.groupBox1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txt_Lno
            // 
            this.txt_Lno.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_Lno.Location = new System.Drawing.Point(102, 6);
            this.txt_Lno.Margin = new System.Windows.Forms.Padding(2);
            this.txt_Lno.Name = "txt_Lno";
            this.txt_Lno.Size = new System.Drawing.Size(145, 26);
            this.txt_Lno.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.txt_Lname);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txt_Lno);
            this.groupBox1.Controls.Add(this.lbl_sn);
            this.groupBox1.Location = new System.Drawing.Point(0, 48);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox1.Size = new System.Drawing.Size(872, 36);
            this.groupBox1.TabIndex = 108;
            this.groupBox1.TabStop = false;
            // 
            // txt_Lname
            // 
            this.txt_Lname.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_Lname.Location = new System.Drawing.Point(374, 6);
            this.txt_Lname.Margin = new System.Windows.Forms.Padding(2);
            this.txt_Lname.Name = "txt_Lname";
            this.txt_Lname.Size = new System.Drawing.Size(145, 26);
            this.txt_Lname.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(282, 10);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "供应商名称";
            // 
            // lbl_sn
            // 
            this.lbl_sn.AutoSize = true;
            this.lbl_sn.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_sn.Location = new System.Drawing.Point(10, 10);
            this.lbl_sn.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_sn.Name = "lbl_sn";
            this.lbl_sn.Size = new System.Drawing.Size(88, 16);
            this.lbl_sn.TabIndex = 0;
            this.lbl_sn.Text = "供应商编号";
            // 
            // QXCX
            // 
            this.QXCX.Image = ((System.Drawing.Image)(resources.GetObject("QXCX.Image")));
            this.QXCX.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.QXCX.Name = "QXCX";
            this.QXCX.Size = new System.Drawing.Size(36, 46);
            this.QXCX.Text = "查询";
            this.QXCX.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.QXCX.Click += new System.EventHandler(this.QXCX_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 49);
            // 
            // QXDE
            // 
            this.QXDE.Enabled = false;
            this.QXDE.Image = ((System.Drawing.Image)(resources.GetObject("QXDE.Image")));
            this.QXDE.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.QXDE.Name = "QXDE";
            this.QXDE.Size = new System.Drawing.Size(36, 46);
            this.QXDE.Text = "删除";
            this.QXDE.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.QXDE.Click += new System.EventHandler(this.QXDE_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(25, 25);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.QXIN,
            this.QXUP,
            this.QXDE,
            this.toolStripSeparator4,
            this.QXCX});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(872, 49);
            this.toolStrip1.TabIndex = 107;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // QXIN
            // 
            this.QXIN.Enabled = false;
            this.QXIN.Image = ((System.Drawing.Image)(resources.GetObject("QXIN.Image")));
            this.QXIN.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.QXIN.Name = "QXIN";
            this.QXIN.Size = new System.Drawing.Size(36, 46);
            this.QXIN.Text = "新增";
            this.QXIN.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.QXIN.Click += new System.EventHandler(this.QXIN_Click);
            // 
            // QXUP
            // 
            this.QXUP.Enabled = false;
            this.QXUP.Image = ((System.Drawing.Image)(resources.GetObject("QXUP.Image")));
            this.QXUP.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.QXUP.Name = "QXUP";
            this.QXUP.Size = new System.Drawing.Size(36, 46);
            this.QXUP.Text = "修改";
            this.QXUP.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.QXUP.Click += new System.EventHandler(this.QXUP_Click);
            // 
            // listviewitemPage1
            // 
            this.listviewitemPage1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listviewitemPage1.btn_MouseDoubleClick = null;
            this.listviewitemPage1.dataTable = null;
            this.listviewitemPage1.listviewitemPageUpdate = null;
            this.listviewitemPage1.Location = new System.Drawing.Point(0, 89);
            this.listviewitemPage1.Name = "listviewitemPage1";
            this.listviewitemPage1.nCurrent = 0;
            this.listviewitemPage1.nMax = 0;
            this.listviewitemPage1.pageCount = 1;
            this.listviewitemPage1.pageCurrent = 1;
            this.listviewitemPage1.pageSize = 30;
            this.listviewitemPage1.Size = new System.Drawing.Size(872, 394);
            this.listviewitemPage1.TabIndex = 109;
            // 
            // FrmSuppliers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(872, 483);
            this.Controls.Add(this.listviewitemPage1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.groupBox1);
            this.DoubleBuffered = true;
            this.Name = "FrmSuppliers";
            this.Text = "供应商管理";
            this.Load += new System.EventHandler(this.FrmSuppliers_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txt_Lno;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txt_Lname;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbl_sn;
        private System.Windows.Forms.ToolStripButton QXCX;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton QXDE;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton QXIN;
        private System.Windows.Forms.ToolStripButton QXUP;
        private cyriZa.Controls.ListviewitemPage listviewitemPage1;
    }
}

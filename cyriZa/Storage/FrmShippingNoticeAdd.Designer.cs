namespace cyriZa.Storage
{
    partial class FrmShippingNoticeAdd
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmShippingNoticeAdd));
            this.dataGridViewX1 = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.txt_LUser = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label7 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_Lno = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txt_Ltype = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem1 = new DevComponents.Editors.ComboItem();
            this.comboItem2 = new DevComponents.Editors.ComboItem();
            this.comboItem3 = new DevComponents.Editors.ComboItem();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_LRemark = new System.Windows.Forms.TextBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.QXSH = new System.Windows.Forms.ToolStripButton();
            this.QXFSH = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.QXUP = new System.Windows.Forms.ToolStripButton();
            this.Sub_LAuid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Sub_Lno = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Sub_Lname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Sub_Ltype = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Sub_Pname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Sub_DQDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Sub_Lqty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Sub_Lyqty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewX1
            // 
            this.dataGridViewX1.AllowUserToResizeRows = false;
            this.dataGridViewX1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewX1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 10F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewX1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewX1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewX1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Sub_LAuid,
            this.Sub_Lno,
            this.Sub_Lname,
            this.Sub_Ltype,
            this.Sub_Pname,
            this.Sub_DQDate,
            this.Sub_Lqty,
            this.Sub_Lyqty});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 10F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewX1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewX1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewX1.Location = new System.Drawing.Point(0, 175);
            this.dataGridViewX1.Name = "dataGridViewX1";
            this.dataGridViewX1.RowTemplate.Height = 23;
            this.dataGridViewX1.Size = new System.Drawing.Size(1139, 501);
            this.dataGridViewX1.TabIndex = 108;
            this.dataGridViewX1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewX1_CellValueChanged);
            // 
            // txt_LUser
            // 
            this.txt_LUser.DisplayMember = "Text";
            this.txt_LUser.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.txt_LUser.Font = new System.Drawing.Font("宋体", 11F);
            this.txt_LUser.FormattingEnabled = true;
            this.txt_LUser.ItemHeight = 19;
            this.txt_LUser.Location = new System.Drawing.Point(740, 18);
            this.txt_LUser.Name = "txt_LUser";
            this.txt_LUser.Size = new System.Drawing.Size(159, 25);
            this.txt_LUser.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.txt_LUser.TabIndex = 14;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 12F);
            this.label7.Location = new System.Drawing.Point(335, 22);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(72, 16);
            this.label7.TabIndex = 11;
            this.label7.Text = "出库类型";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 12F);
            this.label2.Location = new System.Drawing.Point(681, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 16);
            this.label2.TabIndex = 11;
            this.label2.Text = "领用人";
            // 
            // txt_Lno
            // 
            this.txt_Lno.BackColor = System.Drawing.SystemColors.Window;
            this.txt_Lno.Font = new System.Drawing.Font("宋体", 11F);
            this.txt_Lno.Location = new System.Drawing.Point(80, 18);
            this.txt_Lno.Name = "txt_Lno";
            this.txt_Lno.ReadOnly = true;
            this.txt_Lno.Size = new System.Drawing.Size(159, 24);
            this.txt_Lno.TabIndex = 12;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.txt_Ltype);
            this.groupBox1.Controls.Add(this.txt_LUser);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txt_LRemark);
            this.groupBox1.Controls.Add(this.txt_Lno);
            this.groupBox1.Location = new System.Drawing.Point(0, 44);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1139, 125);
            this.groupBox1.TabIndex = 110;
            this.groupBox1.TabStop = false;
            // 
            // txt_Ltype
            // 
            this.txt_Ltype.DisplayMember = "Text";
            this.txt_Ltype.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.txt_Ltype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.txt_Ltype.Font = new System.Drawing.Font("宋体", 11F);
            this.txt_Ltype.FormattingEnabled = true;
            this.txt_Ltype.ItemHeight = 19;
            this.txt_Ltype.Items.AddRange(new object[] {
            this.comboItem1,
            this.comboItem2,
            this.comboItem3});
            this.txt_Ltype.Location = new System.Drawing.Point(408, 18);
            this.txt_Ltype.Name = "txt_Ltype";
            this.txt_Ltype.Size = new System.Drawing.Size(159, 25);
            this.txt_Ltype.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.txt_Ltype.TabIndex = 14;
            // 
            // comboItem1
            // 
            this.comboItem1.Text = "领用出库";
            // 
            // comboItem2
            // 
            this.comboItem2.Text = "采购退库";
            // 
            // comboItem3
            // 
            this.comboItem3.Text = "借用出库";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 11F);
            this.label5.Location = new System.Drawing.Point(40, 65);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(37, 15);
            this.label5.TabIndex = 11;
            this.label5.Text = "备注";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 11F);
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(10, 22);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(67, 15);
            this.label6.TabIndex = 11;
            this.label6.Text = "单据编号";
            // 
            // txt_LRemark
            // 
            this.txt_LRemark.BackColor = System.Drawing.SystemColors.Window;
            this.txt_LRemark.Font = new System.Drawing.Font("宋体", 11F);
            this.txt_LRemark.Location = new System.Drawing.Point(80, 61);
            this.txt_LRemark.Multiline = true;
            this.txt_LRemark.Name = "txt_LRemark";
            this.txt_LRemark.Size = new System.Drawing.Size(818, 55);
            this.txt_LRemark.TabIndex = 2;
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(25, 25);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.QXSH,
            this.QXFSH,
            this.toolStripSeparator3,
            this.QXUP});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(1139, 49);
            this.toolStrip1.TabIndex = 111;
            this.toolStrip1.Text = "toolStrip2";
            // 
            // QXSH
            // 
            this.QXSH.Enabled = false;
            this.QXSH.Image = ((System.Drawing.Image)(resources.GetObject("QXSH.Image")));
            this.QXSH.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.QXSH.Name = "QXSH";
            this.QXSH.Size = new System.Drawing.Size(36, 46);
            this.QXSH.Text = "审核";
            this.QXSH.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.QXSH.Click += new System.EventHandler(this.QXSH_Click);
            // 
            // QXFSH
            // 
            this.QXFSH.Enabled = false;
            this.QXFSH.Image = ((System.Drawing.Image)(resources.GetObject("QXFSH.Image")));
            this.QXFSH.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.QXFSH.Name = "QXFSH";
            this.QXFSH.Size = new System.Drawing.Size(48, 46);
            this.QXFSH.Text = "反审核";
            this.QXFSH.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.QXFSH.Click += new System.EventHandler(this.QXSH_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 49);
            // 
            // QXUP
            // 
            this.QXUP.Enabled = false;
            this.QXUP.Image = ((System.Drawing.Image)(resources.GetObject("QXUP.Image")));
            this.QXUP.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.QXUP.Name = "QXUP";
            this.QXUP.Size = new System.Drawing.Size(36, 46);
            this.QXUP.Text = "保存";
            this.QXUP.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.QXUP.Click += new System.EventHandler(this.QXUP_Click);
            // 
            // Sub_LAuid
            // 
            this.Sub_LAuid.HeaderText = "Column1";
            this.Sub_LAuid.Name = "Sub_LAuid";
            this.Sub_LAuid.Visible = false;
            // 
            // Sub_Lno
            // 
            this.Sub_Lno.HeaderText = "资产编号";
            this.Sub_Lno.Name = "Sub_Lno";
            this.Sub_Lno.Width = 150;
            // 
            // Sub_Lname
            // 
            this.Sub_Lname.HeaderText = "资产名称";
            this.Sub_Lname.Name = "Sub_Lname";
            this.Sub_Lname.ReadOnly = true;
            this.Sub_Lname.Width = 150;
            // 
            // Sub_Ltype
            // 
            this.Sub_Ltype.HeaderText = "规格型号";
            this.Sub_Ltype.Name = "Sub_Ltype";
            this.Sub_Ltype.ReadOnly = true;
            // 
            // Sub_Pname
            // 
            this.Sub_Pname.HeaderText = "所在货位";
            this.Sub_Pname.Name = "Sub_Pname";
            this.Sub_Pname.ReadOnly = true;
            // 
            // Sub_DQDate
            // 
            this.Sub_DQDate.HeaderText = "到期时间";
            this.Sub_DQDate.Name = "Sub_DQDate";
            this.Sub_DQDate.ReadOnly = true;
            this.Sub_DQDate.Width = 150;
            // 
            // Sub_Lqty
            // 
            this.Sub_Lqty.HeaderText = "领用数量";
            this.Sub_Lqty.Name = "Sub_Lqty";
            // 
            // Sub_Lyqty
            // 
            this.Sub_Lyqty.HeaderText = "已领数量";
            this.Sub_Lyqty.Name = "Sub_Lyqty";
            this.Sub_Lyqty.ReadOnly = true;
            // 
            // FrmShippingNoticeAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1139, 679);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.dataGridViewX1);
            this.Controls.Add(this.groupBox1);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmShippingNoticeAdd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "出库通知编辑";
            this.Load += new System.EventHandler(this.FrmShippingNoticeAdd_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

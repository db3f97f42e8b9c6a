namespace cyriZa.Accets
{
    partial class FrmAccetsScrappedAdd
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAccetsScrappedAdd));
            this.txt_LReason = new System.Windows.Forms.TextBox();
            this.txt_LReamrk = new System.Windows.Forms.TextBox();
            this.txt_LBDate = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.txt_LBUser = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.QXSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.QXSH = new System.Windows.Forms.ToolStripButton();
            this.txt_LNo = new System.Windows.Forms.TextBox();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader21 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
            this.lvdata = new System.Windows.Forms.ListView();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.txt_LBDate)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txt_LReason
            // 
            this.txt_LReason.Font = new System.Drawing.Font("宋体", 11F);
            this.txt_LReason.Location = new System.Drawing.Point(82, 105);
            this.txt_LReason.Name = "txt_LReason";
            this.txt_LReason.Size = new System.Drawing.Size(477, 24);
            this.txt_LReason.TabIndex = 10062;
            // 
            // txt_LReamrk
            // 
            this.txt_LReamrk.Font = new System.Drawing.Font("宋体", 11F);
            this.txt_LReamrk.Location = new System.Drawing.Point(82, 150);
            this.txt_LReamrk.Multiline = true;
            this.txt_LReamrk.Name = "txt_LReamrk";
            this.txt_LReamrk.Size = new System.Drawing.Size(810, 66);
            this.txt_LReamrk.TabIndex = 10063;
            // 
            // txt_LBDate
            // 
            // 
            // 
            // 
            this.txt_LBDate.BackgroundStyle.Class = "DateTimeInputBackground";
            this.txt_LBDate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_LBDate.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.txt_LBDate.ButtonDropDown.Visible = true;
            this.txt_LBDate.CustomFormat = "yyyy-MM-dd";
            this.txt_LBDate.Font = new System.Drawing.Font("宋体", 11F);
            this.txt_LBDate.Format = DevComponents.Editors.eDateTimePickerFormat.Short;
            this.txt_LBDate.IsPopupCalendarOpen = false;
            this.txt_LBDate.Location = new System.Drawing.Point(743, 61);
            // 
            // 
            // 
            // 
            // 
            // 
            this.txt_LBDate.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_LBDate.MonthCalendar.CalendarDimensions = new System.Drawing.Size(1, 1);
            this.txt_LBDate.MonthCalendar.ClearButtonVisible = true;
            this.txt_LBDate.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.txt_LBDate.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.txt_LBDate.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.txt_LBDate.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.txt_LBDate.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.txt_LBDate.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.txt_LBDate.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_LBDate.MonthCalendar.DisplayMonth = new System.DateTime(2018, 7, 1, 0, 0, 0, 0);
            this.txt_LBDate.MonthCalendar.FirstDayOfWeek = System.DayOfWeek.Monday;
            this.txt_LBDate.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.txt_LBDate.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.txt_LBDate.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.txt_LBDate.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_LBDate.MonthCalendar.TodayButtonVisible = true;
            this.txt_LBDate.Name = "txt_LBDate";
            this.txt_LBDate.Size = new System.Drawing.Size(140, 24);
            this.txt_LBDate.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.txt_LBDate.TabIndex = 10061;
            // 
            // txt_LBUser
            // 
            this.txt_LBUser.Font = new System.Drawing.Font("宋体", 11F);
            this.txt_LBUser.Location = new System.Drawing.Point(406, 61);
            this.txt_LBUser.Name = "txt_LBUser";
            this.txt_LBUser.Size = new System.Drawing.Size(153, 24);
            this.txt_LBUser.TabIndex = 10060;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 11F);
            this.label7.Location = new System.Drawing.Point(41, 153);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(37, 15);
            this.label7.TabIndex = 10059;
            this.label7.Text = "备注";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 11F);
            this.label4.Location = new System.Drawing.Point(12, 109);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 15);
            this.label4.TabIndex = 10058;
            this.label4.Text = "报废原因";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 11F);
            this.label3.Location = new System.Drawing.Point(673, 65);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 15);
            this.label3.TabIndex = 10057;
            this.label3.Text = "报废日期";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 11F);
            this.label2.Location = new System.Drawing.Point(351, 65);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 15);
            this.label2.TabIndex = 10056;
            this.label2.Text = "报废人";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 11F);
            this.label1.Location = new System.Drawing.Point(11, 65);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 15);
            this.label1.TabIndex = 10055;
            this.label1.Text = "单据编号";
            // 
            // QXSave
            // 
            this.QXSave.Image = ((System.Drawing.Image)(resources.GetObject("QXSave.Image")));
            this.QXSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.QXSave.Name = "QXSave";
            this.QXSave.Size = new System.Drawing.Size(36, 46);
            this.QXSave.Text = "保存";
            this.QXSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.QXSave.Click += new System.EventHandler(this.QXSave_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 49);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(25, 25);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.QXSH,
            this.toolStripSeparator1,
            this.QXSave});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(895, 49);
            this.toolStrip1.TabIndex = 10064;
            this.toolStrip1.Text = "toolStrip1";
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
            // txt_LNo
            // 
            this.txt_LNo.Font = new System.Drawing.Font("宋体", 11F);
            this.txt_LNo.Location = new System.Drawing.Point(82, 61);
            this.txt_LNo.Name = "txt_LNo";
            this.txt_LNo.ReadOnly = true;
            this.txt_LNo.Size = new System.Drawing.Size(153, 24);
            this.txt_LNo.TabIndex = 10065;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "原负责人";
            this.columnHeader7.Width = 80;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "原使用人";
            this.columnHeader5.Width = 80;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "资产用途";
            this.columnHeader8.Width = 80;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "购置日期";
            this.columnHeader4.Width = 80;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "规格型号";
            this.columnHeader3.Width = 80;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "资产名称";
            this.columnHeader2.Width = 80;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "资产分类";
            this.columnHeader16.Width = 80;
            // 
            // columnHeader21
            // 
            this.columnHeader21.Text = "资产类型";
            this.columnHeader21.Width = 80;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "资产编号";
            this.columnHeader1.Width = 80;
            // 
            // columnHeader20
            // 
            this.columnHeader20.Text = "EPC";
            this.columnHeader20.Width = 130;
            // 
            // lvdata
            // 
            this.lvdata.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader20,
            this.columnHeader1,
            this.columnHeader21,
            this.columnHeader16,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader8,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7});
            this.lvdata.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvdata.Font = new System.Drawing.Font("宋体", 11F);
            this.lvdata.FullRowSelect = true;
            this.lvdata.GridLines = true;
            this.lvdata.Location = new System.Drawing.Point(3, 17);
            this.lvdata.Name = "lvdata";
            this.lvdata.Size = new System.Drawing.Size(889, 230);
            this.lvdata.TabIndex = 115;
            this.lvdata.UseCompatibleStateImageBehavior = false;
            this.lvdata.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "原使用部门";
            this.columnHeader6.Width = 100;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lvdata);
            this.groupBox1.Location = new System.Drawing.Point(0, 222);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(895, 250);
            this.groupBox1.TabIndex = 10066;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "资产信息";
            // 
            // FrmAccetsScrappedAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(895, 473);
            this.Controls.Add(this.txt_LReason);
            this.Controls.Add(this.txt_LReamrk);
            this.Controls.Add(this.txt_LBDate);
            this.Controls.Add(this.txt_LBUser);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.txt_LNo);
            this.Controls.Add(this.groupBox1);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmAccetsScrappedAdd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "资产报废";
            this.Load += new System.EventHandler(this.FrmAccetsScrappedAdd_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txt_LBDate)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txt_LReason;
        private System.Windows.Forms.TextBox txt_LReamrk;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput txt_LBDate;
        private System.Windows.Forms.TextBox txt_LBUser;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripButton QXSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton QXSH;
        private System.Windows.Forms.TextBox txt_LNo;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        private System.Windows.Forms.ColumnHeader columnHeader21;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader20;
        private System.Windows.Forms.ListView lvdata;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}

namespace cyriZa.Accets
{
    partial class FrmAccetsService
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAccetsService));
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.txt_TypeName = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_date2 = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_LJYUser = new System.Windows.Forms.TextBox();
            this.txt_Lname = new System.Windows.Forms.TextBox();
            this.txt_date1 = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_Lno = new System.Windows.Forms.TextBox();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.label2 = new System.Windows.Forms.Label();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lbl_sn = new System.Windows.Forms.Label();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.comboItem4 = new DevComponents.Editors.ComboItem();
            this.comboItem5 = new DevComponents.Editors.ComboItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.QXUP = new System.Windows.Forms.ToolStripButton();
            this.QXDE = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.QXCX = new System.Windows.Forms.ToolStripButton();
            this.comboItem2 = new DevComponents.Editors.ComboItem();
            this.comboItem6 = new DevComponents.Editors.ComboItem();
            this.comboItem3 = new DevComponents.Editors.ComboItem();
            this.lbl_djSum = new DevComponents.DotNetBar.LabelItem();
            this.lbl_zsum = new DevComponents.DotNetBar.LabelItem();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.comboItem1 = new DevComponents.Editors.ComboItem();
            this.lvdata = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.QXSH1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            ((System.ComponentModel.ISupportInitialize)(this.txt_date2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_date1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX1.Location = new System.Drawing.Point(523, 47);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new System.Drawing.Size(39, 23);
            this.buttonX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX1.TabIndex = 10010;
            this.buttonX1.Text = "选择";
            this.buttonX1.Click += new System.EventHandler(this.buttonX1_Click);
            // 
            // txt_TypeName
            // 
            this.txt_TypeName.Font = new System.Drawing.Font("宋体", 10F);
            this.txt_TypeName.Location = new System.Drawing.Point(375, 47);
            this.txt_TypeName.Name = "txt_TypeName";
            this.txt_TypeName.Size = new System.Drawing.Size(145, 23);
            this.txt_TypeName.TabIndex = 10008;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 10F);
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(308, 51);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(63, 14);
            this.label6.TabIndex = 10009;
            this.label6.Text = "资产分类";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 12F);
            this.label1.Location = new System.Drawing.Point(21, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 16);
            this.label1.TabIndex = 15;
            this.label1.Text = "维修人";
            // 
            // txt_date2
            // 
            this.txt_date2.BackgroundStyle.Class = "DateTimeInputBackground";
            this.txt_date2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_date2.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.txt_date2.ButtonDropDown.Visible = true;
            this.txt_date2.CustomFormat = "yyyy-MM-dd";
            this.txt_date2.Font = new System.Drawing.Font("宋体", 10F);
            this.txt_date2.Format = DevComponents.Editors.eDateTimePickerFormat.Custom;
            this.txt_date2.IsPopupCalendarOpen = false;
            this.txt_date2.Location = new System.Drawing.Point(794, 13);
            this.txt_date2.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_date2.MonthCalendar.CalendarDimensions = new System.Drawing.Size(1, 1);
            this.txt_date2.MonthCalendar.ClearButtonVisible = true;
            this.txt_date2.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.txt_date2.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.txt_date2.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.txt_date2.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.txt_date2.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.txt_date2.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.txt_date2.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_date2.MonthCalendar.DisplayMonth = new System.DateTime(2018, 7, 1, 0, 0, 0, 0);
            this.txt_date2.MonthCalendar.FirstDayOfWeek = System.DayOfWeek.Monday;
            this.txt_date2.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.txt_date2.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.txt_date2.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.txt_date2.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_date2.MonthCalendar.TodayButtonVisible = true;
            this.txt_date2.Name = "txt_date2";
            this.txt_date2.Size = new System.Drawing.Size(111, 23);
            this.txt_date2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.txt_date2.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 11F);
            this.label3.Location = new System.Drawing.Point(767, 16);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(22, 15);
            this.label3.TabIndex = 0;
            this.label3.Text = "至";
            // 
            // txt_LJYUser
            // 
            this.txt_LJYUser.Font = new System.Drawing.Font("宋体", 11F);
            this.txt_LJYUser.Location = new System.Drawing.Point(80, 44);
            this.txt_LJYUser.Margin = new System.Windows.Forms.Padding(2);
            this.txt_LJYUser.Name = "txt_LJYUser";
            this.txt_LJYUser.Size = new System.Drawing.Size(145, 24);
            this.txt_LJYUser.TabIndex = 1;
            // 
            // txt_Lname
            // 
            this.txt_Lname.Font = new System.Drawing.Font("宋体", 11F);
            this.txt_Lname.Location = new System.Drawing.Point(375, 10);
            this.txt_Lname.Margin = new System.Windows.Forms.Padding(2);
            this.txt_Lname.Name = "txt_Lname";
            this.txt_Lname.Size = new System.Drawing.Size(145, 24);
            this.txt_Lname.TabIndex = 1;
            // 
            // txt_date1
            // 
            this.txt_date1.BackgroundStyle.Class = "DateTimeInputBackground";
            this.txt_date1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_date1.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.txt_date1.ButtonDropDown.Visible = true;
            this.txt_date1.CustomFormat = "yyyy-MM-dd";
            this.txt_date1.Font = new System.Drawing.Font("宋体", 10F);
            this.txt_date1.Format = DevComponents.Editors.eDateTimePickerFormat.Custom;
            this.txt_date1.IsPopupCalendarOpen = false;
            this.txt_date1.Location = new System.Drawing.Point(651, 11);
            this.txt_date1.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_date1.MonthCalendar.CalendarDimensions = new System.Drawing.Size(1, 1);
            this.txt_date1.MonthCalendar.ClearButtonVisible = true;
            this.txt_date1.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.txt_date1.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.txt_date1.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.txt_date1.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.txt_date1.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.txt_date1.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.txt_date1.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_date1.MonthCalendar.DisplayMonth = new System.DateTime(2018, 7, 1, 0, 0, 0, 0);
            this.txt_date1.MonthCalendar.FirstDayOfWeek = System.DayOfWeek.Monday;
            this.txt_date1.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.txt_date1.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.txt_date1.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.txt_date1.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_date1.MonthCalendar.TodayButtonVisible = true;
            this.txt_date1.Name = "txt_date1";
            this.txt_date1.Size = new System.Drawing.Size(111, 23);
            this.txt_date1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.txt_date1.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 11F);
            this.label4.Location = new System.Drawing.Point(305, 14);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 15);
            this.label4.TabIndex = 0;
            this.label4.Text = "资产名称";
            // 
            // txt_Lno
            // 
            this.txt_Lno.Font = new System.Drawing.Font("宋体", 11F);
            this.txt_Lno.Location = new System.Drawing.Point(80, 10);
            this.txt_Lno.Margin = new System.Windows.Forms.Padding(2);
            this.txt_Lno.Name = "txt_Lno";
            this.txt_Lno.Size = new System.Drawing.Size(145, 24);
            this.txt_Lno.TabIndex = 1;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "资产名称";
            this.columnHeader11.Width = 80;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "规格型号";
            this.columnHeader16.Width = 80;
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "购置日期";
            this.columnHeader17.Width = 80;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "资产用途";
            this.columnHeader12.Width = 80;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "单据状态";
            this.columnHeader13.Width = 80;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 11F);
            this.label2.Location = new System.Drawing.Point(581, 15);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 15);
            this.label2.TabIndex = 0;
            this.label2.Text = "借用日期";
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "备注";
            this.columnHeader14.Width = 80;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "操作人";
            this.columnHeader15.Width = 80;
            // 
            // columnHeader18
            // 
            this.columnHeader18.Text = "操作时间";
            this.columnHeader18.Width = 80;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.buttonX1);
            this.groupBox1.Controls.Add(this.txt_TypeName);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txt_date2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txt_LJYUser);
            this.groupBox1.Controls.Add(this.txt_Lname);
            this.groupBox1.Controls.Add(this.txt_date1);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txt_Lno);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.lbl_sn);
            this.groupBox1.Location = new System.Drawing.Point(0, 45);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox1.Size = new System.Drawing.Size(910, 78);
            this.groupBox1.TabIndex = 128;
            this.groupBox1.TabStop = false;
            // 
            // lbl_sn
            // 
            this.lbl_sn.AutoSize = true;
            this.lbl_sn.Font = new System.Drawing.Font("宋体", 11F);
            this.lbl_sn.Location = new System.Drawing.Point(10, 14);
            this.lbl_sn.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_sn.Name = "lbl_sn";
            this.lbl_sn.Size = new System.Drawing.Size(67, 15);
            this.lbl_sn.TabIndex = 0;
            this.lbl_sn.Text = "借用单号";
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "分类名称";
            this.columnHeader10.Width = 100;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "维修状态";
            this.columnHeader6.Width = 80;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "资产类型";
            this.columnHeader9.Width = 80;
            // 
            // comboItem4
            // 
            this.comboItem4.Text = "200";
            // 
            // comboItem5
            // 
            this.comboItem5.Text = "300";
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(25, 25);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripSeparator1,
            this.QXSH1,
            this.toolStripSeparator3,
            this.QXUP,
            this.QXDE,
            this.toolStripSeparator2,
            this.QXCX});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(910, 49);
            this.toolStrip1.TabIndex = 125;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(36, 46);
            this.toolStripButton1.Text = "导出";
            this.toolStripButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 49);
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
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 49);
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
            // comboItem2
            // 
            this.comboItem2.Text = "50";
            // 
            // comboItem6
            // 
            this.comboItem6.Text = "500";
            // 
            // comboItem3
            // 
            this.comboItem3.Text = "100";
            // 
            // lbl_djSum
            // 
            this.lbl_djSum.BackColor = System.Drawing.Color.Transparent;
            this.lbl_djSum.FontBold = true;
            this.lbl_djSum.ForeColor = System.Drawing.Color.Blue;
            this.lbl_djSum.Name = "lbl_djSum";
            this.lbl_djSum.SingleLineColor = System.Drawing.Color.Transparent;
            this.lbl_djSum.Text = "单据总数：0";
            // 
            // lbl_zsum
            // 
            this.lbl_zsum.Name = "lbl_zsum";
            this.lbl_zsum.Text = "总记录：0";
            // 
            // bar1
            // 
            this.bar1.AntiAlias = true;
            this.bar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bar1.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.bar1.IsMaximized = false;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lbl_zsum,
            this.lbl_djSum});
            this.bar1.Location = new System.Drawing.Point(0, 463);
            this.bar1.Name = "bar1";
            this.bar1.Size = new System.Drawing.Size(910, 20);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bar1.TabIndex = 126;
            this.bar1.TabStop = false;
            this.bar1.Text = "bar1";
            // 
            // comboItem1
            // 
            this.comboItem1.Text = "30";
            // 
            // lvdata
            // 
            this.lvdata.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvdata.CheckBoxes = true;
            this.lvdata.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader16,
            this.columnHeader17,
            this.columnHeader12,
            this.columnHeader13,
            this.columnHeader6,
            this.columnHeader19,
            this.columnHeader14,
            this.columnHeader15,
            this.columnHeader18});
            this.lvdata.Font = new System.Drawing.Font("宋体", 11F);
            this.lvdata.FullRowSelect = true;
            this.lvdata.GridLines = true;
            this.lvdata.Location = new System.Drawing.Point(0, 128);
            this.lvdata.Name = "lvdata";
            this.lvdata.Size = new System.Drawing.Size(910, 329);
            this.lvdata.TabIndex = 127;
            this.lvdata.UseCompatibleStateImageBehavior = false;
            this.lvdata.View = System.Windows.Forms.View.Details;
            this.lvdata.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvdata_MouseDoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "单据编号";
            this.columnHeader1.Width = 80;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "维修人";
            this.columnHeader2.Width = 80;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "维修日期";
            this.columnHeader3.Width = 80;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "维修原因";
            this.columnHeader4.Width = 80;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "归还日期";
            this.columnHeader5.Width = 80;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "EPC";
            this.columnHeader7.Width = 80;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "资产编号";
            this.columnHeader8.Width = 80;
            // 
            // QXSH1
            // 
            this.QXSH1.Enabled = false;
            this.QXSH1.Image = ((System.Drawing.Image)(resources.GetObject("QXSH1.Image")));
            this.QXSH1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.QXSH1.Name = "QXSH1";
            this.QXSH1.Size = new System.Drawing.Size(60, 46);
            this.QXSH1.Text = "维修完成";
            this.QXSH1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.QXSH1.Click += new System.EventHandler(this.QXSH1_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 49);
            // 
            // columnHeader19
            // 
            this.columnHeader19.Text = "归还日期";
            this.columnHeader19.Width = 80;
            // 
            // FrmAccetsService
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(910, 483);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.bar1);
            this.Controls.Add(this.lvdata);
            this.Controls.Add(this.groupBox1);
            this.DoubleBuffered = true;
            this.Name = "FrmAccetsService";
            this.Text = "资产维修";
            this.Load += new System.EventHandler(this.FrmAccetsService_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txt_date2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_date1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevComponents.DotNetBar.ButtonX buttonX1;
        private System.Windows.Forms.TextBox txt_TypeName;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label1;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput txt_date2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_LJYUser;
        private System.Windows.Forms.TextBox txt_Lname;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput txt_date1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txt_Lno;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        private System.Windows.Forms.ColumnHeader columnHeader17;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.ColumnHeader columnHeader18;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lbl_sn;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private DevComponents.Editors.ComboItem comboItem4;
        private DevComponents.Editors.ComboItem comboItem5;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton QXUP;
        private System.Windows.Forms.ToolStripButton QXDE;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton QXCX;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.Editors.ComboItem comboItem6;
        private DevComponents.Editors.ComboItem comboItem3;
        private DevComponents.DotNetBar.LabelItem lbl_djSum;
        private DevComponents.DotNetBar.LabelItem lbl_zsum;
        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.Editors.ComboItem comboItem1;
        private System.Windows.Forms.ListView lvdata;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ToolStripButton QXSH1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ColumnHeader columnHeader19;
    }
}

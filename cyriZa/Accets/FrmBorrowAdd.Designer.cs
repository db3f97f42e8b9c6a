namespace cyriZa.Accets
{
    partial class FrmBorrowAdd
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBorrowAdd));
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader21 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
            this.lvdata = new System.Windows.Forms.ListView();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.QXSH1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.QXSH = new System.Windows.Forms.ToolStripButton();
            this.QXFSH = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.QXSave = new System.Windows.Forms.ToolStripButton();
            this.txt_LJYRea = new System.Windows.Forms.TextBox();
            this.txt_LReamrk = new System.Windows.Forms.TextBox();
            this.txt_LJYDate = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.txt_LJYUser = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_LNo = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_LGHDate = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.groupBox1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_LJYDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_LGHDate)).BeginInit();
            this.SuspendLayout();
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "资产用途";
            this.columnHeader8.Width = 80;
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
            this.columnHeader8});
            this.lvdata.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvdata.Font = new System.Drawing.Font("宋体", 11F);
            this.lvdata.FullRowSelect = true;
            this.lvdata.GridLines = true;
            this.lvdata.Location = new System.Drawing.Point(3, 17);
            this.lvdata.Name = "lvdata";
            this.lvdata.Size = new System.Drawing.Size(889, 230);
            this.lvdata.TabIndex = 114;
            this.lvdata.UseCompatibleStateImageBehavior = false;
            this.lvdata.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "购置日期";
            this.columnHeader4.Width = 80;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lvdata);
            this.groupBox1.Location = new System.Drawing.Point(0, 222);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(895, 250);
            this.groupBox1.TabIndex = 10026;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "资产信息";
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(25, 25);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.QXSH1,
            this.toolStripSeparator2,
            this.QXSH,
            this.QXFSH,
            this.toolStripSeparator1,
            this.QXSave});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(895, 49);
            this.toolStrip1.TabIndex = 10024;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // QXSH1
            // 
            this.QXSH1.Image = ((System.Drawing.Image)(resources.GetObject("QXSH1.Image")));
            this.QXSH1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.QXSH1.Name = "QXSH1";
            this.QXSH1.Size = new System.Drawing.Size(36, 46);
            this.QXSH1.Text = "归还";
            this.QXSH1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.QXSH1.Click += new System.EventHandler(this.QXSH1_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 49);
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
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 49);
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
            // txt_LJYRea
            // 
            this.txt_LJYRea.Font = new System.Drawing.Font("宋体", 11F);
            this.txt_LJYRea.Location = new System.Drawing.Point(82, 105);
            this.txt_LJYRea.Name = "txt_LJYRea";
            this.txt_LJYRea.Size = new System.Drawing.Size(477, 24);
            this.txt_LJYRea.TabIndex = 10020;
            // 
            // txt_LReamrk
            // 
            this.txt_LReamrk.Font = new System.Drawing.Font("宋体", 11F);
            this.txt_LReamrk.Location = new System.Drawing.Point(82, 150);
            this.txt_LReamrk.Multiline = true;
            this.txt_LReamrk.Name = "txt_LReamrk";
            this.txt_LReamrk.Size = new System.Drawing.Size(810, 66);
            this.txt_LReamrk.TabIndex = 10023;
            // 
            // txt_LJYDate
            // 
            this.txt_LJYDate.BackgroundStyle.Class = "DateTimeInputBackground";
            this.txt_LJYDate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_LJYDate.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.txt_LJYDate.ButtonDropDown.Visible = true;
            this.txt_LJYDate.CustomFormat = "yyyy-MM-dd";
            this.txt_LJYDate.Font = new System.Drawing.Font("宋体", 11F);
            this.txt_LJYDate.Format = DevComponents.Editors.eDateTimePickerFormat.Custom;
            this.txt_LJYDate.IsPopupCalendarOpen = false;
            this.txt_LJYDate.Location = new System.Drawing.Point(743, 61);
            this.txt_LJYDate.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_LJYDate.MonthCalendar.CalendarDimensions = new System.Drawing.Size(1, 1);
            this.txt_LJYDate.MonthCalendar.ClearButtonVisible = true;
            this.txt_LJYDate.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.txt_LJYDate.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.txt_LJYDate.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.txt_LJYDate.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.txt_LJYDate.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.txt_LJYDate.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.txt_LJYDate.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_LJYDate.MonthCalendar.DisplayMonth = new System.DateTime(2018, 7, 1, 0, 0, 0, 0);
            this.txt_LJYDate.MonthCalendar.FirstDayOfWeek = System.DayOfWeek.Monday;
            this.txt_LJYDate.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.txt_LJYDate.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.txt_LJYDate.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.txt_LJYDate.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_LJYDate.MonthCalendar.TodayButtonVisible = true;
            this.txt_LJYDate.Name = "txt_LJYDate";
            this.txt_LJYDate.Size = new System.Drawing.Size(140, 24);
            this.txt_LJYDate.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.txt_LJYDate.TabIndex = 10019;
            // 
            // txt_LJYUser
            // 
            this.txt_LJYUser.Font = new System.Drawing.Font("宋体", 11F);
            this.txt_LJYUser.Location = new System.Drawing.Point(406, 61);
            this.txt_LJYUser.Name = "txt_LJYUser";
            this.txt_LJYUser.Size = new System.Drawing.Size(153, 24);
            this.txt_LJYUser.TabIndex = 10018;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 11F);
            this.label7.Location = new System.Drawing.Point(41, 153);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(37, 15);
            this.label7.TabIndex = 10016;
            this.label7.Text = "备注";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 11F);
            this.label4.Location = new System.Drawing.Point(12, 109);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 15);
            this.label4.TabIndex = 10015;
            this.label4.Text = "借用原因";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 11F);
            this.label6.Location = new System.Drawing.Point(673, 109);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(67, 15);
            this.label6.TabIndex = 10012;
            this.label6.Text = "归还日期";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 11F);
            this.label3.Location = new System.Drawing.Point(673, 65);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 15);
            this.label3.TabIndex = 10011;
            this.label3.Text = "借用日期";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 11F);
            this.label2.Location = new System.Drawing.Point(351, 65);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 15);
            this.label2.TabIndex = 10010;
            this.label2.Text = "借用人";
            // 
            // txt_LNo
            // 
            this.txt_LNo.Font = new System.Drawing.Font("宋体", 11F);
            this.txt_LNo.Location = new System.Drawing.Point(82, 61);
            this.txt_LNo.Name = "txt_LNo";
            this.txt_LNo.ReadOnly = true;
            this.txt_LNo.Size = new System.Drawing.Size(153, 24);
            this.txt_LNo.TabIndex = 10025;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 11F);
            this.label1.Location = new System.Drawing.Point(11, 65);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 15);
            this.label1.TabIndex = 10009;
            this.label1.Text = "单据编号";
            // 
            // txt_LGHDate
            // 
            this.txt_LGHDate.BackgroundStyle.Class = "DateTimeInputBackground";
            this.txt_LGHDate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_LGHDate.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.txt_LGHDate.ButtonDropDown.Visible = true;
            this.txt_LGHDate.CustomFormat = "yyyy-MM-dd";
            this.txt_LGHDate.Enabled = false;
            this.txt_LGHDate.Font = new System.Drawing.Font("宋体", 11F);
            this.txt_LGHDate.Format = DevComponents.Editors.eDateTimePickerFormat.Custom;
            this.txt_LGHDate.IsPopupCalendarOpen = false;
            this.txt_LGHDate.Location = new System.Drawing.Point(743, 105);
            this.txt_LGHDate.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_LGHDate.MonthCalendar.CalendarDimensions = new System.Drawing.Size(1, 1);
            this.txt_LGHDate.MonthCalendar.ClearButtonVisible = true;
            this.txt_LGHDate.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.txt_LGHDate.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.txt_LGHDate.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.txt_LGHDate.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.txt_LGHDate.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.txt_LGHDate.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.txt_LGHDate.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_LGHDate.MonthCalendar.DisplayMonth = new System.DateTime(2018, 7, 1, 0, 0, 0, 0);
            this.txt_LGHDate.MonthCalendar.FirstDayOfWeek = System.DayOfWeek.Monday;
            this.txt_LGHDate.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.txt_LGHDate.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.txt_LGHDate.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.txt_LGHDate.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_LGHDate.MonthCalendar.TodayButtonVisible = true;
            this.txt_LGHDate.Name = "txt_LGHDate";
            this.txt_LGHDate.Size = new System.Drawing.Size(140, 24);
            this.txt_LGHDate.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.txt_LGHDate.TabIndex = 10019;
            // 
            // FrmBorrowAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(895, 473);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.txt_LJYRea);
            this.Controls.Add(this.txt_LReamrk);
            this.Controls.Add(this.txt_LGHDate);
            this.Controls.Add(this.txt_LJYDate);
            this.Controls.Add(this.txt_LJYUser);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_LNo);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmBorrowAdd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "资产借用";
            this.Load += new System.EventHandler(this.FrmBorrowAdd_Load);
            this.groupBox1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_LJYDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_LGHDate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        private System.Windows.Forms.ColumnHeader columnHeader21;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader20;
        private System.Windows.Forms.ListView lvdata;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton QXSH;
        private System.Windows.Forms.ToolStripButton QXFSH;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton QXSave;
        private System.Windows.Forms.TextBox txt_LJYRea;
        private System.Windows.Forms.TextBox txt_LReamrk;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput txt_LJYDate;
        private System.Windows.Forms.TextBox txt_LJYUser;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_LNo;
        private System.Windows.Forms.Label label1;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput txt_LGHDate;
        private System.Windows.Forms.ToolStripButton QXSH1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    }
}

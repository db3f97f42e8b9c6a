using cyriZa.PublicFrm;
namespace cyriZa.Accets
{
    partial class FrmAccetsTransferAdd
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAccetsTransferAdd));
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader21 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
            this.lvdata = new System.Windows.Forms.ListView();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonX2 = new DevComponents.DotNetBar.ButtonX();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.QXSH = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.QXSave = new System.Windows.Forms.ToolStripButton();
            this.txt_DepName = new System.Windows.Forms.TextBox();
            this.txt_LSUser = new System.Windows.Forms.TextBox();
            this.lbl_DepUID = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_LRemark = new System.Windows.Forms.TextBox();
            this.txt_LZYDate = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.txt_LFUser = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_LNo = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_LZYDate)).BeginInit();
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
            this.lvdata.Size = new System.Drawing.Size(889, 259);
            this.lvdata.TabIndex = 114;
            this.lvdata.UseCompatibleStateImageBehavior = false;
            this.lvdata.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "购置日期";
            this.columnHeader4.Width = 80;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "原使用人";
            this.columnHeader5.Width = 80;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "原使用部门";
            this.columnHeader6.Width = 100;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "原负责人";
            this.columnHeader7.Width = 80;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lvdata);
            this.groupBox1.Location = new System.Drawing.Point(0, 222);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(895, 279);
            this.groupBox1.TabIndex = 10026;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "资产信息";
            // 
            // buttonX2
            // 
            this.buttonX2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX2.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.buttonX2.Location = new System.Drawing.Point(561, 105);
            this.buttonX2.Name = "buttonX2";
            this.buttonX2.Size = new System.Drawing.Size(39, 23);
            this.buttonX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.buttonX2.TabIndex = 10021;
            this.buttonX2.Text = "选择";
            this.buttonX2.Click += new System.EventHandler(this.buttonX2_Click);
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
            this.toolStrip1.TabIndex = 10024;
            this.toolStrip1.Text = "资产转移";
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
            // txt_DepName
            // 
            this.txt_DepName.Font = new System.Drawing.Font("宋体", 11F);
            this.txt_DepName.Location = new System.Drawing.Point(406, 105);
            this.txt_DepName.Name = "txt_DepName";
            this.txt_DepName.ReadOnly = true;
            this.txt_DepName.Size = new System.Drawing.Size(153, 24);
            this.txt_DepName.TabIndex = 10017;
            // 
            // txt_LSUser
            // 
            this.txt_LSUser.Font = new System.Drawing.Font("宋体", 11F);
            this.txt_LSUser.Location = new System.Drawing.Point(406, 62);
            this.txt_LSUser.Name = "txt_LSUser";
            this.txt_LSUser.Size = new System.Drawing.Size(153, 24);
            this.txt_LSUser.TabIndex = 10020;
            // 
            // lbl_DepUID
            // 
            this.lbl_DepUID.AutoSize = true;
            this.lbl_DepUID.Font = new System.Drawing.Font("宋体", 9F);
            this.lbl_DepUID.Location = new System.Drawing.Point(603, 113);
            this.lbl_DepUID.Name = "lbl_DepUID";
            this.lbl_DepUID.Size = new System.Drawing.Size(11, 12);
            this.lbl_DepUID.TabIndex = 10013;
            this.lbl_DepUID.Text = "0";
            this.lbl_DepUID.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 11F);
            this.label5.Location = new System.Drawing.Point(335, 109);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(67, 15);
            this.label5.TabIndex = 10014;
            this.label5.Text = "使用部门";
            // 
            // txt_LRemark
            // 
            this.txt_LRemark.Font = new System.Drawing.Font("宋体", 11F);
            this.txt_LRemark.Location = new System.Drawing.Point(82, 150);
            this.txt_LRemark.Multiline = true;
            this.txt_LRemark.Name = "txt_LRemark";
            this.txt_LRemark.Size = new System.Drawing.Size(810, 66);
            this.txt_LRemark.TabIndex = 10023;
            // 
            // txt_LZYDate
            // 
            // 
            // 
            // 
            this.txt_LZYDate.BackgroundStyle.Class = "DateTimeInputBackground";
            this.txt_LZYDate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_LZYDate.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.txt_LZYDate.ButtonDropDown.Visible = true;
            this.txt_LZYDate.CustomFormat = "yyyy-MM-dd";
            this.txt_LZYDate.Font = new System.Drawing.Font("宋体", 11F);
            this.txt_LZYDate.Format = DevComponents.Editors.eDateTimePickerFormat.Custom;
            this.txt_LZYDate.IsPopupCalendarOpen = false;
            this.txt_LZYDate.Location = new System.Drawing.Point(743, 61);
            // 
            // 
            // 
            this.txt_LZYDate.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_LZYDate.MonthCalendar.CalendarDimensions = new System.Drawing.Size(1, 1);
            this.txt_LZYDate.MonthCalendar.ClearButtonVisible = true;
            // 
            // 
            // 
            this.txt_LZYDate.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.txt_LZYDate.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.txt_LZYDate.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.txt_LZYDate.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.txt_LZYDate.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.txt_LZYDate.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.txt_LZYDate.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.txt_LZYDate.MonthCalendar.DisplayMonth = new System.DateTime(2018, 7, 1, 0, 0, 0, 0);
            this.txt_LZYDate.MonthCalendar.FirstDayOfWeek = System.DayOfWeek.Monday;
            // 
            // 
            // 
            this.txt_LZYDate.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.txt_LZYDate.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.txt_LZYDate.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.txt_LZYDate.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_LZYDate.MonthCalendar.TodayButtonVisible = true;
            this.txt_LZYDate.Name = "txt_LZYDate";
            this.txt_LZYDate.Size = new System.Drawing.Size(140, 24);
            this.txt_LZYDate.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.txt_LZYDate.TabIndex = 10019;
            // 
            // txt_LFUser
            // 
            this.txt_LFUser.Font = new System.Drawing.Font("宋体", 11F);
            this.txt_LFUser.Location = new System.Drawing.Point(82, 107);
            this.txt_LFUser.Name = "txt_LFUser";
            this.txt_LFUser.Size = new System.Drawing.Size(153, 24);
            this.txt_LFUser.TabIndex = 10022;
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
            this.label4.Location = new System.Drawing.Point(351, 66);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 15);
            this.label4.TabIndex = 10015;
            this.label4.Text = "使用人";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 11F);
            this.label6.Location = new System.Drawing.Point(26, 111);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(52, 15);
            this.label6.TabIndex = 10012;
            this.label6.Text = "负责人";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 11F);
            this.label3.Location = new System.Drawing.Point(673, 65);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 15);
            this.label3.TabIndex = 10011;
            this.label3.Text = "转移日期";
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
            // FrmAccetsTransferAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(895, 498);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonX2);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.txt_DepName);
            this.Controls.Add(this.txt_LSUser);
            this.Controls.Add(this.lbl_DepUID);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txt_LRemark);
            this.Controls.Add(this.txt_LZYDate);
            this.Controls.Add(this.txt_LFUser);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txt_LNo);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmAccetsTransferAdd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "资产转移";
            this.Load += new System.EventHandler(this.FrmAccetsTransfer_Load);
            this.groupBox1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_LZYDate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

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
        private DevComponents.DotNetBar.ButtonX buttonX2;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton QXSH;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton QXSave;
        private System.Windows.Forms.TextBox txt_DepName;
        private System.Windows.Forms.TextBox txt_LSUser;
        private System.Windows.Forms.Label lbl_DepUID;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txt_LRemark;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput txt_LZYDate;
        private System.Windows.Forms.TextBox txt_LFUser;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_LNo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
    }
}

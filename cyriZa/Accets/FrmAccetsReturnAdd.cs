/*
 * Builds a form for returning assets and fills a header plus one list row per asset, where each
 * row's Tag holds the asset id. On load, when UID is 0 the rows come from mWmsdataUses. Otherwise
 * the header and rows come from dLLReturn.GetUpdateData for that id. Saving gathers the header
 * text boxes and, for each row, the Tag, the EPC and subitems 8 to 10, then passes them to
 * dLLReturn.Save and keeps the returned id and number. Checking sends UID with each row's id and
 * EPC to dLLReturn.GetChecks and shows the reply.
 */
namespace cyriZa.Accets
{
    using DevComponents.DotNetBar;
    using cyriZa.Common;
    using cyriZa.Model;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Resources;
    using cyriZa.DLL;

    public class FrmAccetsReturnAdd : Office2007Form
    {
        private ToolStripButton QXSH;
        private GroupBox groupBox1;
        private ToolStrip toolStrip1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton QXSave;
        private TextBox txt_LReason;
        private TextBox txt_LReamrk;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput txt_LTDate;
        private TextBox txt_LTUser;
        private Label label7;
        private Label label4;
        private Label label3;
        private Label label2;
        private TextBox txt_LNo;
        private Label label1;
        private ListView lvdata;
        private ColumnHeader columnHeader20;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader21;
        private ColumnHeader columnHeader16;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        public int UID = 0;
        /// <summary>
        /// Read only when UID is 0, and only during load; each element becomes one row in list
        /// order.
        /// </summary>
        public List<MWmsdataUse> mWmsdataUses = new List<MWmsdataUse>();
        /// <summary>
        /// Single data-access object shared by load, save and check.
        /// </summary>
        private DLLReturn dLLReturn = new DLLReturn();
        private IContainer components = null;

        public FrmAccetsReturnAdd()
        {
            this.InitializeComponent();
        }

        private void FrmAccetsReturnAdd_Load(object sender, EventArgs e)
        {
            try
            {
                AppCommon.GetQXKZ(this.toolStrip1, 32);
                // The current date is set first so an existing return can overwrite it with its
                // stored date.
                this.txt_LTDate.Text = AppConfig.Current_date;
                // Zero means a new return built from mWmsdataUses; any other value loads the saved
                // return with that id. Both must be set before the form loads.
                if (this.UID == 0)
                {
                    // The SubItems.Add order must follow the column order set in
                    // InitializeComponent, because save reads the former user, department and
                    // responsible person back by index 8, 9 and 10.
                    for (int i = 0; i < this.mWmsdataUses.Count; i++)
                    {
                        ListViewItem item = new ListViewItem(this.mWmsdataUses[i].Lepc);
                        item.SubItems.Add(this.mWmsdataUses[i].Lno);
                        item.SubItems.Add(this.mWmsdataUses[i].Lclass);
                        item.SubItems.Add(this.mWmsdataUses[i].LClsTypeName);
                        item.SubItems.Add(this.mWmsdataUses[i].Lname);
                        item.SubItems.Add(this.mWmsdataUses[i].Ltype);
                        item.SubItems.Add(this.mWmsdataUses[i].LGdate);
                        item.SubItems.Add(this.mWmsdataUses[i].LUse);
                        item.SubItems.Add(this.mWmsdataUses[i].LSUser);
                        item.SubItems.Add(this.mWmsdataUses[i].LSYDepName);
                        item.SubItems.Add(this.mWmsdataUses[i].LFUser);
                        // Tag holds the asset id; save and check read it back with
                        // Convert.ToInt32, so it must stay convertible to int.
                        item.Tag = this.mWmsdataUses[i].LAuid;
                        this.lvdata.Items.Add(item);
                    }
                    // HeaderSize fits each column to its header text, replacing the widths set in
                    // the designer code.
                    this.lvdata.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
                }
                else
                {
                    // The filter is built by concatenation, so UID 5 gives the clause " and Luid =
                    // 5".
                    List<MReturnView> updateData = this.dLLReturn.GetUpdateData(" and Luid = " + this.UID.ToString());
                    // With no matching rows, the header fields keep their prior text and the list
                    // stays empty, so the count reads 0.
                    if (updateData.Count > 0)
                    {
                        // Each row is one asset of the return; the header fields are read from the
                        // first row only.
                        this.txt_LNo.Text = updateData[0].LNo;
                        this.txt_LTUser.Text = updateData[0].LTUser;
                        this.txt_LTDate.Text = updateData[0].LTDate;
                        this.txt_LReason.Text = updateData[0].LReason;
                        this.txt_LReamrk.Text = updateData[0].LRemark;
                        for (int j = 0; j < updateData.Count; j++)
                        {
                            ListViewItem item = new ListViewItem(updateData[j].Lepc);
                            // LWno fills the same second column that Lno fills for a new return.
                            item.SubItems.Add(updateData[j].LWno);
                            item.SubItems.Add(updateData[j].Lclass);
                            item.SubItems.Add(updateData[j].LClsTypeName);
                            item.SubItems.Add(updateData[j].Lname);
                            item.SubItems.Add(updateData[j].Ltype);
                            item.SubItems.Add(updateData[j].LGdate);
                            item.SubItems.Add(updateData[j].LUse);
                            item.SubItems.Add(updateData[j].LYSuser);
                            item.SubItems.Add(updateData[j].LYDep);
                            item.SubItems.Add(updateData[j].LYFuser);
                            item.Tag = updateData[j].LAuid;
                            this.lvdata.Items.Add(item);
                        }
                        this.lvdata.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
                    }
                }
                // The title shows the row count from either branch; with 3 rows it reads
                // "资产信息(数量：3)".
                this.groupBox1.Text = "资产信息(数量：" + this.lvdata.Items.Count.ToString() + ")";
            }
            catch (Exception ex)
            {
                // Any failure during load only shows its message, and the form stays open with
                // whatever was already filled.
                MessageBox.Show(ex.Message);
            }
        }

        private void QXSave_Click(object sender, EventArgs e)
        {
            // Luid carries UID, so the first save of a new return sends 0.
            MReturn mReturn = new MReturn
            {
                Luid = this.UID,
                LNo = this.txt_LNo.Text,
                LTUser = this.txt_LTUser.Text,
                LTDate = this.txt_LTDate.Text,
                LReason = this.txt_LReason.Text,
                LRemark = this.txt_LReamrk.Text
            };
            List<MReturnSub> mReturnSubs = new List<MReturnSub>();
            // Only the Tag, column 0 and columns 8 to 10 are sent; the other columns are for
            // display only.
            for (int i = 0; i < this.lvdata.Items.Count; i++)
            {
                MReturnSub item = new MReturnSub
                {
                    LAuid = Convert.ToInt32(this.lvdata.Items[i].Tag),
                    Lepc = this.lvdata.Items[i].SubItems[0].Text,
                    LYSuser = this.lvdata.Items[i].SubItems[8].Text,
                    LYDep = this.lvdata.Items[i].SubItems[9].Text,
                    LYFuser = this.lvdata.Items[i].SubItems[10].Text
                };
                mReturnSubs.Add(item);
            }
            // Results come back through out parameters. Nothing here catches an exception from
            // Save or from Convert.ToInt32, so it leaves this handler.
            this.dLLReturn.Save(mReturn, mReturnSubs, out string message, out int newUid, out string newNo);
            // The returned id replaces UID, so a later save sends it as Luid and the check uses
            // it.
            this.UID = newUid;
            // txt_LNo is read-only, so its value comes only from load or from Save.
            this.txt_LNo.Text = newNo;
            MessageBox.Show(message);
        }

        private void QXSH_Click(object sender, EventArgs e)
        {
            List<MUseSave> lstEpc = new List<MUseSave>();
            // The rows are gathered exactly as in save, but only the id and EPC are sent, with the
            // current UID, which is still 0 before the first save.
            for (int i = 0; i < this.lvdata.Items.Count; i++)
            {
                MUseSave item = new MUseSave
                {
                    LAuid = Convert.ToInt32(this.lvdata.Items[i].Tag),
                    EPC = this.lvdata.Items[i].SubItems[0].Text
                };
                lstEpc.Add(item);
            }
            string checks = this.dLLReturn.GetChecks(this.UID, lstEpc);
            // The string from GetChecks is shown as it is, with no further handling here.
            MessageBox.Show(checks, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        protected override void Dispose(bool disposing)
        {
            // components is only disposed when Dispose is called from code, not from a finalizer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls. QXSH starts disabled, and the order of the columns in
        /// AddRange fixes the subitem indices that load fills and save reads. The Load handler is
        /// attached last.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmAccetsReturnAdd));
            this.QXSH = new ToolStripButton();
            this.groupBox1 = new GroupBox();
            this.toolStrip1 = new ToolStrip();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.QXSave = new ToolStripButton();
            this.txt_LReason = new TextBox();
            this.txt_LReamrk = new TextBox();
            this.txt_LTDate = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.txt_LTUser = new TextBox();
            this.label7 = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.txt_LNo = new TextBox();
            this.label1 = new Label();
            this.lvdata = new ListView();
            this.columnHeader20 = new ColumnHeader();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader21 = new ColumnHeader();
            this.columnHeader16 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.columnHeader8 = new ColumnHeader();
            this.columnHeader5 = new ColumnHeader();
            this.columnHeader6 = new ColumnHeader();
            this.columnHeader7 = new ColumnHeader();
            this.groupBox1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.txt_LTDate.BeginInit();
            base.SuspendLayout();
            this.QXSH.Enabled = false;
            this.QXSH.Image = (Image)resources.GetObject("QXSH.Image");
            this.QXSH.ImageTransparentColor = Color.Magenta;
            this.QXSH.Name = "QXSH";
            this.QXSH.Size = new Size(36, 46);
            this.QXSH.Text = "审核";
            this.QXSH.TextImageRelation = TextImageRelation.ImageAboveText;
            this.QXSH.Click += new EventHandler(this.QXSH_Click);
            this.groupBox1.Controls.Add(this.lvdata);
            this.groupBox1.Location = new Point(0, 222);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(895, 250);
            this.groupBox1.TabIndex = 10054;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "资产信息";
            this.toolStrip1.BackColor = Color.Transparent;
            this.toolStrip1.ImageScalingSize = new Size(25, 25);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.QXSH, this.toolStripSeparator1, this.QXSave });
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = ToolStripRenderMode.System;
            this.toolStrip1.Size = new Size(895, 49);
            this.toolStrip1.TabIndex = 10052;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 49);
            this.QXSave.Image = (Image)resources.GetObject("QXSave.Image");
            this.QXSave.ImageTransparentColor = Color.Magenta;
            this.QXSave.Name = "QXSave";
            this.QXSave.Size = new Size(36, 46);
            this.QXSave.Text = "保存";
            this.QXSave.TextImageRelation = TextImageRelation.ImageAboveText;
            this.QXSave.Click += new EventHandler(this.QXSave_Click);
            this.txt_LReason.Font = new Font("宋体", 11f);
            this.txt_LReason.Location = new Point(82, 105);
            this.txt_LReason.Name = "txt_LReason";
            this.txt_LReason.Size = new Size(477, 24);
            this.txt_LReason.TabIndex = 10050;
            this.txt_LReamrk.Font = new Font("宋体", 11f);
            this.txt_LReamrk.Location = new Point(82, 150);
            this.txt_LReamrk.Multiline = true;
            this.txt_LReamrk.Name = "txt_LReamrk";
            this.txt_LReamrk.Size = new Size(810, 66);
            this.txt_LReamrk.TabIndex = 10051;
            this.txt_LTDate.BackgroundStyle.Class = "DateTimeInputBackground";
            this.txt_LTDate.BackgroundStyle.CornerType = eCornerType.Square;
            this.txt_LTDate.ButtonDropDown.Shortcut = eShortcut.AltDown;
            this.txt_LTDate.ButtonDropDown.Visible = true;
            this.txt_LTDate.CustomFormat = "yyyy-MM-dd";
            this.txt_LTDate.Font = new Font("宋体", 11f);
            this.txt_LTDate.Format = DevComponents.Editors.eDateTimePickerFormat.Long;
            this.txt_LTDate.IsPopupCalendarOpen = false;
            this.txt_LTDate.Location = new Point(743, 61);
            this.txt_LTDate.MonthCalendar.BackgroundStyle.CornerType = eCornerType.Square;
            this.txt_LTDate.MonthCalendar.CalendarDimensions = new Size(1, 1);
            this.txt_LTDate.MonthCalendar.ClearButtonVisible = true;
            this.txt_LTDate.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = eColorSchemePart.PanelBackground2;
            this.txt_LTDate.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.txt_LTDate.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = eColorSchemePart.PanelBackground;
            this.txt_LTDate.MonthCalendar.CommandsBackgroundStyle.BorderTop = eStyleBorderType.Solid;
            this.txt_LTDate.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = eColorSchemePart.PanelBorder;
            this.txt_LTDate.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.txt_LTDate.MonthCalendar.CommandsBackgroundStyle.CornerType = eCornerType.Square;
            this.txt_LTDate.MonthCalendar.DisplayMonth = new DateTime(2018, 7, 1, 0, 0, 0, 0);
            this.txt_LTDate.MonthCalendar.FirstDayOfWeek = DayOfWeek.Monday;
            this.txt_LTDate.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = eColorSchemePart.BarBackground2;
            this.txt_LTDate.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.txt_LTDate.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = eColorSchemePart.BarBackground;
            this.txt_LTDate.MonthCalendar.NavigationBackgroundStyle.CornerType = eCornerType.Square;
            this.txt_LTDate.MonthCalendar.TodayButtonVisible = true;
            this.txt_LTDate.Name = "txt_LTDate";
            this.txt_LTDate.Size = new Size(140, 24);
            this.txt_LTDate.Style = eDotNetBarStyle.StyleManagerControlled;
            this.txt_LTDate.TabIndex = 10049;
            this.txt_LTUser.Font = new Font("宋体", 11f);
            this.txt_LTUser.Location = new Point(406, 61);
            this.txt_LTUser.Name = "txt_LTUser";
            this.txt_LTUser.Size = new Size(153, 24);
            this.txt_LTUser.TabIndex = 10047;
            this.label7.AutoSize = true;
            this.label7.Font = new Font("宋体", 11f);
            this.label7.Location = new Point(41, 153);
            this.label7.Name = "label7";
            this.label7.Size = new Size(37, 15);
            this.label7.TabIndex = 10046;
            this.label7.Text = "备注";
            this.label4.AutoSize = true;
            this.label4.Font = new Font("宋体", 11f);
            this.label4.Location = new Point(12, 109);
            this.label4.Name = "label4";
            this.label4.Size = new Size(67, 15);
            this.label4.TabIndex = 10045;
            this.label4.Text = "退库原因";
            this.label3.AutoSize = true;
            this.label3.Font = new Font("宋体", 11f);
            this.label3.Location = new Point(673, 65);
            this.label3.Name = "label3";
            this.label3.Size = new Size(67, 15);
            this.label3.TabIndex = 10043;
            this.label3.Text = "退库日期";
            this.label2.AutoSize = true;
            this.label2.Font = new Font("宋体", 11f);
            this.label2.Location = new Point(351, 65);
            this.label2.Name = "label2";
            this.label2.Size = new Size(52, 15);
            this.label2.TabIndex = 10042;
            this.label2.Text = "退库人";
            this.txt_LNo.Font = new Font("宋体", 11f);
            this.txt_LNo.Location = new Point(82, 61);
            this.txt_LNo.Name = "txt_LNo";
            this.txt_LNo.ReadOnly = true;
            this.txt_LNo.Size = new Size(153, 24);
            this.txt_LNo.TabIndex = 10053;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("宋体", 11f);
            this.label1.Location = new Point(11, 65);
            this.label1.Name = "label1";
            this.label1.Size = new Size(67, 15);
            this.label1.TabIndex = 10041;
            this.label1.Text = "单据编号";
            this.lvdata.Columns.AddRange(new ColumnHeader[] { this.columnHeader20, this.columnHeader1, this.columnHeader21, this.columnHeader16, this.columnHeader2, this.columnHeader3, this.columnHeader4, this.columnHeader8, this.columnHeader5, this.columnHeader6, this.columnHeader7 });
            this.lvdata.Dock = DockStyle.Fill;
            this.lvdata.Font = new Font("宋体", 11f);
            this.lvdata.FullRowSelect = true;
            this.lvdata.GridLines = true;
            this.lvdata.Location = new Point(3, 17);
            this.lvdata.Name = "lvdata";
            this.lvdata.Size = new Size(889, 230);
            this.lvdata.TabIndex = 115;
            this.lvdata.UseCompatibleStateImageBehavior = false;
            this.lvdata.View = View.Details;
            this.columnHeader20.Text = "EPC";
            this.columnHeader20.Width = 130;
            this.columnHeader1.Text = "资产编号";
            this.columnHeader1.Width = 80;
            this.columnHeader21.Text = "资产类型";
            this.columnHeader21.Width = 80;
            this.columnHeader16.Text = "资产分类";
            this.columnHeader16.Width = 80;
            this.columnHeader2.Text = "资产名称";
            this.columnHeader2.Width = 80;
            this.columnHeader3.Text = "规格型号";
            this.columnHeader3.Width = 80;
            this.columnHeader4.Text = "购置日期";
            this.columnHeader4.Width = 80;
            this.columnHeader8.Text = "资产用途";
            this.columnHeader8.Width = 80;
            this.columnHeader5.Text = "原使用人";
            this.columnHeader5.Width = 80;
            this.columnHeader6.Text = "原使用部门";
            this.columnHeader6.Width = 100;
            this.columnHeader7.Text = "原负责人";
            this.columnHeader7.Width = 80;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(895, 473);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.toolStrip1);
            base.Controls.Add(this.txt_LReason);
            base.Controls.Add(this.txt_LReamrk);
            base.Controls.Add(this.txt_LTDate);
            base.Controls.Add(this.txt_LTUser);
            base.Controls.Add(this.label7);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.txt_LNo);
            base.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.Name = "FrmAccetsReturnAdd";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "资产退库";
            base.Load += new EventHandler(this.FrmAccetsReturnAdd_Load);
            this.groupBox1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.txt_LTDate.EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}

/*
 * Shows a dialog that records a change of user for a set of assets, and saves or approves that
 * change through DLLChange. On load, the asset rows come from the caller's mWmsdataUses when UID
 * is 0, or from GetUpdateData for an existing record. The row count is then written into the group
 * box title. Save sends one MChange header plus one MChangeSub per list row, then keeps the id and
 * number it gets back. Approve sends UID, the trimmed user and each row's id and EPC to GetChecks,
 * so it refers to whatever UID the last save left.
 */
using DevComponents.DotNetBar;
using DevComponents.Editors.DateTimeAdv;
using cyriZa.Common;
using cyriZa.DLL;
using cyriZa.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace cyriZa.Accets
{
	public class FrmAccetsChangeAdd : Office2007Form
	{
		/// <summary>
		/// Holds 0 for a new record; the caller sets it to open an existing one, and each save
		/// overwrites it with the id returned by DLLChange.Save.
		/// </summary>
		public int UID = 0;

		/// <summary>
		/// Only read on load when UID is 0; later edits to this list do not reach the ListView.
		/// </summary>
		public List<MWmsdataUse> mWmsdataUses = new List<MWmsdataUse>();

		private DLLChange DLLChange = new DLLChange();

		private TextBox txt_LReason;

		private TextBox txt_LReamrk;

		private DateTimeInput txt_LBDate;

		private TextBox txt_LSUser;

		private Label label7;

		private Label label4;

		private Label label3;

		private Label label2;

		private Label label1;

		private ToolStripButton QXSave;

		private ToolStripSeparator toolStripSeparator1;

		private ToolStrip toolStrip1;

		private ToolStripButton QXSH;

		private TextBox txt_LNo;

		private ColumnHeader columnHeader5;

		private ColumnHeader columnHeader8;

		private ColumnHeader columnHeader4;

		private ColumnHeader columnHeader3;

		private ColumnHeader columnHeader2;

		private ColumnHeader columnHeader16;

		private ColumnHeader columnHeader21;

		private ColumnHeader columnHeader1;

		private ColumnHeader columnHeader20;

		private ListView lvdata;

		private GroupBox groupBox1;

		private System.ComponentModel.IContainer components = null;

		public FrmAccetsChangeAdd()
		{
			this.InitializeComponent();
		}

		private void FrmAccetsChangeAdd_Load(object sender, EventArgs e)
		{
			try
			{
				// QXSH starts disabled in InitializeComponent, and no other line of this form
				// enables it.
				AppCommon.GetQXKZ(this.toolStrip1, 29);
				// Defaults the change date to the current date; for an existing record the loaded
				// LBDate replaces it.
				this.txt_LBDate.Text = AppConfig.Current_date;
				// A UID of 0 means a new change record, filled from mWmsdataUses. The caller must
				// set that list before the form loads.
				if (this.UID == 0)
				{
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
						// Tag holds the asset id. Save and approval read it back with
						// Convert.ToInt32, so every row must carry a numeric Tag.
						item.Tag = this.mWmsdataUses[i].LAuid;
						this.lvdata.Items.Add(item);
					}
					this.lvdata.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
				}
				else
				{
					// The header fields are taken from the first returned row, and every row
					// becomes one asset line. If no rows come back, the fields keep their defaults
					// and the list stays empty.
					List<MChangeView> updateData = this.DLLChange.GetUpdateData(" and Luid = " + this.UID.ToString());
					if (updateData.Count > 0)
					{
						this.txt_LNo.Text = updateData[0].LNo;
						this.txt_LSUser.Text = updateData[0].LSUser;
						this.txt_LBDate.Text = updateData[0].LBDate;
						this.txt_LReason.Text = updateData[0].LReason;
						this.txt_LReamrk.Text = updateData[0].LRemark;
						for (int j = 0; j < updateData.Count; j++)
						{
							ListViewItem item = new ListViewItem(updateData[j].Lepc);
							item.SubItems.Add(updateData[j].LWno);
							item.SubItems.Add(updateData[j].Lclass);
							item.SubItems.Add(updateData[j].LClsTypeName);
							item.SubItems.Add(updateData[j].Lname);
							item.SubItems.Add(updateData[j].Ltype);
							item.SubItems.Add(updateData[j].LGdate);
							item.SubItems.Add(updateData[j].LUse);
							item.SubItems.Add(updateData[j].LYSuser);
							item.Tag = updateData[j].LAuid;
							this.lvdata.Items.Add(item);
						}
						this.lvdata.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
					}
				}
				// Runs after either branch, so with three rows the title reads 资产信息(数量：3), and
				// with no rows loaded it shows 0.
				this.groupBox1.Text = "资产信息(数量：" + this.lvdata.Items.Count.ToString() + ")";
			}
			catch (Exception ex)
			{
				// Any exception during loading is shown as a message, and the form stays open with
				// whatever was filled before the failure.
				MessageBox.Show(ex.Message);
			}
		}

		private void QXSave_Click(object sender, EventArgs e)
		{
			MChange mChange = new MChange();
			mChange.Luid = this.UID;
			mChange.LNo = this.txt_LNo.Text;
			mChange.LSUser = this.txt_LSUser.Text;
			mChange.LBDate = this.txt_LBDate.Text;
			mChange.LReason = this.txt_LReason.Text;
			mChange.LRemark = this.txt_LReamrk.Text;
			List<MChangeSub> mChangeSubs = new List<MChangeSub>();
			// With no rows, the header is still saved together with an empty sub list.
			for (int i = 0; i < this.lvdata.Items.Count; i++)
			{
				// SubItems[8] is the 原使用人 (previous user) column. This index depends on the column
				// order set in InitializeComponent: EPC, asset number, type, class, name, model,
				// purchase date, use, previous user. Reordering the columns changes what is saved
				// here.
				MChangeSub item = new MChangeSub
				{
					LAuid = Convert.ToInt32(this.lvdata.Items[i].Tag),
					Lepc = this.lvdata.Items[i].SubItems[0].Text,
					LYSuser = this.lvdata.Items[i].SubItems[8].Text
				};
				mChangeSubs.Add(item);
			}
			// Whatever Save reports in message, its out values replace UID and the shown number.
			this.DLLChange.Save(mChange, mChangeSubs, out string message, out int newUid, out string newNo);
			// Keeping the returned id and number means later saves and approval refer to the
			// record just saved.
			this.UID = newUid;
			this.txt_LNo.Text = newNo;
			MessageBox.Show(message);
		}

		private void QXSH_Click(object sender, EventArgs e)
		{
			List<MUseSave> mUseSaves = new List<MUseSave>();
			// Rows are read from the ListView, not from stored data, so approval sends exactly
			// what is on screen.
			for (int i = 0; i < this.lvdata.Items.Count; i++)
			{
				MUseSave item = new MUseSave
				{
					LAuid = Convert.ToInt32(this.lvdata.Items[i].Tag),
					EPC = this.lvdata.Items[i].SubItems[0].Text
				};
				mUseSaves.Add(item);
			}
			// The user name is trimmed here, while QXSave_Click sends txt_LSUser.Text untrimmed.
			string checks = this.DLLChange.GetChecks(this.UID, this.txt_LSUser.Text.Trim(), mUseSaves);
			MessageBox.Show(checks, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The Columns.AddRange order here fixes the SubItems indexes that QXSave_Click reads. This
		/// method also leaves QXSH disabled and wires the Load and Click handlers.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(FrmAccetsChangeAdd));
			this.txt_LReason = new TextBox();
			this.txt_LReamrk = new TextBox();
			this.txt_LBDate = new DateTimeInput();
			this.txt_LSUser = new TextBox();
			this.label7 = new Label();
			this.label4 = new Label();
			this.label3 = new Label();
			this.label2 = new Label();
			this.label1 = new Label();
			this.QXSave = new ToolStripButton();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.toolStrip1 = new ToolStrip();
			this.QXSH = new ToolStripButton();
			this.txt_LNo = new TextBox();
			this.columnHeader5 = new ColumnHeader();
			this.columnHeader8 = new ColumnHeader();
			this.columnHeader4 = new ColumnHeader();
			this.columnHeader3 = new ColumnHeader();
			this.columnHeader2 = new ColumnHeader();
			this.columnHeader16 = new ColumnHeader();
			this.columnHeader21 = new ColumnHeader();
			this.columnHeader1 = new ColumnHeader();
			this.columnHeader20 = new ColumnHeader();
			this.lvdata = new ListView();
			this.groupBox1 = new GroupBox();
			((System.ComponentModel.ISupportInitialize)this.txt_LBDate).BeginInit();
			this.toolStrip1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			this.txt_LReason.Font = new Font("宋体", 11f);
			this.txt_LReason.Location = new System.Drawing.Point(82, 105);
			this.txt_LReason.Name = "txt_LReason";
			this.txt_LReason.Size = new System.Drawing.Size(477, 24);
			this.txt_LReason.TabIndex = 10062;
			this.txt_LReamrk.Font = new Font("宋体", 11f);
			this.txt_LReamrk.Location = new System.Drawing.Point(82, 150);
			this.txt_LReamrk.Multiline = true;
			this.txt_LReamrk.Name = "txt_LReamrk";
			this.txt_LReamrk.Size = new System.Drawing.Size(810, 66);
			this.txt_LReamrk.TabIndex = 10063;
			this.txt_LBDate.BackgroundStyle.Class = "DateTimeInputBackground";
			this.txt_LBDate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txt_LBDate.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
			this.txt_LBDate.ButtonDropDown.Visible = true;
			this.txt_LBDate.CustomFormat = "yyyy-MM-dd";
			this.txt_LBDate.Font = new Font("宋体", 11f);
			this.txt_LBDate.Format = DevComponents.Editors.eDateTimePickerFormat.Long;
			this.txt_LBDate.IsPopupCalendarOpen = false;
			this.txt_LBDate.Location = new System.Drawing.Point(743, 61);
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
			this.txt_LBDate.MonthCalendar.DisplayMonth = new DateTime(2018, 7, 1, 0, 0, 0, 0);
			this.txt_LBDate.MonthCalendar.FirstDayOfWeek = DayOfWeek.Monday;
			this.txt_LBDate.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.txt_LBDate.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
			this.txt_LBDate.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.txt_LBDate.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txt_LBDate.MonthCalendar.TodayButtonVisible = true;
			this.txt_LBDate.Name = "txt_LBDate";
			this.txt_LBDate.Size = new System.Drawing.Size(140, 24);
			this.txt_LBDate.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.txt_LBDate.TabIndex = 10061;
			this.txt_LSUser.Font = new Font("宋体", 11f);
			this.txt_LSUser.Location = new System.Drawing.Point(406, 61);
			this.txt_LSUser.Name = "txt_LSUser";
			this.txt_LSUser.Size = new System.Drawing.Size(153, 24);
			this.txt_LSUser.TabIndex = 10060;
			this.label7.AutoSize = true;
			this.label7.Font = new Font("宋体", 11f);
			this.label7.Location = new System.Drawing.Point(41, 153);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(37, 15);
			this.label7.TabIndex = 10059;
			this.label7.Text = "备注";
			this.label4.AutoSize = true;
			this.label4.Font = new Font("宋体", 11f);
			this.label4.Location = new System.Drawing.Point(12, 109);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(67, 15);
			this.label4.TabIndex = 10058;
			this.label4.Text = "变动原因";
			this.label3.AutoSize = true;
			this.label3.Font = new Font("宋体", 11f);
			this.label3.Location = new System.Drawing.Point(673, 65);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(67, 15);
			this.label3.TabIndex = 10057;
			this.label3.Text = "变动日期";
			this.label2.AutoSize = true;
			this.label2.Font = new Font("宋体", 11f);
			this.label2.Location = new System.Drawing.Point(351, 65);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(52, 15);
			this.label2.TabIndex = 10056;
			this.label2.Text = "使用人";
			this.label1.AutoSize = true;
			this.label1.Font = new Font("宋体", 11f);
			this.label1.Location = new System.Drawing.Point(11, 65);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(67, 15);
			this.label1.TabIndex = 10055;
			this.label1.Text = "单据编号";
			this.QXSave.Image = (Image)componentResourceManager.GetObject("QXSave.Image");
			this.QXSave.ImageTransparentColor = Color.Magenta;
			this.QXSave.Name = "QXSave";
			this.QXSave.Size = new System.Drawing.Size(36, 46);
			this.QXSave.Text = "保存";
			this.QXSave.TextImageRelation = TextImageRelation.ImageAboveText;
			this.QXSave.Click += new EventHandler(this.QXSave_Click);
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 49);
			this.toolStrip1.BackColor = Color.Transparent;
			this.toolStrip1.ImageScalingSize = new System.Drawing.Size(25, 25);
			this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.QXSH, this.toolStripSeparator1, this.QXSave });
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.RenderMode = ToolStripRenderMode.System;
			this.toolStrip1.Size = new System.Drawing.Size(895, 49);
			this.toolStrip1.TabIndex = 10064;
			this.toolStrip1.Text = "toolStrip1";
			this.QXSH.Enabled = false;
			this.QXSH.Image = (Image)componentResourceManager.GetObject("QXSH.Image");
			this.QXSH.ImageTransparentColor = Color.Magenta;
			this.QXSH.Name = "QXSH";
			this.QXSH.Size = new System.Drawing.Size(36, 46);
			this.QXSH.Text = "审核";
			this.QXSH.TextImageRelation = TextImageRelation.ImageAboveText;
			this.QXSH.Click += new EventHandler(this.QXSH_Click);
			this.txt_LNo.Font = new Font("宋体", 11f);
			this.txt_LNo.Location = new System.Drawing.Point(82, 61);
			this.txt_LNo.Name = "txt_LNo";
			this.txt_LNo.ReadOnly = true;
			this.txt_LNo.Size = new System.Drawing.Size(153, 24);
			this.txt_LNo.TabIndex = 10065;
			this.columnHeader5.Text = "原使用人";
			this.columnHeader5.Width = 80;
			this.columnHeader8.Text = "资产用途";
			this.columnHeader8.Width = 80;
			this.columnHeader4.Text = "购置日期";
			this.columnHeader4.Width = 80;
			this.columnHeader3.Text = "规格型号";
			this.columnHeader3.Width = 80;
			this.columnHeader2.Text = "资产名称";
			this.columnHeader2.Width = 80;
			this.columnHeader16.Text = "资产分类";
			this.columnHeader16.Width = 80;
			this.columnHeader21.Text = "资产类型";
			this.columnHeader21.Width = 80;
			this.columnHeader1.Text = "资产编号";
			this.columnHeader1.Width = 80;
			this.columnHeader20.Text = "EPC";
			this.columnHeader20.Width = 130;
			this.lvdata.Columns.AddRange(new ColumnHeader[] { this.columnHeader20, this.columnHeader1, this.columnHeader21, this.columnHeader16, this.columnHeader2, this.columnHeader3, this.columnHeader4, this.columnHeader8, this.columnHeader5 });
			this.lvdata.Dock = DockStyle.Fill;
			this.lvdata.Font = new Font("宋体", 11f);
			this.lvdata.FullRowSelect = true;
			this.lvdata.GridLines = true;
			this.lvdata.Location = new System.Drawing.Point(3, 17);
			this.lvdata.Name = "lvdata";
			this.lvdata.Size = new System.Drawing.Size(889, 230);
			this.lvdata.TabIndex = 115;
			this.lvdata.UseCompatibleStateImageBehavior = false;
			this.lvdata.View = View.Details;
			this.groupBox1.Controls.Add(this.lvdata);
			this.groupBox1.Location = new System.Drawing.Point(0, 222);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(895, 250);
			this.groupBox1.TabIndex = 10066;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "资产信息";
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(895, 473);
			base.Controls.Add(this.txt_LReason);
			base.Controls.Add(this.txt_LReamrk);
			base.Controls.Add(this.txt_LBDate);
			base.Controls.Add(this.txt_LSUser);
			base.Controls.Add(this.label7);
			base.Controls.Add(this.label4);
			base.Controls.Add(this.label3);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.toolStrip1);
			base.Controls.Add(this.txt_LNo);
			base.Controls.Add(this.groupBox1);
			this.DoubleBuffered = true;
			base.EnableGlass = false;
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			base.MaximizeBox = false;
			base.Name = "FrmAccetsChangeAdd";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "资产使用人变动";
			base.Load += new EventHandler(this.FrmAccetsChangeAdd_Load);
			((System.ComponentModel.ISupportInitialize)this.txt_LBDate).EndInit();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}

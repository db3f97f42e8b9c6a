/*
 * Lets the user search asset return records, edit or delete one, and export the list. Sel builds a
 * condition string from the filter boxes and passes it to DLLReturn.GetUseInfo, which fills lvdata
 * and djSum; the status bar then shows the row count and djSum. Edit and double-click open one
 * FrmAccetsReturnAdd for the selected row's Tag, and delete passes that Tag to GetDelte and then
 * reloads. The load handler passes toolStrip1 and 32 to AppCommon.GetQXKZ.
 */
namespace cyriZa.Accets
{
	using DevComponents.DotNetBar;
	using DevComponents.DotNetBar.Controls;
	using DevComponents.Editors;
	using DevComponents.Editors.DateTimeAdv;
	using cyriZa.DLL;
	using cyriZa.PublicFrm;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Resources;
	using System.Windows.Forms;
	using System.Windows.Forms.VisualStyles;

	public class FrmAccetsReturn : Office2007Form
	{
		private TextBox txt_TypeName;
		private ButtonX buttonX1;
		private Label label6;
		private DateTimeInput txt_date2;
		private Label label1;
		private Label label3;
		private TextBox txt_LSUser;
		private TextBox txt_Lname;
		private DateTimeInput txt_date1;
		private Label label4;
		private TextBox txt_Lno;
		private ListView lvdata;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader4;
		private ColumnHeader columnHeader19;
		private ColumnHeader columnHeader7;
		private ColumnHeader columnHeader8;
		private ColumnHeader columnHeader9;
		private ColumnHeader columnHeader10;
		private ColumnHeader columnHeader11;
		private ColumnHeader columnHeader16;
		private ColumnHeader columnHeader17;
		private ColumnHeader columnHeader12;
		private ColumnHeader columnHeader13;
		private ColumnHeader columnHeader14;
		private ColumnHeader columnHeader15;
		private ColumnHeader columnHeader18;
		private IContainer components = null;
		private LabelItem lbl_djSum;
		private LabelItem lbl_zsum;
		private ComboItem comboItem2;
		private ComboItem comboItem4;
		private ComboItem comboItem5;
		private ComboItem comboItem6;
		private ComboItem comboItem3;
		private ComboItem comboItem1;
		private GroupBox groupBox1;
		private Label label2;
		private Label lbl_sn;
		private Bar bar1;
		private ToolStrip toolStrip1;
		private ToolStripButton toolStripButton1;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripButton QXUP;
		private ToolStripButton QXDE;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripButton QXCX;
		/// <summary>
		/// One data-access instance is created with the form and reused for every search and
		/// delete.
		/// </summary>
		private DLLReturn dLLReturn = new DLLReturn();
		/// <summary>
		/// Null until the first edit; once the user closes that editor it is disposed, so the next
		/// edit creates a new one.
		/// </summary>
		private FrmAccetsReturnAdd frmAccetsReturnAdd = null;
		/// <summary>
		/// Document total written by GetUseInfo; it stays 0 until the first search.
		/// </summary>
		private int djSum = 0;
		private ColumnHeader columnHeader2;

		public FrmAccetsReturn()
		{
			this.InitializeComponent();
		}

		private void QXCX_Click(object sender, EventArgs e)
		{
			this.Sel();
		}

		/// <summary>
		/// 转义单引号（' 变为 ''），用于拼接查询条件
		/// </summary>
		private static string EscapeSql(string value)
		{
			// For example, O'Neil becomes O''Neil, so the quote stays inside the SQL string
			// literal instead of ending it.
			return value.Replace("'", "''");
		}

		private void Sel()
		{
			this.lvdata.Items.Clear();
			// Each clause starts with " and ", so an empty string means no filter. With only Lno
			// "A1" the result is " and LNo like '%A1%'".
			string where = "";
			if (this.txt_Lno.Text.Trim() != "")
			{
				where = where + " and LNo like '%" + EscapeSql(this.txt_Lno.Text.Trim()) + "%'";
			}
			if (this.txt_Lname.Text.Trim() != "")
			{
				where = where + " and Lname like '%" + EscapeSql(this.txt_Lname.Text.Trim()) + "%'";
			}
			if (this.txt_LSUser.Text.Trim() != "")
			{
				where = where + " and LTUser like '%" + EscapeSql(this.txt_LSUser.Text.Trim()) + "%'";
			}
			// The end date is only checked inside this branch, so it is ignored unless a start
			// date is also set. The date text is not trimmed.
			if (this.txt_date1.Text.Trim() != "")
			{
				// Both bounds are inclusive and are compared as the pickers' yyyy-MM-dd text; with
				// no end date the range has no upper bound.
				where = where + string.Format(" and LTDate >= '{0}'", EscapeSql(this.txt_date1.Text));
				if (this.txt_date2.Text.Trim() != "")
				{
					where = where + string.Format(" and LTDate <= '{0}'", EscapeSql(this.txt_date2.Text));
				}
			}
			if (this.txt_TypeName.Text.Trim() != "")
			{
				// The category must match exactly, while the other fields match as substrings.
				where = where + " and LClsTypeName = '" + EscapeSql(this.txt_TypeName.Text.Trim()) + "'";
			}

			// GetUseInfo refills lvdata and djSum by ref, so the totals must be read after this
			// call.
			this.GetSel(where);
			this.lbl_zsum.Text = "总记录：" + this.lvdata.Items.Count.ToString();
			this.lbl_djSum.Text = "单据总数：" + this.djSum.ToString();
		}

		private void GetSel(string where)
		{
			this.dLLReturn.GetUseInfo(where, ref this.lvdata, ref this.djSum);
		}

		private void QXDE_Click(object sender, EventArgs e)
		{
			// With nothing selected the click does nothing and shows no prompt.
			if (this.lvdata.SelectedItems.Count > 0)
			{
				if (MessageBox.Show("是否删除选择数据？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
				{
					// Only the first selected row is deleted. A non-empty result is shown as a
					// message, and the list is reloaded either way.
					string msg = this.dLLReturn.GetDelte(Convert.ToString(this.lvdata.SelectedItems[0].Tag));
					if (msg != "")
					{
						MessageBox.Show(msg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
					this.Sel();
				}
			}
		}

		private void QXUP_Click(object sender, EventArgs e)
		{
			// The Enabled check keeps the handler inert if it runs while permissions leave the
			// button disabled.
			if ((this.lvdata.SelectedItems.Count > 0) && this.QXUP.Enabled)
			{
				// Only one editor is kept. If it is still open it is just brought to front and
				// keeps the UID it was opened with, even when another row is now selected.
				if ((this.frmAccetsReturnAdd != null) && !this.frmAccetsReturnAdd.IsDisposed)
				{
					this.frmAccetsReturnAdd.Activate();
				}
				else
				{
					this.frmAccetsReturnAdd = new FrmAccetsReturnAdd();
					// Tag holds the row's record key and must convert to an integer.
					this.frmAccetsReturnAdd.UID = Convert.ToInt32(this.lvdata.SelectedItems[0].Tag);
					this.frmAccetsReturnAdd.Show();
				}
			}
		}

		private void buttonX1_Click(object sender, EventArgs e)
		{
			// The picker is disposed on close. Only an OK result copies GetName into the category
			// box, and Cancel keeps the previous text.
			using (FrmXZAssetsType frm = new FrmXZAssetsType())
			{
				if (frm.ShowDialog() == DialogResult.OK)
				{
					this.txt_TypeName.Text = frm.GetName;
				}
			}
		}

		private void toolStripButton1_Click(object sender, EventArgs e)
		{
			// The dialog gets the title text and the live list, so it exports whatever the last
			// search loaded. The success message appears only on an OK result.
			using (FrmExportcs frm = new FrmExportcs("资产退库表", this.lvdata))
			{
				if (frm.ShowDialog() == DialogResult.OK)
				{
					MessageBox.Show("导出成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
		}

		/// <summary>
		/// Double-click follows the same QXUP.Enabled rule as the edit button, so it cannot open a
		/// return for editing when editing is not permitted.
		/// </summary>
		private void lvdata_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if ((this.lvdata.SelectedItems.Count > 0) && this.QXUP.Enabled)
			{
				// Mirrors QXUP_Click, including reuse of an already open editor, so a change to
				// one of them should be made to both.
				if ((this.frmAccetsReturnAdd != null) && !this.frmAccetsReturnAdd.IsDisposed)
				{
					this.frmAccetsReturnAdd.Activate();
				}
				else
				{
					this.frmAccetsReturnAdd = new FrmAccetsReturnAdd();
					this.frmAccetsReturnAdd.UID = Convert.ToInt32(this.lvdata.SelectedItems[0].Tag);
					this.frmAccetsReturnAdd.Show();
				}
			}
		}

		private void FrmAccetsReturn_Load(object sender, EventArgs e)
		{
			// QXUP and QXDE are created disabled, and this call is the only code in this form that
			// can enable them.
			cyriZa.DLL.AppCommon.GetQXKZ(this.toolStrip1, 32);
		}

		/// <summary>
		/// Only the designer container is disposed here. The child controls are released by the
		/// base Form's Dispose.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Column order follows the AddRange array, not creation order, so columnHeader2 (return
		/// reason) is the fourth column. The pickers use the yyyy-MM-dd format whose text Sel
		/// compares. Controls opened with BeginInit or SuspendLayout are closed at the end, so
		/// property changes made in between cause no intermediate layout.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmAccetsReturn));
			this.lbl_zsum = new LabelItem();
			this.lvdata = new ListView();
			this.columnHeader1 = new ColumnHeader();
			this.columnHeader4 = new ColumnHeader();
			this.columnHeader19 = new ColumnHeader();
			this.columnHeader7 = new ColumnHeader();
			this.columnHeader8 = new ColumnHeader();
			this.columnHeader9 = new ColumnHeader();
			this.columnHeader10 = new ColumnHeader();
			this.columnHeader11 = new ColumnHeader();
			this.columnHeader16 = new ColumnHeader();
			this.columnHeader17 = new ColumnHeader();
			this.columnHeader12 = new ColumnHeader();
			this.columnHeader13 = new ColumnHeader();
			this.columnHeader14 = new ColumnHeader();
			this.columnHeader15 = new ColumnHeader();
			this.columnHeader18 = new ColumnHeader();
			this.lbl_djSum = new LabelItem();
			this.buttonX1 = new ButtonX();
			this.txt_TypeName = new TextBox();
			this.label6 = new Label();
			this.txt_date2 = new DateTimeInput();
			this.label1 = new Label();
			this.label3 = new Label();
			this.txt_LSUser = new TextBox();
			this.txt_Lname = new TextBox();
			this.txt_date1 = new DateTimeInput();
			this.label4 = new Label();
			this.txt_Lno = new TextBox();
			this.comboItem4 = new ComboItem();
			this.comboItem5 = new ComboItem();
			this.toolStrip1 = new ToolStrip();
			this.toolStripButton1 = new ToolStripButton();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.QXUP = new ToolStripButton();
			this.QXDE = new ToolStripButton();
			this.toolStripSeparator2 = new ToolStripSeparator();
			this.QXCX = new ToolStripButton();
			this.bar1 = new Bar();
			this.comboItem2 = new ComboItem();
			this.groupBox1 = new GroupBox();
			this.label2 = new Label();
			this.lbl_sn = new Label();
			this.comboItem6 = new ComboItem();
			this.comboItem3 = new ComboItem();
			this.comboItem1 = new ComboItem();
			this.columnHeader2 = new ColumnHeader();
			this.txt_date2.BeginInit();
			this.txt_date1.BeginInit();
			this.toolStrip1.SuspendLayout();
			this.bar1.BeginInit();
			this.groupBox1.SuspendLayout();
			base.SuspendLayout();
			this.lbl_zsum.Name = "lbl_zsum";
			this.lbl_zsum.Text = "总记录：0";
			this.lvdata.Anchor = (AnchorStyles.Right | AnchorStyles.Bottom) | AnchorStyles.Left | AnchorStyles.Top;
			this.lvdata.Columns.AddRange(new ColumnHeader[] { this.columnHeader1, this.columnHeader4, this.columnHeader19, this.columnHeader2, this.columnHeader7, this.columnHeader8, this.columnHeader9, this.columnHeader10, this.columnHeader11, this.columnHeader16, this.columnHeader17, this.columnHeader12, this.columnHeader13, this.columnHeader14, this.columnHeader15, this.columnHeader18 });
			this.lvdata.Font = new Font("宋体", 11f);
			this.lvdata.FullRowSelect = true;
			this.lvdata.GridLines = true;
			this.lvdata.Location = new Point(0, 128);
			this.lvdata.Name = "lvdata";
			this.lvdata.Size = new Size(919, 329);
			this.lvdata.TabIndex = 125;
			this.lvdata.UseCompatibleStateImageBehavior = false;
			this.lvdata.View = View.Details;
			this.lvdata.MouseDoubleClick += new MouseEventHandler(this.lvdata_MouseDoubleClick);
			this.columnHeader1.Text = "单据编号";
			this.columnHeader1.Width = 80;
			this.columnHeader4.Text = "退库人";
			this.columnHeader4.Width = 80;
			this.columnHeader19.Text = "退库日期";
			this.columnHeader19.Width = 80;
			this.columnHeader7.Text = "EPC";
			this.columnHeader7.Width = 80;
			this.columnHeader8.Text = "资产编号";
			this.columnHeader8.Width = 80;
			this.columnHeader9.Text = "资产类型";
			this.columnHeader9.Width = 80;
			this.columnHeader10.Text = "分类名称";
			this.columnHeader10.Width = 100;
			this.columnHeader11.Text = "资产名称";
			this.columnHeader11.Width = 80;
			this.columnHeader16.Text = "规格型号";
			this.columnHeader16.Width = 80;
			this.columnHeader17.Text = "购置日期";
			this.columnHeader17.Width = 80;
			this.columnHeader12.Text = "资产用途";
			this.columnHeader12.Width = 80;
			this.columnHeader13.Text = "单据状态";
			this.columnHeader13.Width = 80;
			this.columnHeader14.Text = "备注";
			this.columnHeader14.Width = 80;
			this.columnHeader15.Text = "操作人";
			this.columnHeader15.Width = 80;
			this.columnHeader18.Text = "操作时间";
			this.columnHeader18.Width = 80;
			this.lbl_djSum.BackColor = Color.Transparent;
			this.lbl_djSum.FontBold = true;
			this.lbl_djSum.ForeColor = Color.Blue;
			this.lbl_djSum.Name = "lbl_djSum";
			this.lbl_djSum.SingleLineColor = Color.Transparent;
			this.lbl_djSum.Text = "单据总数：0";
			this.buttonX1.AccessibleRole = AccessibleRole.PushButton;
			this.buttonX1.ColorTable = eButtonColor.OrangeWithBackground;
			this.buttonX1.Location = new Point(522, 45);
			this.buttonX1.Name = "buttonX1";
			this.buttonX1.Size = new Size(39, 23);
			this.buttonX1.Style = eDotNetBarStyle.StyleManagerControlled;
			this.buttonX1.TabIndex = 10010;
			this.buttonX1.Text = "选择";
			this.buttonX1.Click += new EventHandler(this.buttonX1_Click);
			this.txt_TypeName.Font = new Font("宋体", 10f);
			this.txt_TypeName.Location = new Point(375, 45);
			this.txt_TypeName.Name = "txt_TypeName";
			this.txt_TypeName.Size = new Size(145, 23);
			this.txt_TypeName.TabIndex = 10008;
			this.label6.AutoSize = true;
			this.label6.Font = new Font("宋体", 10f);
			this.label6.ForeColor = Color.Black;
			this.label6.Location = new Point(308, 49);
			this.label6.Name = "label6";
			this.label6.Size = new Size(63, 14);
			this.label6.TabIndex = 10009;
			this.label6.Text = "资产分类";
			this.txt_date2.BackgroundStyle.Class = "DateTimeInputBackground";
			this.txt_date2.BackgroundStyle.CornerType = eCornerType.Square;
			this.txt_date2.ButtonDropDown.Shortcut = eShortcut.AltDown;
			this.txt_date2.ButtonDropDown.Visible = true;
			this.txt_date2.CustomFormat = "yyyy-MM-dd";
			this.txt_date2.Font = new Font("宋体", 10f);
			this.txt_date2.Format = eDateTimePickerFormat.Custom;
			this.txt_date2.IsPopupCalendarOpen = false;
			this.txt_date2.Location = new Point(794, 13);
			this.txt_date2.MonthCalendar.BackgroundStyle.CornerType = eCornerType.Square;
			this.txt_date2.MonthCalendar.CalendarDimensions = new Size(1, 1);
			this.txt_date2.MonthCalendar.ClearButtonVisible = true;
			this.txt_date2.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = eColorSchemePart.BarBackground2;
			this.txt_date2.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
			this.txt_date2.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = eColorSchemePart.BarBackground;
			this.txt_date2.MonthCalendar.CommandsBackgroundStyle.BorderTop = eStyleBorderType.Solid;
			this.txt_date2.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = eColorSchemePart.BarDockedBorder;
			this.txt_date2.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
			this.txt_date2.MonthCalendar.CommandsBackgroundStyle.CornerType = eCornerType.Square;
			this.txt_date2.MonthCalendar.DisplayMonth = new DateTime(2018, 7, 1, 0, 0, 0, 0);
			this.txt_date2.MonthCalendar.FirstDayOfWeek = DayOfWeek.Monday;
			this.txt_date2.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = eColorSchemePart.PanelBackground2;
			this.txt_date2.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
			this.txt_date2.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = eColorSchemePart.PanelBackground;
			this.txt_date2.MonthCalendar.NavigationBackgroundStyle.CornerType = eCornerType.Square;
			this.txt_date2.MonthCalendar.TodayButtonVisible = true;
			this.txt_date2.Name = "txt_date2";
			this.txt_date2.Size = new Size(111, 23);
			this.txt_date2.Style = eDotNetBarStyle.StyleManagerControlled;
			this.txt_date2.TabIndex = 3;
			this.label1.AutoSize = true;
			this.label1.Font = new Font("宋体", 12f);
			this.label1.Location = new Point(21, 47);
			this.label1.Name = "label1";
			this.label1.Size = new Size(56, 16);
			this.label1.TabIndex = 15;
			this.label1.Text = "退库人";
			this.label3.AutoSize = true;
			this.label3.Font = new Font("宋体", 11f);
			this.label3.Location = new Point(763, 16);
			this.label3.Margin = new Padding(2, 0, 2, 0);
			this.label3.Name = "label3";
			this.label3.Size = new Size(22, 15);
			this.label3.TabIndex = 0;
			this.label3.Text = "至";
			this.txt_LSUser.Font = new Font("宋体", 11f);
			this.txt_LSUser.Location = new Point(80, 44);
			this.txt_LSUser.Margin = new Padding(2);
			this.txt_LSUser.Name = "txt_LSUser";
			this.txt_LSUser.Size = new Size(145, 24);
			this.txt_LSUser.TabIndex = 1;
			this.txt_Lname.Font = new Font("宋体", 11f);
			this.txt_Lname.Location = new Point(375, 10);
			this.txt_Lname.Margin = new Padding(2);
			this.txt_Lname.Name = "txt_Lname";
			this.txt_Lname.Size = new Size(145, 24);
			this.txt_Lname.TabIndex = 1;
			this.txt_date1.BackgroundStyle.Class = "DateTimeInputBackground";
			this.txt_date1.BackgroundStyle.CornerType = eCornerType.Square;
			this.txt_date1.ButtonDropDown.Shortcut = eShortcut.AltDown;
			this.txt_date1.ButtonDropDown.Visible = true;
			this.txt_date1.CustomFormat = "yyyy-MM-dd";
			this.txt_date1.Font = new Font("宋体", 10f);
			this.txt_date1.Format = eDateTimePickerFormat.Custom;
			this.txt_date1.IsPopupCalendarOpen = false;
			this.txt_date1.Location = new Point(651, 11);
			this.txt_date1.MonthCalendar.BackgroundStyle.CornerType = eCornerType.Square;
			this.txt_date1.MonthCalendar.CalendarDimensions = new Size(1, 1);
			this.txt_date1.MonthCalendar.ClearButtonVisible = true;
			this.txt_date1.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = eColorSchemePart.BarBackground2;
			this.txt_date1.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
			this.txt_date1.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = eColorSchemePart.BarBackground;
			this.txt_date1.MonthCalendar.CommandsBackgroundStyle.BorderTop = eStyleBorderType.Solid;
			this.txt_date1.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = eColorSchemePart.BarDockedBorder;
			this.txt_date1.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
			this.txt_date1.MonthCalendar.CommandsBackgroundStyle.CornerType = eCornerType.Square;
			this.txt_date1.MonthCalendar.DisplayMonth = new DateTime(2018, 7, 1, 0, 0, 0, 0);
			this.txt_date1.MonthCalendar.FirstDayOfWeek = DayOfWeek.Monday;
			this.txt_date1.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = eColorSchemePart.PanelBackground2;
			this.txt_date1.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
			this.txt_date1.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = eColorSchemePart.PanelBackground;
			this.txt_date1.MonthCalendar.NavigationBackgroundStyle.CornerType = eCornerType.Square;
			this.txt_date1.MonthCalendar.TodayButtonVisible = true;
			this.txt_date1.Name = "txt_date1";
			this.txt_date1.Size = new Size(111, 23);
			this.txt_date1.Style = eDotNetBarStyle.StyleManagerControlled;
			this.txt_date1.TabIndex = 3;
			this.label4.AutoSize = true;
			this.label4.Font = new Font("宋体", 11f);
			this.label4.Location = new Point(305, 14);
			this.label4.Margin = new Padding(2, 0, 2, 0);
			this.label4.Name = "label4";
			this.label4.Size = new Size(67, 15);
			this.label4.TabIndex = 0;
			this.label4.Text = "资产名称";
			this.txt_Lno.Font = new Font("宋体", 11f);
			this.txt_Lno.Location = new Point(80, 10);
			this.txt_Lno.Margin = new Padding(2);
			this.txt_Lno.Name = "txt_Lno";
			this.txt_Lno.Size = new Size(145, 24);
			this.txt_Lno.TabIndex = 1;
			this.comboItem4.Text = "200";
			this.comboItem5.Text = "300";
			this.toolStrip1.BackColor = Color.Transparent;
			this.toolStrip1.ImageScalingSize = new Size(25, 25);
			this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripButton1, this.toolStripSeparator1, this.QXUP, this.QXDE, this.toolStripSeparator2, this.QXCX });
			this.toolStrip1.Location = new Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.RenderMode = ToolStripRenderMode.System;
			this.toolStrip1.Size = new Size(919, 49);
			this.toolStrip1.TabIndex = 123;
			this.toolStrip1.Text = "toolStrip1";
			this.toolStripButton1.Image = (Image) resources.GetObject("toolStripButton1.Image");
			this.toolStripButton1.ImageTransparentColor = Color.Magenta;
			this.toolStripButton1.Name = "toolStripButton1";
			this.toolStripButton1.Size = new Size(36, 46);
			this.toolStripButton1.Text = "导出";
			this.toolStripButton1.TextImageRelation = TextImageRelation.ImageAboveText;
			this.toolStripButton1.Click += new EventHandler(this.toolStripButton1_Click);
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new Size(6, 49);
			this.QXUP.Enabled = false;
			this.QXUP.Image = (Image) resources.GetObject("QXUP.Image");
			this.QXUP.ImageTransparentColor = Color.Magenta;
			this.QXUP.Name = "QXUP";
			this.QXUP.Size = new Size(36, 46);
			this.QXUP.Text = "修改";
			this.QXUP.TextImageRelation = TextImageRelation.ImageAboveText;
			this.QXUP.Click += new EventHandler(this.QXUP_Click);
			this.QXDE.Enabled = false;
			this.QXDE.Image = (Image) resources.GetObject("QXDE.Image");
			this.QXDE.ImageTransparentColor = Color.Magenta;
			this.QXDE.Name = "QXDE";
			this.QXDE.Size = new Size(36, 46);
			this.QXDE.Text = "删除";
			this.QXDE.TextImageRelation = TextImageRelation.ImageAboveText;
			this.QXDE.Click += new EventHandler(this.QXDE_Click);
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new Size(6, 49);
			this.QXCX.Image = (Image) resources.GetObject("QXCX.Image");
			this.QXCX.ImageTransparentColor = Color.Magenta;
			this.QXCX.Name = "QXCX";
			this.QXCX.Size = new Size(36, 46);
			this.QXCX.Text = "查询";
			this.QXCX.TextImageRelation = TextImageRelation.ImageAboveText;
			this.QXCX.Click += new EventHandler(this.QXCX_Click);
			this.bar1.AntiAlias = true;
			this.bar1.Dock = DockStyle.Bottom;
			this.bar1.Font = new Font("Microsoft YaHei UI", 9f);
			this.bar1.IsMaximized = false;
			this.bar1.Items.AddRange(new BaseItem[] { this.lbl_zsum, this.lbl_djSum });
			this.bar1.Location = new Point(0, 463);
			this.bar1.Name = "bar1";
			this.bar1.Size = new Size(919, 20);
			this.bar1.Stretch = true;
			this.bar1.Style = eDotNetBarStyle.StyleManagerControlled;
			this.bar1.TabIndex = 126;
			this.bar1.TabStop = false;
			this.bar1.Text = "bar1";
			this.comboItem2.Text = "50";
			this.groupBox1.Anchor = (AnchorStyles.Right | AnchorStyles.Left) | AnchorStyles.Top;
			this.groupBox1.Controls.Add(this.buttonX1);
			this.groupBox1.Controls.Add(this.txt_TypeName);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.txt_date2);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.txt_LSUser);
			this.groupBox1.Controls.Add(this.txt_Lname);
			this.groupBox1.Controls.Add(this.txt_date1);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.txt_Lno);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.lbl_sn);
			this.groupBox1.Location = new Point(0, 45);
			this.groupBox1.Margin = new Padding(2);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new Padding(2);
			this.groupBox1.Size = new Size(919, 78);
			this.groupBox1.TabIndex = 124;
			this.groupBox1.TabStop = false;
			this.label2.AutoSize = true;
			this.label2.Font = new Font("宋体", 11f);
			this.label2.Location = new Point(581, 15);
			this.label2.Margin = new Padding(2, 0, 2, 0);
			this.label2.Name = "label2";
			this.label2.Size = new Size(67, 15);
			this.label2.TabIndex = 0;
			this.label2.Text = "退库日期";
			this.lbl_sn.AutoSize = true;
			this.lbl_sn.Font = new Font("宋体", 11f);
			this.lbl_sn.Location = new Point(10, 14);
			this.lbl_sn.Margin = new Padding(2, 0, 2, 0);
			this.lbl_sn.Name = "lbl_sn";
			this.lbl_sn.Size = new Size(67, 15);
			this.lbl_sn.TabIndex = 0;
			this.lbl_sn.Text = "退库单号";
			this.comboItem6.Text = "500";
			this.comboItem3.Text = "100";
			this.comboItem1.Text = "30";
			this.columnHeader2.Text = "退库原因";
			this.columnHeader2.Width = 80;
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(919, 483);
			base.Controls.Add(this.lvdata);
			base.Controls.Add(this.toolStrip1);
			base.Controls.Add(this.bar1);
			base.Controls.Add(this.groupBox1);
			this.DoubleBuffered = true;
			base.Name = "FrmAccetsReturn";
			this.Text = "资产退库";
			base.Load += new EventHandler(this.FrmAccetsReturn_Load);
			this.txt_date2.EndInit();
			this.txt_date1.EndInit();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.bar1.EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}

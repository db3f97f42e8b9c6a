/*
 * Windows Forms screen that lists records filtered by the 领用人 name, by asset number, name or spec
 * text, and by a 归还日期 range. Sel joins the non-empty filters into one SQL condition string,
 * escaping single quotes. It passes that string, the paged list control and a re-query delegate to
 * DLLInboundrecord.GetInfo, and keeps the control GetInfo returns. The toolbar buttons either run
 * Sel again or export the list view that is currently shown.
 */
namespace cyriZa.Storage
{
    using DevComponents.DotNetBar;
    using DevComponents.Editors;
    using DevComponents.Editors.DateTimeAdv;
    using cyriZa.Common;
    using cyriZa.Controls;
    using cyriZa.DLL;
    using cyriZa.PublicFrm;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 归还记录
    /// </summary>
    public class FrmInboundrecord : Office2007Form
    {
        private ListviewitemPage listviewitemPage1;
        private DLLInboundrecord dLLInboundrecord = new DLLInboundrecord();
        private ListviewitemPageUpdate listviewitemPageUpdate = null;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton2;
        private ToolStripButton QXCX;
        private DateTimeInput txt_date2;
        private Label label3;
        private TextBox txt_Lname;
        private Label lbl_sn;
        private GroupBox groupBox1;
        private DateTimeInput txt_date1;
        private Label label2;
        private TextBox txt_Name;
        private Label label1;
        private IContainer components = null;

        public FrmInboundrecord()
        {
            this.InitializeComponent();
            this.listviewitemPageUpdate = new ListviewitemPageUpdate(this.Sel);
            // This wiring has to come after InitializeComponent, which creates the paged list and
            // sets its btn_MouseDoubleClick to null.
            LvPage_Btn_MouseDoubleClick click = new LvPage_Btn_MouseDoubleClick(this.ListviewitemPage1_MouseDoubleClick);
            this.listviewitemPage1.btn_MouseDoubleClick = click;
        }

        private void ListviewitemPage1_MouseDoubleClick()
        {
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            // The using block disposes the export dialog, and the success message appears only
            // when the dialog returns OK.
            using (FrmExportcs export = new FrmExportcs("领用记录", this.listviewitemPage1.GetListView()))
            {
                if (export.ShowDialog() == DialogResult.OK)
                {
                    MessageBox.Show("导出成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        private void QXCX_Click(object sender, EventArgs e)
        {
            this.Sel();
        }

        /// <summary>
        /// 查询
        /// </summary>
        private void Sel()
        {
            // Every clause starts with " and ", so GetInfo can append the string after its own
            // condition; with no filters it stays empty. Example: a 领用人 entry of "O'Li" becomes "
            // and LUsers like '%O''Li%'".
            string str = "";
            if (this.txt_Lname.Text.Trim() != "")
            {
                str = str + " and LUsers like '%" + this.txt_Lname.Text.Trim().Replace("'", "''") + "%'";
            }
            if (this.txt_Name.Text.Trim() != "")
            {
                // 资产编号、名称或规格包含输入内容
                str = str + string.Format(" and (WmsNo like '%{0}%' or WmsName like '%{0}%' or WmsType like '%{0}%') ", this.txt_Name.Text.Trim().Replace("'", "''"));
            }
            // The range is added only when the start date has text, and both bounds are inclusive;
            // with no end date there is no upper bound.
            if (this.txt_date1.Text.Trim() != "")
            {
                // The date text is inserted exactly as the control displays it, and it is not
                // parsed into a DateTime first.
                str = str + string.Format(" and LDatetime >= '{0}'", this.txt_date1.Text.Replace("'", "''"));
                if (this.txt_date2.Text.Trim() != "")
                {
                    str = str + string.Format(" and LDatetime <= '{0}'", this.txt_date2.Text.Replace("'", "''"));
                }
            }
            // listviewitemPageUpdate lets the paged list run this query again for another page.
            this.listviewitemPage1 = this.dLLInboundrecord.GetInfo(str, this.listviewitemPage1, this.listviewitemPageUpdate);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The toolbar is 49 pixels high and the filter group sits at y 49. The paged list starts
        /// at y 100, shows 30 rows per page and is anchored on all four sides, so it grows with the
        /// form.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(FrmInboundrecord));
            this.listviewitemPage1 = new ListviewitemPage();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStrip1 = new ToolStrip();
            this.toolStripButton2 = new ToolStripButton();
            this.QXCX = new ToolStripButton();
            this.txt_date2 = new DateTimeInput();
            this.label3 = new Label();
            this.txt_Lname = new TextBox();
            this.lbl_sn = new Label();
            this.groupBox1 = new GroupBox();
            this.txt_date1 = new DateTimeInput();
            this.label2 = new Label();
            this.txt_Name = new TextBox();
            this.label1 = new Label();
            this.toolStrip1.SuspendLayout();
            this.txt_date2.BeginInit();
            this.groupBox1.SuspendLayout();
            this.txt_date1.BeginInit();
            base.SuspendLayout();
            this.listviewitemPage1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.listviewitemPage1.btn_MouseDoubleClick = null;
            this.listviewitemPage1.dataTable = null;
            this.listviewitemPage1.listviewitemPageUpdate = null;
            this.listviewitemPage1.Location = new Point(0, 100);
            this.listviewitemPage1.Name = "listviewitemPage1";
            this.listviewitemPage1.nCurrent = 0;
            this.listviewitemPage1.nMax = 0;
            this.listviewitemPage1.pageCount = 1;
            this.listviewitemPage1.pageCurrent = 1;
            this.listviewitemPage1.pageSize = 30;
            this.listviewitemPage1.Size = new Size(1008, 383);
            this.listviewitemPage1.TabIndex = 124;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 49);
            this.toolStrip1.BackColor = Color.Transparent;
            this.toolStrip1.ImageScalingSize = new Size(25, 25);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripButton2, this.toolStripSeparator1, this.QXCX });
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = ToolStripRenderMode.System;
            this.toolStrip1.Size = new Size(1008, 49);
            this.toolStrip1.TabIndex = 122;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStripButton2.Image = (Image) manager.GetObject("toolStripButton2.Image");
            this.toolStripButton2.ImageTransparentColor = Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new Size(59, 46);
            this.toolStripButton2.Text = "导出Exel";
            this.toolStripButton2.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton2.Click += new EventHandler(this.toolStripButton2_Click);
            this.QXCX.Image = (Image) manager.GetObject("QXCX.Image");
            this.QXCX.ImageTransparentColor = Color.Magenta;
            this.QXCX.Name = "QXCX";
            this.QXCX.Size = new Size(36, 46);
            this.QXCX.Text = "查询";
            this.QXCX.TextImageRelation = TextImageRelation.ImageAboveText;
            this.QXCX.Click += new EventHandler(this.QXCX_Click);
            this.txt_date2.BackgroundStyle.Class = "DateTimeInputBackground";
            this.txt_date2.BackgroundStyle.CornerType = eCornerType.Square;
            this.txt_date2.ButtonDropDown.Shortcut = eShortcut.AltDown;
            this.txt_date2.ButtonDropDown.Visible = true;
            this.txt_date2.CustomFormat = "yyyy-MM-dd";
            this.txt_date2.Font = new Font("宋体", 12f);
            this.txt_date2.Format = eDateTimePickerFormat.Short;
            this.txt_date2.IsPopupCalendarOpen = false;
            this.txt_date2.Location = new Point(857, 11);
            this.txt_date2.MonthCalendar.BackgroundStyle.CornerType = eCornerType.Square;
            this.txt_date2.MonthCalendar.CalendarDimensions = new Size(1, 1);
            this.txt_date2.MonthCalendar.ClearButtonVisible = true;
            this.txt_date2.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = eColorSchemePart.PanelBackground2;
            this.txt_date2.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.txt_date2.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = eColorSchemePart.PanelBackground;
            this.txt_date2.MonthCalendar.CommandsBackgroundStyle.BorderTop = eStyleBorderType.Solid;
            this.txt_date2.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = eColorSchemePart.PanelBorder;
            this.txt_date2.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.txt_date2.MonthCalendar.CommandsBackgroundStyle.CornerType = eCornerType.Square;
            this.txt_date2.MonthCalendar.DisplayMonth = new DateTime(2018, 7, 1, 0, 0, 0, 0);
            this.txt_date2.MonthCalendar.FirstDayOfWeek = DayOfWeek.Monday;
            this.txt_date2.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = eColorSchemePart.BarBackground2;
            this.txt_date2.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.txt_date2.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = eColorSchemePart.BarBackground;
            this.txt_date2.MonthCalendar.NavigationBackgroundStyle.CornerType = eCornerType.Square;
            this.txt_date2.MonthCalendar.TodayButtonVisible = true;
            this.txt_date2.Name = "txt_date2";
            this.txt_date2.Size = new Size(134, 26);
            this.txt_date2.Style = eDotNetBarStyle.StyleManagerControlled;
            this.txt_date2.TabIndex = 10;
            this.label3.AutoSize = true;
            this.label3.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label3.Location = new Point(838, 15);
            this.label3.Margin = new Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(16, 16);
            this.label3.TabIndex = 7;
            this.label3.Text = "-";
            this.txt_Lname.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.txt_Lname.Location = new Point(69, 10);
            this.txt_Lname.Margin = new Padding(2);
            this.txt_Lname.Name = "txt_Lname";
            this.txt_Lname.Size = new Size(145, 26);
            this.txt_Lname.TabIndex = 1;
            this.lbl_sn.AutoSize = true;
            this.lbl_sn.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.lbl_sn.Location = new Point(10, 14);
            this.lbl_sn.Margin = new Padding(2, 0, 2, 0);
            this.lbl_sn.Name = "lbl_sn";
            this.lbl_sn.Size = new Size(56, 16);
            this.lbl_sn.TabIndex = 0;
            this.lbl_sn.Text = "领用人";
            this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox1.Controls.Add(this.txt_date2);
            this.groupBox1.Controls.Add(this.txt_date1);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txt_Name);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txt_Lname);
            this.groupBox1.Controls.Add(this.lbl_sn);
            this.groupBox1.Location = new Point(0, 49);
            this.groupBox1.Margin = new Padding(2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new Padding(2);
            this.groupBox1.Size = new Size(1008, 46);
            this.groupBox1.TabIndex = 123;
            this.groupBox1.TabStop = false;
            this.txt_date1.BackgroundStyle.Class = "DateTimeInputBackground";
            this.txt_date1.BackgroundStyle.CornerType = eCornerType.Square;
            this.txt_date1.ButtonDropDown.Shortcut = eShortcut.AltDown;
            this.txt_date1.ButtonDropDown.Visible = true;
            this.txt_date1.CustomFormat = "yyyy-MM-dd";
            this.txt_date1.Font = new Font("宋体", 12f);
            this.txt_date1.Format = eDateTimePickerFormat.Short;
            this.txt_date1.IsPopupCalendarOpen = false;
            this.txt_date1.Location = new Point(699, 10);
            this.txt_date1.MonthCalendar.BackgroundStyle.CornerType = eCornerType.Square;
            this.txt_date1.MonthCalendar.CalendarDimensions = new Size(1, 1);
            this.txt_date1.MonthCalendar.ClearButtonVisible = true;
            this.txt_date1.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = eColorSchemePart.PanelBackground2;
            this.txt_date1.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.txt_date1.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = eColorSchemePart.PanelBackground;
            this.txt_date1.MonthCalendar.CommandsBackgroundStyle.BorderTop = eStyleBorderType.Solid;
            this.txt_date1.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = eColorSchemePart.PanelBorder;
            this.txt_date1.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.txt_date1.MonthCalendar.CommandsBackgroundStyle.CornerType = eCornerType.Square;
            this.txt_date1.MonthCalendar.DisplayMonth = new DateTime(2018, 7, 1, 0, 0, 0, 0);
            this.txt_date1.MonthCalendar.FirstDayOfWeek = DayOfWeek.Monday;
            this.txt_date1.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = eColorSchemePart.BarBackground2;
            this.txt_date1.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.txt_date1.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = eColorSchemePart.BarBackground;
            this.txt_date1.MonthCalendar.NavigationBackgroundStyle.CornerType = eCornerType.Square;
            this.txt_date1.MonthCalendar.TodayButtonVisible = true;
            this.txt_date1.Name = "txt_date1";
            this.txt_date1.Size = new Size(134, 26);
            this.txt_date1.Style = eDotNetBarStyle.StyleManagerControlled;
            this.txt_date1.TabIndex = 9;
            this.label2.AutoSize = true;
            this.label2.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label2.Location = new Point(624, 14);
            this.label2.Margin = new Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(72, 16);
            this.label2.TabIndex = 8;
            this.label2.Text = "归还日期";
            this.txt_Name.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.txt_Name.Location = new Point(396, 10);
            this.txt_Name.Margin = new Padding(2);
            this.txt_Name.Name = "txt_Name";
            this.txt_Name.Size = new Size(201, 26);
            this.txt_Name.TabIndex = 1;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label1.Location = new Point(240, 15);
            this.label1.Margin = new Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(152, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "资产编号/名称/规格";
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(1008, 483);
            base.Controls.Add(this.listviewitemPage1);
            base.Controls.Add(this.toolStrip1);
            base.Controls.Add(this.groupBox1);
            this.DoubleBuffered = true;
            base.Name = "FrmInboundrecord";
            this.Text = "归还记录";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.txt_date2.EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.txt_date1.EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}

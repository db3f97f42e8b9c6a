/*
 * Edits one inventory-count document, with the header fields on top and a list of count lines
 * below. Val_Luid chooses the mode at load time: 0 fills in defaults, and any other id loads the
 * header and lines from DLLInventory. Saving copies the form fields into the shared mInventory
 * object. After a new document is saved, the form switches to the new id and reloads, so later
 * saves go to that same document. Double-clicking a line opens FrmInvSubView with data looked up
 * by the id stored on that line.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using cyriZa.Common;
using cyriZa.DLL;
using cyriZa.Model;
using cyriZa.PublicFrm;

namespace cyriZa.Storage
{
    /// <summary>
    /// 盘点单：新增时按库存生成盘点明细，已有单据显示表头和明细
    /// </summary>
    public class FrmInventoryAdd : Office2007Form
    {
        private IContainer components = null;
        private ToolStrip toolStrip1;
        private ToolStripButton QXSave;
        private GroupBox groupBox1;
        private Label label1;
        private TextBox txt_Lno;
        private Label label2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbo_Ltype;
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.Editors.ComboItem comboItem3;
        private Label label3;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput txt_LPdate;
        private Label label4;
        private TextBox txt_DepName;
        private ButtonX buttonX1;
        private Label lbl_DepUID;
        private Label label5;
        private TextBox txt_LRemark;
        private GroupBox groupBox2;
        private ListView lvdata;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader9;
        private ColumnHeader columnHeader10;

        /// <summary>
        /// 0为新增盘点单，否则为查看的盘点单ID
        /// </summary>
        public int Val_Luid = 0;
        private DLLInventory dLLInventory = new DLLInventory();
        /// <summary>
        /// Holds the last loaded header, so fields the form does not show keep their loaded values
        /// when the document is saved again.
        /// </summary>
        private MInventory mInventory = new MInventory();

        public FrmInventoryAdd()
        {
            InitializeComponent();
        }

        private void FrmInventoryAdd_Load(object sender, EventArgs e)
        {
            if (Val_Luid == 0)
            {
                // Defaults for a new document are the first type and the date from
                // AppConfig.Current_dateN. The department starts as the designer's text, with id 0
                // in the hidden label.
                cbo_Ltype.SelectedIndex = 0;
                txt_LPdate.Text = AppConfig.Current_dateN;
            }
            else
            {
                LoadInfo();
            }
        }

        /// <summary>
        /// 加载表头和明细
        /// </summary>
        private void LoadInfo()
        {
            MInventory m = dLLInventory.GetUpdateInfos(Val_Luid);
            // If no header comes back, the form keeps its current fields and lines.
            if (m == null) return;
            mInventory = m;
            txt_Lno.Text = m.Lno;
            cbo_Ltype.Text = m.Ltype;
            txt_LPdate.Text = m.LPdate;
            txt_DepName.Text = m.LDepName;
            // The hidden label carries the department id as text, and QXSave parses it back with
            // Convert.ToInt32.
            lbl_DepUID.Text = m.LDepId.ToString();
            txt_LRemark.Text = m.LRemark;
            // 明细按生成时的部门建立，已有单据不再改部门
            buttonX1.Enabled = false;
            lvdata.Items.Clear();
            List<MInventoryQuerySub> subs = dLLInventory.GetUpdateInfo_Sub(Val_Luid);
            for (int i = 0; i < subs.Count; i++)
            {
                // Rows are numbered from 1, and the Tag keeps LAuid for the double-click lookup.
                ListViewItem itme = new ListViewItem((i + 1).ToString());
                itme.SubItems.Add(subs[i].Lepc);
                itme.SubItems.Add(subs[i].Lno);
                itme.SubItems.Add(subs[i].Lname);
                itme.SubItems.Add(subs[i].Ltype);
                itme.SubItems.Add(subs[i].LGdate);
                itme.SubItems.Add(subs[i].LSUser);
                itme.SubItems.Add(subs[i].LSYDepName);
                itme.SubItems.Add(subs[i].LFUser);
                itme.SubItems.Add(AppConfig.GetInvStatus(subs[i].LStatus.ToString()));
                itme.Tag = subs[i].LAuid;
                lvdata.Items.Add(itme);
            }
            if (lvdata.Items.Count > 0)
                lvdata.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            // The caption becomes the line count, replacing the designer's double-click hint; for
            // example, 12 lines give 盘点明细(数量：12).
            groupBox2.Text = "盘点明细(数量：" + lvdata.Items.Count.ToString() + ")";
        }

        private void buttonX1_Click(object sender, EventArgs e)
        {
            FrmXZDepartment frm = new FrmXZDepartment();
            // Only an OK result changes the department; cancelling keeps the previous name and id.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                txt_DepName.Text = frm.GetName;
                lbl_DepUID.Text = frm.GetId;
            }
        }

        private void QXSave_Click(object sender, EventArgs e)
        {
            mInventory.Luid = Val_Luid;
            mInventory.Lno = txt_Lno.Text;
            mInventory.Ltype = cbo_Ltype.Text;
            mInventory.LPdate = txt_LPdate.Text;
            mInventory.LDepId = Convert.ToInt32(lbl_DepUID.Text);
            mInventory.LDepName = txt_DepName.Text;
            mInventory.LRemark = txt_LRemark.Text;
            // Creator and creation time are set only for a new document; an existing one keeps the
            // values loaded by LoadInfo.
            if (Val_Luid == 0)
            {
                mInventory.Luser = AppConfig.UserName;
                mInventory.LdateTime = AppConfig.Current_date;
            }
            dLLInventory.Save(mInventory, out string msg, out string Lno, out int NewLuid);
            // 新单据保存成功后按新ID重新读取，显示单号和生成的明细
            if (Val_Luid == 0 && NewLuid != 0 && dLLInventory.GetUpdateInfos(NewLuid) != null)
            {
                // Setting Val_Luid to the new id makes the next save pass that id instead of 0.
                // The message from Save is shown whether or not this reload happens.
                Val_Luid = NewLuid;
                LoadInfo();
            }
            MessageBox.Show(msg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void lvdata_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // MultiSelect is off, so the first selected item is the clicked row. Its Tag is
            // converted to the int id passed to GetStockViewCK.
            if (lvdata.SelectedItems.Count > 0)
            {
                FrmInvSubView frm = new FrmInvSubView();
                frm.mStockViewCKs = dLLInventory.GetStockViewCK(Convert.ToInt32(lvdata.SelectedItems[0].Tag));
                frm.ShowDialog();
            }
        }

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmInventoryAdd));
            this.toolStrip1 = new ToolStrip();
            this.QXSave = new ToolStripButton();
            this.groupBox1 = new GroupBox();
            this.label1 = new Label();
            this.txt_Lno = new TextBox();
            this.label2 = new Label();
            this.cbo_Ltype = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem1 = new DevComponents.Editors.ComboItem();
            this.comboItem2 = new DevComponents.Editors.ComboItem();
            this.comboItem3 = new DevComponents.Editors.ComboItem();
            this.label3 = new Label();
            this.txt_LPdate = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.label4 = new Label();
            this.txt_DepName = new TextBox();
            this.buttonX1 = new ButtonX();
            this.lbl_DepUID = new Label();
            this.label5 = new Label();
            this.txt_LRemark = new TextBox();
            this.groupBox2 = new GroupBox();
            this.lvdata = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.columnHeader5 = new ColumnHeader();
            this.columnHeader6 = new ColumnHeader();
            this.columnHeader7 = new ColumnHeader();
            this.columnHeader8 = new ColumnHeader();
            this.columnHeader9 = new ColumnHeader();
            this.columnHeader10 = new ColumnHeader();
            this.toolStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)(this.txt_LPdate)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = Color.Transparent;
            this.toolStrip1.ImageScalingSize = new Size(25, 25);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.QXSave});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = ToolStripRenderMode.System;
            this.toolStrip1.Size = new Size(900, 49);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // QXSave
            // 
            this.QXSave.Image = ((Image)(resources.GetObject("QXSave.Image")));
            this.QXSave.ImageTransparentColor = Color.Magenta;
            this.QXSave.Name = "QXSave";
            this.QXSave.Size = new Size(36, 46);
            this.QXSave.Text = "保存";
            this.QXSave.TextImageRelation = TextImageRelation.ImageAboveText;
            this.QXSave.Click += new EventHandler(this.QXSave_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txt_Lno);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cbo_Ltype);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txt_LPdate);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txt_DepName);
            this.groupBox1.Controls.Add(this.buttonX1);
            this.groupBox1.Controls.Add(this.lbl_DepUID);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txt_LRemark);
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Location = new Point(0, 49);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(900, 90);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "盘点信息";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("宋体", 12F);
            this.label1.Location = new Point(10, 24);
            this.label1.Name = "label1";
            this.label1.Size = new Size(72, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "盘点单号";
            // 
            // txt_Lno
            // 
            this.txt_Lno.Font = new Font("宋体", 12F);
            this.txt_Lno.Location = new Point(85, 20);
            this.txt_Lno.Name = "txt_Lno";
            this.txt_Lno.ReadOnly = true;
            this.txt_Lno.Size = new Size(180, 26);
            this.txt_Lno.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("宋体", 12F);
            this.label2.Location = new Point(290, 24);
            this.label2.Name = "label2";
            this.label2.Size = new Size(72, 16);
            this.label2.TabIndex = 0;
            this.label2.Text = "盘点类型";
            // 
            // cbo_Ltype
            // 
            this.cbo_Ltype.DisplayMember = "Text";
            this.cbo_Ltype.DrawMode = DrawMode.OwnerDrawFixed;
            this.cbo_Ltype.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbo_Ltype.Font = new Font("宋体", 12F);
            this.cbo_Ltype.FormattingEnabled = true;
            this.cbo_Ltype.ItemHeight = 21;
            this.cbo_Ltype.Items.AddRange(new object[] {
            this.comboItem1,
            this.comboItem2,
            this.comboItem3});
            this.cbo_Ltype.Location = new Point(365, 19);
            this.cbo_Ltype.Name = "cbo_Ltype";
            this.cbo_Ltype.Size = new Size(140, 27);
            this.cbo_Ltype.Style = eDotNetBarStyle.Windows7;
            this.cbo_Ltype.TabIndex = 1;
            // 
            // comboItem1
            // 
            this.comboItem1.Text = "月度盘点";
            // 
            // comboItem2
            // 
            this.comboItem2.Text = "季度盘点";
            // 
            // comboItem3
            // 
            this.comboItem3.Text = "年度盘点";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("宋体", 12F);
            this.label3.Location = new Point(530, 24);
            this.label3.Name = "label3";
            this.label3.Size = new Size(72, 16);
            this.label3.TabIndex = 0;
            this.label3.Text = "盘点日期";
            // 
            // txt_LPdate
            // 
            // 
            // 
            // 
            this.txt_LPdate.BackgroundStyle.Class = "DateTimeInputBackground";
            this.txt_LPdate.BackgroundStyle.CornerType = eCornerType.Square;
            this.txt_LPdate.ButtonDropDown.Shortcut = eShortcut.AltDown;
            this.txt_LPdate.ButtonDropDown.Visible = true;
            this.txt_LPdate.CustomFormat = "yyyy-MM-dd";
            this.txt_LPdate.Font = new Font("宋体", 12F);
            this.txt_LPdate.Format = DevComponents.Editors.eDateTimePickerFormat.Custom;
            this.txt_LPdate.IsPopupCalendarOpen = false;
            this.txt_LPdate.Location = new Point(605, 20);
            // 
            // 
            // 
            this.txt_LPdate.MonthCalendar.BackgroundStyle.CornerType = eCornerType.Square;
            this.txt_LPdate.MonthCalendar.CalendarDimensions = new Size(1, 1);
            this.txt_LPdate.MonthCalendar.ClearButtonVisible = true;
            // 
            // 
            // 
            this.txt_LPdate.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = eColorSchemePart.PanelBackground;
            this.txt_LPdate.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.txt_LPdate.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = eColorSchemePart.PanelBackground2;
            this.txt_LPdate.MonthCalendar.CommandsBackgroundStyle.BorderTop = eStyleBorderType.Solid;
            this.txt_LPdate.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = eColorSchemePart.PanelBorder;
            this.txt_LPdate.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.txt_LPdate.MonthCalendar.CommandsBackgroundStyle.CornerType = eCornerType.Square;
            this.txt_LPdate.MonthCalendar.DisplayMonth = new DateTime(2018, 7, 1, 0, 0, 0, 0);
            this.txt_LPdate.MonthCalendar.FirstDayOfWeek = DayOfWeek.Monday;
            // 
            // 
            // 
            this.txt_LPdate.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = eColorSchemePart.BarBackground2;
            this.txt_LPdate.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.txt_LPdate.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = eColorSchemePart.BarBackground;
            this.txt_LPdate.MonthCalendar.NavigationBackgroundStyle.CornerType = eCornerType.Square;
            this.txt_LPdate.MonthCalendar.TodayButtonVisible = true;
            this.txt_LPdate.Name = "txt_LPdate";
            this.txt_LPdate.Size = new Size(140, 26);
            this.txt_LPdate.Style = eDotNetBarStyle.Windows7;
            this.txt_LPdate.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("宋体", 12F);
            this.label4.Location = new Point(10, 58);
            this.label4.Name = "label4";
            this.label4.Size = new Size(72, 16);
            this.label4.TabIndex = 0;
            this.label4.Text = "盘点部门";
            // 
            // txt_DepName
            // 
            this.txt_DepName.Font = new Font("宋体", 12F);
            this.txt_DepName.Location = new Point(85, 54);
            this.txt_DepName.Name = "txt_DepName";
            this.txt_DepName.ReadOnly = true;
            this.txt_DepName.Size = new Size(135, 26);
            this.txt_DepName.TabIndex = 3;
            this.txt_DepName.Text = "全部部门";
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = AccessibleRole.PushButton;
            this.buttonX1.ColorTable = eButtonColor.OrangeWithBackground;
            this.buttonX1.Location = new Point(222, 54);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new Size(43, 26);
            this.buttonX1.Style = eDotNetBarStyle.StyleManagerControlled;
            this.buttonX1.TabIndex = 4;
            this.buttonX1.Text = "选择";
            this.buttonX1.Click += new EventHandler(this.buttonX1_Click);
            // 
            // lbl_DepUID
            // 
            this.lbl_DepUID.AutoSize = true;
            this.lbl_DepUID.Font = new Font("宋体", 9F);
            this.lbl_DepUID.Location = new Point(268, 62);
            this.lbl_DepUID.Name = "lbl_DepUID";
            this.lbl_DepUID.Size = new Size(11, 12);
            this.lbl_DepUID.TabIndex = 0;
            this.lbl_DepUID.Text = "0";
            this.lbl_DepUID.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("宋体", 12F);
            this.label5.Location = new Point(322, 58);
            this.label5.Name = "label5";
            this.label5.Size = new Size(40, 16);
            this.label5.TabIndex = 0;
            this.label5.Text = "备注";
            // 
            // txt_LRemark
            // 
            this.txt_LRemark.Font = new Font("宋体", 12F);
            this.txt_LRemark.Location = new Point(365, 54);
            this.txt_LRemark.Name = "txt_LRemark";
            this.txt_LRemark.Size = new Size(380, 26);
            this.txt_LRemark.TabIndex = 5;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lvdata);
            this.groupBox2.Dock = DockStyle.Fill;
            this.groupBox2.Location = new Point(0, 139);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(900, 341);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "盘点明细(双击查看标签)";
            // 
            // lvdata
            // 
            this.lvdata.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10});
            this.lvdata.Dock = DockStyle.Fill;
            this.lvdata.Font = new Font("宋体", 11F);
            this.lvdata.FullRowSelect = true;
            this.lvdata.GridLines = true;
            this.lvdata.HideSelection = false;
            this.lvdata.Location = new Point(3, 17);
            this.lvdata.MultiSelect = false;
            this.lvdata.Name = "lvdata";
            this.lvdata.Size = new Size(894, 321);
            this.lvdata.TabIndex = 0;
            this.lvdata.UseCompatibleStateImageBehavior = false;
            this.lvdata.View = View.Details;
            this.lvdata.MouseDoubleClick += new MouseEventHandler(this.lvdata_MouseDoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "序号";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "EPC";
            this.columnHeader2.Width = 80;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "资产编号";
            this.columnHeader3.Width = 80;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "资产名称";
            this.columnHeader4.Width = 80;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "规格型号";
            this.columnHeader5.Width = 80;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "购置日期";
            this.columnHeader6.Width = 80;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "使用人";
            this.columnHeader7.Width = 80;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "使用部门";
            this.columnHeader8.Width = 80;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "负责人";
            this.columnHeader9.Width = 80;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "盘点状态";
            this.columnHeader10.Width = 80;
            // 
            // FrmInventoryAdd
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(900, 480);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.toolStrip1);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmInventoryAdd";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "盘点单";
            this.Load += new EventHandler(this.FrmInventoryAdd_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)(this.txt_LPdate)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

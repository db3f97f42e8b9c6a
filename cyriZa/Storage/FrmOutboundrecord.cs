/*
 * Shows checkout records in a paged list and lets the user fill in the recipient for several
 * selected records at once. Loading the form, the query button and the end of the recipient dialog
 * all call Sel, which turns the two filter boxes into a condition string and passes it with the
 * list control to the data layer.
 */
namespace cyriZa.Storage
{
    using DevComponents.DotNetBar;
    using cyriZa.Common;
    using cyriZa.Controls;
    using cyriZa.DLL;
    using cyriZa.PublicFrm;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 领用记录：查询，批量填写领用人
    /// </summary>
    public class FrmOutboundrecord : Office2007Form
    {
        private ListviewitemPage listviewitemPage1;
        private DLLOutboundrecord dLLOutboundrecord = new DLLOutboundrecord();
        private ListviewitemPageUpdate listviewitemPageUpdate = null;
        private ToolStrip toolStrip1;
        private ToolStripButton QXCX;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButton1;
        private GroupBox groupBox1;
        private Label lbl_sn;
        private TextBox txt_Lname;
        private Label label1;
        private TextBox txt_Name;
        private IContainer components = null;

        public FrmOutboundrecord()
        {
            this.InitializeComponent();
            // Wraps Sel as the update delegate that Sel hands to GetInfo on every query; it is
            // built here, after InitializeComponent, so it is set before Load's first Sel call.
            this.listviewitemPageUpdate = new ListviewitemPageUpdate(this.Sel);
        }

        private void FrmOutboundrecord_Load(object sender, EventArgs e)
        {
            this.Sel();
        }

        private void QXCX_Click(object sender, EventArgs e)
        {
            this.Sel();
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            string luids = this.listviewitemPage1.GetSelectItem();
            // An empty string from GetSelectItem means no rows are selected, and the dialog is not
            // opened.
            if (luids == "")
            {
                MessageBox.Show("请选择领用记录！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            using (FrmUserName frmUserName = new FrmUserName())
            {
                frmUserName.LUids = luids;
                frmUserName.ShowDialog();
            }
            // Requeries after the dialog closes, whatever its result, so the list reflects any
            // change the dialog made.
            this.Sel();
        }

        private void Sel()
        {
            // Each filter appends a clause that starts with " and ", so an empty string means no
            // filter. Single quotes are doubled, e.g. O'Neil in the recipient box gives " and
            // LUsers like '%O''Neil%'".
            string str = "";
            if (this.txt_Lname.Text.Trim() != "")
            {
                str = str + " and LUsers like '%" + this.txt_Lname.Text.Trim().Replace("'", "''") + "%'";
            }
            if (this.txt_Name.Text.Trim() != "")
            {
                str = str + string.Format(" and (WmsNo like '%{0}%' or WmsName like '%{0}%' or WmsType like '%{0}%') ", this.txt_Name.Text.Trim().Replace("'", "''"));
            }
            // GetInfo returns the list control, and that return value is stored back into the
            // field.
            this.listviewitemPage1 = this.dLLOutboundrecord.GetInfo(str, this.listviewitemPage1, this.listviewitemPageUpdate);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.listviewitemPage1 = new ListviewitemPage();
            this.toolStrip1 = new ToolStrip();
            this.QXCX = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStripButton1 = new ToolStripButton();
            this.groupBox1 = new GroupBox();
            this.lbl_sn = new Label();
            this.txt_Lname = new TextBox();
            this.label1 = new Label();
            this.txt_Name = new TextBox();
            this.toolStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            base.SuspendLayout();
            this.listviewitemPage1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.listviewitemPage1.Location = new Point(0, 100);
            this.listviewitemPage1.Name = "listviewitemPage1";
            this.listviewitemPage1.nCurrent = 0;
            this.listviewitemPage1.nMax = 0;
            this.listviewitemPage1.pageCount = 1;
            this.listviewitemPage1.pageCurrent = 1;
            this.listviewitemPage1.pageSize = 30;
            this.listviewitemPage1.Size = new Size(1008, 383);
            this.listviewitemPage1.TabIndex = 2;
            this.toolStrip1.BackColor = Color.Transparent;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.QXCX, this.toolStripSeparator1, this.toolStripButton1 });
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = ToolStripRenderMode.System;
            this.toolStrip1.Size = new Size(1008, 49);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            this.QXCX.Name = "QXCX";
            this.QXCX.Text = "查询";
            this.QXCX.Click += new EventHandler(this.QXCX_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Text = "填写领用人";
            this.toolStripButton1.Click += new EventHandler(this.toolStripButton1_Click);
            this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox1.Controls.Add(this.txt_Name);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txt_Lname);
            this.groupBox1.Controls.Add(this.lbl_sn);
            this.groupBox1.Location = new Point(0, 49);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(1008, 46);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.lbl_sn.AutoSize = true;
            this.lbl_sn.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.lbl_sn.Location = new Point(10, 14);
            this.lbl_sn.Name = "lbl_sn";
            this.lbl_sn.Size = new Size(56, 16);
            this.lbl_sn.TabIndex = 0;
            this.lbl_sn.Text = "领用人";
            this.txt_Lname.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.txt_Lname.Location = new Point(69, 10);
            this.txt_Lname.Name = "txt_Lname";
            this.txt_Lname.Size = new Size(145, 26);
            this.txt_Lname.TabIndex = 1;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label1.Location = new Point(240, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(152, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "资产编号/名称/规格";
            this.txt_Name.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.txt_Name.Location = new Point(396, 10);
            this.txt_Name.Name = "txt_Name";
            this.txt_Name.Size = new Size(201, 26);
            this.txt_Name.TabIndex = 3;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(1008, 483);
            base.Controls.Add(this.listviewitemPage1);
            base.Controls.Add(this.toolStrip1);
            base.Controls.Add(this.groupBox1);
            this.DoubleBuffered = true;
            base.Name = "FrmOutboundrecord";
            this.Text = "领用记录";
            this.Load += new EventHandler(this.FrmOutboundrecord_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}

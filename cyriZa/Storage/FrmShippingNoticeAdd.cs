/*
 * Edits one shipping notice (a header plus a grid of asset lines), saves it, and approves it or
 * reverses that approval through DLLShippingNotice. Load fills the user list and, when Val_Luid is
 * nonzero, copies the stored header and lines into the controls. Typing an asset code in the grid
 * opens a lookup dialog that fills the row, and quantity edits are checked against the
 * already-issued quantity. Saving sends the header and line ids and quantities to the data layer
 * and then adopts the returned number and id. The blg flag keeps the grid handler from reacting to
 * the form's own cell writes.
 */
using DevComponents.DotNetBar;
using cyriZa.Common;
using cyriZa.DLL;
using cyriZa.Model;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace cyriZa.Storage
{
    /// <summary>
    /// 出库通知单：新增、修改、审核
    /// </summary>
    public partial class FrmShippingNoticeAdd : Office2007Form
    {
        private DevComponents.DotNetBar.Controls.DataGridViewX dataGridViewX1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx txt_LUser;
        private Label label7;
        private Label label2;
        private System.Windows.Forms.TextBox txt_Lno;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx txt_Ltype;
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.Editors.ComboItem comboItem3;
        private Label label5;
        private Label label6;
        private System.Windows.Forms.TextBox txt_LRemark;
        /// <summary>
        /// Zero means a new notice; a nonzero value makes Load fetch that record, and Save replaces
        /// it with the returned id so later saves and approvals address the same record.
        /// </summary>
        public int Val_Luid {
            get;
            set;
        }
        /// <summary>
        /// The data-layer object used to load, save and approve; GetUpdateData fills the two lists
        /// below through ref.
        /// </summary>
        private DLLShippingNotice dLLShippingNotice = new DLLShippingNotice();
        /// <summary>
        /// Header rows returned for Val_Luid; Load reads only the first entry.
        /// </summary>
        private List<MShippingNotice> mShippingNotices = new List<MShippingNotice>();
        private List<V_MShippingNoticeSub> v_MShippingNoticeSubs = new List<V_MShippingNoticeSub>();
        private DLLStorages dLLStorages = new DLLStorages();
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton QXSH;
        private System.Windows.Forms.ToolStripButton QXFSH;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton QXUP;
        /// <summary>
        /// Load and the lookup handler address these eight columns by index, in declaration order,
        /// while the save handler reads Sub_LAuid and Sub_Lqty by name, so inserting or reordering
        /// columns breaks only the index-based writes.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Sub_LAuid;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sub_Lno;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sub_Lname;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sub_Ltype;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sub_Pname;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sub_DQDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sub_Lqty;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sub_Lyqty;
        /// <summary>
        /// False until Load finishes and while a handler is writing cells; CellValueChanged ignores
        /// all changes while it is false.
        /// </summary>
        private bool blg = false;
        public FrmShippingNoticeAdd()
        {
            this.InitializeComponent();
        }
        private void FrmShippingNoticeAdd_Load(object sender, EventArgs e)
        {
            // 按权限启用工具栏按钮
            AppCommon.GetQXKZ(this.toolStrip1, 9);
            // This is the default type for a new notice; when an existing notice is loaded, the
            // stored type replaces it through Text a few lines below.
            this.txt_Ltype.SelectedIndex = 0;
            UsersComm usersComm = new UsersComm();
            // DataSource is set before ValueMember so that assigning SelectedValue from the stored
            // user id can select the matching entry.
            this.txt_LUser.DataSource = usersComm.GetUsers();
            this.txt_LUser.ValueMember = "Luid";
            this.txt_LUser.DisplayMember = "Lname";
            // Zero means a blank form, so the header fields and grid keep their defaults.
            if (this.Val_Luid != 0) {
                this.dLLShippingNotice.GetUpdateData(this.Val_Luid, ref this.mShippingNotices, ref this.v_MShippingNoticeSubs);
                this.txt_Lno.Text = this.mShippingNotices[0].Lno;
                this.txt_Ltype.Text = this.mShippingNotices[0].Ltype;
                // Selecting by value relies on LUser holding the same Luid values that the combo's
                // data source exposes.
                this.txt_LUser.SelectedValue = this.mShippingNotices[0].LUser;
                this.txt_LRemark.Text = this.mShippingNotices[0].LRemark;
                // Cells are addressed by position, and positions 0–7 follow the designer's column
                // order from Sub_LAuid to Sub_Lyqty; blg is still false, so writing the asset code
                // does not open the lookup.
                this.dataGridViewX1.Rows.Add(this.v_MShippingNoticeSubs.Count);
                for (int i = 0; i < this.v_MShippingNoticeSubs.Count; i++) {
                    this.dataGridViewX1.Rows[i].Cells[0].Value = this.v_MShippingNoticeSubs[i].LAuid;
                    this.dataGridViewX1.Rows[i].Cells[1].Value = this.v_MShippingNoticeSubs[i].Lno;
                    this.dataGridViewX1.Rows[i].Cells[2].Value = this.v_MShippingNoticeSubs[i].Lname;
                    this.dataGridViewX1.Rows[i].Cells[3].Value = this.v_MShippingNoticeSubs[i].Ltype;
                    this.dataGridViewX1.Rows[i].Cells[4].Value = this.v_MShippingNoticeSubs[i].Pname;
                    this.dataGridViewX1.Rows[i].Cells[5].Value = this.v_MShippingNoticeSubs[i].DQDate;
                    this.dataGridViewX1.Rows[i].Cells[6].Value = this.v_MShippingNoticeSubs[i].Lqty;
                    this.dataGridViewX1.Rows[i].Cells[7].Value = this.v_MShippingNoticeSubs[i].LYqty;
                }
            }
            // Only set here, after any loaded rows are written, so user edits are the first
            // changes the grid handler acts on.
            this.blg = true;
        }
        private void QXUP_Click(object sender, EventArgs e)
        {
            try {
                // Commits any cell still being edited, so a quantity the user has just typed is
                // read below instead of its old value.
                this.dataGridViewX1.EndEdit();
                // Clearing the current cell also takes the grid out of any cell it is still
                // focused on before the rows are read.
                this.dataGridViewX1.CurrentCell = null;
                MShippingNotice mShippingNotice = new MShippingNotice
                {
                    Luid = this.Val_Luid,
                    Lno = this.txt_Lno.Text.Trim(),
                    Ltype = this.txt_Ltype.Text.Trim(),
                    LUser = Convert.ToInt32(this.txt_LUser.SelectedValue),
                    LRemark = this.txt_LRemark.Text.Trim(),
                    LNewUser = AppConfig.UserName,
                    LNewDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                };
                List<MShippingNoticeSub> list = new List<MShippingNoticeSub>();
                // 最后一行是新增行，不保存；数量不是数字时由下面的 catch 提示
                for (int i = 0; i < this.dataGridViewX1.Rows.Count - 1; i++) {
                    MShippingNoticeSub item = new MShippingNoticeSub
                    {
                        LAuid = Convert.ToInt32(this.dataGridViewX1.Rows[i].Cells["Sub_LAuid"].Value),
                        Lqty = Convert.ToInt32(this.dataGridViewX1.Rows[i].Cells["Sub_Lqty"].Value)
                    };
                    list.Add(item);
                }
                // Save reports its outcome through msg and, on success, a notice number and id
                // through lno and newLuid.
                this.dLLShippingNotice.Save(mShippingNotice, list, out string msg, out string lno, out int newLuid);
                // An empty lno leaves the form's number and Val_Luid unchanged; otherwise the form
                // now points at the saved record, so approving without reopening uses the right
                // id.
                if (lno != "") {
                    this.txt_Lno.Text = lno;
                    this.Val_Luid = newLuid;
                }
                MessageBox.Show(msg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex) {
                // Conversion failures, such as a non-numeric quantity, and exceptions thrown by
                // Save appear here as plain message boxes.
                MessageBox.Show(ex.Message);
            }
        }

        private void QXSH_Click(object sender, EventArgs e)
        {
            // 审核(QXSH)与反审核(QXFSH)
            ToolStripButton toolStripButton = (ToolStripButton)sender;
            string msg = "";
            // The sender's Name picks the direction: QXSH approves, and any other button routed
            // here reverses approval, both for the current Val_Luid.
            if (toolStripButton.Name == "QXSH") {
                msg = this.dLLShippingNotice.GetChecks(true, this.Val_Luid);
            }
            else {
                msg = this.dLLShippingNotice.GetChecks(false, this.Val_Luid);
            }
            MessageBox.Show(msg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        private void dataGridViewX1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // 输入资产编号后选择资产
            if (e.ColumnIndex == 1 && e.RowIndex != -1 && this.blg && this.dataGridViewX1.Rows[e.RowIndex].Cells[1].Value != null)
            {
                // Cleared so the cell writes below, including the rewrite of column 1 and the
                // default in column 6, do not re-enter either branch.
                this.blg = false;
                // The dialog receives the typed text as its search code.
                FrmShippingNoticeShow frmShippingNoticeShow = new FrmShippingNoticeShow(this.dataGridViewX1.Rows[e.RowIndex].Cells[1].Value.ToString());
                // If the dialog is cancelled, the row keeps whatever the user typed and no other
                // cell is filled.
                if (frmShippingNoticeShow.ShowDialog() == DialogResult.OK)
                {
                    MVWmsData v_Wmsdata = frmShippingNoticeShow.V_Wmsdata;
                    // Column 0 gets the asset's Luid, which the save handler sends as LAuid.
                    this.dataGridViewX1.Rows[e.RowIndex].Cells[0].Value = v_Wmsdata.Luid;
                    this.dataGridViewX1.Rows[e.RowIndex].Cells[1].Value = v_Wmsdata.Lno;
                    this.dataGridViewX1.Rows[e.RowIndex].Cells[2].Value = v_Wmsdata.Lname;
                    this.dataGridViewX1.Rows[e.RowIndex].Cells[3].Value = v_Wmsdata.Ltype;
                    this.dataGridViewX1.Rows[e.RowIndex].Cells[4].Value = v_Wmsdata.Pname;
                    this.dataGridViewX1.Rows[e.RowIndex].Cells[5].Value = v_Wmsdata.DQDate;
                    // 新选的资产：领用数量1，已领用数量0
                    this.dataGridViewX1.Rows[e.RowIndex].Cells[6].Value = "1";
                    this.dataGridViewX1.Rows[e.RowIndex].Cells[7].Value = "0";
                }
                // A form shown with ShowDialog is not disposed on close, so it is released here
                // whatever the result.
                frmShippingNoticeShow.Dispose();
                // Restored in both the OK and cancel paths, so later edits are handled again.
                this.blg = true;
            }
            // 领用数量不能小于已领用数量
            if (e.ColumnIndex == 6 && e.RowIndex != -1 && this.blg)
            {
                this.blg = false;
                // Text that is not a whole number counts as 0 here; Save reports it.
                int.TryParse(Convert.ToString(this.dataGridViewX1.Rows[e.RowIndex].Cells[6].Value), out int lqty);
                int.TryParse(Convert.ToString(this.dataGridViewX1.Rows[e.RowIndex].Cells[7].Value), out int lyqty);
                if (lyqty > lqty)
                {
                    MessageBox.Show("已领用数量不能大于领用数量！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    // Written while blg is still false, so this reset does not trigger the check
                    // again.
                    this.dataGridViewX1.Rows[e.RowIndex].Cells[6].Value = lyqty;
                }
                // Set again even when no reset happened, so the next quantity edit is checked.
                this.blg = true;
            }
        }
    }
}

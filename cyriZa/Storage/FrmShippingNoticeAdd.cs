/*
 * Edits one outbound notice: a header of number, outbound type, recipient and remarks, plus a grid
 * of asset lines. On load the recipient list is bound, and when Val_Luid is nonzero the stored
 * header and lines are read into the controls and grid. The blg flag stays false during that fill
 * and while handlers write cells, so those writes do not fire the lookup dialog or the quantity
 * check. Saving gathers the header and each grid row's asset id and requested quantity into models
 * and hands them to dLLShippingNotice; approve and unapprove share one handler keyed on the
 * pressed button.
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
        private DLLShippingNotice dLLShippingNotice = new DLLShippingNotice();
        private List<MShippingNotice> mShippingNotices = new List<MShippingNotice>();
        private List<V_MShippingNoticeSub> v_MShippingNoticeSubs = new List<V_MShippingNoticeSub>();
        private DLLStorages dLLStorages = new DLLStorages();
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton QXSH;
        private System.Windows.Forms.ToolStripButton QXFSH;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton QXUP;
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
            // All three tool buttons start disabled in the designer, and nothing else in this form
            // enables them.
            AppCommon.GetQXKZ(this.toolStrip1, 9);
            this.txt_Ltype.SelectedIndex = 0;
            UsersComm usersComm = new UsersComm();
            // DataSource is set before ValueMember so that assigning SelectedValue from the stored
            // user id can select the matching entry.
            this.txt_LUser.DataSource = usersComm.GetUsers();
            this.txt_LUser.ValueMember = "Luid";
            this.txt_LUser.DisplayMember = "Lname";
            if (this.Val_Luid != 0) {
                // Both lists are filled by ref. The header is read from index 0, so an empty
                // header list throws ArgumentOutOfRangeException.
                this.dLLShippingNotice.GetUpdateData(this.Val_Luid, ref this.mShippingNotices, ref this.v_MShippingNoticeSubs);
                this.txt_Lno.Text = this.mShippingNotices[0].Lno;
                this.txt_Ltype.Text = this.mShippingNotices[0].Ltype;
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
            this.blg = true;
        }
        private void QXUP_Click(object sender, EventArgs e)
        {
            try {
                // Commits any cell still being edited, so a quantity the user has just typed is
                // read below instead of its old value.
                this.dataGridViewX1.EndEdit();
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
                // Count - 1 skips the trailing new-row placeholder: with 3 filled rows Rows.Count
                // is 4 and i runs 0..2. An empty cell converts to 0, and non-numeric text throws a
                // FormatException that the catch below reports.
                for (int i = 0; i < this.dataGridViewX1.Rows.Count - 1; i++) {
                    MShippingNoticeSub item = new MShippingNoticeSub
                    {
                        LAuid = Convert.ToInt32(this.dataGridViewX1.Rows[i].Cells["Sub_LAuid"].Value),
                        Lqty = Convert.ToInt32(this.dataGridViewX1.Rows[i].Cells["Sub_Lqty"].Value)
                    };
                    list.Add(item);
                }
                // Returns a message, a notice number and an id; a non-empty number makes the form
                // adopt both the number and the id.
                this.dLLShippingNotice.Save(mShippingNotice, list, out string msg, out string lno, out int newLuid);
                if (lno != "") {
                    this.txt_Lno.Text = lno;
                    this.Val_Luid = newLuid;
                }
                MessageBox.Show(msg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        private void QXSH_Click(object sender, EventArgs e)
        {
            // Both the approve and unapprove buttons route here. The button name selects true for
            // QXSH and false otherwise, and the current Val_Luid is passed on, which is 0 for a
            // notice that has not been saved.
            ToolStripButton toolStripButton = (ToolStripButton)sender;
            string msg = "";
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
            // Reacts only to the asset code column, skips the header row (-1), and only when blg
            // allows it and the cell holds a value.
            if (e.ColumnIndex == 1 && e.RowIndex != -1 && this.blg && this.dataGridViewX1.Rows[e.RowIndex].Cells[1].Value != null)
            {
                // Cleared so the cell writes below, including the rewrite of column 1 and the
                // default in column 6, do not re-enter either branch.
                this.blg = false;
                FrmShippingNoticeShow frmShippingNoticeShow = new FrmShippingNoticeShow(this.dataGridViewX1.Rows[e.RowIndex].Cells[1].Value.ToString());
                if (frmShippingNoticeShow.ShowDialog() == DialogResult.OK)
                {
                    MVWmsData v_Wmsdata = frmShippingNoticeShow.V_Wmsdata;
                    this.dataGridViewX1.Rows[e.RowIndex].Cells[0].Value = v_Wmsdata.Luid;
                    this.dataGridViewX1.Rows[e.RowIndex].Cells[1].Value = v_Wmsdata.Lno;
                    this.dataGridViewX1.Rows[e.RowIndex].Cells[2].Value = v_Wmsdata.Lname;
                    this.dataGridViewX1.Rows[e.RowIndex].Cells[3].Value = v_Wmsdata.Ltype;
                    this.dataGridViewX1.Rows[e.RowIndex].Cells[4].Value = v_Wmsdata.Pname;
                    this.dataGridViewX1.Rows[e.RowIndex].Cells[5].Value = v_Wmsdata.DQDate;
                    // A newly picked asset defaults to requested 1 and issued 0. These are
                    // strings, and the check and Save parse them with Convert.ToInt32.
                    this.dataGridViewX1.Rows[e.RowIndex].Cells[6].Value = "1";
                    this.dataGridViewX1.Rows[e.RowIndex].Cells[7].Value = "0";
                }
                frmShippingNoticeShow.Dispose();
                this.blg = true;
            }
            // Runs independently of the branch above, each time the requested-quantity column
            // changes.
            if (e.ColumnIndex == 6 && e.RowIndex != -1 && this.blg)
            {
                this.blg = false;
                // Text that is not a whole number counts as 0 here; Save reports it.
                int.TryParse(Convert.ToString(this.dataGridViewX1.Rows[e.RowIndex].Cells[6].Value), out int lqty);
                int.TryParse(Convert.ToString(this.dataGridViewX1.Rows[e.RowIndex].Cells[7].Value), out int lyqty);
                // Equal quantities pass. Example: requested 2 and issued 3 gives 3 > 2, so the
                // warning shows and the requested cell is reset to 3.
                if (lyqty > lqty)
                {
                    MessageBox.Show("已领用数量不能大于领用数量！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    // Written while blg is still false, so this reset does not trigger the check
                    // again.
                    this.dataGridViewX1.Rows[e.RowIndex].Cells[6].Value = lyqty;
                }
                this.blg = true;
            }
        }
    }
}

/*
 * Drives a search screen for repair records. Filter boxes become a SQL condition string,
 * DLLService fills lvdata and the document count from it, and the status bar then shows both
 * totals. The toolbar then works on the result: delete and edit act on the first selected row,
 * export takes the whole list, and repair-complete acts on the checked rows. Edit, delete and
 * complete start disabled, and GetQXKZ is given the toolbar at load.
 */
using System;
using System.Collections.Generic;
using DevComponents.DotNetBar;
using cyriZa.Model;
using System.Windows.Forms;

namespace cyriZa.Accets
{
    public partial class FrmAccetsService : Office2007Form
    {
        /// <summary>
        /// One service instance is shared by every query, delete and completion call on this form.
        /// </summary>
        DLL.DLLService dLLService = new DLL.DLLService();

        public FrmAccetsService()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Holds the single edit window. While it is not disposed, later edit requests just bring
        /// it to the front instead of opening another.
        /// </summary>
        FrmAccetsServiceAdd frmAccetsServiceAdd = null;
        private void QXCX_Click(object sender, EventArgs e)
        {
            Sel();
        }
        /// <summary>
        /// Set by reference in GetServiceInfo during each query. It is shown as the document total,
        /// separately from the row count.
        /// </summary>
        int djSum = 0;

        /// <summary>
        /// 转义单引号（' 变为 ''），用于拼接查询条件
        /// </summary>
        private static string SqlText(string value)
        {
            // Example: O'Brien becomes O''Brien, so the quote stays inside the quoted literal the
            // condition builds.
            return value.Replace("'", "''");
        }

        private void Sel()
        {
            lvdata.Items.Clear();

            // Each filter appends a piece that starts with " and ", so the string is either empty
            // or a chain of conditions. Example: number A1 with the other boxes empty gives " and
            // LNo like '%A1%'".
            string strSqlWhere = "";
            if (txt_Lno.Text.Trim() != "")
                strSqlWhere = strSqlWhere + " and LNo like '%" + SqlText(txt_Lno.Text.Trim()) + "%'";

            if (txt_Lname.Text.Trim() != "")
                strSqlWhere = strSqlWhere + " and Lname like '%" + SqlText(txt_Lname.Text.Trim()) + "%'";

            if (txt_LJYUser.Text.Trim() != "")
                strSqlWhere = strSqlWhere + " and LWUser like '%" + SqlText(txt_LJYUser.Text.Trim()) + "%'";

            // The range is added only when the start date has text; with no end date it has no
            // upper bound.
            if (txt_date1.Text.Trim() != "")
            {
                strSqlWhere += String.Format(" and LJYDate >= '{0}'", SqlText(txt_date1.Text));
                if (txt_date2.Text.Trim() != "")
                    strSqlWhere += String.Format(" and LJYDate <= '{0}'", SqlText(txt_date2.Text));
            }

            // The type is an exact match, unlike the partial matches above. buttonX1_Click fills
            // it from the picker dialog.
            if (txt_TypeName.Text.Trim() != "")
                strSqlWhere = strSqlWhere + " and LClsTypeName = '" + SqlText(txt_TypeName.Text.Trim()) + "'";

            GetSel(strSqlWhere);

            // The row count is read after GetSel has cleared and refilled the list.
            lbl_zsum.Text = "总记录：" + lvdata.Items.Count.ToString();
            lbl_djSum.Text = "单据总数：" + djSum.ToString();
        }

        private void GetSel(string where)
        {
            dLLService.GetServiceInfo(where, ref lvdata, ref djSum);
        }

        private void QXDE_Click(object sender, EventArgs e)
        {
            if (lvdata.SelectedItems.Count > 0)
            {
                DialogResult dr = MessageBox.Show("是否删除选择数据？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (dr == DialogResult.OK)
                {
                    // The row's Tag is passed as the key, and only the first selected row is
                    // deleted. An empty message shows nothing, and the list is requeried either
                    // way.
                    string msg = dLLService.GetDelte(Convert.ToString(lvdata.SelectedItems[0].Tag));
                    if (msg != "")
                    {
                        MessageBox.Show(msg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    
                    Sel();
                }
            }
        }

        private void QXUP_Click(object sender, EventArgs e)
        {
            if (lvdata.SelectedItems.Count > 0 && QXUP.Enabled == true)
            {
                if (frmAccetsServiceAdd != null && !frmAccetsServiceAdd.IsDisposed)
                {
                    frmAccetsServiceAdd.Activate();
                    return;
                }

                frmAccetsServiceAdd = new FrmAccetsServiceAdd();
                // The Tag is converted to an integer UID and set before Show, so the window opens
                // on that record.
                frmAccetsServiceAdd.UID = Convert.ToInt32(lvdata.SelectedItems[0].Tag);
                frmAccetsServiceAdd.Show();

            }
        }

        private void lvdata_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // This uses the same check as QXUP_Click, so double-click editing is possible only
            // while the edit button is enabled.
            if (lvdata.SelectedItems.Count > 0 && QXUP.Enabled == true)
            {
                if (frmAccetsServiceAdd != null && !frmAccetsServiceAdd.IsDisposed)
                {
                    frmAccetsServiceAdd.Activate();
                    return;
                }

                frmAccetsServiceAdd = new FrmAccetsServiceAdd();
                frmAccetsServiceAdd.UID = Convert.ToInt32(lvdata.SelectedItems[0].Tag);
                frmAccetsServiceAdd.Show();

            }
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // The list view itself is passed, so the export covers whatever the last query
            // displayed.
            cyriZa.PublicFrm.FrmExportcs ec = new cyriZa.PublicFrm.FrmExportcs("资产维修表", this.lvdata);
            if (ec.ShowDialog() == DialogResult.OK)
            {
                MessageBox.Show("导出成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
        }

        private void buttonX1_Click(object sender, EventArgs e)
        {
            PublicFrm.FrmXZAssetsType frm = new PublicFrm.FrmXZAssetsType();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                this.txt_TypeName.Text = frm.GetName;
            }
        }

        private void FrmAccetsService_Load(object sender, EventArgs e)
        {
            // Passes the toolbar and the number 30 to GetQXKZ, which sets up the toolbar buttons
            // for this form.
            DLL.AppCommon.GetQXKZ(this.toolStrip1, 30);
        }

        private void QXSH1_Click(object sender, EventArgs e)
        {
            // Uses the checkboxes rather than the selection, unlike delete and edit.
            if (lvdata.CheckedItems.Count == 0) return;

            DialogResult dr = MessageBox.Show("是否已维修完成？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (dr == DialogResult.OK)
            {
                List<MUseSave> mUseSaves = new List<MUseSave>();
                for (int i = 0; i < lvdata.CheckedItems.Count; i++)
                {
                    MUseSave mUseSave = new MUseSave();
                    // Index 5 is the sixth column, columnHeader7 (EPC), following the column
                    // order. Reordering the columns would send a different value.
                    mUseSave.EPC = lvdata.CheckedItems[i].SubItems[5].Text;
                    mUseSaves.Add(mUseSave);
                }
                string msg = "";
                dLLService.GetGHChecks(mUseSaves, out msg);
                MessageBox.Show(msg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}

/*
 * Lists suppliers in a paged list control, opens a detail window to add or edit one, and deletes
 * the selected row after the user confirms. Sel builds a filter from the number and name boxes and
 * passes it, the list control and a callback to dLLSuppliers.GetInfo. The add, edit and
 * double-click paths share one detail-window field, so only one such window exists at a time.
 * Loading the form sets the toolbar by permission and copies the edit button's state into IsSave,
 * which the edit and double-click paths pass on.
 */
using System;
using System.Windows.Forms;
using cyriZa.Common;
using cyriZa.DLL;

namespace cyriZa.basis
{
    /// <summary>
    /// 供应商管理
    /// </summary>
    public partial class FrmSuppliers : DevComponents.DotNetBar.Office2007Form
    {
        private DLLSuppliers dLLSuppliers = new DLLSuppliers();

        /// <summary>
        /// Stays false until the load handler sets it, and stays false if permission setup throws.
        /// </summary>
        private bool IsSave = false;
        /// <summary>
        /// A window that has been closed and disposed is replaced by a new one on the next request.
        /// </summary>
        private FrmSuppliersAdd frmSuppliersAdd = null;
        private ListviewitemPageUpdate listviewitemPageUpdate = null;
        public FrmSuppliers()
        {
            InitializeComponent();
            // Sel is wrapped as a delegate and handed to GetInfo on every query.
            listviewitemPageUpdate = new ListviewitemPageUpdate(Sel);
            LvPage_Btn_MouseDoubleClick e = new LvPage_Btn_MouseDoubleClick(ListviewitemPage1_MouseDoubleClick);
            // A double-click on a list row opens the selected supplier just as the edit button
            // does.
            listviewitemPage1.btn_MouseDoubleClick = e;
        }
        private void ListviewitemPage1_MouseDoubleClick()
        {
            string id = this.listviewitemPage1.GetSelectItem();
            if (!string.IsNullOrEmpty(id))
            {
                // While a detail window is still open it is only brought forward, and a newly
                // selected row is ignored.
                if (frmSuppliersAdd == null || frmSuppliersAdd.IsDisposed)
                {
                    frmSuppliersAdd = new FrmSuppliersAdd();
                    frmSuppliersAdd.Val_IsSave = IsSave;
                    // The selected item text must parse as an integer, or Convert.ToInt32 throws.
                    frmSuppliersAdd.Val_Luid = Convert.ToInt32(id);
                    frmSuppliersAdd.Show();
                }
                else
                {
                    frmSuppliersAdd.Activate();
                }
            }
        }
        private void QXCX_Click(object sender, EventArgs e)
        {
            Sel();
        }
        private void Sel()
        {
            // Every condition is added with a leading " and ", and quotes are doubled; for
            // example, a number of A'1 adds " and Lno='A''1'".
            string strWhere = "";
            // 按编号、名称精确查询
            if (txt_Lno.Text.Trim() != "") strWhere += " and Lno='" + txt_Lno.Text.Trim().Replace("'", "''") + "'";
            if (txt_Lname.Text.Trim() != "") strWhere += " and Lname='" + txt_Lname.Text.Trim().Replace("'", "''") + "'";
            // GetInfo returns the list control, and that result is stored back into the field.
            this.listviewitemPage1 = dLLSuppliers.GetInfo(strWhere, this.listviewitemPage1, listviewitemPageUpdate);
        }
        private void QXIN_Click(object sender, EventArgs e)
        {
            if (frmSuppliersAdd == null || frmSuppliersAdd.IsDisposed)
            {
                frmSuppliersAdd = new FrmSuppliersAdd();
                // A new record takes the add button's state rather than IsSave.
                frmSuppliersAdd.Val_IsSave = QXIN.Enabled;
                // Passes 0 instead of a selected id.
                frmSuppliersAdd.Val_Luid = 0;
                frmSuppliersAdd.Show();
            }
            else
            {
                frmSuppliersAdd.Activate();
            }
        }

        private void QXUP_Click(object sender, EventArgs e)
        {
            string id = this.listviewitemPage1.GetSelectItem();
            if (!string.IsNullOrEmpty(id))
            {
                if (frmSuppliersAdd == null || frmSuppliersAdd.IsDisposed)
                {
                    frmSuppliersAdd = new FrmSuppliersAdd();
                    frmSuppliersAdd.Val_IsSave = IsSave;
                    frmSuppliersAdd.Val_Luid = Convert.ToInt32(id);
                    frmSuppliersAdd.Show();
                }
                else
                {
                    frmSuppliersAdd.Activate();
                }
            }
        }

        private void QXDE_Click(object sender, EventArgs e)
        {
            string id = this.listviewitemPage1.GetSelectItem();
            if (!string.IsNullOrEmpty(id))
            {
                DialogResult result = MessageBox.Show("是否删除选择数据？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (result == DialogResult.OK)
                {
                    // The list is queried again only when GetDelte returns more than zero.
                    if (dLLSuppliers.GetDelte(id) > 0) { Sel(); }
                }
            }
        }

        private void FrmSuppliers_Load(object sender, EventArgs e)
        {
            try
            {
                // 按权限启用工具栏按钮，修改权限决定明细窗口能否保存
                AppCommon.GetQXKZ(toolStrip1, 3);
                // Must follow GetQXKZ, which sets the buttons' enabled state first.
                IsSave = QXUP.Enabled;
            }
            catch
            {
            }
        }
    }
}

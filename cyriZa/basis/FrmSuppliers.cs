/*
 * Searches, lists and manages suppliers. Sel builds a filter from the code and name boxes and
 * passes it, with the paged list and a callback to itself, to DLLSuppliers.GetInfo. The add
 * button, the edit button and a double-click on the list all share one detail-window field, so
 * only one detail window is open at a time. The add window may save when adding is allowed, the
 * edit windows when editing is (the IsSave flag read on load). Delete
 * asks for confirmation, then re-runs Sel when rows were removed.
 */
using System;
using System.Windows.Forms;
using cyriZa.Common;
using cyriZa.DLL;

namespace cyriZa.basis
{
    public partial class FrmSuppliers : DevComponents.DotNetBar.Office2007Form
    {
        private DLLSuppliers dLLSuppliers = new DLLSuppliers();

        private bool IsSave = false;
        private FrmSuppliersAdd frmSuppliersAdd = null;
        private ListviewitemPageUpdate listviewitemPageUpdate = null;
        public FrmSuppliers()
        {
            InitializeComponent();
            // The same delegate to Sel is handed to every GetInfo call.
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
                    // The selected item must be numeric; otherwise Convert.ToInt32 throws.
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
            string strWhere = "";
            // Each filled box adds an exact-match condition, and empty boxes add none. Single
            // quotes are doubled, so A'B becomes A''B inside the literal.
            if (txt_Lno.Text.Trim() != "") strWhere += " and Lno='" + txt_Lno.Text.Trim().Replace("'", "''") + "'";
            if (txt_Lname.Text.Trim() != "") strWhere += " and Lname='" + txt_Lname.Text.Trim().Replace("'", "''") + "'";
            // GetInfo returns the list control, which replaces the field.
            this.listviewitemPage1 = dLLSuppliers.GetInfo(strWhere, this.listviewitemPage1, listviewitemPageUpdate);
        }
        private void QXIN_Click(object sender, EventArgs e)
        {
            if (frmSuppliersAdd == null || frmSuppliersAdd.IsDisposed)
            {
                frmSuppliersAdd = new FrmSuppliersAdd();
                frmSuppliersAdd.Val_IsSave = QXIN.Enabled;
                // The id is 0 here, unlike the selected id used by edit.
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
                    // The list is reloaded only when GetDelte reports a positive count.
                    if (dLLSuppliers.GetDelte(id) > 0) { Sel(); }
                }
            }
        }

        private void FrmSuppliers_Load(object sender, EventArgs e)
        {
            try
            {
                // Permissions are applied to the toolbar before IsSave reads button state. The
                // designer starts add, edit and delete disabled.
                AppCommon.GetQXKZ(toolStrip1, 3);
                IsSave = QXUP.Enabled;
            }
            catch
            {
            }
        }
    }
}

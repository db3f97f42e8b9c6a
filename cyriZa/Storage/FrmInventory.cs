using DevComponents.DotNetBar;
using System;
using System.Windows.Forms;
using System.IO.Ports;

using cyriZa.Controls;
using cyriZa.DLL;
using cyriZa.Model;

using cyriZa.Common;

namespace cyriZa.Storage
{
    /// <summary>
    /// 盘点管理
    /// </summary>
    public partial class FrmInventory : Office2007Form
    {           
        DLLInventory dLLInventory = new DLLInventory();
        /// <summary>
        /// Holds the single detail window this screen opens; it is replaced only once the previous
        /// one has been disposed.
        /// </summary>
        private FrmInventoryAdd frmInventoryAdd = null;
        private ListviewitemPageUpdate listviewitemPageUpdate = null;
        public FrmInventory()
        {
            InitializeComponent();
            listviewitemPageUpdate = new ListviewitemPageUpdate(Sel);

            // Double-clicking a row runs the same steps as the view button.
            LvPage_Btn_MouseDoubleClick mdc = new LvPage_Btn_MouseDoubleClick(ListviewitemPage1_MouseDoubleClick);
            this.listviewitemPage1.btn_MouseDoubleClick = mdc;
        }

        private void ListviewitemPage1_MouseDoubleClick()
        {
            string id = this.listviewitemPage1.GetSelectItem();
            if (!string.IsNullOrEmpty(id))
            {
                if (frmInventoryAdd != null && !frmInventoryAdd.IsDisposed)
                {
                    // The open window keeps its own Val_Luid, so selecting a different row only
                    // brings forward the sheet already shown.
                    frmInventoryAdd.Activate();
                }
                else
                {
                    this.frmInventoryAdd = new FrmInventoryAdd();
                    this.frmInventoryAdd.Val_Luid = Convert.ToInt32(id);
                    frmInventoryAdd.Show();
                }
            }
        }

        /// <summary>
        /// 查询
        /// </summary>
        private void QXCX_Click(object sender, EventArgs e)
        {
            Sel();
        }
        /// <summary>
        /// 查询
        /// </summary>
        private void Sel()
        {
            string _strWhere = "";
            if (this.txt_Lno.Text.Trim() != "")
                _strWhere += " and Lno like '%" + this.txt_Lno.Text.Trim().Replace("'", "''") + "%'";
            if (this.cbo_Ltype.Text.Trim() != "")
                _strWhere += " and Ltype = '" + this.cbo_Ltype.Text.Trim().Replace("'", "''") + "'";
            // The range applies only when the start date has text; both ends are inclusive, and
            // with no end date there is no upper bound.
            if (this.txt_date1.Text.Trim() != "")
            {
                _strWhere += string.Format(" and LPdate >= '{0}'", this.txt_date1.Text.Replace("'", "''"));
                if (this.txt_date2.Text.Trim() != "")
                    _strWhere += string.Format(" and LPdate <= '{0}'", this.txt_date2.Text.Replace("'", "''"));
            }

            this.listviewitemPage1 = dLLInventory.GetInfo(_strWhere, this.listviewitemPage1, this.listviewitemPageUpdate);
        }

        /// <summary>
        /// 新增
        /// </summary>
        private void QXIN_Click(object sender, EventArgs e)
        {
            if (frmInventoryAdd != null && !frmInventoryAdd.IsDisposed)
            {
                frmInventoryAdd.Activate();
            }
            else
            {
                this.frmInventoryAdd = new FrmInventoryAdd();
                // 0为新增
                this.frmInventoryAdd.Val_Luid = 0;
                frmInventoryAdd.Show();
            }
        }

        private void FrmInventory_Load(object sender, EventArgs e)
        {
            // 按权限启用工具栏按钮
            AppCommon.GetQXKZ(this.toolStrip1, 34);
        }

        /// <summary>
        /// 查看
        /// </summary>
        private void QXUP_Click(object sender, EventArgs e)
        {
            string id = this.listviewitemPage1.GetSelectItem();
            if (!string.IsNullOrEmpty(id))
            {
                if (frmInventoryAdd != null && !frmInventoryAdd.IsDisposed)
                {
                    frmInventoryAdd.Activate();
                }
                else
                {
                    this.frmInventoryAdd = new FrmInventoryAdd();
                    this.frmInventoryAdd.Val_Luid = Convert.ToInt32(id);
                    frmInventoryAdd.Show();
                }
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        private void QXDE_Click(object sender, EventArgs e)
        {
            string id = this.listviewitemPage1.GetSelectItem();
            if (!string.IsNullOrEmpty(id))
            {
                DialogResult dr = MessageBox.Show("是否删除选择的单据？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (dr == DialogResult.OK)
                {
                    string _msg = this.dLLInventory.GetDelte(id);
                    if (_msg != "")
                    {
                        MessageBox.Show(_msg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    }
                    Sel();
                }
            }
        }   
    }
}

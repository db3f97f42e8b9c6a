/*
 * Edits one asset borrowing record: a header (number, borrower, borrow date, reason, return date,
 * remark) and a list of assets in lvdata. The caller sets UID and mWmsdataUses before showing the
 * form. Load fills the list from mWmsdataUses when UID is 0, or from the stored rows for UID
 * otherwise. Save, audit, reverse audit and return each rebuild their payload from the list rows,
 * taking the asset id from each item's Tag and the EPC from its first column, and send it with UID
 * to DLLAssetsBorrow.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using cyriZa.Common;
using cyriZa.DLL;
using cyriZa.Model;

namespace cyriZa.Accets
{
    public partial class FrmBorrowAdd : DevComponents.DotNetBar.Office2007Form
    {
        public FrmBorrowAdd()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Zero marks a new record. Save overwrites it with the id the data layer returns, so later
        /// audit and return clicks in the same session refer to the saved record.
        /// </summary>
        public int UID = 0;
        /// <summary>
        /// Prefills the asset list for a new record. Load reads it only when UID is 0, so it must
        /// be filled before the form is shown.
        /// </summary>
        public List<MWmsdataUse> mWmsdataUses = new List<MWmsdataUse>();
        cyriZa.DLL.DLLAssetsBorrow dLLAssetsBorrow = new DLL.DLLAssetsBorrow();
        private void QXSave_Click(object sender, EventArgs e)
        {
            MAssetsBorrow mAssetsBorrow = new MAssetsBorrow();
            mAssetsBorrow.Luid = UID;
            mAssetsBorrow.LNo = txt_LNo.Text;
            mAssetsBorrow.LJYUser = txt_LJYUser.Text;
            mAssetsBorrow.LJYDate = txt_LJYDate.Text;
            mAssetsBorrow.LJYRea = txt_LJYRea.Text;
            mAssetsBorrow.LGHDate = txt_LGHDate.Text;
            mAssetsBorrow.LReamrk = txt_LReamrk.Text;
            List<MAssetsBorrowSub> mAssetsBorrowSubs = new List<MAssetsBorrowSub>();
            for (int i = 0; i < lvdata.Items.Count; i++)
            {
                MAssetsBorrowSub mAssetsBorrowSub = new MAssetsBorrowSub();
                // Tag holds the LAuid that Load stored on the row. Convert.ToInt32 turns a null
                // Tag into 0.
                mAssetsBorrowSub.LAuid = Convert.ToInt32(lvdata.Items[i].Tag);
                mAssetsBorrowSub.Lepc = lvdata.Items[i].SubItems[0].Text;
                mAssetsBorrowSubs.Add(mAssetsBorrowSub);
            }
            string message;
            int newUid;
            string newNo;
            // UID and the number box take the returned values before the message is shown,
            // whatever the message reports.
            dLLAssetsBorrow.Save(mAssetsBorrow, mAssetsBorrowSubs, out message,out newUid,out newNo);
            UID = newUid;
            txt_LNo.Text = newNo;
            MessageBox.Show(message);
        }
        private void FrmBorrowAdd_Load(object sender, EventArgs e)
        {
            try
            {
                cyriZa.DLL.AppCommon.GetQXKZ(this.toolStrip1, 31);
                txt_LJYDate.Text = cyriZa.Common.AppConfig.Current_date;
                // A zero UID builds the list from the passed-in assets. Any other value loads the
                // stored record.
                if (UID == 0)
                {
                    for (int i = 0; i < mWmsdataUses.Count; i++)
                    {
                        // The sub-items must follow the column order set in the designer: EPC,
                        // number, type, classification, name, model, purchase date, use. The save
                        // and audit handlers read the EPC from index 0.
                        ListViewItem lvit = new ListViewItem(mWmsdataUses[i].Lepc);//1
                        lvit.SubItems.Add(mWmsdataUses[i].Lno);//2
                        lvit.SubItems.Add(mWmsdataUses[i].Lclass);//3
                        lvit.SubItems.Add(mWmsdataUses[i].LClsTypeName);//4.
                        lvit.SubItems.Add(mWmsdataUses[i].Lname);//5
                        lvit.SubItems.Add(mWmsdataUses[i].Ltype);//6
                        lvit.SubItems.Add(mWmsdataUses[i].LGdate);//7
                        lvit.SubItems.Add(mWmsdataUses[i].LUse);//8
                        lvit.Tag = mWmsdataUses[i].LAuid;
                        lvdata.Items.Add(lvit);
                    }
                    lvdata.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
                }
                else
                {
                    // The header boxes take their values from the first row only.
                    List<MAssetsBorrowView> updateData = dLLAssetsBorrow.GetUpdateData(" and Luid = "+UID.ToString());
                    // With no rows, the header boxes keep their defaults and the list stays empty.
                    if (updateData.Count > 0)
                    {
                        txt_LNo.Text = updateData[0].LNo;
                        txt_LJYUser.Text = updateData[0].LJYUser;
                        txt_LJYDate.Text = updateData[0].LJYDate;
                        txt_LJYRea.Text = updateData[0].LJYRea;
                        txt_LGHDate.Text = updateData[0].LGHDate;
                        txt_LReamrk.Text = updateData[0].LReamrk;
                        for (int i = 0; i < updateData.Count; i++)
                        {
                            ListViewItem lvit = new ListViewItem(updateData[i].Lepc);//1
                            // Stored rows take the asset number from LWno, where new rows use Lno.
                            lvit.SubItems.Add(updateData[i].LWno);//2
                            lvit.SubItems.Add(updateData[i].Lclass);//3
                            lvit.SubItems.Add(updateData[i].LClsTypeName);//4.
                            lvit.SubItems.Add(updateData[i].Lname);//5
                            lvit.SubItems.Add(updateData[i].Ltype);//6
                            lvit.SubItems.Add(updateData[i].LGdate);//7
                            lvit.SubItems.Add(updateData[i].LUse);//8
                            lvit.Tag = updateData[i].LAuid;
                            lvdata.Items.Add(lvit);
                        }
                        lvdata.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
                    }
                }
                // The caption shows the row count. Three rows give "资产信息(数量：3)".
                groupBox1.Text = "资产信息(数量：" + lvdata.Items.Count .ToString()+ ")";
            }
            catch (Exception ex)
            {
                // Any failure during loading is only shown. The form stays open with whatever was
                // filled before the error.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The audit and reverse-audit buttons share this handler. The sender's Name selects true
        /// for "QXSH" and false for any other button.
        /// </summary>
        private void QXSH_Click(object sender, EventArgs e)
        {
            List<MUseSave> mUseSaves = new List<MUseSave>();
            for (int i = 0; i < lvdata.Items.Count; i++)
            {
                MUseSave mUseSave = new MUseSave();
                mUseSave.LAuid = Convert.ToInt32(lvdata.Items[i].Tag);
                mUseSave.EPC = lvdata.Items[i].SubItems[0].Text;
                mUseSaves.Add(mUseSave);
            }
            // The cast expects the sender to be a ToolStripButton, which holds for the two buttons
            // wired here.
            ToolStripButton toolStripButton = (ToolStripButton)sender;
            string message = "";
            if (toolStripButton.Name == "QXSH")
            {
                message = dLLAssetsBorrow.GetChecks(true, UID, mUseSaves);
            }
            else
            {
                message = dLLAssetsBorrow.GetChecks(false, UID, mUseSaves);
            }
            MessageBox.Show(message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Sends nothing unless the user confirms with OK. On OK, it builds the same EPC and
        /// asset-id list as the audit handler and passes the current UID, which is still 0 if the
        /// record was never saved.
        /// </summary>
        private void QXSH1_Click(object sender, EventArgs e)
        {
            DialogResult dlr = MessageBox.Show("是否归还资产？","系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (dlr==DialogResult.OK)
            { 
                List<MUseSave> mUseSaves = new List<MUseSave>();
                for (int i = 0; i < lvdata.Items.Count; i++)
                {
                    MUseSave mUseSave = new MUseSave();
                    mUseSave.LAuid = Convert.ToInt32(lvdata.Items[i].Tag);
                    mUseSave.EPC = lvdata.Items[i].SubItems[0].Text;
                    mUseSaves.Add(mUseSave);
                }
                string message = dLLAssetsBorrow.GetGHChecks(UID, mUseSaves);
                MessageBox.Show(message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }             
        }
    }
}

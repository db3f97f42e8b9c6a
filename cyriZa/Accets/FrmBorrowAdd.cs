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
        public int UID = 0;
        public List<MWmsdataUse> mWmsdataUses = new List<MWmsdataUse>();
        cyriZa.DLL.DLLAssetsBorrow dLLAssetsBorrow = new DLL.DLLAssetsBorrow();
        /// <summary>
        /// Builds the slip header and one child row per listed asset, then shows the message
        /// returned by Save.
        /// </summary>
        private void QXSave_Click(object sender, EventArgs e)
        {
            MAssetsBorrow mAssetsRevert = new MAssetsBorrow();
            mAssetsRevert.Luid = UID;
            mAssetsRevert.LNo = txt_LNo.Text;
            mAssetsRevert.LJYUser = txt_LJYUser.Text;
            mAssetsRevert.LJYDate = txt_LJYDate.Text;
            mAssetsRevert.LJYRea = txt_LJYRea.Text;
            mAssetsRevert.LGHDate = txt_LGHDate.Text;
            mAssetsRevert.LReamrk = txt_LReamrk.Text;
            List<MAssetsBorrowSub> MaterialsSubs = new List<MAssetsBorrowSub>();
            for (int i = 0; i < lvdata.Items.Count; i++)
            {
                MAssetsBorrowSub mAssetsRevertSub = new MAssetsBorrowSub();
                mAssetsRevertSub.LAuid = Convert.ToInt32(lvdata.Items[i].Tag);
                mAssetsRevertSub.Lepc = lvdata.Items[i].SubItems[0].Text;
                MaterialsSubs.Add(mAssetsRevertSub);
            }
            string str;
            int LUid;
            string LNo;
            dLLAssetsBorrow.Save(mAssetsRevert, MaterialsSubs, out str,out LUid,out LNo);
            // Keeping the returned id means a later save, approval or return acts on the same slip
            // rather than a new one.
            UID = LUid;
            txt_LNo.Text = LNo;
            MessageBox.Show(str);
        }
        private void FrmBorrowAdd_Load(object sender, EventArgs e)
        {
            try
            {
                cyriZa.DLL.AppCommon.GetQXKZ(this.toolStrip1, 31);
                // The default borrow date is set before the branch, so a loaded slip overwrites
                // it.
                txt_LJYDate.Text = cyriZa.Common.AppConfig.Current_date;
                // UID 0 means a new slip built from mWmsdataUses, which the caller must fill
                // before the form loads. Any other UID reloads a stored slip.
                if (UID == 0)
                {
                    for (int i = 0; i < mWmsdataUses.Count; i++)
                    {
                        // Sub-items follow the designer's column order. The EPC must stay the item
                        // text, because the save and check handlers read it back from SubItems[0].
                        ListViewItem lvit = new ListViewItem(mWmsdataUses[i].Lepc);//1
                        lvit.SubItems.Add(mWmsdataUses[i].Lno);//2
                        lvit.SubItems.Add(mWmsdataUses[i].Lclass);//3
                        lvit.SubItems.Add(mWmsdataUses[i].LClsTypeName);//4.
                        lvit.SubItems.Add(mWmsdataUses[i].Lname);//5
                        lvit.SubItems.Add(mWmsdataUses[i].Ltype);//6
                        lvit.SubItems.Add(mWmsdataUses[i].LGdate);//7
                        lvit.SubItems.Add(mWmsdataUses[i].LUse);//8
                        // The handlers read this asset id back from Tag with Convert.ToInt32.
                        lvit.Tag = mWmsdataUses[i].LAuid;
                        lvdata.Items.Add(lvit);
                    }
                    lvdata.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
                }
                else
                {
                    // This local list hides the field. The header boxes take their values from the
                    // first row only.
                    List<MAssetsBorrowView> mWmsdataUses = dLLAssetsBorrow.GetUpdateData(" and Luid = "+UID.ToString());
                    if (mWmsdataUses.Count > 0)
                    {
                        txt_LNo.Text = mWmsdataUses[0].LNo;
                        txt_LJYUser.Text = mWmsdataUses[0].LJYUser;
                        txt_LJYDate.Text = mWmsdataUses[0].LJYDate;
                        txt_LJYRea.Text = mWmsdataUses[0].LJYRea;
                        txt_LGHDate.Text = mWmsdataUses[0].LGHDate;
                        txt_LReamrk.Text = mWmsdataUses[0].LReamrk;
                        for (int i = 0; i < mWmsdataUses.Count; i++)
                        {
                            ListViewItem lvit = new ListViewItem(mWmsdataUses[i].Lepc);//1
                            lvit.SubItems.Add(mWmsdataUses[i].LWno);//2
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
                }
                // With 3 rows the title reads "资产信息(数量：3)". A stored slip with no rows shows 0.
                groupBox1.Text = "资产信息(数量：" + lvdata.Items.Count .ToString()+ ")";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void QXSH_Click(object sender, EventArgs e)
        {
            List<MUseSave> MaterialsSubs = new List<MUseSave>();
            for (int i = 0; i < lvdata.Items.Count; i++)
            {
                MUseSave mAssetsRevertSub = new MUseSave();
                mAssetsRevertSub.LAuid = Convert.ToInt32(lvdata.Items[i].Tag);
                mAssetsRevertSub.EPC = lvdata.Items[i].SubItems[0].Text;
                MaterialsSubs.Add(mAssetsRevertSub);
            }
            ToolStripButton toolStripButton = (ToolStripButton)sender;
            string Mstr = "";
            // QXSH and QXFSH share this handler, and only the button name decides the mode: "QXSH"
            // approves, any other sender un-approves. Renaming QXSH in the designer would turn
            // approval into un-approval.
            if (toolStripButton.Name == "QXSH")
            {
                Mstr = dLLAssetsBorrow.GetChecks(true, UID, MaterialsSubs);
            }
            else
            {
                Mstr = dLLAssetsBorrow.GetChecks(false, UID, MaterialsSubs);
            }
            MessageBox.Show(Mstr, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void QXSH1_Click(object sender, EventArgs e)
        {
            DialogResult dlr = MessageBox.Show("是否归还资产？","系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            // Cancel sends nothing.
            if (dlr==DialogResult.OK)
            { 
                List<MUseSave> MaterialsSubs = new List<MUseSave>();
                for (int i = 0; i < lvdata.Items.Count; i++)
                {
                    MUseSave mAssetsRevertSub = new MUseSave();
                    mAssetsRevertSub.LAuid = Convert.ToInt32(lvdata.Items[i].Tag);
                    mAssetsRevertSub.EPC = lvdata.Items[i].SubItems[0].Text;
                    MaterialsSubs.Add(mAssetsRevertSub);
                }
                string Mstr = dLLAssetsBorrow.GetGHChecks(UID, MaterialsSubs);
                MessageBox.Show(Mstr, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }             
        }
    }
}

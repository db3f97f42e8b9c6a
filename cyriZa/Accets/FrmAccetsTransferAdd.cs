/*
 * Edits one asset transfer document. On load it either lists the assets handed in through
 * mWmsdataUses, when UID is 0, or reloads a stored document and its asset rows by UID through
 * DLLTransfer.GetUpdateData. The header comes from the text boxes and the department picker, and
 * each list row keeps the asset id in its Tag. Save packs the header and rows into MTransfer and
 * MTransferSub and writes the returned id and number back into the form, so later saves or audits
 * hit the same record. The audit button sends the same header plus id and EPC pairs to GetChecks.
 */
using cyriZa.Common;
using cyriZa.DLL;
using cyriZa.Model;
using cyriZa.PublicFrm;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using cyriZa.Controls;


namespace cyriZa.Accets
{
    public partial class FrmAccetsTransferAdd : Office2007Form
    {
        public FrmAccetsTransferAdd()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 0 marks an unsaved document; any other value is the stored document that Load fetches,
        /// and QXSave overwrites it with the id returned by DLLTransfer.Save.
        /// </summary>
        public int UID = 0;


        /// <summary>
        /// Load reads this list only when UID is 0, and only once, so it must be filled before the
        /// form is shown.
        /// </summary>
        public List<MWmsdataUse> mWmsdataUses = new List<MWmsdataUse>();

        private DLLTransfer dLLTransfer = new DLLTransfer();
        /// <summary>
        /// Name and id are copied only when the picker returns OK. lbl_DepUID is hidden and starts
        /// at "0", which is the value QXSave treats as no department chosen.
        /// </summary>
        private void buttonX2_Click(object sender, EventArgs e)
        {
           
            FrmXZDepartment dep = new FrmXZDepartment();
            if (dep.ShowDialog() == DialogResult.OK)
            {
                this.txt_DepName.Text = dep.GetName;
                this.lbl_DepUID.Text = dep.GetId;
            }
        }

        private void FrmAccetsTransfer_Load(object sender, EventArgs e)
        {
            try
            {
                AppCommon.GetQXKZ(toolStrip1, 28);
                this.txt_LZYDate.Text = AppConfig.Current_date;
                if (UID == 0)
                {
                    // Subitems are added in the same order as lvdata's columns. QXSave reads
                    // subitems 8, 9 and 10 by index, so adding or moving a column changes what
                    // gets saved.
                    for (int i = 0; i < mWmsdataUses.Count; i++)
                    {
                        ListViewItem lvi = new ListViewItem(mWmsdataUses[i].Lepc);
                        lvi.SubItems.Add(mWmsdataUses[i].Lno);
                        lvi.SubItems.Add(mWmsdataUses[i].Lclass);
                        lvi.SubItems.Add(mWmsdataUses[i].LClsTypeName);
                        lvi.SubItems.Add(mWmsdataUses[i].Lname);
                        lvi.SubItems.Add(mWmsdataUses[i].Ltype);
                        lvi.SubItems.Add(mWmsdataUses[i].LGdate);
                        lvi.SubItems.Add(mWmsdataUses[i].LUse);
                        lvi.SubItems.Add(mWmsdataUses[i].LSUser);
                        lvi.SubItems.Add(mWmsdataUses[i].LSYDepName);
                        lvi.SubItems.Add(mWmsdataUses[i].LFUser);

                        // The asset id stays in Tag rather than in a column. Save and audit read
                        // it back with Convert.ToInt32.
                        lvi.Tag = mWmsdataUses[i].LAuid;
                        this.lvdata.Items.Add(lvi);
                    }
                    this.lvdata.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
                }
                else
                {
                    // The numeric UID is appended to a filter string. The result has one row per
                    // asset, each repeating the header fields, so the header is filled from row 0
                    // only.
                    List<MAssetsTransferView> updateData = dLLTransfer.GetUpdateData(" and Luid = " + UID.ToString());
                    // If no rows match, the fields stay blank and the count below shows 0.
                    if (updateData.Count > 0)
                    {
                        txt_LNo.Text = updateData[0].LNo;
                        txt_LSUser.Text = updateData[0].LSUser;
                        txt_LZYDate.Text = updateData[0].LZYDate;
                        txt_DepName.Text = updateData[0].LSYDepName;
                        lbl_DepUID.Text = updateData[0].LDepID.ToString();
                        txt_LFUser.Text = updateData[0].LFUser;
                        txt_LRemark.Text = updateData[0].LRemark;
                        for (int i = 0; i < updateData.Count; i++)
                        {
                            ListViewItem lvi = new ListViewItem(updateData[i].Lepc);
                            lvi.SubItems.Add(updateData[i].LWno);
                            lvi.SubItems.Add(updateData[i].Lclass);
                            lvi.SubItems.Add(updateData[i].LClsTypeName);
                            lvi.SubItems.Add(updateData[i].Lname);
                            lvi.SubItems.Add(updateData[i].Ltype);
                            lvi.SubItems.Add(updateData[i].LGdate);
                            lvi.SubItems.Add(updateData[i].LUse);
                            lvi.SubItems.Add(updateData[i].LYSuser);
                            lvi.SubItems.Add(updateData[i].LYDep);
                            lvi.SubItems.Add(updateData[i].LYFuser);

                            lvi.Tag = updateData[i].LAuid;
                            this.lvdata.Items.Add(lvi);
                        }
                        this.lvdata.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
                    }
                }
                // The title shows the row count, for example "资产信息(数量：3)" for three assets.
                groupBox1.Text = "资产信息(数量：" + this.lvdata.Items.Count.ToString() + ")";
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        private void QXSave_Click(object sender, EventArgs e)
        {
            // "0" is the label's initial text, so a department must have been picked, or loaded
            // with the document, before anything is sent.
            if (this.lbl_DepUID.Text != "0")
            {
                MTransfer mTransfer = new MTransfer
                {
                    Luid = UID,
                    LNo = txt_LNo.Text,
                    LSUser = txt_LSUser.Text,
                    LZYDate = txt_LZYDate.Text,
                    LSYDepUid = int.Parse(this.lbl_DepUID.Text),
                    LSYDepName = txt_DepName.Text,
                    LFUser = txt_LFUser.Text,
                    LRemark = txt_LRemark.Text
                };
                List<MTransferSub> mTransferSubs = new List<MTransferSub>();

                // Subitems 8 to 10 hold the values from the asset data on a new document, or the
                // stored LYSuser, LYDep and LYFuser on a reloaded one.
                for (int j = 0; j < this.lvdata.Items.Count; j++)
                {
                    MTransferSub Msub = new MTransferSub
                    {
                        LAuid = Convert.ToInt32(this.lvdata.Items[j].Tag),
                        Lepc = this.lvdata.Items[j].SubItems[0].Text,
                        LYSuser = this.lvdata.Items[j].SubItems[8].Text,
                        LYDep = this.lvdata.Items[j].SubItems[9].Text,
                        LYFuser = this.lvdata.Items[j].SubItems[10].Text
                    };

                    mTransferSubs.Add(Msub);
                }

                // The out id and number replace UID and txt_LNo without the message being checked,
                // and the message is then shown as returned.
                dLLTransfer.Save(mTransfer, mTransferSubs, out string message, out int newUid, out string newNo);
                UID = newUid;
                txt_LNo.Text = newNo;
                MessageBox.Show(message);
            }
            else
            {
                MessageBox.Show("请选择使用部门！");
            }
        }

        /// <summary>
        /// There is no department check here. int.Parse still succeeds without a selection because
        /// the label defaults to "0".
        /// </summary>
        private void QXSH_Click(object sender, EventArgs e)
        {
            MTransfer mTransfer = new MTransfer
            {
                Luid = UID,
                LNo = txt_LNo.Text,
                LSUser = txt_LSUser.Text,
                LZYDate = txt_LZYDate.Text,
                LSYDepUid = int.Parse(this.lbl_DepUID.Text),
                LSYDepName = txt_DepName.Text,
                LFUser = txt_LFUser.Text,
                LRemark = txt_LRemark.Text
            };
            List<MUseSave> mUseSaves = new List<MUseSave>();

            for (int j = 0; j < this.lvdata.Items.Count; j++)
            {
                // Only the asset id and EPC are sent for each row; the other columns are not.
                MUseSave Msub = new MUseSave
                {
                    LAuid = Convert.ToInt32(this.lvdata.Items[j].Tag),
                    EPC = this.lvdata.Items[j].SubItems[0].Text
                };

                mUseSaves.Add(Msub);
            }
            // UID is passed both directly and inside mTransfer.Luid. The returned text is shown as
            // an information box.
            string message = dLLTransfer.GetChecks(UID, mTransfer, mUseSaves);
            MessageBox.Show(message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}

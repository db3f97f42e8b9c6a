/*
 * Records the issuing of assets to a user and department. On load it fills the asset list either
 * from the public mWmsdataUses list (when UID is 0) or from stored rows fetched by UID, taking the
 * header fields from the first stored row. The department is picked through a dialog that writes
 * its name and id into the form, with the id kept as text in a hidden label where "0" means none
 * chosen. Save and the check buttons rebuild the same header from the fields and one entry per
 * list row, made from its Tag id and its EPC text.
 */
using DevComponents.DotNetBar;
using cyriZa.Model;
using cyriZa.DLL;
using cyriZa.PublicFrm;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using cyriZa.Common;

namespace cyriZa.Accets
{
    public partial class FrmAccetsUseAdd : Office2007Form
    {
        /// <summary>
        /// One data-access instance shared by the load, save and check handlers.
        /// </summary>
        DLLAssetsAdmin dLLAssetsAdmin = new DLLAssetsAdmin();
        /// <summary>
        /// 0 means a new record; after a save it holds the id returned by Save, so later saves and
        /// checks refer to the stored record.
        /// </summary>
        public int UID = 0;
        /// <summary>
        /// Read only in the load handler, so it must be filled before the form is shown.
        /// </summary>
        public List<MWmsdataUse> mWmsdataUses = new List<MWmsdataUse>();
        public FrmAccetsUseAdd()
        {
            InitializeComponent();
        }
        private void buttonX2_Click(object sender, EventArgs e)
        {
            FrmXZDepartment frm = new FrmXZDepartment();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                txt_DepName.Text = frm.GetName;
                // Save and the check handler parse this text with int.Parse, so it must stay a
                // numeric string.
                lbl_DepUID.Text = frm.GetId;
            }
        }
        private void FrmAccetsUse_Load(object sender, EventArgs e)
        {
            try
            {
                AppCommon.GetQXKZ(toolStrip1, 27);
                // Default date; in the edit branch it is replaced by the stored date when a row is
                // found.
                this.txt_LLDate.Text = AppConfig.Current_date;
                if (UID == 0)
                {
                    for (int i = 0; i < mWmsdataUses.Count; i++)
                    {
                        // Subitems follow the designer's column order, and Save and the check
                        // handler read SubItems[0] as the EPC, so EPC must remain the item text.
                        ListViewItem item = new ListViewItem(mWmsdataUses[i].Lepc);
                        item.SubItems.Add(mWmsdataUses[i].Lno);
                        item.SubItems.Add(mWmsdataUses[i].Lclass);
                        item.SubItems.Add(mWmsdataUses[i].LClsTypeName);
                        item.SubItems.Add(mWmsdataUses[i].Lname);
                        item.SubItems.Add(mWmsdataUses[i].Ltype);
                        item.SubItems.Add(mWmsdataUses[i].LGdate);
                        item.SubItems.Add(mWmsdataUses[i].LUse);
                        // The asset id travels in Tag and is read back with Convert.ToInt32 when
                        // saving or checking.
                        item.Tag = mWmsdataUses[i].LAuid;
                        lvdata.Items.Add(item);
                    }
                    lvdata.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
                }
                else
                {
                    // Each returned row is one asset line of the same record, with the header
                    // fields repeated on every row.
                    List<MAssetsUseView> updateData = dLLAssetsAdmin.GetUpdateData(" and Luid = " + UID.ToString());
                    if (updateData.Count > 0)
                    {
                        // Header fields come from the first row only; if no rows come back, the
                        // fields keep their defaults and the list stays empty.
                        txt_LNo.Text = updateData[0].LNo;
                        txt_LLUser.Text = updateData[0].LLUser;
                        txt_LLDate.Text = updateData[0].LLDate;
                        txt_LSUser.Text = updateData[0].LSUser;
                        txt_DepName.Text = updateData[0].LDepName;
                        lbl_DepUID.Text = updateData[0].LDepID.ToString();
                        txt_LFUser.Text = updateData[0].LFUser;
                        txt_LReamrk.Text = updateData[0].LReamrk;
                        for (int i = 0; i < updateData.Count; i++)
                        {
                            ListViewItem item = new ListViewItem(updateData[i].Lepc);
                            // The number column here uses LWno, while the new-record branch uses
                            // Lno.
                            item.SubItems.Add(updateData[i].LWno);
                            item.SubItems.Add(updateData[i].Lclass);
                            item.SubItems.Add(updateData[i].LClsTypeName);
                            item.SubItems.Add(updateData[i].Lname);
                            item.SubItems.Add(updateData[i].Ltype);
                            item.SubItems.Add(updateData[i].LGdate);
                            item.SubItems.Add(updateData[i].LUse);
                            item.Tag = updateData[i].LAuid;
                            lvdata.Items.Add(item);
                        }
                        lvdata.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
                    }
                }
                // For example, three rows give a title ending in "(数量：3)".
                groupBox1.Text = "资产信息(数量：" + lvdata.Items.Count.ToString() + ")";
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
        private void QXSave_Click(object sender, EventArgs e)
        {
            // "0" is the label's designer text, so this blocks saving until a department has been
            // chosen or loaded.
            if (lbl_DepUID.Text != "0")
            {
                MAssetsUse mAssetsUse = new MAssetsUse
                {
                    Luid = UID,
                    LNo = txt_LNo.Text,
                    LLUser = txt_LLUser.Text, //领用人
                    LLDate = txt_LLDate.Text, //领用时间
                    LSUser = txt_LSUser.Text, //使用人
                    LDepID = int.Parse(lbl_DepUID.Text), //使用部门
                    LDepName = txt_DepName.Text,//使用部门
                    LFUser = txt_LFUser.Text,//负责人
                    LReamrk = txt_LReamrk.Text//备注
                };
                List<MAssetsUseSub> mAssetsUseSubs = new List<MAssetsUseSub>();
                for (int i = 0; i < lvdata.Items.Count; i++)
                {
                    MAssetsUseSub mAssetsUseSub = new MAssetsUseSub
                    {
                        LAuid = Convert.ToInt32(lvdata.Items[i].Tag),
                        Lepc = lvdata.Items[i].SubItems[0].Text //EPC
                    };
                    mAssetsUseSubs.Add(mAssetsUseSub);
                }
                string message;
                int newUid;
                string newNo;
                // The message, new id and new number come back through out parameters and are
                // shown or stored on the form.
                dLLAssetsAdmin.Save(mAssetsUse, mAssetsUseSubs, out message, out newUid, out newNo);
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
        /// QXSH and QXFSH are both wired to this handler; the clicked button's Name selects true or
        /// false for GetChecks.
        /// </summary>
        private void QXSH_Click(object sender, EventArgs e)
        {
            List<MUseSave> mUseSaves = new List<MUseSave>();
            for (int i = 0; i < lvdata.Items.Count; i++)
            {
                MUseSave mUseSave = new MUseSave()
                {
                    LAuid = Convert.ToInt32(lvdata.Items[i].Tag),
                    EPC = lvdata.Items[i].SubItems[0].Text,//资产EPC
                };
                mUseSaves.Add(mUseSave);
            }
            // Unlike Save, there is no department check here; "0" still parses, so the header is
            // sent with department id 0.
            MAssetsUse mAssetsUse = new MAssetsUse
            {
                Luid = UID,
                LNo = txt_LNo.Text,
                LLUser = txt_LLUser.Text, //领用人
                LLDate = txt_LLDate.Text, //领用时间
                LSUser = txt_LSUser.Text, //使用人
                LDepID = int.Parse(lbl_DepUID.Text), //使用部门
                LDepName = txt_DepName.Text,//使用部门
                LFUser = txt_LFUser.Text,//负责人
                LReamrk = txt_LReamrk.Text//备注
            };
            // The cast holds because only the two toolbar buttons are wired to this handler.
            var toolStripButton = (ToolStripButton)sender;
            string msg = "";
            if (toolStripButton.Name == "QXSH")
            {
                msg = dLLAssetsAdmin.GetChecks(true, UID, mAssetsUse, mUseSaves);
            }
            else
            {
                msg = dLLAssetsAdmin.GetChecks(false, UID, mAssetsUse, mUseSaves);
            }
            MessageBox.Show(msg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}

/*
 * This form fills header text boxes and a list view of asset rows, then saves them or sends them
 * to dLLScrapped.GetChecks. On load it builds the rows from mWmsdataUses when UID is 0, or from
 * the rows GetUpdateData returns for UID. The list view is the state the handlers share: each
 * item's Tag (asset id) and its text in columns 0, 8, 9 and 10 are read back by position. The
 * caller must set UID and mWmsdataUses before the form loads, because Load reads them only once.
 */
using DevComponents.DotNetBar;
using cyriZa.DLL;
using cyriZa.Model;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace cyriZa.Accets
{
    public partial class FrmAccetsScrappedAdd : Office2007Form
    {
        /// <summary>
        /// 单据
        /// </summary>
        public Int32 UID = 0;
        /// <summary>
        /// 资产
        /// </summary>
        public List<MWmsdataUse> mWmsdataUses = new List<MWmsdataUse>();
        //实例
        readonly DLLScrapped dLLScrapped = new DLLScrapped();
        public FrmAccetsScrappedAdd()
        {
            InitializeComponent();
        }

        private void FrmAccetsScrappedAdd_Load(object sender, EventArgs e)
        {
            try
            {
                AppCommon.GetQXKZ(toolStrip1, 32);
                //初始化
                txt_LBDate.Text = Common.AppConfig.Current_date;
                // UID 0 means a new document built from the passed-in assets; otherwise the saved
                // document is read back from its rows.
                if(UID == 0)
                {
                    // Both branches add the same eleven columns in the same order. The save
                    // handler reads index 8, 9 and 10 as LYSuser, LYDep and LYFuser. Here those
                    // hold LSUser, LSYDepName and LFUser, so reordering these adds would change
                    // what is saved.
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
                        // The tag holds the asset id, which save and approval read back with
                        // Convert.ToInt32.
                        lvi.Tag = mWmsdataUses[i].LAuid;
                        lvdata.Items.Add(lvi);
                    }
                    // Resizing runs once, after every item has been added.
                    lvdata.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
                }
                else
                {
                    // The filter is a text fragment that starts with " and " and has UID formatted
                    // into it. For example, UID 15 gives " and Luid = 15".
                    List<MScrappedView> mScrappedViews = dLLScrapped.GetUpdateData($" and Luid = {UID}");
                    // When no rows come back, the header boxes stay as they were and the list
                    // stays empty, so the caption shows a count of 0.
                    if (mScrappedViews.Count>0)
                    {
                        // The header fields repeat on every row, so the first row supplies them.
                        txt_LNo.Text = mScrappedViews[0].LNo;
                        txt_LBUser.Text = mScrappedViews[0].LBUser;
                        txt_LBDate.Text = mScrappedViews[0].LBDate;
                        txt_LReason.Text = mScrappedViews[0].LReason;
                        txt_LReamrk.Text = mScrappedViews[0].LRemark;
                        for (int i = 0; i < mScrappedViews.Count; i++)
                        {
                            ListViewItem lvi = new ListViewItem(mScrappedViews[i].Lepc);
                            lvi.SubItems.Add(mScrappedViews[i].LWno);
                            lvi.SubItems.Add(mScrappedViews[i].Lclass);
                            lvi.SubItems.Add(mScrappedViews[i].LClsTypeName);
                            lvi.SubItems.Add(mScrappedViews[i].Lname);
                            lvi.SubItems.Add(mScrappedViews[i].Ltype);
                            lvi.SubItems.Add(mScrappedViews[i].LGdate);
                            lvi.SubItems.Add(mScrappedViews[i].LUse);
                            lvi.SubItems.Add(mScrappedViews[i].LYSuser);
                            lvi.SubItems.Add(mScrappedViews[i].LYDep);
                            lvi.SubItems.Add(mScrappedViews[i].LYFuser);
                            lvi.Tag = mScrappedViews[i].LAuid;
                            lvdata.Items.Add(lvi);
                        }
                        lvdata.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
                    }
                }
                // The caption is built after either branch, so it counts the rows actually shown.
                // For example, three passed-in assets give a count of 3.
                groupBox1.Text = "资产信息(数量：" + lvdata.Items.Count.ToString() + ")";
            }
            catch (Exception ex)
            {
                // An exception here is only shown as a message. The form stays open with whatever
                // was filled before the failure.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The header carries the current UID, which is 0 until the first save of a new document
        /// returns an id.
        /// </summary>
        private void QXSave_Click(object sender, EventArgs e)
        {
            //报废单
            MScrapped mScrapped = new MScrapped
            {
                Luid = UID,
                LNo = txt_LNo.Text,
                LBUser = txt_LBUser.Text,
                LBDate = txt_LBDate.Text,
                LReason = txt_LReason.Text,
                LRemark = txt_LReamrk.Text,
            };
            //报废单子表
            List<MScrappedSub> mScrappedSubs = new List<MScrappedSub>();
            // Each sub-row takes its asset id from the Tag and its EPC from column 0. Its user and
            // department fields come from columns 8 to 10.
            for (int i = 0; i < lvdata.Items.Count; i++)
            {
                MScrappedSub mScrappedSub = new MScrappedSub
                {
                    LAuid = Convert.ToInt32(lvdata.Items[i].Tag),
                    Lepc = lvdata.Items[i].SubItems[0].Text,
                    LYSuser = lvdata.Items[i].SubItems[8].Text,
                    LYDep = lvdata.Items[i].SubItems[9].Text,
                    LYFuser = lvdata.Items[i].SubItems[10].Text,
                };
                mScrappedSubs.Add(mScrappedSub);
            }
            //报废单保存
            dLLScrapped.Save(mScrapped, mScrappedSubs, out string msg, out Int32 uid, out string nostr);
            // Keeping the returned id and number means a later save or approval of this form uses
            // this document instead of UID 0.
            UID = uid;
            // The returned number replaces whatever was in the number box.
            txt_LNo.Text = nostr;
            MessageBox.Show(msg);
        }

        private void QXSH_Click(object sender, EventArgs e)
        {
            //报废单子表
            List<MUseSave> mUseSaves = new List<MUseSave>();
            // The rows come from the list view, not from mWmsdataUses, so this works the same for
            // new and reopened documents.
            for (int i = 0; i < lvdata.Items.Count; i++)
            {
                MUseSave mUseSave = new MUseSave
                {
                    LAuid = Convert.ToInt32(lvdata.Items[i].Tag),
                    EPC = lvdata.Items[i].SubItems[0].Text
                };
                mUseSaves.Add(mUseSave);
            }
            // GetChecks receives the current UID. For a new document that has not been saved, this
            // is still 0.
            string msg = dLLScrapped.GetChecks(UID, mUseSaves);
            MessageBox.Show(msg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}

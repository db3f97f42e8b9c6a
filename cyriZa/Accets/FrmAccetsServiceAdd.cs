/*
 * Shows a repair document for a group of assets, either new or already saved, and lets the user
 * save it or check or uncheck it. The Load handler branches on UID: zero fills the list from
 * mWmsdataUses, set by the caller before the form is shown; otherwise header and rows are read
 * back through dLLService. Save and both check buttons rebuild their row data from lvdata's items,
 * using each item's Tag as the asset id and its first column as the EPC, so the list is the only
 * record of which assets belong to the document.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using cyriZa.Model;
using cyriZa.DLL;
using cyriZa.Common;

namespace cyriZa.Accets
{
    public partial class FrmAccetsServiceAdd : DevComponents.DotNetBar.Office2007Form
    {
        #region 变量
        /// <summary>
        /// Zero means a new document; Save replaces it with the id returned by the data layer, so
        /// later saves and checks use that id.
        /// </summary>
        public int UID = 0;
        /// <summary>
        /// Read only in Load and only when UID is 0, so it must be filled before the form loads.
        /// </summary>
        public List<MWmsdataUse> mWmsdataUses = new List<MWmsdataUse>();
        DLLService dLLService = new DLLService();
        #endregion

        #region 构造
        public FrmAccetsServiceAdd()
        {
            InitializeComponent();
        }
        #endregion

        #region 操作效果
        //保存
        private void QXSave_Click(object sender, EventArgs e)
        {
            #region 获取主表数据
            MAssetsService mAssetsService = new MAssetsService
            {
                Luid = UID,
                LNo = this.txt_LNo.Text,
                LWUser = this.txt_LWUser.Text,
                LWDate = this.txt_LWDate.Text,
                LWRea = this.txt_LWRea.Text,
                LReamrk = this.txt_LReamrk.Text
            };
            #endregion

            #region 获取子表数据
            List<MAssetsServiceSub> mAssetsServiceSubs = new List<MAssetsServiceSub>();
            // Every list item becomes one sub row, including rows shown from a loaded document; an
            // empty list gives an empty sub list.
            for (int i = 0; i < this.lvdata.Items.Count; i++)
            {
                MAssetsServiceSub mAssetsServiceSub = new MAssetsServiceSub
                {
                    LAuid = Convert.ToInt32(this.lvdata.Items[i].Tag),
                    Lepc = this.lvdata.Items[i].SubItems[0].Text
                };

                mAssetsServiceSubs.Add(mAssetsServiceSub);
            }
            #endregion

            //保存维修单
            string msg;
            int uid;
            string no;
            // The message is shown whatever the outcome, and uid and no are copied back without
            // checking msg.
            dLLService.Save(mAssetsService, mAssetsServiceSubs, out msg, out uid, out no);
            UID = uid;
            this.txt_LNo.Text = no;
            MessageBox.Show(msg);
        }

        //打开窗体
        private void FrmAccetsService_Load(object sender, EventArgs e)
        {
            try
            {
                #region  控制权限
                // Runs before any field is filled and receives the toolbar, so the check buttons,
                // which start disabled, depend on this call.
                AppCommon.GetQXKZ(this.toolStrip1, 30);
                #endregion

                this.txt_LWDate.Text = AppConfig.Current_date;
                //新增
                if (UID == 0)
                {
                    #region   获取出库扫描数据
                    // New rows fill only the first eight columns; the return status and return
                    // date columns stay blank.
                    for (int i = 0; i < mWmsdataUses.Count; i++)
                    {
                        ListViewItem listViewItem = new ListViewItem(mWmsdataUses[i].Lepc);
                        listViewItem.SubItems.Add(mWmsdataUses[i].Lno);
                        listViewItem.SubItems.Add(mWmsdataUses[i].Lclass);
                        listViewItem.SubItems.Add(mWmsdataUses[i].LClsTypeName);
                        listViewItem.SubItems.Add(mWmsdataUses[i].Lname);
                        listViewItem.SubItems.Add(mWmsdataUses[i].Ltype);
                        listViewItem.SubItems.Add(mWmsdataUses[i].LGdate);
                        listViewItem.SubItems.Add(mWmsdataUses[i].LUse);

                        // The asset id is kept in Tag, not in a column, because Save and the check
                        // handler read it back from there.
                        listViewItem.Tag = mWmsdataUses[i].LAuid;
                        this.lvdata.Items.Add(listViewItem);
                    }

                    this.lvdata.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
                    #endregion
                }
                //不为新增-则加载数据
                else
                {
                    // The filter text is joined straight onto UID, an int.
                    List<MAssetsServiceView> data = dLLService.GetUpdateData(" and Luid = " + UID + "");
                    if (data.Count > 0)
                    {
                        // Header fields come from the first row only; each returned row stands for
                        // one asset of the same document.
                        this.txt_LNo.Text = data[0].LNo;
                        this.txt_LWUser.Text = data[0].LWUser;
                        this.txt_LWDate.Text = data[0].LWDate;
                        this.txt_LWRea.Text = data[0].LWRea;
                        this.txt_LReamrk.Text = data[0].LReamrk;
                        for (int i = 0; i < data.Count; i++)
                        {
                            ListViewItem listViewItem = new ListViewItem(data[i].Lepc);
                            listViewItem.SubItems.Add(data[i].LWno);
                            listViewItem.SubItems.Add(data[i].Lclass);
                            listViewItem.SubItems.Add(data[i].LClsTypeName);
                            listViewItem.SubItems.Add(data[i].Lname);
                            listViewItem.SubItems.Add(data[i].Ltype);
                            listViewItem.SubItems.Add(data[i].LGdate);
                            listViewItem.SubItems.Add(data[i].LUse);

                            // The stored status is passed as a string and turned into display
                            // text.
                            listViewItem.SubItems.Add(AppConfig.GetServiceStatus(data[i].LJYStatus.ToString()));
                            listViewItem.SubItems.Add(data[i].LGHDate);

                            listViewItem.Tag = data[i].LAuid;
                            this.lvdata.Items.Add(listViewItem);
                        }

                        this.lvdata.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
                    }
                }

                // For three rows the caption becomes "资产信息(数量：3)"; it is counted after either
                // branch, so a missing document shows 0.
                groupBox1.Text = "资产信息(数量：" + this.lvdata.Items.Count + ")";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        //反审核|审核操作
        private void QXFSH_Click(object sender, EventArgs e)
        {
            #region 获取要操作的数据
            //获取要维修的子表数据
            List<MUseSave> mWmsAssets = new List<MUseSave>();
            for (int i = 0; i < lvdata.Items.Count; i++)
            {
                MUseSave mWmsAsset = new MUseSave
                {
                    LAuid = Convert.ToInt32(lvdata.Items[i].Tag),
                    EPC = lvdata.Items[i].SubItems[0].Text
                };

                mWmsAssets.Add(mWmsAsset);
            }
            #endregion

            #region 审核反审资产维修单
            // The designer wires both QXSH and QXFSH to this handler, so the button name decides
            // whether to check or uncheck.
            ToolStripButton toolStripButton = (ToolStripButton)sender;
            string msg = "";
            //单据审核
            if (toolStripButton.Name == "QXSH")
            {
                // Passes the current UID, which is 0 for a document that has not been saved yet.
                msg = dLLService.GetChecks(true, UID, mWmsAssets);
            }
            //单据反审核
            else
            {
                msg = dLLService.GetChecks(false, UID, mWmsAssets);
            }

            //审核完成-打印提示
            MessageBox.Show(msg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            #endregion
        }

        #endregion

    }
}

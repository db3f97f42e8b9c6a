/*
 * Manages asset-use documents: a header in lt_assetUse, its asset lines in lt_assetuse_sub, and
 * the matching lt_stock records. A document moves between LStatus 0 (unaudited), 1 (audited) and 2
 * (scrapped) through guarded UPDATEs. Each guard's WHERE clause holds the expected current status,
 * and the affected-row count decides whether the step succeeded. Auditing stamps the user and
 * department from the header onto each listed stock record, and undoing the audit clears them.
 * GetChecks works from the mUseSaves list the caller passes in, not from the saved lines. The
 * listing methods fill a ListView from database views and keep each row's id in the item's Tag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using cyriZa.Common;
using cyriZa.DAL;
using cyriZa.Model;

namespace cyriZa.DLL
{
    public class DLLAssetsAdmin
    {
        private readonly WarehouseBase<MAssetsUse> warehouseBase = new WarehouseBase<MAssetsUse>("lt_assetUse");
        private readonly WarehouseBase<MAssetsUseView> warehouseBase_View = new WarehouseBase<MAssetsUseView>("v_AssetsUse");

        /// <summary>
        /// ID和单号
        /// </summary>
        /// <returns></returns>
        public string[] GetNo()
        {
            // The procedure result has the form "id,number". After the split, [0] is the new row
            // id and [1] is the document number with prefix LY.
            return AppCommon.GetLNoNumber("lt_assetuse", "LY").Split(',');
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="mAssetsUses"></param>
        /// <param name="mAssetsUseSubs"></param>
        /// <param name="msg"></param>
        /// <param name="NewLuid"></param>
        /// <param name="NewLno"></param>
        /// <returns></returns>
        public void Save(MAssetsUse mAssetsUses, List<MAssetsUseSub> mAssetsUseSubs, out string msg, out int NewLuid, out string NewLno)
        {
            // The outputs start as the incoming id and number, so an edit or an early failure
            // reports them unchanged.
            msg = "";
            NewLuid = mAssetsUses.Luid;
            NewLno = mAssetsUses.LNo;
            try
            {
                // Luid 0 marks a new document. It gets a fresh id and number, the current user and
                // a text timestamp before it is inserted.
                if (mAssetsUses.Luid == 0)
                {
                    string[] No = GetNo();
                    NewLno = No[1];
                    mAssetsUses.LNo = No[1];
                    NewLuid = int.Parse(No[0]);
                    mAssetsUses.Luser = AppConfig.UserName;
                    mAssetsUses.LDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    warehouseBase.GetInsert(mAssetsUses);
                    msg = "新增成功！";
                }else
                {
                    // A zero row count is reported as the document being already audited.
                    // Returning here leaves its lines untouched.
                    if (warehouseBase.GetUpdate(mAssetsUses, true) > 0)
                    {
                        msg = "修改成功！";
                    }
                    else
                    {
                        msg = "修改失败，资产已审核！";
                        return;
                    }
                }

                // Lines are replaced wholesale: every old line for this id is deleted and each
                // line in the list is inserted again. All of this is sent in one
                // SetExecuteSqlTransaction call, after the header has already been written. An
                // empty list just removes all lines.
                List<string> sqls = new List<string>();
                sqls.Add("delete from lt_assetuse_sub where Lsuid = " + NewLuid);
                for (int i = 0; i < mAssetsUseSubs.Count; i++)
                {
                    string sql = string.Format("insert into lt_assetuse_sub (Lsuid,Lepc,LAuid) values ({0},'{1}',{2})",
                        NewLuid, AppCommon.EscapeSql(mAssetsUseSubs[i].Lepc), mAssetsUseSubs[i].LAuid);

                    sqls.Add(sql);
                }
                warehouseBase.SetExecuteSqlTransaction(sqls);
            }
            catch (Exception e)
            {
                // Any exception becomes the message. NewLuid and NewLno keep whatever values they
                // had been given before the exception.
                msg = e.Message;
            }
        }

        /// <summary>
        /// 审核 反审核
        /// </summary>
        /// <param name="Luid"></param>
        /// <param name="mUseSaves"></param>
        /// <returns></returns>
        public string GetChecks(bool IsSH, int Luid, MAssetsUse mAssetsUses, List<MUseSave> mUseSaves)
        {
            string msg = "";
            if (IsSH)
            {
                // The LStatus = 0 guard means a document is audited only once. A second attempt
                // updates no row and reports failure, and no stock changes.
                string sql = "update lt_assetUse set LStatus = 1 where LStatus = 0 and Luid = " + Luid;
                if (warehouseBase.UpdateSql(sql) > 0)
                {
                    List<string> sqls = new List<string>();
                    // Only stock records still at status 0 with this asset id and EPC take the
                    // user, department and LFUser values from the header. Stock records in any
                    // other status are skipped without error.
                    for (int i = 0; i < mUseSaves.Count; i++)
                    {
                        string stockSql = string.Format("update lt_stock set LStatus = 1,LSUser='{0}',LSYDepUid ={1},LSYDepName='{2}',LFUser='{3}' where LStatus = 0 and LAuid = {4} and Lepc = '{5}'",
                        AppCommon.EscapeSql(mAssetsUses.LSUser), mAssetsUses.LDepID, AppCommon.EscapeSql(mAssetsUses.LDepName), AppCommon.EscapeSql(mAssetsUses.LFUser),
                        mUseSaves[i].LAuid, AppCommon.EscapeSql(mUseSaves[i].EPC));

                        sqls.Add(stockSql);
                    }
                    warehouseBase.SetExecuteSqlTransaction(sqls);
                    msg = "审核成功！";
                }
                else
                {
                    msg = "审核失败，资产已审核！";
                }
            }
            else
            {
                // Undo is allowed only from status 1. The stock update below clears the user and
                // department fields and puts stock back to 0, but only where it is still at 1.
                string sql = "update lt_assetUse set LStatus = 0 where LStatus = 1 and Luid = " + Luid;
                if (warehouseBase.UpdateSql(sql) > 0)
                {
                    List<string> sqls = new List<string>();
                    for (int i = 0; i < mUseSaves.Count; i++)
                    {
                        sql = string.Format("update lt_stock set LStatus = 0,LSUser='',LSYDepUid =0,LSYDepName='',LFUser='' where LStatus = 1 and LAuid = {0} and Lepc = '{1}'",
                        mUseSaves[i].LAuid, AppCommon.EscapeSql(mUseSaves[i].EPC));
                        sqls.Add(sql);
                    }
                    warehouseBase.SetExecuteSqlTransaction(sqls);
                    msg = "反审核成功！";
                }
                else
                {
                    msg = "反审核失败！";
                }
            }
            return msg;
        }

        /// <summary>
        /// 根据LUid修改获取修改的数据
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        public List<MAssetsUseView> GetUpdateData(string where)
        {
            // where is appended after "1=1" and must begin with " and ...".
            string sql = string.Format("select * from v_AssetsUse where 1=1 {0}", where);
            return warehouseBase_View.FindList(sql);
        }

        /// <summary>
        /// 获取领用情况
        /// </summary>
        /// <param name="where"></param>
        /// <param name="lvdata"></param>
        public void GetUseInfo(string where, ref ListView lvdata, ref int djSum)
        {
            // djSum counts documents, not rows.
            djSum = 0;
            string sql = string.Format(@"select Luid,LNo,LLUser,LLDate,LSUser,LDepName,LFUser,Lepc,LWno,Lclass,LClsTypeName,
                                         Lname,Ltype,LGdate,LUse,LStatus,LReamrk,Luser,LDate
                                         from v_AssetsUse where 1=1 {0} ORDER BY LDate DESC", where);
            DataTable dataTable = warehouseBase.GetDataTable(sql);
            string lNo = "";
            foreach (DataRow dr in dataTable.Rows)
            {
                ListViewItem listViewItem = null;
                // Rows of one document are shown as a group: only the first row in a run with the
                // same LNo shows the number. For example, rows with LNo A, A, B display A, blank,
                // B and give djSum 2. lNo starts empty, so a first row with an empty number is
                // shown blank and not counted.
                if (lNo == dr[1].ToString())
                {
                    listViewItem = new ListViewItem("");
                }
                else
                {
                    listViewItem = new ListViewItem(dr[1].ToString());
                    djSum = djSum + 1;
                }
                // Columns 0 and 1 supply the Tag and the item text, so subitems start at column 2.
                // The ListView columns must follow the SELECT order.
                for (int i = 2; i < dataTable.Columns.Count; i++)
                {
                    if (dataTable.Columns[i].ColumnName == "LStatus")
                    {
                        string ls = dr[i].ToString();
                        // Status 0 is drawn blue and status 2 in red struck-out text. The status
                        // label comes from AppConfig.GetDocumentStatus.
                        if (ls == "0")
                        {
                            listViewItem.ForeColor = Color.Blue;
                        }
                        else if (ls == "2")
                        {
                            listViewItem.Font = new Font("宋体", 11, FontStyle.Strikeout);
                            listViewItem.ForeColor = Color.Red;
                        }
                        listViewItem.SubItems.Add(AppConfig.GetDocumentStatus(ls));
                    }
                    else
                    {
                        listViewItem.SubItems.Add(dr[i].ToString());
                    }
                }
                // The Tag holds the row's Luid. The list is not cleared first, so rows are
                // appended to what it already holds.
                listViewItem.Tag = dr[0];
                lNo = dr["LNo"].ToString();
                lvdata.Items.Add(listViewItem);
            }
            lvdata.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="Luids"></param>
        /// <returns></returns>
        public string GetDelte(string Luids)
        {
            string msg = "";
            // ToId throws on text that is not a whole number, so the delete never runs with such
            // input.
            long id = ToId(Luids);
            // Only unaudited (0) or scrapped (2) documents can be deleted, and lines are removed
            // only when the header delete hit a row. An empty return means success.
            string sql = string.Format("delete from lt_assetuse where (LStatus =0 or LStatus =2) and  Luid = {0}", id);
            if (warehouseBase.UpdateSql(sql) > 0)
            {
                sql = "delete from lt_assetuse_sub where Lsuid = " + id;
                warehouseBase.UpdateSql(sql);
            }
            else
            {
                msg = "单据已审核，不能删除！";
            }
            return msg;
        }

        /// <summary>
        /// 报废
        /// </summary>
        /// <param name="Luid"></param>
        /// <returns></returns>
        public string GetScrapped(string Luid)
        {
            string msg = "";
            // Scrapping is allowed from status 0 only. An empty return means success.
            string sql = "update lt_assetuse set LStatus = 2 where LStatus = 0 and Luid = " + ToId(Luid);
            if (warehouseBase.UpdateSql(sql) <= 0)
            {
                msg = "报废失败，单据已审核或已报废！";
            }
            return msg;
        }

        /// <summary>
        /// long.Parse throws on null, non-numeric or out-of-range text, so only a whole number is
        /// ever placed into the SQL.
        /// </summary>
        private static long ToId(string value)
        {
            return long.Parse(value);
        }

        /// <summary>
        /// 查询资产
        /// </summary>
        /// <param name="where"></param>
        /// <param name="lvdata"></param>
        public void GetAdminUseInfo(string where, ref ListView lvdata)
        {
            // Clears the list first, then shows stock items in status 1 or 3 ordered by
            // department. where follows the bracketed status test and must begin with " and".
            lvdata.Items.Clear();
            string sql = string.Format(@"select LAuid,Lepc,Lno,Lname,LClsTypeName,Ltype,LGdate,LSUser,LSYDepName,LFUser,LUse,LStatus
                                         from v_stock_view where (LStatus=1 or LStatus=3) {0} ORDER BY LSYDepName", where);
            DataTable dataTable = warehouseBase.GetDataTable(sql);
            foreach (DataRow dr in dataTable.Rows)
            {
                ListViewItem listViewItem = new ListViewItem(dr[1].ToString());
                for (int i = 2; i < dataTable.Columns.Count; i++)
                {
                    if (dataTable.Columns[i].ColumnName == "LStatus")
                    {
                        string ls = dr[i].ToString();
                        // Status 3 is drawn yellow-green and labelled through
                        // AppConfig.GetEAssetsStatus. The EPC is the item text and LAuid goes into
                        // the Tag.
                        if (ls == "3")
                        {
                            listViewItem.ForeColor = Color.YellowGreen;
                        }
                        listViewItem.SubItems.Add(AppConfig.GetEAssetsStatus(ls));
                    }
                    else
                    {
                        listViewItem.SubItems.Add(dr[i].ToString());
                    }
                }
                listViewItem.Tag = dr[0];
                lvdata.Items.Add(listViewItem);
            }
            lvdata.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }

    }
}

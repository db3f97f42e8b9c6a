/*
 * Keeps service documents: a header in lt_Service, asset lines in lt_Service_sub, and the state of
 * those assets in lt_stock. Save numbers and stores the header and rewrites its lines. GetChecks
 * either moves the header from LStatus 0 to 1 and sets each asset's stock LStatus to 3, or
 * reverses that. GetGHChecks later handles assets one EPC at a time, moving the line's LJYStatus
 * from 1 to 2 and the stock row from 3 to 1. GetServiceInfo builds the list view from
 * v_ServiceView, and GetDelte removes headers at LStatus 0 or 2 together with their lines.
 */
using cyriZa.DAL;
using cyriZa.Model;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using cyriZa.Common;
using System.Drawing;

namespace cyriZa.DLL
{
    public class DLLService
    {
        private readonly WarehouseBase<MAssetsService> warehouseBase = new WarehouseBase<MAssetsService>("lt_Service");
        private readonly WarehouseBase<MAssetsServiceView> warehouseBase_View = new WarehouseBase<MAssetsServiceView>("v_BorrowView");
        public string[] GetNo()
        {
            // Save uses element 0 of the split result as the new Luid and element 1 as the
            // document number.
            return AppCommon.GetLNoNumber("lt_Service", "WX").Split(',');
        }
        /// <summary>
        /// A new header (Luid 0) gets a number, the user and a timestamp. An update that changes no
        /// row returns early without touching the lines. Exceptions end up in msg, while the out
        /// values keep the incoming Luid and LNo.
        /// </summary>
        public void Save(MAssetsService mAssetsService, List<MAssetsServiceSub> mAssetsServiceSubs, out string msg, out int NewLuid, out string NewLno)
        {
            msg = "";
            NewLuid = mAssetsService.Luid;
            NewLno = mAssetsService.LNo;
            try
            {
                if (mAssetsService.Luid == 0)
                {
                    string[] no = GetNo();
                    NewLno = no[1];
                    mAssetsService.LNo = no[1];
                    NewLuid = int.Parse(no[0]);
                    mAssetsService.Luser = AppConfig.UserName;
                    mAssetsService.LDate = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    warehouseBase.GetInsert(mAssetsService);
                    msg = "新增成功！";
                }
                else
                {
                    if (warehouseBase.GetUpdate(mAssetsService, true) > 0)
                        msg = "修改成功！";
                    else
                    {
                        msg = "修改失败，资产已审核！";
                        return;
                    }
                }
                List<string> sqls = new List<string>();

                // The delete and the per-line inserts run as one batch, so after a successful run
                // the stored lines match mAssetsServiceSubs. Values are formatted straight into
                // the SQL text, with Lepc inside quotes.
                sqls.Add("delete from lt_Service_sub where Lsuid = " + NewLuid.ToString());
                for (int i = 0; i < mAssetsServiceSubs.Count; i++)
                {
                    string sql = string.Format("insert into lt_Service_sub (Lsuid,Lepc,LAuid) values ({0},'{1}',{2})", NewLuid, mAssetsServiceSubs[i].Lepc, mAssetsServiceSubs[i].LAuid);
                    sqls.Add(sql);
                }
                warehouseBase.SetExecuteSqlTransaction(sqls);
            }
            catch (System.Exception ex)
            {
                msg = ex.Message;
            }
        }
        /// <summary>
        /// IsSH true moves the header from LStatus 0 to 1, and IsSH false reverses it. When IsSH is
        /// false, mUseSaves must hold at least one entry, because its first entry is read before
        /// any check.
        /// </summary>
        public string GetChecks(bool IsSH, int Luid, List<MUseSave> mUseSaves)
        {
            string msg = "";
            if (IsSH)
            {
                string sql = "update lt_Service set LStatus = 1 where LStatus = 0 and Luid = " + Luid.ToString();
                if (warehouseBase.UpdateSql(sql) > 0)
                {
                    //更新明细数据
                    warehouseBase.UpdateSql(string.Format("update lt_service_sub set LJYStatus = 1 where Lsuid = {0}", Luid));
                    List<string> s = new List<string>();
                    for (int i = 0; i < mUseSaves.Count; i++)
                    {
                        // Unlike the reverse branch, these updates have no LStatus condition, so
                        // each listed stock row becomes 3 from any state.
                        string sql1 = string.Format("update lt_stock set LStatus = 3 where LAuid = {0} and Lepc = '{1}'", mUseSaves[i].LAuid, mUseSaves[i].EPC);
                        s.Add(sql1);
                    }
                    warehouseBase.SetExecuteSqlTransaction(s);
                    msg = "审核成功！";
                }
                else
                    msg = "审核失败，资产已审核！";
            }
            else
            {
                // The first asset's stock row is the gate: the reversal goes ahead only if that
                // row is still at 3. Example: if that asset was already returned through
                // GetGHChecks (stock LStatus 1), no row matches and the header stays at 1.
                string sql = string.Format("update lt_stock set LStatus = 0 where LStatus = 3 and LAuid = {0} and Lepc = '{1}'", mUseSaves[0].LAuid, mUseSaves[0].EPC);
                if (warehouseBase.UpdateSql(sql) > 0)
                {
                    //更新明细数据
                    warehouseBase.UpdateSql(string.Format("update lt_service_sub set LJYStatus = 0 where Lsuid = {0}", Luid));
                    List<string> s = new List<string>();
                    // The header reset and the remaining stock resets are batched together. The
                    // first asset's statement matches nothing here, because that row was already
                    // set to 0 above.
                    sql = "update lt_Service set LStatus = 0 where LStatus = 1 and Luid = " + Luid.ToString();
                    s.Add(sql);
                    for (int i = 0; i < mUseSaves.Count; i++)
                    {
                        sql = string.Format("update lt_stock set LStatus = 0 where LStatus = 3 and LAuid = {0} and Lepc = '{1}'", mUseSaves[i].LAuid, mUseSaves[i].EPC);
                        s.Add(sql);
                    }
                    warehouseBase.SetExecuteSqlTransaction(s);
                    msg = "反审核成功！";
                }
                else
                    msg = "反审核失败！";
            }
            return msg;
        }

        /// <summary>
        /// 获取修改的数据
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        public List<MAssetsServiceView> GetUpdateData(string where)
        {
            string sql = string.Format(@"select * from v_ServiceView where 1=1 {0}", where);
            return warehouseBase_View.FindList(sql);
        }
        /// <summary>
        /// 获取单据信息
        /// </summary>
        /// <param name="where"></param>
        /// <param name="lvdata"></param>
        /// <returns></returns>
        public void GetServiceInfo(string where, ref ListView lvdata, ref int djSum)
        {
            djSum = 0;
            string sql = string.Format(@"select Luid,LNo,LWUser,LWDate,LWRea,LGHDate,Lepc,LWno,Lclass,LClsTypeName,
                                         Lname,Ltype,LGdate,LUse,LStatus,LJYStatus,LGHDate,LReamrk,Luser,LDate
                                         from v_ServiceView where 1=1 {0} ORDER BY LDate DESC", where);
            DataTable dataTable = warehouseBase.GetDataTable(sql);
            // Consecutive rows with the same LNo collapse: the number shows only on the first row
            // of a run, and djSum counts the runs.
            string lno = "";
            foreach (DataRow row in dataTable.Rows)
            {
                ListViewItem listviewitem = null;
                if (lno == row[1].ToString())
                {
                    listviewitem = new ListViewItem("");
                }
                else
                {
                    listviewitem = new ListViewItem(row[1].ToString());
                    djSum += 1;
                }
                for (int j = 2; j < dataTable.Columns.Count; j++)
                {
                    if (dataTable.Columns[j].ColumnName == "LStatus")
                    {
                        string ss = row[j].ToString();
                        if (ss == "0")
                        {
                            listviewitem.ForeColor = Color.Blue;
                        }
                        listviewitem.SubItems.Add(AppConfig.GetDocumentStatus(ss));
                    }
                    else if (dataTable.Columns[j].ColumnName == "LJYStatus")
                    {
                        string so = row[j].ToString();
                        // LStatus comes before LJYStatus in the select list, so a row with
                        // LJYStatus 1 ends up red even if a LStatus of 0 first made it blue. The
                        // text comes from AppConfig.GetServiceStatus.
                        if (so == "1")
                        {
                            listviewitem.ForeColor = Color.Red;
                        }
                        listviewitem.SubItems.Add(AppConfig.GetServiceStatus(so));
                    }
                    else
                        listviewitem.SubItems.Add(row[j].ToString());
                }
                listviewitem.Tag = row[0];
                lno = row["LNo"].ToString();
                lvdata.Items.Add(listviewitem);
            }
            lvdata.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }

        /// <summary>
        /// 删除单据
        /// </summary>
        /// <param name="Luids"></param>
        /// <returns></returns>
        public string GetDelte(string Luids)
        {
            string msg = "";
            // Lines are deleted only if the header delete hit a row. An empty return means
            // success.
            string sql = "delete from lt_Service where (LStatus =0 or LStatus =2) and  Luid = @0";
            if (warehouseBase.UpdateSql(sql, Luids) > 0)
            {
                sql = "delete from lt_Service_sub where Lsuid = @0";
                warehouseBase.UpdateSql(sql, Luids);
            }
            else
                msg = "单据已审核，不能删除！";
            return msg;
        }
        /// <summary>
        /// 归还操作
        /// </summary>
        /// <param name="mUseSaves"></param>
        /// <returns></returns>
        public string GetGHChecks(List<MUseSave> mUseSaves,out string msg)
        {
            // Each EPC is handled on its own, with no batch, so some assets can be returned while
            // others fail. msg gathers one failure line per EPC and is also the return value.
            msg = "";
            for (int i = 0; i < mUseSaves.Count; i++)
            {
                // Matches lines by EPC across all service documents, but only where LJYStatus is
                // 1, and stamps the return time. The stock row moves from 3 to 1 only if this
                // update hit a row.
                string sql = string.Format("update lt_service_sub set LJYStatus = 2,LGHDate=now() where LJYStatus = 1 and Lepc = '{0}'", mUseSaves[i].EPC);
                if (warehouseBase.UpdateSql(sql) > 0)
                {
                    sql = string.Format("update lt_stock set LStatus = 1 where LStatus = 3 and Lepc = '{1}'", mUseSaves[i].LAuid, mUseSaves[i].EPC);
                    warehouseBase.UpdateSql(sql);
                }
                else 
                    msg = msg + mUseSaves[i].EPC + " 无法归还，请检查是否已审核/未归还状态！\r\n";
            }
            // An empty msg after the loop means every EPC succeeded, which includes an empty list.
            if (msg == "")
                msg = "操作返回成功！";
            return msg;
        }

    }
}

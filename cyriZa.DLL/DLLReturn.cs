/*
 * Handles return (归还) documents for issued assets. Save writes the header, then replaces the
 * document's lines as one batch. GetChecks approves a pending document and, only then, frees each
 * returned asset in lt_stock. GetUseInfo fills a WinForms ListView straight from v_ReturnView,
 * grouping consecutive lines of the same document and counting documents. GetDelte removes only
 * documents still at status 0.
 */
using cyriZa.Common;
using cyriZa.DAL;
using cyriZa.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace cyriZa.DLL
{
    /// <summary>
    /// 归还单
    /// </summary>
    public class DLLReturn
    {
        private readonly WarehouseBase<MReturn> warehouseBase = new WarehouseBase<MReturn>("lt_Return");
        /// <summary>
        /// A typed reader over v_ReturnView for GetUpdateData. The lt_Return helper above serves
        /// the writes and the grid query.
        /// </summary>
        private readonly WarehouseBase<MReturnView> warehouseBase_View = new WarehouseBase<MReturnView>("v_ReturnView");
        /// <summary>
        /// 获取单据编号
        /// </summary>
        /// <returns></returns>
        public string[] GetNo()
        {
            // Issues a new return number with the TK prefix. Save reads element 0 as the new Luid
            // and element 1 as the number.
            return AppCommon.GetLNoNumber("lt_Return","TK").Split(',');
        }
        /// <summary>
        /// 保存信息
        /// </summary>
        /// <param name="mReturn"></param>
        /// <param name="mReturnSubs"></param>
        /// <param name="msg">提示</param>
        /// <param name="NewLuid">新表ID</param>
        /// <param name="NewLno">新单号</param>
        public void Save(MReturn mReturn, List<MReturnSub> mReturnSubs, out string msg, out int NewLuid, out string NewLno)
        {
            msg = "";
            // Defaults keep the existing id and number, so an update writes its lines under the
            // current Luid.
            NewLuid = mReturn.Luid;
            NewLno = mReturn.LNo;
            try
            {
                if (mReturn.Luid == 0)
                {
                    string[] Numbers = GetNo();
                    NewLno = Numbers[1];
                    mReturn.LNo = Numbers[1];
                    NewLuid = int.Parse(Numbers[0]);
                    // New documents are stamped with the logged-in user and the current local time
                    // as yyyy-MM-dd HH:mm:ss.
                    mReturn.LUser = AppConfig.UserName;
                    mReturn.LDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    this.warehouseBase.GetInsert(mReturn);
                    msg = "新增成功！";
                }
                else
                {
                    // GetUpdate returns 0 when no row was changed. The method then returns early
                    // with the "already reviewed" message and leaves the lines untouched.
                    if (warehouseBase.GetUpdate(mReturn, true) > 0)
                    {
                        msg = "修改成功！";
                    }
                    else
                    {
                        msg = "修改失败，资产已审核！";
                        return;
                    }
                }
                // The lines are rebuilt: all existing lines of NewLuid are deleted, then each item
                // in mReturnSubs is inserted. The delete and inserts run together in one
                // transaction, separate from the header write above.
                List<string> Sqls = new List<string>();
                Sqls.Add("delete from lt_Return_sub where Lsuid = " + NewLuid.ToString());
                for (int i = 0; i < mReturnSubs.Count; i++)
                {
                    string strsql = string.Format(@"insert into lt_Return_sub (Lsuid,Lepc,LAuid,LYSuser,LYDep,LYFuser) values ({0},'{1}',{2},'{3}','{4}','{5}')",NewLuid,
                        SqlText.Quote(mReturnSubs[i].Lepc), mReturnSubs[i].LAuid, SqlText.Quote(mReturnSubs[i].LYSuser), SqlText.Quote(mReturnSubs[i].LYDep), SqlText.Quote(mReturnSubs[i].LYFuser));
                    Sqls.Add(strsql);
                }
                warehouseBase.SetExecuteSqlTransaction(Sqls);
            }
            catch (Exception ex)
            {
                msg = ex.Message;
            }
        }
        /// <summary>
        /// 根据单据ID审核
        /// </summary>
        /// <param name="Luid"></param>
        /// <returns></returns>
        public string GetChecks(int Luid, List<MUseSave> mUseSaves)
        {
            string msg = "";
            // The LStatus = 0 condition acts as a guard. Only a pending document moves to status
            // 1, and a second approval changes no row.
            string strsql = "update lt_Return set LStatus = 1 where LStatus = 0 and Luid = " + Luid.ToString();
            if (this.warehouseBase.UpdateSql(strsql) > 0)
            {
                List<string> Sqls = new List<string>();
                for (int i = 0; i < mUseSaves.Count; i++)
                {
                    // Each asset is reset only if its stock row is still LStatus 1. It goes back
                    // to status 0 with the user, department and related fields cleared.
                    strsql = string.Format(@"update lt_stock set LStatus = 0,LSUser='',LSYDepUid =0,LSYDepName='',LFUser='' where LStatus = 1 and LAuid = {0} and Lepc = '{1}'", mUseSaves[i].LAuid, SqlText.Quote(mUseSaves[i].EPC));
                    Sqls.Add(strsql);
                }
                warehouseBase.SetExecuteSqlTransaction(Sqls);
                msg = "审核成功！";
            }
            else
            {
                // Reached when the document does not exist or is no longer at status 0. No stock
                // row is touched in that case.
                msg = "审核失败，资产已审核！";
            }
            return msg;
        }
        /// <summary>
        /// 根据条件绑定
        /// </summary>
        /// <param name="where">查询条件</param>
        public List<MReturnView> GetUpdateData(string where)
        {
            // where is inserted after "1=1 " as-is, so it is expected to begin with "and".
            string strsql = string.Format(@"select * from v_ReturnView where 1=1 {0}", where);
            return warehouseBase_View.FindList(strsql);
        }
        /// <summary>
        /// 根据查询条件刷新主界面
        /// </summary>
        /// <param name="where">查询条件</param>
        /// <param name="lvdata">listview控件</param>
        /// <param name="djSum">单据数</param>
        public void GetUseInfo(string where, ref ListView lvdata, ref int djSum)
        {
            djSum = 0;

            // Ordered by LDate descending. Lines of one document are adjacent only if they share
            // the same LDate ordering.
            string strsql = string.Format(@"select Luid,LNo,LTUser,LTDate,LReason,Lepc,LWno,Lclass,LClsTypeName,
                                         Lname,Ltype,LGdate,LUse,LStatus,LRemark,Luser,LDate
                                         from v_ReturnView where 1=1 {0} ORDER BY LDate DESC", where);

            DataTable dt = warehouseBase.GetDataTable(strsql);
            string No = "";
            foreach (DataRow dr in dt.Rows)
            {
                ListViewItem item = null;
                // Consecutive rows with the same LNo are shown as one group. Rows A, A, B give
                // item texts "A", "", "B" and djSum 2.
                if (No == dr[1].ToString())
                {
                    item = new ListViewItem("");
                }
                else
                {
                    item = new ListViewItem(dr[1].ToString());
                    djSum = djSum + 1;
                }
                // Starts at column 2. Column 0 (Luid) goes into Tag and column 1 (LNo) is the item
                // text.
                for (int i = 2; i < dt.Columns.Count; i++)
                {
                    if (dt.Columns[i].ColumnName == "LStatus")
                    {
                        string status = dr[i].ToString();
                        // Pending documents (status 0) are drawn in blue. The status code is then
                        // turned into display text by AppConfig.GetDocumentStatus.
                        if (status == "0")//状态为未审核，则将其变色
                        {
                            item.ForeColor = Color.Blue;
                        }
                        item.SubItems.Add(AppConfig.GetDocumentStatus(status));//状态转换
                    }
                    else
                    {
                        item.SubItems.Add(dr[i].ToString());
                    }
                }
                item.Tag = dr[0];
                No = dr["LNo"].ToString();
                // Items are appended without clearing lvdata first.
                lvdata.Items.Add(item);
            }
            lvdata.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }
        /// <summary>
        /// 单据Luid删除
        /// </summary>
        /// <param name="Luids">单据Luid</param>
        /// <returns></returns>
        public string GetDelte(string Luids)
        {
            string msg = "";
            // Only pending documents can be deleted. A reviewed or unknown id affects no row and
            // returns the warning.
            string strsql = string.Format(@"delete from lt_Return where LStatus =0 and  Luid = {0}", SqlText.Ids(Luids));
            if (this.warehouseBase.UpdateSql(strsql) > 0)
            {
                // Lines are deleted only after their header was actually removed. On success, msg
                // stays empty.
                strsql = "delete from lt_Return_sub where Lsuid = " + SqlText.Ids(Luids);
                warehouseBase.UpdateSql(strsql);
            }
            else
            {
                msg = "单据已审核，不能删除！";
            }
            return msg;
        }
    }
}

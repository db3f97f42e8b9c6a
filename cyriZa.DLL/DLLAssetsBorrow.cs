/*
 * Manages borrow documents in lt_Borrow and lt_Borrow_sub, and the lt_stock records they mark as
 * borrowed. A document carries two flags: LStatus for the document (0 unaudited, 1 audited) and
 * LJYStatus for the loan (0 not out, 1 out, 2 returned). Auditing sets both flags to 1 and moves
 * each listed stock item from 0 to 2. Undoing the audit reverses this only while the loan is still
 * out. A return sets LJYStatus to 2 and moves the stock back to 0. Each step starts with a guarded
 * UPDATE whose affected-row count decides success before the stock batch runs.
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
    public class DLLAssetsBorrow
    {
        private readonly WarehouseBase<MAssetsBorrow> warehouseBase = new WarehouseBase<MAssetsBorrow>("lt_Borrow");
        private readonly WarehouseBase<MAssetsBorrowView> warehouseBase_View = new WarehouseBase<MAssetsBorrowView>("v_BorrowView");

        /// <summary>
        /// ID和单号
        /// </summary>
        /// <returns></returns>
        public string[] GetNo()
        {
            // After the split, [0] is the new row id and [1] is the document number with prefix
            // JY.
            return AppCommon.GetLNoNumber("lt_Borrow", "JY").Split(',');
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="mAssetsBorrow"></param>
        /// <param name="mAssetsBorrowSubs"></param>
        /// <param name="msg"></param>
        /// <param name="NewLuid"></param>
        /// <param name="NewLno"></param>
        /// <returns></returns>
        public void Save(MAssetsBorrow mAssetsBorrow, List<MAssetsBorrowSub> mAssetsBorrowSubs, out string msg, out int NewLuid, out string NewLno)
        {
            // The outputs start as the incoming id and number, so edits and early failures report
            // them unchanged.
            msg = "";
            NewLuid = mAssetsBorrow.Luid;
            NewLno = mAssetsBorrow.LNo;
            try
            {
                // A new document (Luid 0) gets its id and number from GetNo, plus the current user
                // and a text timestamp, before it is inserted.
                if (mAssetsBorrow.Luid == 0)
                {
                    string[] No = GetNo();
                    NewLno = No[1];
                    mAssetsBorrow.LNo = No[1];
                    NewLuid = int.Parse(No[0]);
                    mAssetsBorrow.Luser = AppConfig.UserName;
                    mAssetsBorrow.LDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    warehouseBase.GetInsert(mAssetsBorrow);
                    msg = "新增成功！";
                }
                else
                {
                    // A zero update count is reported as the document being already audited, and
                    // the save ends before the lines change.
                    if (warehouseBase.GetUpdate(mAssetsBorrow, true) > 0)
                    {
                        msg = "修改成功！";
                    }
                    else
                    {
                        msg = "修改失败，资产已审核！";
                        return;
                    }
                }

                // Every line for NewLuid is deleted, then the whole list is inserted again, all in
                // one SetExecuteSqlTransaction call. An empty list leaves the document with no
                // lines.
                List<string> sqls = new List<string>();
                sqls.Add("delete from lt_Borrow_sub where Lsuid = " + NewLuid);
                for (int i = 0; i < mAssetsBorrowSubs.Count; i++)
                {
                    string sql = string.Format("insert into lt_Borrow_sub (Lsuid,Lepc,LAuid) values ({0},'{1}',{2})",
                        NewLuid, AppCommon.EscapeSql(mAssetsBorrowSubs[i].Lepc), mAssetsBorrowSubs[i].LAuid);

                    sqls.Add(sql);
                }
                warehouseBase.SetExecuteSqlTransaction(sqls);
            }
            catch (Exception e)
            {
                // Exceptions are not rethrown; they only end up in msg.
                msg = e.Message;
            }
        }

        /// <summary>
        /// 审核 反审核
        /// </summary>
        /// <param name="Luid"></param>
        /// <param name="mUseSaves"></param>
        /// <returns></returns>
        public string GetChecks(bool IsSH, int Luid, List<MUseSave> mUseSaves)
        {
            string msg = "";
            if (IsSH)
            {
                // The LStatus = 0 guard means a document is audited only once. The same statement
                // sets LJYStatus to 1, marking the loan as out.
                string sql = "update lt_Borrow set LStatus = 1,LJYStatus=1 where LStatus = 0 and Luid = " + Luid;
                if (warehouseBase.UpdateSql(sql) > 0)
                {
                    List<string> sqls = new List<string>();
                    // Stock moves from 0 to 2 only for the assets listed in mUseSaves. Items
                    // already in another status are left alone without error.
                    for (int i = 0; i < mUseSaves.Count; i++)
                    {
                        //LStatus 资产状态 0未审核,1已审核,2已借用,3已报废
                        string stockSql = string.Format(@"update lt_stock set LStatus = 2 
                        where LStatus = 0 and LAuid = {0} and Lepc = '{1}'",mUseSaves[i].LAuid, AppCommon.EscapeSql(mUseSaves[i].EPC));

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
                // Also requiring LJYStatus = 1 blocks undoing the audit once the assets have been
                // returned (LJYStatus 2).
                string sql = "update lt_Borrow set LStatus = 0,LJYStatus=0 where LStatus = 1 and LJYStatus = 1 and Luid = " + Luid;
                if (warehouseBase.UpdateSql(sql) > 0)
                {
                    List<string> sqls = new List<string>();
                    for (int i = 0; i < mUseSaves.Count; i++)
                    {
                        // Borrowed stock (status 2) goes back to 0.
                        sql = string.Format(@"update lt_stock set LStatus = 0 
                        where LStatus = 2 and LAuid = {0} and Lepc = '{1}'", mUseSaves[i].LAuid, AppCommon.EscapeSql(mUseSaves[i].EPC));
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
        public List<MAssetsBorrowView> GetUpdateData(string where)
        {
            // where is appended after "1=1" and must begin with " and ...".
            string sql = string.Format("select * from v_BorrowView where 1=1 {0}", where);
            return warehouseBase_View.FindList(sql);
        }

        /// <summary>
        /// 获取借用情况
        /// </summary>
        /// <param name="where"></param>
        /// <param name="lvdata"></param>
        public void GetBorrowInfo(string where, ref ListView lvdata, ref int djSum)
        {
            // djSum counts document groups, not rows.
            djSum = 0;
            string sql = string.Format(@"select Luid,LNo,LJYUser,LJYDate,LJYRea,LGHDate,Lepc,LWno,Lclass,LClsTypeName,
                                         Lname,Ltype,LGdate,LUse,LStatus,LJYStatus,LReamrk,Luser,LDate
                                         from v_borrowview where 1=1 {0} ORDER BY LDate DESC", where);
            DataTable dataTable = warehouseBase.GetDataTable(sql);
            string lNo = "";
            foreach (DataRow dr in dataTable.Rows)
            {
                ListViewItem listViewItem = null;
                // Consecutive rows with the same LNo show the number only on the first row. For
                // example, A, A, B displays A, blank, B and gives djSum 2.
                if (lNo == dr[1].ToString())
                {
                    listViewItem = new ListViewItem("");
                }else
                {
                    listViewItem = new ListViewItem(dr[1].ToString());
                    djSum = djSum + 1;
                }
                // Columns 0 and 1 supply the Tag and the item text, so subitems start at column 2
                // in SELECT order.
                for (int i = 2; i < dataTable.Columns.Count; i++)
                {
                    if (dataTable.Columns[i].ColumnName == "LStatus")
                    {
                        string ls = dr[i].ToString();
                        // Status 0 is drawn blue and status 2 in red struck-out text.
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
                    else if (dataTable.Columns[i].ColumnName == "LJYStatus")
                    {
                        // LJYStatus comes after LStatus in column order, so a loan that is still
                        // out (1) turns the row red over any earlier colour. For example, LStatus
                        // 1 with LJYStatus 1 gives red text.
                        string ls = dr[i].ToString();
                        if (ls == "1")
                        {
                            listViewItem.ForeColor = Color.Red;
                        }
                        listViewItem.SubItems.Add(AppConfig.GetBorrowStatus(ls));
                    }
                    else
                    {
                        listViewItem.SubItems.Add(dr[i].ToString());
                    }
                }
                // The Tag keeps Luid. Items are appended without clearing the list first.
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
            // A non-numeric id throws here, before any SQL runs.
            long id = ToId(Luids);
            // Only documents in status 0 or 2 can be deleted, and their lines are removed only if
            // the header row was deleted.
            string sql = string.Format("delete from lt_borrow where (LStatus =0 or LStatus =2) and  Luid = {0}", id);
            if (warehouseBase.UpdateSql(sql) > 0)
            {
                sql = "delete from lt_borrow_sub where Lsuid = " + id;
                warehouseBase.UpdateSql(sql);
            }
            else
            {
                msg = "单据已审核，不能删除！";
            }
            return msg;
        }

        /// <summary>
        /// long.Parse throws on null, non-numeric or out-of-range text.
        /// </summary>
        private static long ToId(string value)
        {
            return long.Parse(value);
        }

        /// <summary>
        /// 归还操作
        /// </summary>
        /// <param name="Luid"></param>
        /// <param name="mUseSaves"></param>
        /// <returns></returns>
        public string GetGHChecks(int Luid, List<MUseSave> mUseSaves)
        {
            string msg = "";
            // A return is allowed only from LJYStatus 1, and stamps the server time as the return
            // date. A second return updates nothing and reports failure.
            string sql = "update lt_Borrow set LJYStatus = 2,LGHDate=now() where LJYStatus = 1 and Luid = " + Luid;
            if (warehouseBase.UpdateSql(sql) > 0)
            {
                List<string> sqls = new List<string>();
                for (int i = 0; i < mUseSaves.Count; i++)
                {
                    // Each listed asset goes from borrowed (2) back to 0.
                    sql = string.Format(@"update lt_stock set LStatus = 0 
                        where LStatus = 2 and LAuid = {0} and Lepc = '{1}'", mUseSaves[i].LAuid, AppCommon.EscapeSql(mUseSaves[i].EPC));

                    sqls.Add(sql);
                }
                warehouseBase.SetExecuteSqlTransaction(sqls);
                msg = "归还成功！";
            }
            else
            {
                msg = "归还失败，请确认是否已归还！";
            }
            return msg;
        }

    }
}

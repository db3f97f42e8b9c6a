/*
 * Keeps scrap documents: a header row in lt_Scrapped with its asset lines in lt_scrapped_sub, read
 * back through v_ScrappedView. Save numbers a new header on its first save and rewrites all of its
 * lines. GetChecks then moves the header from LStatus 0 to 1 and updates the matching lt_stock
 * rows. GetDelte removes a header and its lines only while LStatus is 0. GetUpdateData and
 * GetUseInfo read through the view using a filter fragment supplied by the caller.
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
    public class DLLScrapped
    {
        private readonly WarehouseBase<MScrapped> warehouseBase = new WarehouseBase<MScrapped>("lt_Scrapped");
        private readonly WarehouseBase<MScrappedView> warehouseBase_View = new WarehouseBase<MScrappedView>("v_ScrappedView");
        /// <summary>
        /// Splits the comma-separated result of AppCommon.GetLNoNumber; Save uses element 0 as the
        /// new Luid and element 1 as the document number.
        /// </summary>
        public string[] GetNo()
        {
            return AppCommon.GetLNoNumber("lt_Scrapped", "BF").Split(',');
        }
        /// <summary>
        /// Luid 0 means a new header, which gets a number, the current user and a timestamp before
        /// it is inserted. Otherwise the header is updated, and if no row changes the method
        /// returns the failure message and leaves the lines alone. The out values are set before
        /// the try, so they still hold the incoming Luid and LNo when an exception is turned into
        /// msg.
        /// </summary>
        public void Save(MScrapped mScrapped, List<MScrappedSub> mScrappedSubs, out string msg, out int NewLuid, out string NewLno)
        {
            msg = "";
            NewLuid = mScrapped.Luid;
            NewLno = mScrapped.LNo;
            try
            {
                if (mScrapped.Luid == 0)
                {
                    string[] no = GetNo();
                    NewLno = no[1];
                    mScrapped.LNo = no[1];
                    NewLuid = int.Parse(no[0]);
                    mScrapped.LUser = AppConfig.UserName;
                    mScrapped.LDate = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    warehouseBase.GetInsert(mScrapped);
                    msg = "新增成功！";
                }
                else
                {
                    if (warehouseBase.GetUpdate(mScrapped, true) > 0)
                        msg = "修改成功！";
                    else
                    {
                        msg = "修改失败，资产已审核！";
                        return;
                    }
                }
                List<string> sqls = new List<string>();
                List<object[]> vals = new List<object[]>();

                // Lines are replaced, not merged: the delete and every insert go in one batch, so
                // an empty mScrappedSubs clears all lines of the document.
                sqls.Add("delete from lt_scrapped_sub where Lsuid = " + NewLuid.ToString());
                // The delete has no parameters; null keeps vals aligned index by index with sqls.
                vals.Add(null);
                for (int i = 0; i < mScrappedSubs.Count; i++)
                {
                    string sql = "insert into lt_scrapped_sub (Lsuid,Lepc,LAuid,LYSuser,LYDep,LYFuser) values (@0,@1,@2,@3,@4,@5)";
                    sqls.Add(sql);
                    vals.Add(new object[] { NewLuid, mScrappedSubs[i].Lepc, mScrappedSubs[i].LAuid,
                        mScrappedSubs[i].LYSuser, mScrappedSubs[i].LYDep, mScrappedSubs[i].LYFuser });
                }
                warehouseBase.SetExecuteSqlTransaction(sqls, vals);
            }
            catch (System.Exception ex)
            {
                msg = ex.Message;
            }
        }
        /// <summary>
        /// The header update matches only while LStatus is 0, so a second call changes no row and
        /// returns the failure text without touching stock. On success, each listed asset's
        /// lt_stock row with LStatus 1 is set to 4 and its user and department fields are cleared,
        /// in a batch that runs after the header change.
        /// </summary>
        public string GetChecks(int Luid, List<MUseSave> mUseSaves)
        {
            string msg = "";
           
                string sql = "update lt_scrapped set LStatus = 1 where LStatus = 0 and Luid = " + Luid.ToString();
                if (warehouseBase.UpdateSql(sql) > 0)
                {
                List<string> s = new List<string>();
                List<object[]> vals = new List<object[]>();
                for (int i = 0; i < mUseSaves.Count; i++)
                {
                    string sql1 = "update lt_stock set LStatus = 4,LSUser='',LSYDepUid =0,LSYDepName='',LFUser='' where LStatus = 1 and LAuid = @0 and Lepc = @1";
                    s.Add(sql1);
                    vals.Add(new object[] { mUseSaves[i].LAuid, mUseSaves[i].EPC });
                }
                warehouseBase.SetExecuteSqlTransaction(s, vals);
                msg = "审核成功！";
                }
                else
                    msg = "审核失败，资产已审核！";
            return msg;
        }

        /// <summary>
        /// 获取修改的数据
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        public List<MScrappedView> GetUpdateData(string where)
        {
            // where is appended as-is after 1=1, so it must begin with a connective, for example "
            // and Luid = 5"; an empty string returns every row.
            string sql = string.Format(@"select * from v_ScrappedView where 1=1 {0}", where);
            return warehouseBase_View.FindList(sql);
        }
        /// <summary>
        /// 获取单据信息
        /// </summary>
        /// <param name="where"></param>
        /// <param name="lvdata"></param>
        /// <returns></returns>
        public void GetUseInfo(string where, ref ListView lvdata, ref int djSum)
        {
            djSum = 0;
            string sql = string.Format(@"select Luid,LNo,LBUser,LBDate,LReason,Lepc,LWno,Lclass,LClsTypeName,
                                         Lname,Ltype,LGdate,LUse,LStatus,LRemark,Luser,LDate
                                         from v_ScrappedView where 1=1 {0} ORDER BY LDate DESC", where);
            DataTable dataTable = warehouseBase.GetDataTable(sql);
            // lno holds the previous row's LNo, so only consecutive rows of one document collapse.
            // Example: LNo values A, A, B give item texts A, empty, B and djSum 2. A document
            // whose rows are not adjacent is counted again.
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
                // Column 0 (Luid) goes into Tag and column 1 (LNo) is the item text, so the order
                // of the select list must match the list view's columns from index 2 on.
                for (int j = 2; j < dataTable.Columns.Count; j++)
                {
                    if (dataTable.Columns[j].ColumnName == "LStatus")
                    {
                        string ss = row[j].ToString();
                        // A raw status of 0 colours the row's text blue; the text shown comes from
                        // AppConfig.GetDocumentStatus.
                        if (ss == "0")
                        {
                            listviewitem.ForeColor = Color.Blue;
                        }
                        listviewitem.SubItems.Add(AppConfig.GetDocumentStatus(ss));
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
            // Lines are deleted only if this header delete hit a row. An empty return means
            // success.
            string sql = "delete from lt_scrapped where LStatus =0 and  Luid = @0";
            if (warehouseBase.UpdateSql(sql, Luids) > 0)
            {
                sql = "delete from lt_scrapped_sub where Lsuid = @0";
                warehouseBase.UpdateSql(sql, Luids);
            }
            else
                msg = "单据已审核，不能删除！";
            return msg;
        }
    
    }
}

/*
 * Keeps shipping notices: a header in lt_ShippingNotice and item lines in lt_ShippingNotice_sub
 * that carry Lqty and LYqty. Save creates or updates the header and rewrites its lines. The header
 * then moves between LStatus 0 and 1 through GetChecks, or from 0 to 2 through GetScrapped, and
 * GetDelte removes it while it is at 0 or 2. GetInfo fills the list view from V_ShippingNotice,
 * and GetUpdateData and GetNoticeUnmanned read the data back.
 */
using cyriZa.Model;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using cyriZa.Common;
using cyriZa.DAL;
using System.Drawing;
using System;

namespace cyriZa.DLL
{
    public class DLLShippingNotice
    {
        private readonly WarehouseBase<MShippingNotice> warehouseBase = new WarehouseBase<MShippingNotice>("lt_ShippingNotice");
        private readonly WarehouseBase<MShippingNoticeSub> warehouseBase_Sub = new WarehouseBase<MShippingNoticeSub>("lt_ShippingNotice_sub");
        private readonly WarehouseBase<MWmsdata> warehouseBase_MWmsdata = new WarehouseBase<MWmsdata>("lt_wmsdata");
        /// <summary>
        /// This is built on the line table name, but GetUpdateData uses it only with a joined query
        /// whose rows map onto V_MShippingNoticeSub.
        /// </summary>
        private readonly WarehouseBase<V_MShippingNoticeSub> warehouseBase_V_MShippingNoticeSub = new WarehouseBase<V_MShippingNoticeSub>("lt_ShippingNotice_sub");

        /// <summary>
        /// Takes element 1 of the comma-separated AppCommon.GetNumber result as the document
        /// number; element 0 is not used here.
        /// </summary>
        public string GetLno()
        {
            string[] No = AppCommon.GetNumber("lt_ShippingNotice", "LT").Split(',');
            return No[1];
        }
        public void Save(MShippingNotice mShippingNotice, List<MShippingNoticeSub> mShippingNoticeSubs, out string msg, out string Lno, out int NewLuid)
        {
            msg = "";
            Lno = "";
            NewLuid = mShippingNotice.Luid;
            try
            {
                // The new header is inserted, then its Luid is read back as the highest Luid in
                // the table, so this relies on no other header being inserted in between. Lno
                // stays empty on the update path.
                if (mShippingNotice.Luid == 0)
                {
                    Lno = GetLno();
                    mShippingNotice.Lno = Lno;
                    warehouseBase.GetInsert(mShippingNotice);
                    NewLuid = GetNewMShippingNotice().Luid;
                    msg = "新增成功！";
                }
                else
                {
                    if (warehouseBase.GetUpdate(mShippingNotice, true) > 0)
                        msg = "修改成功！";
                    else
                    {
                        msg = "修改失败，资产已审核！";
                        return;
                    }
                }
                List<string> sqls = new List<string>();
                // With an empty list the old lines are kept, because the delete is added only when
                // new lines exist; the batch is then empty.
                if (mShippingNoticeSubs.Count>0)
                    sqls.Add("delete from lt_ShippingNotice_sub where Lsuid = " + NewLuid.ToString());
                for (int i = 0; i < mShippingNoticeSubs.Count; i++)
                {
                    // Every saved line starts with LYqty 0, so saving a notice again resets that
                    // quantity on all of its lines.
                    string sql = string.Format("insert into lt_ShippingNotice_sub (Lsuid,LAuid,Lqty,LYqty) values ({0},{1},{2},0)", NewLuid, mShippingNoticeSubs[i].LAuid, mShippingNoticeSubs[i].Lqty);
                    sqls.Add(sql);
                }
                warehouseBase_Sub.SetExecuteSqlTransaction(sqls);
            }
            catch (System.Exception ex)
            {
                msg = ex.Message;
            }
        }
        public MShippingNotice GetNewMShippingNotice()
        {
            // Returns the row with the highest Luid, through the descending order and limit 1 in
            // the query.
            return warehouseBase.GetEntity("select * from lt_ShippingNotice order by Luid DESC limit 1");
        }

        /// <summary>
        /// 获取单据信息
        /// </summary>
        /// <param name="where"></param>
        /// <param name="lvdata"></param>
        /// <returns></returns>
        public void GetInfo(string where, ref ListView lvdata, ref int djSum)
        {
            djSum = 0;
            string sql = string.Format(@"select * from V_ShippingNotice where 1=1 {0} ORDER BY LNewDate DESC", where);
            DataTable dataTable = warehouseBase.GetDataTable(sql);
            // Column 0 goes into Tag, and column 1 must be Lno for consecutive rows of one notice
            // to collapse; djSum counts those runs. Because the query is select *, the column
            // order of the view decides which columns these are.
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
                        else if (ss == "2")
                        {
                            listviewitem.Font = new Font("宋体", 11, FontStyle.Strikeout);
                            listviewitem.ForeColor = Color.Red;
                        }
                        listviewitem.SubItems.Add(AppConfig.GetDocumentStatus(ss));
                    }
                    else
                        listviewitem.SubItems.Add(row[j].ToString());
                }
                listviewitem.Tag = row[0];
                lno = row["Lno"].ToString();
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
            string sql = "delete from lt_ShippingNotice where (LStatus =0 or LStatus =2) and  Luid = @0";
            if (warehouseBase.UpdateSql(sql, Luids) > 0)
            {
                sql = "delete from lt_ShippingNotice_sub where Lsuid = @0";
                warehouseBase.UpdateSql(sql, Luids);
            }
            else
                msg = "单据已审核，不能删除！";
            return msg;
        }
        public string GetScrapped(string Luid)
        {
            string msg = "";
            // Only a header at LStatus 0 moves to 2. An empty return means success.
            string sql = "update lt_ShippingNotice set LStatus = 2 where LStatus = 0 and Luid = @0";
            if (warehouseBase.UpdateSql(sql, Luid) <= 0)
            {
                msg = "报废失败，单据已审核或已报废！";
            }
            return msg;
        }
        /// <summary>
        /// Both directions depend on the current LStatus: 0 to 1 when IsSH is true, and 1 to 0
        /// otherwise. Repeating a call therefore returns the failure message. Lines are not
        /// touched.
        /// </summary>
        public string GetChecks(bool IsSH, int Luid)
        {
            string msg = "";
            if (IsSH)
            {
                string sql = "update lt_ShippingNotice set LStatus = 1 where LStatus = 0 and Luid = " + Luid.ToString();
                if (warehouseBase.UpdateSql(sql) > 0)
                    msg = "审核成功！";
                else
                    msg = "审核失败，资产已审核！";
            }
            else
            {
                string sql = "update lt_ShippingNotice set LStatus = 0 where LStatus = 1 and Luid = " + Luid.ToString();
                if (warehouseBase.UpdateSql(sql) > 0)
                    msg = "反审核成功！";
                else
                    msg = "反审核失败，单据未审核！";
            }
            return msg;
        }

        /// <summary>
        /// 获取修改的数据
        /// </summary>
        /// <param name="Luid"></param>
        /// <returns></returns>
        public void GetUpdateData(int Luid, ref List<MShippingNotice> mShippingNotices, ref List<V_MShippingNoticeSub> mShippingNoticeSubs)
        {
            // Both lists are replaced through ref. The lines are left-joined with v_wmsdata on
            // LAuid = Luid, so a line with no match is still returned, with its name, type and
            // date fields empty.
            mShippingNotices = warehouseBase.FindList("select * from lt_ShippingNotice where Luid = " + Luid.ToString());
            mShippingNoticeSubs = warehouseBase_V_MShippingNoticeSub.FindList(@"select u1.LAuid,u2.Lno,u2.Lname,u2.Ltype,u2.Pname,u2.DQDate,u1.Lqty,u1.LYqty 
                                                                    from lt_ShippingNotice_sub u1
                                                                    left join v_wmsdata u2 on u1.LAuid = u2.Luid
                                                                    where u1.Lsuid = " + Luid.ToString());
        }
        public List<MNoticeUnmanned> GetNoticeUnmanned(int LAuid)
        {
            // A new WarehouseBase is built on each call. Rows for the given LAuid come back with
            // the largest LYqty first.
            WarehouseBase<MNoticeUnmanned> warehouseBase1 = new WarehouseBase<MNoticeUnmanned>("V_NoticeUnmanned");
            string sql = "select * from V_NoticeUnmanned where LAuid = " + LAuid.ToString()+ " ORDER BY LYqty DESC";
            return warehouseBase1.FindList(sql);
        }
    }
}

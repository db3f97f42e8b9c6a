/*
 * Handles change documents kept in lt_Change, with detail rows in lt_change_sub: numbering,
 * saving, approving, listing and deleting them. Save either gives a new document a number and id
 * from GetNo or updates an existing one. It then rewrites that document's detail rows in one batch
 * keyed on the document id. GetChecks moves a document from status 0 to 1, and only then sets the
 * stock user for each listed asset. GetDelte removes only documents still at status 0, and reads
 * go through the v_ChangeView view.
 */
using cyriZa.Common;
using cyriZa.DAL;
using cyriZa.Model;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

namespace cyriZa.DLL
{
    public class DLLChange
    {
        private readonly WarehouseBase<MChange> warehouseBase = new WarehouseBase<MChange>("lt_Change");
        private readonly WarehouseBase<MChangeView> warehouseBase_View = new WarehouseBase<MChangeView>("v_ChangeView");

        public string[] GetNo()
        {
            // The helper's result is split on commas: Save parses index 0 as the new id and uses
            // index 1 as the document number.
            return AppCommon.GetLNoNumber("lt_Change", "BD").Split(new char[] { ',' });
        }

        /// <summary>
        /// The out values start as mChange's own id and number, so an update returns them
        /// unchanged. Any exception is caught and returned as msg instead of being thrown.
        /// </summary>
        public void Save(MChange mChange, List<MChangeSub> mChangeSubs, out string msg, out int NewLuid, out string NewLno)
        {
            msg = "";
            NewLuid = mChange.Luid;
            NewLno = mChange.LNo;
            try
            {
                // Luid 0 marks a new document. It gets a fresh number, the current user name and a
                // yyyy-MM-dd HH:mm:ss timestamp before the insert.
                if (mChange.Luid==0)
                {
                    string[] NoID = GetNo();
                    NewLno = NoID[1];
                    mChange.LNo = NoID[1];
                    NewLuid = int.Parse(NoID[0]);

                    mChange.LUser = AppConfig.UserName;
                    mChange.LDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    warehouseBase.GetInsert(mChange);
                    msg = "新增成功！";
                }
                else
                {
                    // A zero row count is reported as the document already being approved, and the
                    // early return leaves the detail rows untouched.
                    if (warehouseBase.GetUpdate(mChange, true)>0)
                    {
                        msg = "修改成功！";
                    }
                    else
                    {
                        msg = "修改失败，资产已审核！";
                        return;
                    }
                }
                List<string> lstr = new List<string>();
                List<object[]> vals = new List<object[]>();
                // Detail rows are replaced as a whole, with the delete first. Its null parameter
                // entry keeps lstr and vals aligned index by index, so two subs give three
                // statements and three value entries.
                lstr.Add("delete from lt_change_sub where Lsuid = " + NewLuid);
                vals.Add(null);
                for (int i = 0; i < mChangeSubs.Count; i++)
                {
                    string Str = @"insert into lt_change_sub (Lsuid,Lepc,LAuid,LYSuser) values (@0,@1,@2,@3)";
                    lstr.Add(Str);
                    vals.Add(new object[] { NewLuid, mChangeSubs[i].Lepc, mChangeSubs[i].LAuid, mChangeSubs[i].LYSuser });
                }
                // The delete and all inserts go to the executor together, so an empty mChangeSubs
                // list just clears the details.
                warehouseBase.SetExecuteSqlTransaction(lstr, vals);
            }
            catch (Exception e)
            {
                msg = e.Message;
            }
        }

        public string GetChecks(int Luid, string LSuser, List<MUseSave> mUseSaves)
        {
            string Msg = "";
            // The LStatus = 0 condition makes approval one-way: a second call changes no row and
            // returns the failure message without touching lt_stock.
            string Str = "update lt_change set LStatus = 1 where LStatus = 0 and Luid = " + Luid;
            if (warehouseBase.UpdateSql(Str) > 0)
            {
                List<string> lstr = new List<string>();
                List<object[]> vals = new List<object[]>();
                for (int i = 0; i < mUseSaves.Count; i++)
                {
                    string IDStr = "update lt_stock set LSUser=@2 where LStatus = 1 and LAuid = @0 and Lepc = @1";
                    lstr.Add(IDStr);
                    // Values follow the placeholders: @0 is LAuid, @1 is the EPC and @2 is the new
                    // user. Only stock rows with LStatus 1 are changed.
                    vals.Add(new object[] { mUseSaves[i].LAuid, mUseSaves[i].EPC, LSuser });
                }
                warehouseBase.SetExecuteSqlTransaction(lstr, vals);
                Msg = "审核成功！";
            }
            else
            {
                Msg = "审核失败，资产已审核！";
            }

            return Msg;
        }

        public List<MChangeView> GetUpdateData(string where)
        {
            // where is appended verbatim after 1=1, so it must begin with and, or be empty to
            // return every row.
            string Str = string.Format(@"select * from v_ChangeView where 1=1 {0}", where);
            return warehouseBase_View.FindList(Str);
        }

        /// <summary>
        /// Appends to lvdata without clearing it, newest LDate first, and counts distinct documents
        /// in djSum.
        /// </summary>
        public void GetUseInfo(string where, ref ListView lvdata, ref int djSum)
        {
            djSum = 0;
            string strSql = string.Format(@"select Luid,LNo,LSUser,LBDate,LReason,Lepc,LWno,Lclass,LClsTypeName,
                                         Lname,Ltype,LGdate,LUse,LStatus,LRemark,Luser,LDate
                                         from v_ChangeView where 1=1 {0} ORDER BY LDate DESC", where);
            DataTable dt = warehouseBase.GetDataTable(strSql);
            string lNo = "";
            foreach (DataRow dr in dt.Rows)
            {
                ListViewItem lvi = null;
                // Consecutive rows with the same LNo form one document: only the first shows the
                // number and increments djSum. For example, LNo values A, A, B give djSum 2 and a
                // blank first column on the second row.
                if (lNo == dr[1].ToString())
                {
                    lvi = new ListViewItem("");
                }
                else
                {
                    lvi = new ListViewItem(dr[1].ToString());
                    djSum++;
                }
                // Column 0 (Luid) goes into Tag and column 1 (LNo) is the item text, so sub items
                // start at index 2.
                for (int i = 2; i < dt.Columns.Count; i++)
                {
                    if (dt.Columns[i].ColumnName == "LStatus")
                    {
                        string status = dr[i].ToString();
                        // Status 0 rows are drawn in blue, and the status code is shown through
                        // its display text.
                        if (status == "0")
                        {
                            lvi.ForeColor = System.Drawing.Color.Blue;
                        }
                        lvi.SubItems.Add(AppConfig.GetDocumentStatus(status));
                    }
                    else
                    {
                        lvi.SubItems.Add(dr[i].ToString());
                    }
                }
                lvi.Tag = dr[0];
                lNo = dr["LNo"].ToString();
                lvdata.Items.Add(lvi);
            }
            lvdata.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }

        public string GetDelte(string Luids)
        {
            string msg = "";
            // Luids is bound as a single parameter. Detail rows are removed only when the header
            // delete hits a row still at status 0, and an empty return string means success.
            string str = @"delete from lt_change where LStatus =0 and  Luid = @0";
            if (warehouseBase.UpdateSql(str, Luids)>0)
            {
                str = "delete from lt_change_sub where Lsuid = @0";
                warehouseBase.UpdateSql(str, Luids);
            }
            else
            {
                msg = "单据已审核，不能删除！";
            }
            return msg;
        }
    }
}

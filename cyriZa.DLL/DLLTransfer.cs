/*
 * Manages asset transfer documents: an lt_transfer header with lt_transfer_sub lines, one per
 * moved tag. Save inserts or updates the header and rewrites its lines as one batch. GetChecks
 * moves the header from status 0 to 1 and then writes the new holder and department onto each
 * matching lt_stock tag. Deletion is allowed only while the header is in status 0, and the list
 * and edit views read v_transferView.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using cyriZa.Common;
using cyriZa.Model;
using cyriZa.DAL;


namespace cyriZa.DLL
{
    public class DLLTransfer
    {
        private readonly WarehouseBase<MTransfer> warehouseBase=new WarehouseBase<MTransfer>("lt_transfer");
        /// <summary>
        /// Maps rows to MAssetsTransferView; GetUpdateData passes it full SQL against
        /// v_transferView.
        /// </summary>
        private readonly WarehouseBase<MAssetsTransferView> warehouseBase_View = new WarehouseBase<MAssetsTransferView>("v_AssetsUse");

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(object value)
        {
            // Doubles single quotes for use inside quoted SQL literals, e.g. it's becomes it''s;
            // null yields an empty string.
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// 获取转移单号
        /// </summary>
        /// <returns></returns>
        public string[] GetNo()
        {
            // Number with prefix ZY from AppCommon.GetLNoNumber: Save parses element [0] as the
            // new id and uses [1] as the document number.
            return AppCommon.GetLNoNumber("lt_transfer", "ZY").Split(',');
        }

        /// <summary>
        /// NewLuid and NewLno start as the given header's values and are replaced only on insert.
        /// </summary>
        public void Save(MTransfer mTransfer, List<MTransferSub> mTransferSubs, out string msg, out int NewLuid, out string NewLno)
        {
            msg = "";
            NewLuid = mTransfer.Luid;
            NewLno = mTransfer.LNo;
            try
            {
                if (mTransfer.Luid == 0)//新建保存
                {
                    string[] nos = this.GetNo();
                    NewLno = nos[1];
                    mTransfer.LNo = nos[1];
                    // The line rows are keyed by this id from GetNo, set before the insert;
                    // mTransfer.Luid itself stays 0.
                    NewLuid = int.Parse(nos[0]);
                    mTransfer.LUser = AppConfig.UserName;
                    // LDate is stored as text in 24-hour yyyy-MM-dd HH:mm:ss form.
                    mTransfer.LDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    warehouseBase.GetInsert(mTransfer);
                    msg = "新增成功！";
                }
                else
                {
                    if (warehouseBase.GetUpdate(mTransfer, true) > 0)
                    {
                        msg = "修改成功！";
                    }
                    else
                    {
                        msg = "修改失败，资产已审核！";
                        return;
                    }
                }
                //建一个String类型的list列表。循环往这个list列表中添加保存数据的加sql脚本语句。
                List<string> sqlList = new List<string>();
                // Lines are replaced: the delete for this id comes first, then one insert per
                // line, and all are sent together, so an empty list clears every line.
                sqlList.Add("delete from lt_transfer_sub where Lsuid = " + NewLuid.ToString());//先删除
                string sql = "";
                for (int i = 0; i < mTransferSubs.Count; i++)
                {
                    // LAuid goes in unquoted as a number, and the text values are escaped.
                    sql = string.Format(@"insert into lt_transfer_sub (Lsuid,Lepc,LAuid,LYSuser,LYDep,LYFuser) values ({0},'{1}',{2},'{3}','{4}','{5}')"
                                            , NewLuid//Lsuid
                                            , EscapeSql(mTransferSubs[i].Lepc)
                                            , mTransferSubs[i].LAuid
                                            , EscapeSql(mTransferSubs[i].LYSuser)
                                            , EscapeSql(mTransferSubs[i].LYDep)
                                            , EscapeSql(mTransferSubs[i].LYFuser));
                    sqlList.Add(sql);
                }
                warehouseBase.SetExecuteSqlTransaction(sqlList);//执行传进来的语句

               
            }

            catch (Exception ex)
            {
                msg = ex.Message;
            }
        }


        /// <summary>
        /// 审核，添加审核人姓名，时间
        /// </summary>
        /// <param name="Luid"></param>
        /// <returns></returns>
        public string GetChecks( int Luid, MTransfer mTransfer, List<MUseSave> mUseSaves)
        {
            string msg = "";
            // The header moves from 0 to 1 only if it is still 0. The tag updates run only after
            // that succeeds, so a second audit changes nothing.
            string sql = "update lt_transfer set LStatus = 1 where LStatus = 0 and Luid = " + Luid;
            if (warehouseBase.UpdateSql(sql) > 0)
            {
                List<string> sqlList = new List<string>();
                //先更改标签部分
                for (int i = 0; i < mUseSaves.Count; i++)//mUseSaves.Count和ListView_PDA.Items.Count同
                {
                    // Each tag must still have status 1 and match both LAuid and EPC. It keeps
                    // status 1 and gets the receiving user, department id and name, and LFUser
                    // from the header object, not from the line.
                    sql = string.Format(@"update lt_stock set LStatus = 1,LSUser='{0}',LSYDepUid ={1},LSYDepName='{2}',LFUser='{3}' where LStatus = 1 and LAuid = {4} and Lepc = '{5}'", 
                        EscapeSql(mTransfer.LSUser), mTransfer.LSYDepUid, EscapeSql(mTransfer.LSYDepName), EscapeSql(mTransfer.LFUser),
                        mUseSaves[i].LAuid, EscapeSql(mUseSaves[i].EPC));
                    sqlList.Add(sql);
                }
                warehouseBase.SetExecuteSqlTransaction(sqlList);
                msg = "审核成功！";
            }
            else
            {
                msg = "审核失败，资产已审核！";
            }
            return msg;
        }

        /// <summary>
        /// 获取编辑数据
        /// </summary>
        /// <param name="where"></param>
        public List<MAssetsTransferView> GetUpdateData(string where)
        {         
            //转移单详情查询关联视图，含原有人，原单位，新领用人，新单位等信息
            string sql = string.Format("select * from v_transferView where 1=1 {0}", where);
            return warehouseBase_View.FindList(sql);
        }

        /// <summary>
        /// Rows arrive newest LDate first, and a row whose LNo equals the previous row's shows a
        /// blank first cell. djSum counts each run of equal LNo: the sequence A, A, B shows A,
        /// blank, B and gives 2, and an LNo that appears again after another one is counted again.
        /// </summary>
        public void GetUseInfo(string where, ref ListView lvdata, ref int djSum)
        {
            djSum = 0;
            string sql = string.Format(@"select Luid,LNo,LSUser,LSYDepName,LFUser,LZYDate,Lepc,LWno,Lclass,LClsTypeName,
                                         Lname,Ltype,LGdate,LUse,LStatus,LRemark,Luser,LDate
                                         from v_transferView where 1=1 {0} ORDER BY LDate DESC", where);
            DataTable dt = warehouseBase.GetDataTable(sql);
            //已经展示的单据编辑
            string LNo = "";
            foreach (DataRow row in dt.Rows)
            {
                ListViewItem item = null;
                if (LNo == row[1].ToString())
                {
                    item = new ListViewItem("");//序号
                }
                else
                {
                    //1.1单号
                    item = new ListViewItem(row[1].ToString());//序号
                    djSum += 1;
                }
                //0 ，1
                for (int i = 2; i < dt.Columns.Count; i++)
                {
                    // Adds 16 subitems, columns 2 to 17, after the LNo cell; status 0 rows turn
                    // blue, and status shows as text from GetDocumentStatus.
                    if (dt.Columns[i].ColumnName == "LStatus")
                    {
                        string status = row[i].ToString();
                        if (status == "0")
                        {
                            item.ForeColor = Color.Blue;
                        }
                        item.SubItems.Add(AppConfig.GetDocumentStatus(status));//状态
                    }
                    else
                    {
                        item.SubItems.Add(row[i].ToString());
                    }
                }
                // Tag holds the Luid, and LNo is remembered so the next row of the same document
                // can be detected.
                item.Tag = row[0];
                LNo = row["LNo"].ToString();
                lvdata.Items.Add(item);
            }
            lvdata.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }

        public string GetDelte(string Luids)
        {
            string msg = "";
            // Only documents in status 0 can be deleted; their lines are removed only after the
            // header delete has matched.
            string sql = "delete from lt_transfer where LStatus =0 and  Luid = @0";
            if (warehouseBase.UpdateSql(sql, Luids) > 0)
            {
                sql = "delete from lt_transfer_sub where Lsuid = @0";//子表;
                warehouseBase.UpdateSql(sql, Luids);
            }
            else
            {
                msg = "单据已审核，不能删除！";
            }
            return msg;
        }
    }
}

/*
 * Builds one page of transfer records for a list view. It counts the matching rows of
 * v_TransferRecord, fetches the page newest first, renames the columns to display captions and
 * hands the table to the page object.
 */
using cyriZa.Controls;
using cyriZa.DAL;
using cyriZa.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace cyriZa.DLL
{
    /// <summary>
    /// 转移记录
    /// </summary>
    public class DLLTransferrecord
    {
        public List<string> GetCxCloums()
        {
            return new List<string>() { "序号", "转移人", "接受人", "资产编号", "资产名称", "规格型号", "转移时间" };
        }

        /// <summary>
        /// where is appended after "where 1=1", so it must be empty or start with " and". The count
        /// query uses the same filter, and nCurrent is the row offset of the limit.
        /// </summary>
        public ListviewitemPage GetInfo(string where, ListviewitemPage listviewitemPage, Common.ListviewitemPageUpdate listviewitemPageUpdate)
        {
            listviewitemPage.nMax =Convert.ToInt32(warehouseBase.GetScalar($@"select count(*) from v_TransferRecord where 1=1 {where}"));
            string strSql = "select Luid,LUser,Loldname,Lno,Lname,Ltype,LDatetime  from v_TransferRecord where 1=1";
            if (where != "")
                strSql += where;
            strSql += $" order by LDatetime desc limit {listviewitemPage.nCurrent},{listviewitemPage.pageSize}";
            DataTable dt = warehouseBase.GetDataTable(strSql);
            List<string> cols = GetCxCloums();
            // Columns are renamed by position, so the select list and GetCxCloums must keep the
            // same order and count.
            for (int i = 0; i < cols.Count; i++)
            {
                dt.Columns[i].ColumnName = cols[i];
            }
            listviewitemPage.dataTable = dt;
            listviewitemPage.listviewitemPageUpdate = listviewitemPageUpdate;
            listviewitemPage.LoadData(1);
            return listviewitemPage;
        }

        private readonly WarehouseBase<MAlarmLog> warehouseBase = new WarehouseBase<MAlarmLog>("lt_AlarmLog");
    }
}

/*
 * Loads one page of inbound records from V_InboundrecordView into a paging ListView helper. It
 * sets the total row count, renames the columns to the display headers from GetCxCloums, and
 * triggers the helper's first load.
 */
using System.Collections.Generic;
using cyriZa.Common;
using cyriZa.Controls;
using cyriZa.DAL;
using cyriZa.Model;
using System.Data;

namespace cyriZa.DLL
{
    public class DLLInboundrecord
    {
        private readonly WarehouseBase<MAlarmLog> warehouseBase = new WarehouseBase<MAlarmLog>("lt_AlarmLog");

        /// <summary>
        /// Headers are applied by position, so their order must follow the view's columns; the
        /// eleven entries rename the first eleven columns.
        /// </summary>
        public List<string> GetCxCloums()
        {
            List<string> liStrings = new List<string>() { "序号", "EPC", "资产编号", "资产名称", "规格型号", "购置日期",
                "资产用途", "所在货区", "所在仓库", "读写器序列号", "归还时间" };
            return liStrings;
        }

        #region 产生底部数据明细
        public ListviewitemPage GetInfo(string where, ListviewitemPage listviewitemPage, ListviewitemPageUpdate listviewitemPageUpdate)
        {
            // The count uses the same filter, so nMax holds all matching rows rather than one
            // page.
            listviewitemPage.nMax = System.Convert.ToInt32(warehouseBase.GetScalar(string.Format(@"select count(*) from V_InboundrecordView where 1=1 {0}",where)));

            string strSql = @"select *  from V_InboundrecordView where 1=1";

            if (where != "")
                strSql += where;

            // nCurrent is the row offset and pageSize the row count in the limit offset,count
            // clause, with the newest LDateTime first.
            strSql = strSql + string.Format(" order by LDateTime desc limit {0},{1}", listviewitemPage.nCurrent, listviewitemPage.pageSize);
            DataTable dt = warehouseBase.GetDataTable(strSql);

            List<string> list = GetCxCloums();
            for (int i = 0; i < list.Count; i++)
            {
                dt.Columns[i].ColumnName = list[i];
            }

            listviewitemPage.dataTable = dt;
            listviewitemPage.listviewitemPageUpdate = listviewitemPageUpdate;
            listviewitemPage.LoadData(1);
            return listviewitemPage;
        }
        #endregion
    }
}

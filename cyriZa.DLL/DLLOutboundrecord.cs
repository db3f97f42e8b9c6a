/*
 * Lists outbound (issue) records page by page and lets the recipient be changed for several
 * records at once. GetInfo counts and reads V_OutboundrecordView with a caller-supplied filter. It
 * relabels the columns by position with the twelve headers from GetCxCloums and hands the table to
 * the ListviewitemPage. GetUpdate rewrites LUsers for a comma-separated list of record ids. The
 * field is typed over the alarm-log table, but here it only runs raw SQL.
 */
using cyriZa.Common;
using cyriZa.Controls;
using cyriZa.DAL;
using cyriZa.Model;
using System;
using System.Collections.Generic;
using System.Data;

namespace cyriZa.DLL
{
    public class DLLOutboundrecord
    {
        private readonly WarehouseBase<MAlarmLog> warehouseBase = new WarehouseBase<MAlarmLog>("lt_AlarmLog");

        /// <summary>
        /// 获取查询列名
        /// </summary>
        /// <returns></returns>
        public List<string> GetCxCloums()
        {
            // The first header, 选择, lines up with the view's first column. GetInfo renames columns
            // by index, so the order must follow the view.
            List<string> Cloums = new List<string>() {"选择", "EPC", "领用人", "资产编号", "资产名称", "规格型号", "购置日期",
            "资产用途","所在货区", "所在仓库", "读写器序列号", "领用时间" };
            return Cloums;
        }
     
        /// <summary>
        /// 根据条件获取数据
        /// </summary>
        /// <param name="where"></param>
        /// <param name="listviewitemPage"></param>
        /// <param name="listviewitemPageUpdate"></param>
        /// <returns></returns>
        public ListviewitemPage GetInfo(string where, ListviewitemPage listviewitemPage, ListviewitemPageUpdate listviewitemPageUpdate)
        {
            // where is appended after "1=1", so it has to begin with a space and its own "and".
            listviewitemPage.nMax = Convert.ToInt32(this.warehouseBase.GetScalar(string.Format("select count(*) from V_OutboundrecordView where 1=1 {0}", where)));
            string strsql = "select *  from V_OutboundrecordView where 1=1";
            if (where != "")
                strsql += where;
            // nCurrent is the LIMIT offset and pageSize the page length. Newest records come
            // first.
            strsql += string.Format(" order by LDateTime desc limit {0},{1}", listviewitemPage.nCurrent, listviewitemPage.pageSize);
            DataTable dt = this.warehouseBase.GetDataTable(strsql);
            List<string> Cloum = GetCxCloums();
            for (int j = 0; j < Cloum.Count; j++)
            {
                dt.Columns[j].ColumnName = Cloum[j];
            }
            listviewitemPage.dataTable = dt;
            listviewitemPage.listviewitemPageUpdate = listviewitemPageUpdate;
            listviewitemPage.LoadData(1);
            return listviewitemPage;
        }
        /// <summary>
        /// 保存修改领用人
        /// </summary>
        /// <param name="Uname"></param>
        /// <param name="Luid"></param>
        /// <returns></returns>
        public string GetUpdate(string Uname,string Luid)
        {
            // Luid may hold several ids such as "3,8,12". Ids strips everything but digits and
            // commas before they go into IN (...).
            string strsql = string.Format(@"update lt_outboundrecord set LUsers = '{0}' where Luid in({1})",SqlText.Quote(Uname),SqlText.Ids(Luid));
            // Success is judged only by the affected row count. Ids that match no record give the
            // failure message.
            if (this.warehouseBase.UpdateSql(strsql) > 0)
            {
                return "保存成功！";
            }
            else
            {
                return "保存失败！";
            }
            
        }
    }
}

/*
 * Writes alarm entries and pages through them for a list view. SetAlarmLog inserts a row stamped
 * with the database server's NOW() and the current user. GetInfo counts the matching rows, fetches
 * one page ordered newest first, renames its columns with the headers from GetCxCloums and hands
 * the table to the supplied ListviewitemPage.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using cyriZa.Common;
using cyriZa.Controls;
using cyriZa.DAL;
using cyriZa.Model;

namespace cyriZa.DLL
{
    public class DLLAlarmLog
    {
        private readonly WarehouseBase<MAlarmLog> warehouseBase = new WarehouseBase<MAlarmLog>("lt_AlarmLog");

        /// <summary>
        /// 报警记录
        /// </summary>
        /// <param name="LReason"></param>
        public void SetAlarmLog(string LReason)
        {
            // The user name and reason are escaped and quoted. The time comes from the database
            // server, not from this machine.
            string sql = string.Format("insert into lt_AlarmLog(LDateTime,Lname,LReason) values (NOW(),'{0}','{1}')", AppCommon.EscapeSql(AppConfig.UserName), AppCommon.EscapeSql(LReason));
            warehouseBase.UpdateSql(sql);
        }

        /// <summary>
        /// 获取列名
        /// </summary>
        /// <returns></returns>
        public List<string> GetCxCloums()
        {
            // This order must match the three columns selected in GetInfo, because the headers are
            // applied by position.
            List<string> mStrings = new List<string>();
            mStrings.Add("序号");
            mStrings.Add("日期");
            mStrings.Add("报警内容");
            return mStrings;
        }
        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="where"></param>
        /// <param name="listviewitemPage"></param>
        /// <param name="listviewitemPageUpdate"></param>
        /// <returns></returns>
        public ListviewitemPage GetInfo(string where, ListviewitemPage listviewitemPage, ListviewitemPageUpdate listviewitemPageUpdate)
        {
            // The total is counted with the same filter as the page query, so nMax agrees with the
            // rows being paged.
            listviewitemPage.nMax = Convert.ToInt32(warehouseBase.GetScalar(string.Format("select count(Luid) from lt_AlarmLog where 1=1 {0}", where)));
            string sql = @"select Luid,LDateTime,LReason  from lt_AlarmLog where 1=1";
            // The filter is appended straight after "1=1", so it must start with a space and a
            // connector, such as " and LReason like ...".
            if (where != "")
                sql += where;
            // nCurrent is a row offset, not a page number. For example, nCurrent 20 with pageSize
            // 10 gives limit 20,10, which is rows 21 to 30.
            sql += string.Format(" order by LDateTime desc limit {0},{1}", listviewitemPage.nCurrent, listviewitemPage.pageSize);
            DataTable datatable = warehouseBase.GetDataTable(sql);
            List<string> mStrings = GetCxCloums();
            for (int i = 0; i < mStrings.Count; i++)
            {
                // Column i gets header i. This only works while the SELECT returns exactly as many
                // columns as there are headers.
                datatable.Columns[i].ColumnName = mStrings[i];
            }
            listviewitemPage.dataTable = datatable;
            listviewitemPage.listviewitemPageUpdate = listviewitemPageUpdate;
            listviewitemPage.LoadData(1);
            return listviewitemPage;
        }
    }
}

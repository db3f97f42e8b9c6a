/*
 * Gathers dashboard figures: inbound and outbound record counts for the configured current date,
 * asset amount and count totals from v_wmsdata, and stock status counts. It also lists assets
 * whose days value is within a threshold stored in lt_NumberDays. GetDay and UpdateDay read and
 * write that threshold, and GetWmsData_Count applies it.
 */
using cyriZa.Common;
using cyriZa.DAL;
using cyriZa.Model;
using System;
using System.Data;

namespace cyriZa.DLL
{
    public class DLLInitial
    {
        private readonly WarehouseBase<MWmsdata> warehouseBase = new WarehouseBase<MWmsdata>("lt_wmsdata");

        public string[] GetSum()
        {
            //入库、出库、盘点、资产总金额、资产总数量
            DateTime Cdate = Convert.ToDateTime(AppConfig.Current_date);
            string Str = "";
            // Slots: 0 is today's inbound count, 1 today's outbound count, 2 is fixed at "0", 3
            // the total amount and 4 the asset count.
            string[] sums = new string[5];

            // LDatetime is compared as text, so like 'yyyy-MM-dd%' matches every record on that
            // day.
            Str = string.Format(@"select COUNT(Luid) as Qty from v_inboundrecordview where LDatetime like '{0}%'", Cdate.ToString("yyyy-MM-dd"));
            sums[0] = warehouseBase.GetScalar(Str).ToString();

            Str = string.Format(@"select COUNT(Luid) as Qty from v_outboundrecordview where LDatetime like '{0}%'", Cdate.ToString("yyyy-MM-dd"));
            sums[1] = warehouseBase.GetScalar(Str).ToString();

            sums[2] = "0";

            Str = string.Format(@"select SUM(LAmount) as Amount from v_wmsdata ");
            sums[3] = warehouseBase.GetScalar(Str).ToString();

            Str = string.Format(@"select COUNT(Luid) as Qty from v_wmsdata");
            sums[4] = warehouseBase.GetScalar(Str).ToString();

            return sums;
        }

        public void GetWmsData_Count(ref DataTable SYDep_dt, ref DataTable wy_dt, ref DataTable CG_dt, ref DataTable DQ_dt)
        {
            DateTime Cdate = Convert.ToDateTime(AppConfig.Current_date);
            //使用部门
            string Str = string.Format(@"select COUNT(LAuid) as qty from v_stock_view where LStatus = 1");
            SYDep_dt = warehouseBase.GetDataTable(Str);
            //未盘点
            Str = string.Format(@"select COUNT(LAuid) as qty from v_stock_view where LStatus = 0", Cdate.ToString("yyyy"));
            wy_dt = warehouseBase.GetDataTable(Str);
            //采购总额
            Str = string.Format(@"select SUM(LAmount) as LAmount from v_wmsdata");
            CG_dt = warehouseBase.GetDataTable(Str);
            //到期
            int days = GetDay();
            // Returns assets with LStatus 1 whose days column is at most the stored threshold,
            // filling the expiry table.
            Str = string.Format(@"SELECT Lno,Lname,Ltype,LGdate,LMonths,DQDate,days from v_wmsdata where LStatus=1 and days <= {0}", days);
            DQ_dt = warehouseBase.GetDataTable(Str);
        }

        public void UpdateDay(int day)
        {
            // No where clause, so every row of lt_NumberDays gets the new value.
            string Str = string.Format(@"update lt_NumberDays set days = {0} ", day);
            warehouseBase.UpdateSql(Str);
        }

        public int GetDay()
        {
            string Str = string.Format(@"select * from lt_NumberDays");
            return Convert.ToInt32(warehouseBase.GetScalar(Str));
        }

    }
}

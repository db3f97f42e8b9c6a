/*
 * Creates stocktaking documents and reads them back for display. On first save, Save stores the
 * header under a newly issued number and Luid. It then copies the matching rows of v_stock_view
 * into lt_inventory_sub, so each stocktake starts with a snapshot of the stock it has to count.
 * GetInfo fills a paged ListviewitemPage from V_pcInventoryView and gives its columns display
 * headers. GetUpdateInfos and GetUpdateInfo_Sub reload one header and its lines for editing.
 * GetDelte removes a header together with its lines.
 */
using cyriZa.Common;
using cyriZa.Controls;
using cyriZa.DAL;
using cyriZa.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace cyriZa.DLL
{
    public class DLLInventory
    {
        /// <summary>
        /// Typed over lt_Inventory and used for the header insert and update, and also as the
        /// runner for the raw SQL statements in this class.
        /// </summary>
        private readonly WarehouseBase<MInventory> warehouseBase = new WarehouseBase<MInventory>("lt_Inventory");
        private readonly WarehouseBase<MInventorySub> warehouseBase_sub = new WarehouseBase<MInventorySub>("lt_Inventory_sub");
        /// <summary>
        /// 获取单据编号
        /// </summary>
        /// <returns>返回单据编号</returns>
        public string[] GetLno()
        {
            // AppCommon.GetLNoNumber returns comma-separated text. Save parses element 0 as the
            // new record's Luid and uses element 1 as the document number, so the result needs at
            // least two elements.
            return AppCommon.GetLNoNumber("lt_Inventory","PD").Split(',');
        }
        /// <summary>
        /// 获取查询列名
        /// </summary>
        /// <returns></returns>
        public List<string> GetCxCloums()
        {
            List<string> Cloums = new List<string>();
            Cloums.Add("序号");
            Cloums.Add("盘点单号");
            Cloums.Add("盘点类型");
            Cloums.Add("盘点日期");
            Cloums.Add("盘点部门");
            Cloums.Add("备注");
            Cloums.Add("制单人");
            Cloums.Add("制单时间");
            Cloums.Add("盘点人");
            Cloums.Add("盘点时间");

            return Cloums;
        }
        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="mInventory"></param>
        /// <param name="msg"></param>
        /// <param name="Lno"></param>
        /// <param name="NewLuid"></param>
        public void Save(MInventory mInventory, out string msg, out string Lno, out int NewLuid)
        {
            msg = "";
            Lno = "";
            NewLuid = 0;
            try
            {
                // A Luid of 0 marks an unsaved document. Only this branch issues a number and
                // builds the detail lines. An update never regenerates them.
                if (mInventory.Luid == 0)
                {
                    string[] Numbers = GetLno();
                    Lno = Numbers[1];
                    // int.Parse throws if element 0 is not numeric. The catch below then turns
                    // that into msg, and nothing is inserted.
                    NewLuid = int.Parse(Numbers[0]);
                    mInventory.Lno = Lno;
                    this.warehouseBase.GetInsert(mInventory);
                    msg = "新增成功！";
                    string SqlsSub = "";
                    // LDepId 0 means every department: all stock rows whose LStatus is not 4 are
                    // copied. Otherwise the rows are also filtered on LSYDepUid. For example,
                    // LDepId 7 copies only the rows with LSYDepUid = 7.
                    if (mInventory.LDepId == 0)
                    {
                        SqlsSub = string.Format(@"insert into lt_inventory_sub(LSuid,LAuid,Lepc) 
                                                 select {0},LAuid,Lepc from v_stock_view where LStatus <> 4 ", NewLuid);
                    }
                    else
                    {
                        SqlsSub = string.Format(@"insert into lt_inventory_sub(LSuid,LAuid,Lepc) 
                                                 select {0},LAuid,Lepc from v_stock_view where LStatus <> 4  and LSYDepUid = {1}", NewLuid, mInventory.LDepId);
                    }
                    // This runs as its own statement after GetInsert. If it throws, the header row
                    // already exists and msg is replaced by the exception text instead of the
                    // success message.
                    warehouseBase.UpdateSql(SqlsSub);
                }
                else
                {
                    this.warehouseBase.GetUpdate(mInventory,false);
                    msg = "修改成功！";
                }

            }
            catch (Exception ex)
            {
                // Errors are reported only through msg. The out values keep whatever was assigned
                // before the failure.
                msg = ex.Message;
            }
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
            // The count applies the same where text, so nMax matches the filtered rows. Callers
            // pass where as an extra clause that starts with a space, such as " and ...", because
            // it is appended straight after "1=1".
            listviewitemPage.nMax = Convert.ToInt32(this.warehouseBase.GetScalar(string.Format("select count(Luid) from V_pcInventoryView where 1=1 {0}", where)));
            string strsql = "select * from V_pcInventoryView where 1=1";
            if (where != "")
                strsql = strsql + where;
            // nCurrent is used as the LIMIT offset and pageSize as the row count. Rows are ordered
            // newest first by LdateTime.
            strsql += string.Format(" order by LdateTime desc limit {0},{1}", listviewitemPage.nCurrent, listviewitemPage.pageSize);
            DataTable dt = this.warehouseBase.GetDataTable(strsql);
            List<string> Cloum = GetCxCloums();
            // Headers are assigned by position. The view's first ten columns must come in the
            // order of GetCxCloums. If there are fewer columns, dt.Columns[j] throws.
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
        /// 获取修改值
        /// </summary>
        /// <param name="Luid">唯一值</param>
        /// <returns></returns>
        public MInventory GetUpdateInfos(int Luid)
        {
            string strsql = "select * from lt_inventory where Luid = " + Luid.ToString();
            return this.warehouseBase.GetEntity(strsql);
        }
        /// <summary>
        /// 根据主表ID获得子表信息
        /// </summary>
        /// <param name="Luid">主表ID</param>
        /// <returns>返回列表</returns>
        public List<MInventoryQuerySub> GetUpdateInfo_Sub(int Luid)
        {
            WarehouseBase<MInventoryQuerySub> warehouseBase = new WarehouseBase<MInventoryQuerySub>("V_InventorySubView");
            string strsql = "select * from V_InventorySubView where LSuid = " + Luid.ToString();
            return warehouseBase.FindList(strsql);
        }
        /// <summary>
        /// 根据资产ID获取库存标签明细
        /// </summary>
        /// <param name="LAuid">资产ID</param>
        /// <returns>返回列表</returns>
        public List<MStockViewCK> GetStockViewCK(int LAuid)
        {
            WarehouseBase<MStockViewCK> warehouseBase = new WarehouseBase<MStockViewCK>("v_stock_view");
            string strsql = "select * from v_stock_view where LAuid = " + LAuid.ToString();
            return warehouseBase.FindList(strsql);
        }
        /// <summary>
        /// 根据单据Luid删除
        /// </summary>
        /// <param name="Luid">Luid</param>
        /// <returns>返回提示信息</returns>
        public string GetDelte(string Luid)
        {
            string msg = "";
            string strsql = string.Format(@"delete from lt_inventory where  Luid = {0}", SqlText.Ids(Luid));
            // Lines are deleted only when the header delete removed a row. SqlText.Ids keeps only
            // digits and commas in the id text.
            if (this.warehouseBase.UpdateSql(strsql) > 0)
            {
                strsql = "delete from lt_inventory_sub where LSuid = " + SqlText.Ids(Luid);
                warehouseBase.UpdateSql(strsql);
            }
            // msg is never changed, so the method returns an empty string in every case.
            return msg;
        }
    }
}

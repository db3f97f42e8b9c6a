/*
 * Reads and edits warehouse rows in lt_Warehouse. The listing methods build their own
 * WarehouseBase typed to MCargoareaWarehouse so that joined cargo-area columns can be mapped.
 * Saving and deleting go through the shared MWarehouse instance held in the field.
 */
using cyriZa.DAL;
using cyriZa.Model;
using System;
using System.Collections.Generic;
using System.Linq;


namespace cyriZa.DLL
{
    public class DLLWarehouse
    {
        public List<MCargoareaWarehouse> GetInfo()
        {
            WarehouseBase<MCargoareaWarehouse> warehouseBase = new WarehouseBase<MCargoareaWarehouse>("lt_Warehouse");
            // The left join keeps warehouses that have no matching cargo area; their LCname comes
            // back null.
            string strSql = @"select u1.Luid,u1.Lname,u1.Lprincipal,u1.Lmj,u1.LHJCount,u1.LEmployee,u1.LAssets,u1.LCuid,u2.Lname as LCname,u1.Lremark,u1.LEnabled
                            from lt_Warehouse u1
                            LEFT JOIN lt_cargoarea u2 on u1.LCuid = u2.Luid";
            return warehouseBase.FindList(strSql);
        }

        /// <summary>
        /// Luid 0 marks a new record to insert, and any other value updates the existing record.
        /// Returns true only if at least one row was affected; exceptions are logged under "仓库管理"
        /// and yield false.
        /// </summary>
        public bool GetSave(MWarehouse mWarehouse)
        {
            bool rs = false;
            try
            {
                int count = 0;
                if (mWarehouse.Luid != 0)
                {
                    count = warehouseBase.GetUpdate(mWarehouse, false);
                }
                else
                {
                    count = warehouseBase.GetInsert(mWarehouse);
                }
                if (count > 0) rs = true;
            }
            catch (Exception ex)
            {
                AppCommon.SetLog(ex.Message, "仓库管理");
            }
            return rs;
        }

        public int GetDelte(int Luid)
        {
            string strSql = $"delete from lt_Warehouse where Luid = {Luid}";
            return warehouseBase.GetDelete(strSql);
        }

        public List<MCargoareaWarehouse> GetInfos()
        {
            WarehouseBase<MCargoareaWarehouse> warehouseBase = new WarehouseBase<MCargoareaWarehouse>("lt_Warehouse");
            string strSql = @"select Luid,Lname from lt_Warehouse where LEnabled = 1";
            return warehouseBase.FindList(strSql);
        }

        public List<MCargoareaWarehouse> GetInfos(int LcaID)
        {
            WarehouseBase<MCargoareaWarehouse> warehouseBase = new WarehouseBase<MCargoareaWarehouse>("lt_Warehouse");
            // The filter on u2 makes the left join act like an inner join, so only enabled
            // warehouses in the enabled cargo area LcaID are returned.
            string strSql = @"select u1.Luid,u1.Lname 
                            from lt_Warehouse u1
                            left join lt_cargoarea u2 on u1.LCuid = u2.Luid
                            where (u2.LEnabled = 1 and u1.LEnabled = 1) and u2.Luid = " + LcaID.ToString();
            return warehouseBase.FindList(strSql);
        }

        readonly WarehouseBase<MWarehouse> warehouseBase = new WarehouseBase<MWarehouse>("lt_Warehouse");
    }
}

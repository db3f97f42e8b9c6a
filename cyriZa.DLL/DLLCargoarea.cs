/*
 * Reads, saves and deletes cargo area rows in lt_Cargoarea through a WarehouseBase bound to that
 * table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using cyriZa.Common;
using cyriZa.DAL;
using cyriZa.Model;

namespace cyriZa.DLL
{
    public class DLLCargoarea
    {
        private readonly WarehouseBase<MCargoarea> warehouseBase = new WarehouseBase<MCargoarea>("lt_Cargoarea");
        /// <summary>
        /// 获取信息
        /// </summary>
        /// <param name="blg"></param>
        /// <returns></returns>
        public List<MCargoarea> GetInfo(bool blg)
        {
            // When blg is true only enabled areas are returned; when it is false, all areas are
            // returned.
            string sql = "select * from lt_Cargoarea";
            if (blg)
                sql = "select * from lt_Cargoarea where LEnabled = true";
            return warehouseBase.FindList(sql);
        }
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="mCargoarea"></param>
        public bool GetSave(MCargoarea mCargoarea)
        {
            bool msg = false;
            try
            {
                int i = 0;
                // A nonzero Luid means update and zero means insert. The result is true only when
                // a row was affected.
                if (mCargoarea.Luid != 0)
                {
                    i = warehouseBase.GetUpdate(mCargoarea, false);
                }
                else
                {
                    i = warehouseBase.GetInsert(mCargoarea);
                }
                if (i > 0)
                    msg = true;
            }
            catch (Exception e)
            {
                // Failures are written to the daily log file under this screen's name, and the
                // method reports false.
                AppCommon.SetLog(e.Message, "货区管理");
            }
            return msg;
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="Luids"></param>
        /// <returns></returns>
        public int GetDelte(int Luids)
        {
            // Returns the count from GetDelete unchanged.
            string sql = string.Format("delete from lt_Cargoarea where Luid = {0}", Luids);
            return warehouseBase.GetDelete(sql);
        }

    }
}

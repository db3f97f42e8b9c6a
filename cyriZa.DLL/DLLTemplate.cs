/*
 * Loads print templates from lt_template and saves changes to existing ones; nothing here inserts
 * a template.
 */
using System;
using System.Collections.Generic;
using cyriZa.Model;
using cyriZa.DAL;

namespace cyriZa.DLL
{
    public class DLLTemplate
    {
        private readonly WarehouseBase<MTemplate> warehouseBase=new WarehouseBase<MTemplate>("lt_template");
        public void Save(MTemplate mTemplate, out string msg)
        {
            msg = "";
            try
            {
                // msg stays empty when GetUpdate returns zero or less, so the caller gets neither
                // a success message nor an error.
                if (warehouseBase.GetUpdate(mTemplate, false) > 0)
                {
                    msg = "修改成功！";
                }
            }
            catch (Exception e) { msg = e.Message; }
        }
        /// <summary>
        /// 获取最后一个模板
        /// </summary>
        /// <returns></returns>
        private MTemplate GetLastTemplate()
        {
            // The row with the highest Luid counts as the latest template.
            return warehouseBase.GetEntity("select * from lt_template order by Luid DESC limit 1");
        }
        /// <summary>
        /// 获取打印模板
        /// </summary>
        /// <returns></returns>
        public List<MTemplate> GetTemplates()
        {
            return warehouseBase.FindList("select * from lt_template");
        }
    }
}

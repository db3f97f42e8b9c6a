/*
 * Manages storage positions (货位) and the warehouses they belong to. GetSave inserts or updates one
 * position depending on whether it has a Luid. GetInfo reads a page of positions joined to their
 * warehouse name and copies each model's properties, by position, into an eight-column DataTable
 * for the ListviewitemPage. The two GetWarehouseHW overloads list positions, either for one
 * warehouse or for all, optionally only enabled ones. GetDelte removes positions by a
 * comma-separated id list.
 */
using cyriZa.Common;
using cyriZa.Controls;
using cyriZa.DAL;
using cyriZa.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace cyriZa.DLL
{
    /// <summary>
    /// 货位设置
    /// </summary>
    public class DLLPositions
    {
        /// <summary>
        /// Typed over lt_Positions. It serves the single-record reads, lists, saves and deletes.
        /// </summary>
        private readonly WarehouseBase<MPositions> warehouseBase = new WarehouseBase<MPositions>("lt_Positions");
        /// <summary>
        /// 根据条件保存数据
        /// </summary>
        /// <param name="mPositions">实体类</param>
        /// <param name="msg">提示</param>
        /// <returns>返回影响行数</returns>
        public int GetSave(MPositions mPositions, out string msg)
        {
            int count = 0;
            try
            {
                // A non-zero Luid means an existing position is updated. Zero inserts a new one.
                if (mPositions.Luid != 0)
                {
                    count = warehouseBase.GetUpdate(mPositions, false);
                    msg = "修改成功！";
                }
                else { count = warehouseBase.GetInsert(mPositions); msg = "新增成功！"; }

            }
            catch (Exception ex)
            {
                msg = ex.Message;

            }
            // The count comes from GetUpdate or GetInsert. It stays 0 when an exception was
            // caught, and msg then holds the exception text.
            return count;
        }
        /// <summary>
        /// 根据条件获取数据
        /// </summary>
        /// <param name="where">条件</param>
        /// <param name="listviewitemPage">listviewitem数据对象</param>
        /// <param name="listviewitemPageUpdate">更新控件对象</param>
        /// <returns>返回listviewitem数据对象</returns>
        public ListviewitemPage GetInfo(string where, ListviewitemPage listviewitemPage, ListviewitemPageUpdate listviewitemPageUpdate)
        {
            // A separate helper typed as MPositionsWarehouse, so rows from the join, including the
            // warehouse name, can be read back into that model.
            WarehouseBase<MPositionsWarehouse> warehouseBase = new WarehouseBase<MPositionsWarehouse>("lt_Positions");
            // The count uses the same join and filter as the data query, so nMax matches the rows
            // that can be paged.
            string strsqlcount = string.Format(@"select count(u1.Luid)
                            from lt_Positions u1
                            LEFT JOIN lt_Warehouse u2 on u1.LWuid = u2.Luid  
                            where 1=1 {0}", where);
            listviewitemPage.nMax = Convert.ToInt32(warehouseBase.GetScalar(strsqlcount));
            string strsql = @"select u1.Luid,u1.Lname,u1.Lno,u1.Lprincipal,u1.LrnCount,u1.LWuid,u2.Lname as LWname,u1.Lremark,u1.LEnabled
                            from lt_Positions u1
                            LEFT JOIN lt_Warehouse u2 on u1.LWuid = u2.Luid  
                            where 1=1 ";
            if (where != "")
                strsql += where;

            // No ORDER BY is given, so the page order is whatever the database returns. nCurrent
            // is the offset.
            strsql += string.Format(" limit {0},{1}", listviewitemPage.nCurrent, listviewitemPage.pageSize);
            List<MPositionsWarehouse> mPositionss = warehouseBase.FindList(strsql);
            DataTable dt = new DataTable();
            dt.Columns.Add("序号");
            dt.Columns.Add("货位名称");
            dt.Columns.Add("货位编号");
            dt.Columns.Add("负责人");
            dt.Columns.Add("容纳数量");
            dt.Columns.Add("所属仓库");
            dt.Columns.Add("备注");
            dt.Columns.Add("是否启用");
            // Values are copied in property order into the eight columns. MPositionsWarehouse must
            // expose its properties in the same order as the headers, and no more of them, or
            // Rows.Add throws.
            for (int i = 0; i < mPositionss.Count; i++)
            {
                PropertyInfo[] p = mPositionss[i].GetType().GetProperties();
                object[] co = new object[p.Length];
                for (int j = 0; j < p.Length; j++)
                {
                    // Boolean properties are shown as text. For example, LEnabled true becomes 是
                    // and false becomes 否.
                    if (p[j].PropertyType.Name == "Boolean")
                    {
                        bool blg = Convert.ToBoolean(p[j].GetValue(mPositionss[i], null));
                        co[j] = blg ? "是" : "否";
                    }
                    else
                    {
                        co[j] = p[j].GetValue(mPositionss[i], null);
                    }
                }
                dt.Rows.Add(co);
            }
            listviewitemPage.dataTable = dt;
            listviewitemPage.listviewitemPageUpdate = listviewitemPageUpdate;
            listviewitemPage.LoadData(1);
            return listviewitemPage;
        }
        /// <summary>
        /// 根据Luid获取货位
        /// </summary>
        /// <param name="Luid"></param>
        /// <returns></returns>
        public MPositions GetInfo(int Luid)
        {
            string strsql = "select * from lt_Positions where Luid = " + Luid.ToString();
            return this.warehouseBase.GetEntity(strsql);
        }
        /// <summary>
        /// 获取仓位
        /// </summary>
        /// <param name="Luid"></param>
        /// <param name="blg"></param>
        /// <returns></returns>
        public List<MPositions> GetWarehouseHW(int Luid,bool blg)
        {
            // Filtering on u2.Luid keeps only positions whose warehouse matches that id.
            string strsql = @"select u1.* from  lt_positions  u1
                           LEFT JOIN lt_warehouse u2 on u1.LWuid = u2.Luid
                           where u2.Luid = " + Luid.ToString();
            // With blg true, only positions with LEnabled = 1 are returned.
            if (blg)
                strsql = @"select u1.* from  lt_positions  u1
                           LEFT JOIN lt_warehouse u2 on u1.LWuid = u2.Luid
                           where u1.LEnabled = 1 and u2.Luid = " + Luid.ToString();
            return this.warehouseBase.FindList(strsql);
        }
        /// <summary>
        /// 获取仓位
        /// </summary>
        /// <param name="blg">是否启用</param>
        /// <returns></returns>
        public List<MPositions> GetWarehouseHW(bool blg)
        {
            string strsql = @"select u1.* from  lt_positions  u1
                           LEFT JOIN lt_warehouse u2 on u1.LWuid = u2.Luid";
            // With blg false, every position is listed. With true, only enabled positions are
            // listed.
            if (blg)
                strsql = @"select u1.* from  lt_positions  u1
                           LEFT JOIN lt_warehouse u2 on u1.LWuid = u2.Luid where u1.LEnabled = 1";
            return this.warehouseBase.FindList(strsql);
        }
        /// <summary>
        /// 删除货位
        /// </summary>
        /// <param name="Luids">ID集合</param>
        /// <returns></returns>
        public int GetDelte(string Luids)
        {
            // The id text is reduced to digits and commas. The count returned by GetDelete is
            // passed back to the caller.
            string strsql = string.Format(@"delete from lt_Positions where Luid in ({0})", SqlText.Ids(Luids));
            return this.warehouseBase.GetDelete(strsql);
        }
    }
}

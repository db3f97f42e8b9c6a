/*
 * Reads and writes supplier rows of lt_Suppliers through one WarehouseBase. GetSave updates an
 * existing supplier or, when Luid is 0, takes a new id and supplier number from GetNo before
 * inserting. The paged list fills a DataTable with display headers, and the contact and address of
 * one supplier are loaded separately by id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using cyriZa.Common;
using cyriZa.Model;
using cyriZa.DAL;
using cyriZa.Controls;

namespace cyriZa.DLL
{
    public class DLLSuppliers
    {
        private readonly WarehouseBase<MSuppliers> warehouseBase=new WarehouseBase<MSuppliers>("lt_Suppliers");
        /// <summary>
        /// 获取供应商单号
        /// </summary>
        /// <returns></returns>
        public string[] GetNo()
        {
            // Splits the comma-separated number with prefix SL: element [0] is handed back as the
            // new Luid and element [1] becomes Lno.
            return AppCommon.GetNumber("lt_Suppliers", "SL").Split(',');
        }

        /// <summary>
        /// Luid 0 means a new supplier. The returned value is the GetUpdate or GetInsert result,
        /// and msg reports success regardless of it; on an exception ir stays 0 and msg holds the
        /// error text.
        /// </summary>
        public int GetSave(ref MSuppliers mSuppliers, out string msg, out string Luid)
        {
            int ir = 0;
            Luid = mSuppliers.Luid.ToString();
            try
            {
               
                if (mSuppliers.Luid != 0)//修改
                {
                    ir = warehouseBase.GetUpdate(mSuppliers, false);
                    msg = "修改成功！";
                }
                else//新增
                {
                    string[] nos = this.GetNo();
                    // The out Luid is the id from GetNo, not one read back after the insert.
                    Luid = nos[0];
                    mSuppliers.Lno = nos[1];
                    ir = warehouseBase.GetInsert(mSuppliers);
                    msg = "新增成功！";
                }
            }
            catch (Exception ex)
            {
                msg = ex.Message;
            }
            return ir;
        }

        /// <summary>
        /// 查询指定信息
        /// </summary>
        /// <param name="where"></param>
        /// <param name="listviewitemPage"></param>
        /// <param name="listviewitemPageUpdate"></param>
        public ListviewitemPage GetInfo(string where, ListviewitemPage listviewitemPage, ListviewitemPageUpdate listviewitemPageUpdate)
        {
            // Counts with the same where fragment as the page query, so nMax matches the filtered
            // rows.
            listviewitemPage.nMax = Convert.ToInt32(warehouseBase.GetScalar(String.Format("select count(Luid) from lt_suppliers where 1=1 {0}", where)));
            // In the list, contact and address are replaced by the fixed text 双击查询 (double-click
            // to query); GetInfo(int) loads the full row.
            string sql = String.Format(@"select Luid,Lno,Lname,Lbuyer,Lsource,'双击查询'as LContact,'双击查询'as LAddress,LRemark,LNewUser,LNewDate  from lt_Suppliers where 1=1 ");
            if (where != "") sql += where;
            sql += String.Format(" order by LNewDate desc limit {0},{1}", listviewitemPage.nCurrent, listviewitemPage.pageSize);
            List<MSuppliers> mSupplierss = warehouseBase.FindList(sql);
            DataTable dt = new DataTable();
            dt.Columns.Add("序号");
            dt.Columns.Add("供应商编号");
            dt.Columns.Add("供应商名称");
            dt.Columns.Add("负责采购员");
            dt.Columns.Add("来源");
            dt.Columns.Add("联系人");
            dt.Columns.Add("联系地址");
            dt.Columns.Add("备注");
            dt.Columns.Add("新建人");
            dt.Columns.Add("新建时间");
            for (int j = 0; j < mSupplierss.Count; j++)
            {
                // Copies each MSuppliers property, in reflection order, into one row. The 10
                // columns take the values by position, so property count and order must fit them,
                // and more values than columns makes Rows.Add throw.
                object[] objectArray = new object[mSupplierss[j].GetType().GetProperties().Length];
                for (int i = 0; i < mSupplierss[j].GetType().GetProperties().Length; i++)
                {
                    objectArray[i] = mSupplierss[j].GetType().GetProperties()[i].GetValue(mSupplierss[j], null);
                }
                dt.Rows.Add(objectArray);
            }
            listviewitemPage.dataTable = dt;
            listviewitemPage.listviewitemPageUpdate = listviewitemPageUpdate;
            listviewitemPage.LoadData(1);

            return listviewitemPage;
        }

        /// <summary>
        /// 获取
        /// </summary>
        /// <param name="Luid"></param>
        /// <returns></returns>
        public MSuppliers GetInfo(int Luid)
        {
            string sql = "select * from lt_Suppliers where Luid = "+Luid;
            return warehouseBase.GetEntity(sql);
        }

        /// <summary>
        /// 删除指定信息
        /// </summary>
        /// <param name="Luids"></param>
        public int GetDelte(string Luids)
        {
            // Luids is a comma-separated id list placed inside in (...), e.g. 3,7 deletes
            // suppliers 3 and 7.
            string sql = String.Format("delete from lt_Suppliers where Luid in ({0})", Luids);
            return warehouseBase.GetDelete(sql);
        }

        /// <summary>
        /// 获取供应商名称等信息
        /// </summary>
        /// <returns></returns>
        public List<MSuppliers> GetInfos()
        {
            // Only Luid and Lname are loaded; the other properties keep their defaults.
            string sql = "select Luid,Lname from lt_Suppliers";
            return warehouseBase.FindList(sql);
        }
    }
}

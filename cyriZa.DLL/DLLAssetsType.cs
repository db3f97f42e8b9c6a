/*
 * Maintains a tree of asset types in lt_AssetsType, where Lluid holds the parent id and 0 marks a
 * top-level type. Getfs_AssetsType builds the root and the top level of a WinForms TreeView.
 * GetFillTV or Getdata then load the children of the selected node on demand, using each node's
 * key as the type id. GetMcFuid walks the whole subtree recursively and collects the ids in the
 * public Luids field, which lives as long as the instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using cyriZa.Common;
using cyriZa.DAL;
using cyriZa.Model;

namespace cyriZa.DLL
{
    public class DLLAssetsType
    {
        private readonly WarehouseBase<MAssetsType> warehouseBase = new WarehouseBase<MAssetsType>("lt_AssetsType");
        /// <summary>
        /// Accumulator for GetMcFuid. It is never reset, so a second call on the same instance
        /// appends to the first result.
        /// </summary>
        public string Luids = string.Empty;

        /// <summary>
        /// 生成资产列表
        /// </summary>
        /// <returns></returns>
        public TreeView Getfs_AssetsType(TreeView _tv)
        {
            try
            {
                string sql = "select Luid,Lname from lt_AssetsType where Lluid = 0";
                DataTable dataTable = warehouseBase.GetDataTable(sql);
                _tv.Nodes.Clear();
                // The root node is keyed "0" so its key matches the parent id of top-level types.
                TreeNode treeNode = new TreeNode() { Text = "资产分类列表", Name = "0" };

                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    // The node key is Luid and the node text is Lname.
                    treeNode.Nodes.Add(dataTable.Rows[i]["Luid"].ToString(), dataTable.Rows[i]["Lname"].ToString());
                }
                _tv.Nodes.Add(treeNode);
                _tv.ExpandAll();
            }
            catch (Exception e)
            {
                // Errors are rethrown as ApplicationException carrying only the message.
                throw new ApplicationException(e.Message);
            }
            return _tv;
        }

        /// <summary>
        /// 分类下面放置数据
        /// </summary>
        /// <param name="tv"></param>
        /// <param name="Lluid"></param>
        /// <returns></returns>
        public TreeView GetFillTV(TreeView tv, string Lluid)
        {
            string sql = "select Luid,Lname from lt_AssetsType where Lluid = " + ToId(Lluid);
            DataTable ds = warehouseBase.GetDataTable(sql);
            // A node must be selected. Its old children are dropped before reloading, so repeated
            // calls do not duplicate nodes.
            tv.SelectedNode.Nodes.Clear();
            for (int i = 0; i < ds.Rows.Count; i++)
            {
                tv.SelectedNode.Nodes.Add(ds.Rows[i][0].ToString(), ds.Rows[i][1].ToString());
            }
            return tv;
        }

        /// <summary>
        /// 根据LUid获取分类
        /// </summary>
        /// <param name="Lluid"></param>
        /// <returns></returns>
        public List<MAssetsType> GetMAssetsTypes(string Lluid)
        {
            string sql = "select * from lt_AssetsType where Lluid = " + ToId(Lluid);
            return warehouseBase.FindList(sql);
        }

        public DataTable GetAssetsType_info(string Luid)
        {
            string sql = "select * from lt_AssetsType where Luid = " + ToId(Luid);
            return warehouseBase.GetDataTable(sql);
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="mAssetsType"></param>
        /// <param name="msg"></param>
        public void GetSave(MAssetsType mAssetsType, out string msg)
        {
            try
            {
                msg = "";
                int i = 0;
                // A nonzero Luid means update and zero means insert. A count of 0 or less replaces
                // the success message.
                if (mAssetsType.Luid != 0)
                {
                    i = warehouseBase.GetUpdate(mAssetsType, false);
                    msg = "修改成功！";
                }
                else
                {
                    i = warehouseBase.GetInsert(mAssetsType);
                    msg = "新增成功！";
                }
                if (i <= 0)
                {
                    msg = "保存失败，请检测网络或数据库问题！";
                }
            }
            catch (Exception e)
            {
                msg = e.Message;
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="Luid"></param>
        /// <returns></returns>
        public int GetDelte(string Luid)
        {
            long id = ToId(Luid);
            // Removes the type and its direct children only; deeper descendants remain.
            string sql = "delete from lt_AssetsType where Luid = " + id + " or Lluid = " + id;
            return warehouseBase.UpdateSql(sql);
        }

        public TreeView Getdata(TreeView _tv, string Fluid)
        {
            // Unlike GetFillTV, this loads only types with LStatus 1 and expands the whole tree
            // afterwards.
            string sql = "select Luid,Lname from lt_AssetsType where LStatus=1 and Lluid = " + ToId(Fluid);
            //删除树中某个节点的所有子节点
            DataTable dataTable = warehouseBase.GetDataTable(sql);
            _tv.SelectedNode.Nodes.Clear();
            foreach (DataRow dataRow in dataTable.Rows)
            {
                _tv.SelectedNode.Nodes.Add(dataRow["Luid"].ToString(), dataRow["Lname"].ToString());
            }
            _tv.ExpandAll();
            return _tv;
        }

        /// <summary>
        /// 类别参照
        /// </summary>
        /// <param name="Luid"></param>
        /// <returns></returns>
        public string GetMcFuid(string Luid)
        {
            // Depth-first: each child id is added before its own children are visited. For
            // example, if type 1 has children 2 and 3 and type 2 has child 4, GetMcFuid("1") gives
            // "2,4,3,". The start id is not included and the string ends with a comma.
            DataTable ds = warehouseBase.GetDataTable("select Luid from lt_AssetsType where Lluid = " + ToId(Luid));
            if (ds.Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Rows)
                {
                    Luids = Luids + dr[0].ToString() + ",";
                    GetMcFuid(dr[0].ToString());
                }
            }
            return Luids;
        }

        /// <summary>
        /// long.Parse throws on non-numeric or out-of-range text, so only whole numbers reach the
        /// SQL.
        /// </summary>
        private static long ToId(string value)
        {
            return long.Parse(value);
        }
    }
}

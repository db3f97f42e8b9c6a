/*
 * Reads and edits departments in lt_Department, a tree where Lluid holds the parent id and 0 marks
 * the top level. Getfs_AssetsType builds a fresh tree of top-level departments under one root.
 * GetFillTV and Getdata replace the children of the currently selected node, so they need a node
 * to be selected. GetMcFuid walks all descendants recursively and collects their ids in the public
 * Luids field.
 */
using System.Collections.Generic;
using cyriZa.DAL;
using cyriZa.Model;
using System.Data;
using System;
using System.Windows.Forms;

namespace cyriZa.DLL
{
    public class DLLDepartment
    {
        private readonly WarehouseBase<MDepartment> warehouseBase = new WarehouseBase<MDepartment>("lt_Department");
        /// <summary>
        /// GetMcFuid only appends to this field and never clears it, so it keeps ids from earlier
        /// calls.
        /// </summary>
        public string Luids = string.Empty;

        public TreeView Getfs_AssetsType(TreeView _tv)
        {
            try
            {
                string str = "select Luid,Lname from lt_Department where Lluid = 0";
                DataTable dt = warehouseBase.GetDataTable(str);

                _tv.Nodes.Clear();
                // Under the root, child node keys are department ids and the node text is the
                // name.
                TreeNode tr = new TreeNode() { 
                    Text = "使用部门列表",
                    Name = "0"
                };
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    tr.Nodes.Add(dt.Rows[i]["Luid"].ToString(), dt.Rows[i]["Lname"].ToString());
                }
                _tv.Nodes.Add(tr);
                _tv.ExpandAll();
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as ApplicationException carrying only the original
                // message.
                throw new ApplicationException(ex.Message);
            }
            return _tv;
        }

        public TreeView GetFillTV(TreeView tv, string Lluid)
        {
            string str = "select Luid,Lname from lt_Department where Lluid = @0";
            DataTable dt = warehouseBase.GetDataTable(str, Lluid);
            // The selected node's children are cleared even when no rows come back, leaving a
            // department without children empty.
            tv.SelectedNode.Nodes.Clear();
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    tv.SelectedNode.Nodes.Add(dt.Rows[i][0].ToString(), dt.Rows[i][1].ToString());
                }
            }
            return tv;
        }

        public List<MDepartment> GetMDepartments(string Lluid)
        {
            string str = "select * from lt_Department where Lluid = @0";
            return warehouseBase.FindList(str, Lluid);
        }

        public List<MDepartment> GetInfo()
        {
            // Only departments with LStatus 1 are returned.
            string str = "select * from lt_Department where LStatus = 1";
            return warehouseBase.FindList(str);
        }

        public DataTable GetAssetsType_info(string Fuid)
        {
            string str = "select * from lt_Department where Luid = @0";
            return warehouseBase.GetDataTable(str, Fuid);
        }

        public void GetSave(MDepartment mDepartment, out string msg)
        {
            try
            {
                // msg is assigned up front so the out parameter is set on every path. A
                // non-positive row count replaces the success text with a failure message.
                msg = "";
                int RN = 0;
                if (mDepartment.Luid != 0)
                {
                    RN = warehouseBase.GetUpdate(mDepartment, false);
                    msg = "修改成功！";
                }
                else
                {
                    RN = warehouseBase.GetInsert(mDepartment);
                    msg = "新增成功！";
                }
                if (RN <= 0)
                {
                    msg = "保存失败，请检测网络或数据库问题！";
                }
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return;
            }
        }

        public int GetDelte(string Luid)
        {
            // The department and its direct children are removed; departments further down are not
            // matched by this condition.
            string ss = "delete from lt_Department where Luid = @0 or Lluid = @0";
            return warehouseBase.UpdateSql(ss, Luid);
        }

        public TreeView Getdata(TreeView _tv, string Fluid)
        {
            // Unlike GetFillTV, this lists only children with LStatus 1 and expands the whole tree
            // afterwards.
            string str = "select Luid,Lname from lt_Department where LStatus=1 and Lluid = @0";
            DataTable dt = warehouseBase.GetDataTable(str, Fluid);
            _tv.SelectedNode.Nodes.Clear();
            foreach (DataRow dr in dt.Rows)
            {
                _tv.SelectedNode.Nodes.Add(dr["Luid"].ToString(), dr["Lname"].ToString());
            }
            _tv.ExpandAll();
            return _tv;
        }

        /// <summary>
        /// Walks depth-first, appending each child id with a trailing comma and then its own
        /// children; the starting id is not added. For example, department 1 with children 2 and 3,
        /// and 4 under 2, yields "2,4,3,".
        /// </summary>
        public string GetMcFuid(string Luid)
        {
            DataTable dt = warehouseBase.GetDataTable("select Luid from lt_Department where Lluid = @0", Luid);
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    Luids = Luids + dr[0].ToString() + ",";
                    GetMcFuid(dr[0].ToString());
                }
            }
            return Luids;
        }
    }
}

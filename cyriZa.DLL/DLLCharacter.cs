/*
 * Maintains roles in lt_User_Character, their permission flags in lt_User_Character_Sub and the
 * permission items in lt_User_Character_Names, binding them to WinForms and DotNetBar controls.
 * GetSave inserts or updates a role, reads it back by name to learn its id, then replaces all its
 * permission rows in one batch. The read methods fill the grid, tree or combo box passed in and
 * return that same control.
 */
using DevComponents.DotNetBar.Controls;
using cyriZa.Common;
using cyriZa.DAL;
using cyriZa.Model;
using System.Collections.Generic;
using System.Windows.Forms;

namespace cyriZa.DLL
{
    public class DLLCharacter
    {
        private WarehouseBase<MCharacterName> warehouseBase = new WarehouseBase<MCharacterName>("lt_User_Character_Names");
        public DataGridViewX GetNames(DataGridViewX dataGridViewX1)
        {
            WarehouseBase<MCharacterNames> wms = new WarehouseBase<MCharacterNames>("lt_User_Character_Names");
            List<MCharacterNames> mCharacterNames = wms.FindList("select Luid,Lnames from lt_User_Character_Names");
            // Turning off column generation makes the grid's predefined columns decide what is
            // shown from each bound item.
            dataGridViewX1.AutoGenerateColumns = false;
            dataGridViewX1.DataSource = mCharacterNames;
            return dataGridViewX1;
        }

        //保存角色
        public int GetSave(string name, string des, bool status, int uid, List<MRoses> roses)
        {
            WarehouseBase<MCharacters> wms = new WarehouseBase<MCharacters>("lt_User_Character");
            int value = 0;
            MCharacters mCharacters = new MCharacters()
            {
                Lname = name,
                LDescription = des,
                LEnabled = status,
                Luid = uid
            };
            // uid 0 means a new role; any other value updates the row with that id.
            if (mCharacters.Luid != 0)
            {
                value = wms.GetUpdate(mCharacters, false);
            }
            else
            {
                value = wms.GetInsert(mCharacters);
            }
            if (value > 0)
            {
                // The role is read back by name because an insert does not return its id; the id
                // of that row keys the permission rows.
                string Cstr = @"select * from lt_User_Character where Lname = @0";
                MCharacters mCharac = wms.GetEntity(Cstr, name);
                List<string> lstr = new List<string>()
                {
                    "delete from lt_User_Character_Sub where Lcuid = " + mCharac.Luid
                };
                for (int i = 0; i < roses.Count; i++)
                {
                    // Each permission row is written as literal values in table column order: role
                    // id, item id quoted as text, then the six flags.
                    string Str = string.Format(@"insert into lt_User_Character_Sub values ({0},'{1}',{2},{3},{4},{5},{6},{7})",
                        mCharac.Luid, roses[i].Lcuid, roses[i].Lqx_in, roses[i].Lqx_up, roses[i].Lqx_de, roses[i].Lqx_cx, roses[i].Lqx_sh, roses[i].Lqx_fsh);
                    lstr.Add(Str);
                }
                wms.SetExecuteSqlTransaction(lstr);
                // Any positive save count is reported as 1, however many permission rows were
                // written.
                value = 1;
            }
            
            return value;
        }

        //获取角色
        public TreeView GetCharacterS(TreeView treeView1)
        {
            //角色
            WarehouseBase<MCharacters> wms = new WarehouseBase<MCharacters>("lt_User_Character");
            treeView1.Nodes.Clear();
            List<MCharacters> mCharacters = wms.FindList("select * from lt_User_Character");
            // The root node has Name "0", and each role becomes a child under it.
            TreeNode tr = new TreeNode()
            {
                Text = "角色管理",
                Name = "0"
            };
            for (int i = 0; i < mCharacters.Count; i++)
            {
                // The child node key packs id, name, enabled flag and description separated by
                // commas, while the visible text is just the name.
                string str = mCharacters[i].Luid.ToString() + "," + mCharacters[i].Lname + "," + mCharacters[i].LEnabled + "," + mCharacters[i].LDescription;
                tr.Nodes.Add(str, mCharacters[i].Lname);
            }
            treeView1.Nodes.Add(tr);
            treeView1.ExpandAll();
            return treeView1;
        }

        public DataGridViewX GetFillGX(string Fuid, DataGridViewX dataGridViewX1)
        {
            string strSql = string.Format(@"select u1.LnameUid,u2.Lnames,u1.Lqx_in,u1.Lqx_up,u1.Lqx_de,u1.Lqx_cx,u1.Lqx_sh,u1.Lqx_fsh 
                                            from lt_User_Character_Sub u1
                                            left join lt_User_Character_Names u2 on u1.LnameUid = u2.Luid
                                            where u1.Lcuid =  @0");
            List<MCharacterName> mCharacterNames = this.warehouseBase.FindList(strSql, Fuid);
            // Flags are placed by position: the i-th result fills the i-th grid row, cells 2 to 7.
            // The grid must already hold at least as many rows, in the same order as the results.
            for (int i = 0; i < mCharacterNames.Count; i++)
            {
                dataGridViewX1.Rows[i].Cells[2].Value = mCharacterNames[i].Lqx_in;
                dataGridViewX1.Rows[i].Cells[3].Value = mCharacterNames[i].Lqx_up;
                dataGridViewX1.Rows[i].Cells[4].Value = mCharacterNames[i].Lqx_de;
                dataGridViewX1.Rows[i].Cells[5].Value = mCharacterNames[i].Lqx_cx;
                dataGridViewX1.Rows[i].Cells[6].Value = mCharacterNames[i].Lqx_sh;
                dataGridViewX1.Rows[i].Cells[7].Value = mCharacterNames[i].Lqx_fsh;
            }
            return dataGridViewX1;
        }

        public ComboBox GetCharacterName(ComboBox cb1)
        {
            WarehouseBase<MCharacters> wms = new WarehouseBase<MCharacters>("lt_User_Character");
            List<MCharacters> mCharacters = wms.FindList("select Luid,Lname from lt_User_Character");
            cb1.DataSource = mCharacters;
            cb1.ValueMember = "Luid";
            cb1.DisplayMember = "lname";
            return cb1;
        }

        public MCharacters GetCharacterName(int Luid)
        {
            WarehouseBase<MCharacters> wms = new WarehouseBase<MCharacters>("lt_User_Character");
            return wms.GetEntity("select * from lt_User_Character where Luid = " + Luid);
        }

        public MConfig GetSysConfig()
        {
            WarehouseBase<MConfig> wmc = new WarehouseBase<MConfig>("lt_sysconfig");
            return wmc.GetEntity("select * from lt_sysconfig");
        }

        //删除
        public int DeleteCharacter(int Luid)
        {
            // Only the role row is deleted here; its permission rows in lt_User_Character_Sub are
            // not touched.
            string str = "delete from lt_User_Character where Luid = " + Luid;
            return warehouseBase.GetDelete(str);
        }
    }
}

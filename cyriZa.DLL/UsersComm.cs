/*
 * Manages user accounts in lt_Users through a shared WarehouseBase. Login checks credentials and
 * stores the signed-in user's role, name, id, number and system configuration in static AppConfig
 * members. Other methods use SQLiteDBHelper directly to keep a single stored login name and the
 * connection string held in lt_connStr.
 */
using cyriZa.Common;
using cyriZa.DAL;
using cyriZa.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace cyriZa.DLL
{
    public class UsersComm
    {
        /// <summary>
        /// Luid 0 means insert and anything else means update. The success message is set without
        /// checking the affected row count, and an exception's message replaces it.
        /// </summary>
        public void SaveUser(MUsers u, out string msg)
        {
            try
            {
                if (u.Luid == 0)
                {
                    User_Rep.GetInsert(u);
                    msg = "新增成功";
                }
                else
                {
                    User_Rep.GetUpdate(u, false);
                    msg = "修改成功";
                }
            }
            catch (Exception ex)
            {
                msg = ex.Message;
            }

        }

        public bool Login(string UserName, string UserPwd, out string msg)
        {
            msg = "";
            bool result = false;
            try
            {
                // Both values pass through ReplaceQuote first, so the name that is compared and
                // the password that is hashed are the processed values.
                UserName = AppConfig.ReplaceQuote(UserName);
                UserPwd = AppConfig.ReplaceQuote(UserPwd);
                // All users are loaded and the first exact name match is taken. GetUsers returns
                // an empty list when it fails, so a database error shows up as an unknown account.
                List<MUsers> userList = GetUsers();
                MUsers usermodel = userList.Find(t => t.Lname == UserName);
                if (usermodel != null)
                {
                    // The typed password is hashed with GetMD5Hash, and the hash must equal the
                    // stored Lpwd string exactly.
                    string md5Pwd = AppEncryption.GetMD5Hash(UserPwd);
                    if (md5Pwd.Equals(usermodel.Lpwd))
                    {
                        //获取角色 
                        DLLCharacter dllCharacter = new DLLCharacter();
                        // The role is read before any AppConfig member is set, so a null role
                        // throws here and leaves the earlier session values untouched.
                        MCharacters userRole = dllCharacter.GetCharacterName(usermodel.Lrose);
                        AppConfig.UserRole = userRole.Lname;
                        //获取用户名称及ID
                        AppConfig.UserName = usermodel.Lname;
                        AppConfig.UserID = usermodel.Luid;
                        AppConfig.UserNo = usermodel.Lno;
                        AppConfig.SysConfig = dllCharacter.GetSysConfig();
                        result = true;
                    }
                    else
                    {
                        msg = "密码不正确，请重新输入";
                    }
                }
                else
                {
                    msg = "账户不存在，请重新输入";
                }

            }
            catch (Exception ex)
            {
                msg = ex.Message;
            }
            return result;
        }

        public List<MUsers> GetUsers()
        {
            List<MUsers> mUser = new List<MUsers>();
            try
            {
                mUser = User_Rep.FindList("select * from lt_Users");
            }
            catch (Exception ex)
            {
                AppCommon.SetLog(ex.Message, "用户管理");
            }
            return mUser;
        }
        public MUsers GetUsers(int Luid)
        {
            List<MUsers> mUser = GetUsers();
            // Single throws when no user, or more than one user, has this Luid.
            return mUser.Single(x => x.Luid == Luid);
        }

        public void UpdateTid(int Luid,string EPC)
        {
            // The tag value is passed as parameter @0, while the int Luid is written into the SQL
            // text.
            string strSql = $@"update lt_users set Ltid = @0 where Luid = {Luid}";
            User_Rep.UpdateSql(strSql, EPC);
        }

        public string GetUserNames(List<string> Users)
        {
            string strUserName = "";
            List<MUsers> mUser = GetUsers();
            // Each tag is matched against Ltid, unknown tags are skipped, and names are joined
            // with "&". For example, tags [t1, t9, t2], where t9 is unknown, give "N1&N2" once the
            // trailing "&" is cut.
            for (int i = 0;i< Users.Count;i++)
            {
                MUsers mUsers = mUser.Find(x => x.Ltid == Users[i]);
                if(mUsers!=null)
                {
                    strUserName = strUserName + mUsers.Lname + "&";
                }
            }
            if (strUserName.Length > 0)
                strUserName = strUserName.Substring(0, strUserName.Length - 1);
            return strUserName;
        }

        public List<Mwx> GetMwxes()
        {
            WarehouseBase<Mwx> warehouseBase = new WarehouseBase<Mwx>("lt_wxid");
            return warehouseBase.FindList("select * from lt_wxid");
        }


        public string GetDLUname()
        {
            return Convert.ToString(SQLiteDBHelper.GetSC("select Lname from lt_Users"));
        }

        public void SetDLUname(string Uname)
        {
            // All rows are deleted first so the table holds exactly one name, which GetDLUname
            // then reads back.
            string strSql = $"delete from lt_Users";
            SQLiteDBHelper.IUData(strSql);
            strSql = $"insert into lt_Users(Lname) values ('{Uname?.Replace("'", "''")}')";
            SQLiteDBHelper.IUData(strSql);
        }

        public int DeleteUsers(int Luid)
        {
            string strSql = $"delete from lt_Users where Luid = {Luid}";
            return User_Rep.GetDelete(strSql);
        }


        public string GetSerPath()
        {
            return SQLiteDBHelper.GetSC("select Lstr from lt_connStr").ToString();
        }

        public void SetSerPath(string path)
        {
            string strSql = $"update lt_connStr set Lstr = '{path?.Replace("'", "''")}'";
            SQLiteDBHelper.IUData(strSql);
            // SetCon is called only after the new path has been written.
            AppCommon.SetCon();
        }
        readonly WarehouseBase<MUsers> User_Rep = new WarehouseBase<MUsers>("lt_Users");
    }
}

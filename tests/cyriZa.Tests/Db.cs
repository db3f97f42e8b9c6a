using System;
using System.Collections.Generic;
using System.Linq;
using cyriZa.Common;
using cyriZa.DAL;
using cyriZa.DLL;
using cyriZa.Model;
using Xunit;

namespace cyriZa.Tests
{
    /// <summary>
    /// Connects the tests to the server that db/start-db.sh starts, as the program's start does,
    /// and logs in as the seeded admin.
    /// </summary>
    public static class Db
    {
        static Db()
        {
            AppCommon.SetCon();
        }

        public static void Connect() { }

        public static void Login()
        {
            Assert.True(new UsersComm().Login("admin", "admin", out string msg), msg);
        }

        /// <summary>
        /// Logs in as a new user of a new role (its name has a quote) with only the given rights.
        /// </summary>
        public static void LoginAs(params MRoses[] rights)
        {
            string role = Unique("Guest's ");
            Assert.Equal(1, new DLLCharacter().GetSave(role, "", true, 0, rights.ToList()));
            UsersComm users = new UsersComm();
            string user = Unique("Guest");
            users.SaveUser(new MUsers { Lname = user, Lno = user, Lrose = new WarehouseBase<MCharacters>("lt_User_Character").GetEntity("select * from lt_User_Character where Lname = @0", role).Luid, Lpwd = AppEncryption.GetMD5Hash("pw"), LStatus = true }, out string msg);
            Assert.True(users.Login(user, "pw", out msg), msg);
        }

        /// <summary>
        /// A name no other test run has used.
        /// </summary>
        public static string Unique(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        /// <summary>
        /// A new asset with qty tags in stock, saved as the asset register does; epcs are its tags' codes.
        /// </summary>
        public static MWmsdata NewAsset(out string[] epcs, int qty = 2, string gdate = "2024-01-02", int months = 12, double amount = 100)
        {
            MWmsdata a = new MWmsdata { Lno = Unique("ZC"), Lname = Unique("资产"), Ltype = "T-1", Lqty = qty, LAmount = amount, LMonths = months, LUse = "办公", LGdate = gdate, LNewDate = AppConfig.Current_date };
            new DLLStorages().Save(true, a, new List<MWmsdata_Subsidiary>(), new List<MWmsdata_Image>(), out string msg, out int luid);
            Assert.Equal("新增成功！", msg);
            a.Luid = luid;
            epcs = new WarehouseBase<MStock>("lt_stock").FindList("select * from lt_stock where LAuid = " + luid).Select(s => s.Lepc).ToArray();
            return a;
        }
    }
}

using cyriZa.DLL;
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
            Assert.True(new UsersComm().GetLogoResult("admin", "admin", out string msg), msg);
        }
    }
}

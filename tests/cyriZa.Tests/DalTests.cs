/*
 * Integration tests of the data layer against the live database. They cover the numbering
 * procedures, guarded updates, transactions, mapping columns whatever their case, and the SQLite
 * settings file. Inserted rows are never deleted, so the tests find their rows by unique codes or
 * by the highest Luid.
 */
using System;
using System.Collections.Generic;
using cyriZa.DAL;
using cyriZa.Model;
using Xunit;

namespace cyriZa.Tests
{
    public class DalTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own repository over
        /// this table.
        /// </summary>
        readonly WarehouseBase<MAssetsUse> uses = new WarehouseBase<MAssetsUse>("lt_assetUse");

        public DalTests()
        {
            // Connect has an empty body: calling it only forces Db's static constructor to run,
            // which sets the connection once.
            Db.Connect();
        }

        /// <summary>
        /// Parameters are passed as "name,value" strings. The procedure's result is split on
        /// commas: the tests read [0] as the next id and [1] as the generated code.
        /// </summary>
        static string[] Proc(string name, string table, string prefix)
        {
            string[] parameters = { "out_str,1", "Table_setName," + table, "Table_cln," + prefix };
            return new WarehouseBase<MWMSLog>("lt_wmsLog").GetMysqlExecuteProc(name, parameters).Split(',');
        }

        [Fact]
        public void Numbers_GiveTheNextIdAndDistinctCodes()
        {
            string[] no = Proc("GetLNoNumber", "lt_assetuse", "LY");
            // For example, on the day the test runs, the code starts with "LY" followed by today's
            // yyyyMMdd.
            Assert.StartsWith("LY" + DateTime.Now.ToString("yyyyMMdd"), no[1]);
            uses.GetInsert(new MAssetsUse { LNo = no[1], LLUser = "dal" });
            // The id the procedure reported must equal the Luid of the row inserted right after
            // it. Another insert made in between would break this assert.
            Assert.Equal(int.Parse(no[0]), uses.GetEntity("select * from lt_assetuse order by Luid desc limit 1").Luid);
            // Two calls in a row must never hand out the same code.
            Assert.NotEqual(Proc("GetNumber", "lt_wmsdata", "ZC")[1], Proc("GetNumber", "lt_wmsdata", "ZC")[1]);
        }

        [Fact]
        public void UpdateForDocuments_LeavesApprovedRows()
        {
            uses.GetInsert(new MAssetsUse { LNo = "DAL-UPD", LLUser = "a" });
            MAssetsUse doc = uses.GetEntity("select * from lt_assetuse where LNo = 'DAL-UPD' order by Luid desc limit 1");
            doc.LLUser = "b";
            // An update with true succeeds (1) while the row is unapproved. After LStatus is set
            // to 1, the same update returns 0 and LLUser stays "b".
            Assert.Equal(1, uses.GetUpdate(doc, true));
            uses.UpdateSql("update lt_assetuse set LStatus = 1 where Luid = " + doc.Luid);
            doc.LLUser = "c";
            Assert.Equal(0, uses.GetUpdate(doc, true));
            Assert.Equal("b", uses.GetEntity("select * from lt_assetuse where Luid = " + doc.Luid).LLUser);
        }

        [Fact]
        public void Transaction_IsAllOrNothing()
        {
            // The second statement fails on a missing table after the first has run, so the count
            // below proves the first insert was rolled back.
            List<string> sqls = new List<string>
            {
                "insert into lt_assetuse (LNo) values ('DAL-TRAN')",
                "insert into lt_no_such_table (x) values (1)"
            };
            Assert.ThrowsAny<Exception>(() => uses.SetExecuteSqlTransaction(sqls));
            Assert.Equal(0L, Convert.ToInt64(uses.GetScalar("select count(*) from lt_assetuse where LNo = 'DAL-TRAN'")));
        }

        [Fact]
        public void FindList_MatchesColumnsWhateverTheirCase()
        {
            // The query asks for upper-case column names, yet Luid and Lnames must still be
            // filled.
            List<MCharacterNames> names = new WarehouseBase<MCharacterNames>("lt_pcGetQxMenu").FindList("select LUID, LNAMES from lt_pcGetQxMenu where Luid = 1");
            Assert.All(names, n => Assert.Equal(1, n.Luid));
            Assert.Contains(names, n => n.Lnames == "供应商");
        }

        [Fact]
        public void SettingsFile_KeepsWhatIsWritten()
        {
            // Clearing lt_Users first makes GetSC read only the row inserted next.
            SQLiteDBHelper.IUData("delete from lt_Users");
            SQLiteDBHelper.IUData("insert into lt_Users (Lname) values ('管理员')");
            Assert.Equal("管理员", SQLiteDBHelper.GetSC("select Lname from lt_Users"));
            Assert.StartsWith("Server=", (string)SQLiteDBHelper.GetSC("select Lstr from lt_connStr"));
        }
    }
}

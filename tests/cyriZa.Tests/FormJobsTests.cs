/*
 * Checks Excel export and import, supplier save, edit, list and delete, the add window under
 * limited rights, inventory sheets built from stock, and asset lookup by part of a number or name.
 * AddAsset and RemoveAsset write and delete lt_wmsdata and lt_stock rows without the DLL. That
 * lets the inventory and lookup tests fix exactly which tags exist. Those tests remove their rows
 * in finally blocks, so a failed assert still cleans up.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using cyriZa.Controls;
using cyriZa.DAL;
using cyriZa.DLL;
using cyriZa.Model;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace cyriZa.Tests
{
    /// <summary>
    /// The jobs of FrmExportcs, FrmSuppliersAdd, FrmInventoryAdd and FrmShippingNoticeShow, through
    /// the DLL calls those forms make.
    /// </summary>
    public class FormJobsTests
    {
        /// <summary>
        /// An asset row and its tags, written straight into the tables the stock view reads.
        /// </summary>
        private static int AddAsset(string lno, string lname, string ltype, params MStock[] tags)
        {
            // Lqty is set to the number of tags passed, keeping the asset's count equal to its
            // lt_stock rows.
            new WarehouseBase<MWmsdata>("lt_wmsdata").GetInsert(new MWmsdata
            {
                Lno = lno, Lname = lname, Ltype = ltype, Lclass = "测试", LGdate = "2024-01-15", LMonths = 12, Lqty = tags.Length,
                LNewDate = "2024-01-15 08:00:00"
            });
            // The new row's Luid is found again by its Lno, and every tag then takes that Luid as
            // its LAuid.
            int luid = new WarehouseBase<MWmsdata>("lt_wmsdata").GetEntity("select * from lt_wmsdata where Lno = '" + lno + "'").Luid;
            foreach (MStock tag in tags)
            {
                tag.LAuid = luid;
                new WarehouseBase<MStock>("lt_stock").GetInsert(tag);
            }
            return luid;
        }

        private static void RemoveAsset(int luid)
        {
            // Tags go first, then the asset row they point to through LAuid.
            new WarehouseBase<MStock>("lt_stock").UpdateSql("delete from lt_stock where LAuid = " + luid);
            new WarehouseBase<MWmsdata>("lt_wmsdata").UpdateSql("delete from lt_wmsdata where Luid = " + luid);
        }

        [Fact]
        public void Export_WrittenTableReadsBack()
        {
            DataTable dt = new DataTable();
            // Only captions are set, and the read-back column names must equal them. So the
            // caption text has to reach the header row and come back as the column names.
            dt.Columns.Add().Caption = "资产编号";
            dt.Columns.Add().Caption = "资产名称";
            dt.Rows.Add("ZC0001", "笔记本电脑");
            dt.Rows.Add("ZC0002", "打印机");
            string path = Path.Combine(Path.GetTempPath(), Db.Unique("export") + ".xls");

            Assert.True(new ExcelHelper().RenderToExcel(dt, path));
            DataTable back = new ExcelHelper().ExcelToTable(path, out string msg);

            Assert.Equal("", msg);
            Assert.Equal(new[] { "资产编号", "资产名称" }, back.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(2, back.Rows.Count);
            // Each cell comes back as a string, in column order.
            Assert.Equal(new object[] { "ZC0001", "笔记本电脑" }, back.Rows[0].ItemArray);
            Assert.Equal(new object[] { "ZC0002", "打印机" }, back.Rows[1].ItemArray);

            // a row with a cell past the header reads into a column of its own
            HSSFWorkbook book = new HSSFWorkbook();
            // A hand-built sheet whose header has one cell while its data row has two.
            ISheet sheet = book.CreateSheet();
            sheet.CreateRow(0).CreateCell(0).SetCellValue("资产名称");
            IRow row = sheet.CreateRow(1);
            row.CreateCell(0).SetCellValue("笔记本电脑");
            row.CreateCell(1).SetCellValue("备注");
            using (FileStream fs = File.Create(path))
                book.Write(fs);
            // The second cell still comes back in the row even though its column had no header.
            Assert.Equal(new object[] { "笔记本电脑", "备注" }, new ExcelHelper().ExcelToTable(path, out msg).Rows[0].ItemArray);
            File.Delete(path);
        }

        [Fact]
        public void Suppliers_SaveNewEditFindDelete()
        {
            Db.Connect();
            DLLSuppliers dll = new DLLSuppliers();
            string name = Db.Unique("供应商");
            MSuppliers m = new MSuppliers { Lname = name, Lbuyer = "张三", Lsource = "网购", LNewUser = "admin", LNewDate = "2024-01-15 08:00:00" };

            // GetSave returns 1 for the new supplier. It gives back the new number (starting SL)
            // through the ref model and the id as a string.
            Assert.Equal(1, dll.GetSave(ref m, out string msg, out string luid));
            Assert.Equal("新增成功！", msg);
            Assert.StartsWith("SL", m.Lno);
            MSuppliers saved = dll.GetInfo(Convert.ToInt32(luid));
            Assert.Equal(name, saved.Lname);
            Assert.Equal(m.Lno, saved.Lno);

            saved.Lbuyer = "李四";
            // Saving the loaded model, which carries its Luid, edits the same record. The same id
            // comes back with the new buyer.
            Assert.Equal(1, dll.GetSave(ref saved, out msg, out string luid2));
            Assert.Equal("修改成功！", msg);
            Assert.Equal(luid, luid2);
            Assert.Equal("李四", dll.GetInfo(Convert.ToInt32(luid)).Lbuyer);

            // The filter starts with "and" and is joined onto the list query's own condition. The
            // paged table names its columns with captions such as 序号 for the id.
            ListviewitemPage page = dll.GetInfo(" and Lname='" + name + "'", new ListviewitemPage(), null);
            Assert.Equal(1, page.nMax);
            Assert.Equal(luid, page.dataTable.Rows[0]["序号"].ToString());
            Assert.Equal("李四", page.dataTable.Rows[0]["负责采购员"].ToString());

            // GetDelte returns 1, after which looking the id up gives null.
            Assert.Equal(1, dll.GetDelte(luid));
            Assert.Null(dll.GetInfo(Convert.ToInt32(luid)));

            // a user who may add suppliers but not edit them can save in the add window
            Db.LoginAs(new MRoses { Lcuid = 3, Lqx_in = true });
            // The rights set by Db.LoginAs allow adding but not editing suppliers.
            using (Form list = new cyriZa.basis.FrmSuppliers())
            {
                list.Show();
                ((ToolStrip)list.Controls.Find("toolStrip1", true)[0]).Items["QXIN"].PerformClick();
                // The add window is opened by the button click, not by the test, so it is found
                // among Application.OpenForms. Single also checks that only one such window
                // opened.
                Form add = Application.OpenForms.OfType<cyriZa.basis.FrmSuppliersAdd>().Single();
                Assert.True(add.Controls.Find("buttonX1", true)[0].Enabled);
                add.Close();
            }
        }

        [Fact]
        public void Inventory_SaveMakesLinesFromStock_ForOneOrAllDepartments()
        {
            Db.Login();
            DLLInventory dll = new DLLInventory();
            // The random department id keeps other stock out of the one-department sheet. dep + 1
            // is a second department whose tag only the all-departments sheet should list.
            int dep = new Random().Next(100000, 900000);
            string a = Db.Unique("A"), b = Db.Unique("B");
            // Four tags: A1 in dep with status 1, A2 in dep with status 4, B1 in dep with status
            // 0, and B2 in dep + 1 with status 1. The dep sheet should hold A1 and B1. The all
            // sheet should hold A1, B1 and B2 but not A2.
            int assetA = AddAsset(a, "盘点资产A", "X1",
                new MStock { Lepc = a + "1", LSYDepUid = dep, LSYDepName = "测试部", LStatus = 1 },
                new MStock { Lepc = a + "2", LSYDepUid = dep, LSYDepName = "测试部", LStatus = 4 });
            int assetB = AddAsset(b, "盘点资产B", "X2",
                new MStock { Lepc = b + "1", LSYDepUid = dep, LSYDepName = "测试部", LStatus = 0 },
                new MStock { Lepc = b + "2", LSYDepUid = dep + 1, LSYDepName = "其他部", LStatus = 1 });
            try
            {
                // one department: its tags that are not scrapped
                dll.Save(new MInventory { Ltype = "月度盘点", LPdate = "2024-01-31", LDepId = dep, LDepName = "测试部", Luser = "admin" },
                    out string msg, out string lno, out int depSheet);
                // Save gives back the sheet number and id, and GetUpdateInfos with that id returns
                // the same number.
                Assert.Equal("新增成功！", msg);
                Assert.Equal(lno, dll.GetUpdateInfos(depSheet).Lno);
                // 盘点 with only a start date lists the sheet
                using (Form form = new cyriZa.Storage.FrmInventory())
                {
                    form.Show();
                    form.Controls.Find("txt_Lno", true)[0].Text = lno;
                    form.Controls.Find("txt_date1", true)[0].Text = "2024-01-31";
                    ((ToolStrip)form.Controls.Find("toolStrip1", true)[0]).Items["QXCX"].PerformClick();
                    Assert.Equal(1, ((ListviewitemPage)form.Controls.Find("listviewitemPage1", true)[0]).nMax);
                }
                List<MInventoryQuerySub> lines = dll.GetUpdateInfo_Sub(depSheet);
                Assert.Equal(new[] { a + "1", b + "1" }, lines.Select(l => l.Lepc).OrderBy(x => x));
                // Every new line starts at LStatus 0, whatever the tag's own status was (A1 is 1).
                Assert.All(lines, l => Assert.Equal(0, l.LStatus));
                Assert.Equal("盘点资产A", lines.First(l => l.LAuid == assetA).Lname);

                // all departments (id 0): every tag that is not scrapped
                dll.Save(new MInventory { Ltype = "年度盘点", LPdate = "2024-12-31", LDepId = 0, LDepName = "全部部门", Luser = "admin" },
                    out msg, out string lno2, out int allSheet);
                // Each save draws a new sheet number.
                Assert.NotEqual(lno, lno2);
                List<string> all = dll.GetUpdateInfo_Sub(allSheet).Select(l => l.Lepc).ToList();
                Assert.Contains(a + "1", all);
                Assert.Contains(b + "1", all);
                Assert.Contains(b + "2", all);
                Assert.DoesNotContain(a + "2", all);

                // the tags FrmInvSubView shows for a line
                Assert.Equal(new[] { b + "1", b + "2" }, dll.GetStockViewCK(assetB).Select(s => s.Lepc).OrderBy(x => x));

                // GetDelte takes the id as a string and removes the sheet together with its lines.
                dll.GetDelte(depSheet.ToString());
                dll.GetDelte(allSheet.ToString());
                Assert.Null(dll.GetUpdateInfos(depSheet));
                Assert.Empty(dll.GetUpdateInfo_Sub(depSheet));
                Assert.Empty(dll.GetUpdateInfo_Sub(allSheet));
            }
            finally
            {
                // Runs even when an assert fails, so the tags and assets added above don't stay in
                // the tables.
                RemoveAsset(assetA);
                RemoveAsset(assetB);
            }
        }

        [Fact]
        public void AssetLookup_ByPartOfNumberOrName()
        {
            Db.Connect();
            string lno = Db.Unique("ZC"), lname = Db.Unique("查找资产");
            int luid = AddAsset(lno, lname, "型号T");
            try
            {
                // Substring(2, 8) drops the first two characters, so the match must be found
                // inside the number, not only at its start.
                List<MVWmsData> byNo = new DLLStorages().GetMWmsdata(lno.Substring(2, 8), "");
                Assert.Equal(luid, Assert.Single(byNo).Luid);
                Assert.Equal(lname, byNo[0].Lname);
                Assert.Equal(luid, Assert.Single(new DLLStorages().GetMWmsdata(lname, "")).Luid);
                // A name with no matching asset gives an empty list rather than null.
                Assert.Empty(new DLLStorages().GetMWmsdata(Db.Unique("无此资产"), ""));
            }
            finally
            {
                RemoveAsset(luid);
            }
        }
    }
}

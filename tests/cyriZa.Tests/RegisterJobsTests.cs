/*
 * Exercises the register jobs end to end against the database that Db.Login opens. Each database
 * test tags its rows with the suffix from Db.Unique, so filters such as EndsWith(u) or like '%u'
 * pick out only its own records, and each test deletes what it made. Results are read back through
 * ListViews, TreeViews and ListviewitemPage, much as the screens read them. The tree test runs the
 * asset-type and department jobs and their pickers through one dynamic helper. The desktop test
 * drives DLLControlHelper's resize handles with raised mouse events, then checks the sound file
 * and the icon from the application folder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using cyriZa.Common;
using cyriZa.Controls;
using cyriZa.DAL;
using cyriZa.DLL;
using cyriZa.Model;
using cyriZa.PublicFrm;
using Xunit;

namespace cyriZa.Tests
{
    /// <summary>
    /// The register jobs of 001 no screen of this commit calls: assets, types and departments
    /// (with their pickers), cargo areas/warehouses/positions, and the desktop helpers.
    /// </summary>
    public class RegisterJobsTests
    {
        /// <summary>
        /// Raises a control's protected On... event method, as a user's click or drag would.
        /// </summary>
        static void Raise(Control c, string method, EventArgs e)
        {
            // GetMethod on typeof(Control) finds the protected method declared there, and Invoke
            // dispatches virtually, so overrides and subscribed handlers run. A name that Control
            // does not declare makes GetMethod return null, and the Invoke call then throws.
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { e });
        }

        static string[] Texts(TreeNodeCollection nodes)
        {
            // Sorting makes the assertions independent of the order in which the tree jobs add
            // nodes. Duplicate texts are kept.
            return nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(t => t).ToArray();
        }

        /// <summary>
        /// Builds a ListView with placeholder columns, sized by each caller to the number of
        /// subitems the job under test writes: 11 for GetInfo and 10 for GetPrintInfo.
        /// </summary>
        static ListView List(int columns)
        {
            ListView lv = new ListView();
            for (int i = 0; i < columns; i++) lv.Columns.Add("c" + i);
            return lv;
        }

        [Fact]
        public void Storages_SaveApproveScrapDelete_StockAndImport()
        {
            Db.Login();
            DLLStorages dll = new DLLStorages();
            string u = Db.Unique("");
            // The position is created first, so the asset can be placed on it and its stock found
            // by the position number "P" + u.
            new DLLPositions().GetSave(new MPositions { Lname = "货位" + u, Lno = "P" + u, LEnabled = true }, out string msg);
            // GetWarehouseHW(false) also lists disabled positions. Single throws if the save
            // failed or the number matched twice.
            int pos = new DLLPositions().GetWarehouseHW(false).Single(p => p.Lno == "P" + u).Luid;
            byte[] img = { 1, 2, 3, 4 };
            // Lqty = 2 is what later yields two distinct tags, one per unit.
            MWmsdata asset = new MWmsdata { Lno = "ZC" + u, Lname = "资产" + u, Ltype = "T1", Lclass = "办公", Lqty = 2, LGdate = "2024-01-02", LMonths = 12, LUse = "办公", LNewDate = AppConfig.Current_date };
            // Passing true to Save adds a new record. Its id comes back through the out parameter
            // and is used by every later step.
            dll.Save(true, asset, new List<MWmsdata_Subsidiary> { new MWmsdata_Subsidiary { Lname = "电源" + u, Lqty = "1" } },
                new List<MWmsdata_Image> { new MWmsdata_Image { LimageName = "a.png", Limage = img } }, out msg, out int id);
            Assert.Equal("新增成功！", msg);
            // another client's asset saved since: the new record is still this one
            Db.NewAsset(out string[] _);
            Assert.Equal(id, dll.GetNewMWmsdata().Luid);
            // Raw SQL sets LPuid to the new position, so GetInfo shows the position name and
            // GetMStocks can find the tags by position number.
            new WarehouseBase<MWmsdata>("lt_wmsdata").UpdateSql("update lt_wmsdata set LPuid = " + pos + " where Luid = " + id);

            // tags, subsidiary row and image
            List<MStockView> tags = dll.GetWmsStocks(id);
            // Two units give two distinct EPCs, each carrying the configured LPrefix. Both sides
            // are sorted, so the comparison with the position lookup ignores order.
            Assert.Equal(2, tags.Select(t => t.Lepc).Distinct().Count());
            Assert.All(tags, t => Assert.StartsWith(AppConfig.SysConfig.LPrefix, t.Lepc));
            Assert.Equal(tags.Select(t => t.Lepc).OrderBy(e => e), dll.GetMStocks("P" + u).Select(t => t.Lepc).OrderBy(e => e));
            List<MWmsdata> rows = null; List<MWmsdata_Subsidiary> subs = null; List<MWmsdata_Image> imgs = null;
            // The three lists are ref parameters, so they start as null and are refilled on each
            // call.
            dll.GetUpdateData(id, ref rows, ref subs, ref imgs);
            Assert.Equal("资产" + u, rows.Single().Lname);
            Assert.Equal("电源" + u, subs.Single().Lname);
            Assert.Equal("a.png", imgs.Single().LimageName);
            // The stored image bytes come back unchanged, as {1, 2, 3, 4}.
            Assert.Equal(img, dll.GetUpdateDataImage(id, "a.png"));
            dll.DeleteImage(imgs[0]);
            // Reloading after DeleteImage shows that the image row is gone.
            dll.GetUpdateData(id, ref rows, ref subs, ref imgs);
            Assert.Empty(imgs);

            // edit while pending; Tid; list of assets (Luid, Lno, Lname, Ltype, ..., Pname 7, LStatus 10, Ltid 11)
            rows[0].Ltype = "T2";
            dll.Save(false, rows[0], new List<MWmsdata_Subsidiary>(), new List<MWmsdata_Image>(), out msg, out int same);
            Assert.Equal("修改成功！", msg);
            dll.GetUpdateData(id, ref rows, ref subs, ref imgs);
            Assert.Empty(subs);
            dll.UpdateTid(id, "TID" + u);
            ListView lv = List(11);
            // The where argument is a fragment that starts with " and " and is appended to the
            // job's query.
            dll.GetInfo(" and Luid = " + id, ref lv);
            ListViewItem item = lv.Items.Cast<ListViewItem>().Single();
            // The comment's positions count Luid as column 1, but Luid goes to Tag. Each subitem
            // index is therefore one less: Pname 7 is index 6, LStatus 10 is index 9 and Ltid 11
            // is index 10.
            Assert.Equal(new[] { "ZC" + u, "资产" + u, "T2", "货位" + u, "待审核", "TID" + u },
                new[] { 0, 1, 2, 6, 9, 10 }.Select(i => item.SubItems[i].Text));
            Assert.Equal(id, Convert.ToInt32(item.Tag));
            // A pending, not yet approved asset is drawn in blue.
            Assert.Equal(Color.Blue, item.ForeColor);

            // one line per tag (LAuid, Lno, Lepc, ..., LStatus 10); scrapping one tag
            Assert.Equal("报废成功！", dll.GetScrapped(tags[0].Lepc));
            // An EPC that matches nothing gets the same failure text as an approved or already
            // scrapped asset.
            Assert.Equal("报废失败，资产已审核或已报废！", dll.GetScrapped("无" + u));
            lv = List(10);
            dll.GetPrintInfo(" and LAuid = " + id, ref lv);
            // GetPrintInfo writes one item per tag, so the items are keyed by EPC from subitem 1.
            Dictionary<string, ListViewItem> byEpc = lv.Items.Cast<ListViewItem>().ToDictionary(i => i.SubItems[1].Text);
            // The status sits in subitem 9. A scrapped tag is drawn in red, and the other tag
            // still reads as in stock.
            Assert.Equal("已报废", byEpc[tags[0].Lepc].SubItems[9].Text);
            Assert.Equal(Color.Red, byEpc[tags[0].Lepc].ForeColor);
            Assert.Equal("在库", byEpc[tags[1].Lepc].SubItems[9].Text);

            // stock pages: one line per asset with its tag count
            ListviewitemPage page = new ListviewitemPage();
            ListviewitemPageUpdate update = null;
            // ListviewitemPage is filled in place. With one asset matching the filter, nMax is 1.
            dll.GetStocks(" and LAuid = " + id, ref page, ref update);
            Assert.Equal(1, page.nMax);
            DataRow line = page.dataTable.Rows.Cast<DataRow>().Single();
            // The stock count still reads 2 here, after one of the two tags was scrapped.
            Assert.Equal(new[] { "资产" + u, "2", "货位" + u }, new[] { line["资产名称"], line["库存数量"], line["存放货位"] }.Select(o => o.ToString()));
            Assert.Equal("资产" + u, page.GetListView().Items[0].SubItems[2].Text);
            // nCurrent is zero-based: page 1 is the second page, which is empty for a single row.
            page.nCurrent = 1;
            dll.GetStocks(" and LAuid = " + id, ref page, ref update);
            Assert.Empty(page.dataTable.Rows);

            WarehouseBase<MStock> stock = new WarehouseBase<MStock>("lt_stock");
            // Calling SetStockWqty twice on the same EPC is expected to leave LWqty at 2.
            dll.SetStockWqty(tags[1].Lepc);
            dll.SetStockWqty(tags[1].Lepc);
            Assert.Equal(2, Convert.ToInt32(stock.GetScalar("select LWqty from lt_stock where Lepc = '" + tags[1].Lepc + "'")));

            // approve and withdraw
            Assert.Equal("审核成功！", dll.GetChecks(true, id, 2));
            Assert.Equal("审核失败，资产已审核或已报废！", dll.GetChecks(true, id, 2));
            // Once approved, the asset refuses edit, delete and bulk scrap, each with its own
            // message.
            dll.Save(false, rows[0], new List<MWmsdata_Subsidiary>(), new List<MWmsdata_Image>(), out msg, out same);
            Assert.Equal("修改失败，资产已审核！", msg);
            Assert.Equal("资产已审核，不能删除！", dll.GetDelte(id.ToString()));
            Assert.Equal("报废失败，资产已审核或已报废！", dll.GetPLScrapped(id.ToString()));
            // Withdrawing the approval is what allows the bulk scrap below. A second withdraw
            // fails.
            Assert.Equal("反审核成功！", dll.GetChecks(false, id, 2));
            Assert.Equal("反审核失败，资产未审核或已出库/已报废！", dll.GetChecks(false, id, 2));

            // scrap the asset: its tags go, the list shows it struck out, then it can be deleted
            Assert.Equal("报废成功！", dll.GetPLScrapped(id.ToString()));
            Assert.Empty(dll.GetWmsStocks(id));
            lv = List(11);
            dll.GetInfo(" and Luid = " + id, ref lv);
            Assert.Equal("已报废", lv.Items[0].SubItems[9].Text);
            // A scrapped asset is listed with its status in subitem 9 and a struck-out font.
            Assert.True(lv.Items[0].Font.Strikeout);
            // GetDelte returns an empty string on success. The asset and its subsidiaries are then
            // gone from GetUpdateData.
            Assert.Equal("", dll.GetDelte(id.ToString()));
            dll.GetUpdateData(id, ref rows, ref subs, ref imgs);
            Assert.Empty(rows);
            Assert.Empty(subs);

            // import from an .xls: without a mapping nothing goes in; with one, assets and tags
            DataTable sheet = new DataTable();
            foreach (string c in new[] { "资产名称", "规格型号", "数量", "购置日期" }) sheet.Columns.Add(c);
            sheet.Rows.Add("导入甲" + u, "X1", "1", "2024-03-05");
            sheet.Rows.Add("导入乙" + u, "X2", "2", "2024-03-06");
            string path = Path.Combine(Path.GetTempPath(), "import" + u + ".xls");
            // The sheet is written to a temporary .xls and read back through the same ExcelHelper,
            // so the import sees what a user's file would give.
            Assert.True(new ExcelHelper().RenderToExcel(sheet, path));
            DataTable read = new ExcelHelper().ExcelToTable(path, out msg);
            // The file is deleted before the assertions, so a failing assertion does not leave it
            // behind in the temp folder.
            File.Delete(path);
            Assert.Equal("", msg);
            // A copy goes to the rejected call, so the table used by the real import below is not
            // touched. Empty mapping lists give the prompt text and import nothing.
            Assert.Equal("请在映射关系表里面选择对应列名后再导入！", dll.ImportExcel(read.Copy(), new List<string>(), new List<string>()));
            Assert.Empty(dll.GetMWmsdata(u, ""));
            // The two lists are matched by index: field name i is read from sheet column i. Two
            // data rows give "2 条".
            Assert.Equal("2 条 导入成功！", dll.ImportExcel(read, new List<string> { "Lname", "Ltype", "Lqty", "LGdate" }, new List<string> { "资产名称", "规格型号", "数量", "购置日期" }));
            List<MVWmsData> imported = dll.GetMWmsdata(u, "").OrderBy(a => a.Lname).ToList();
            Assert.Equal(new[] { "导入乙" + u, "导入甲" + u }, imported.Select(a => a.Lname));
            Assert.Equal(new[] { "X2", "X1" }, imported.Select(a => a.Ltype));
            Assert.Equal("2024-03-06", imported[0].LGdate);
            // Imported quantities become tag counts: the row with quantity 2 gets two tags and the
            // row with quantity 1 gets one.
            Assert.Equal(new[] { 2, 1 }, imported.Select(a => dll.GetWmsStocks(a.Luid).Count));
            foreach (MVWmsData a in imported) Assert.Equal("", dll.GetDelte(a.Luid.ToString()));
            // The position is removed last, after the assets that referred to it.
            new DLLPositions().GetDelte(pos.ToString());
        }

        [Fact]
        public void TypesAndDepartments_TreeSaveEditDelete_AndPickers()
        {
            Db.Login();
            // The same helper runs against the asset-type job and the department job, each with
            // its own model factory, root caption and picker form.
            Tree(() => new DLLAssetsType(), (p, n, s) => new MAssetsType { Lluid = p, Lname = n, LStatus = s }, "资产分类列表", new FrmXZAssetsType());
            Tree(() => new DLLDepartment(), (p, n, s) => new MDepartment { Lluid = p, Lname = n, LStatus = s }, "使用部门列表", new FrmXZDepartment());
        }

        /// <summary>
        /// root → 甲 (active) → 丙, root → 乙 (inactive), built and read through the tree jobs.
        /// </summary>
        static void Tree(Func<dynamic> dll, Func<int, string, int, dynamic> model, string rootText, Form picker)
        {
            // dynamic lets one body call the same-named methods on either job class and model,
            // with the checks made at run time.
            string u = Db.Unique(""), msg;
            dynamic d = dll();
            d.GetSave(model(0, "根" + u, 1), out msg);
            Assert.Equal("新增成功！", msg);
            TreeView tv = new TreeView();
            // Getfs_AssetsType fills the view with one caption node whose children are the
            // first-level records.
            d.Getfs_AssetsType(tv);
            Assert.Equal(rootText, tv.Nodes[0].Text);
            // A node's Name holds its record's Luid as text. It is parsed back to give the parent
            // id for children.
            TreeNode root = tv.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "根" + u);
            d.GetSave(model(int.Parse(root.Name), "甲" + u, 1), out msg);
            d.GetSave(model(int.Parse(root.Name), "乙" + u, 0), out msg);
            tv.SelectedNode = root;
            // GetFillTV loads the children of the given id into the selected node, and it lists
            // the inactive 乙 as well as 甲.
            d.GetFillTV(tv, root.Name);
            Assert.Equal(new[] { "乙" + u, "甲" + u }, Texts(root.Nodes));
            TreeNode a = root.Nodes.Cast<TreeNode>().Single(n => n.Text == "甲" + u);
            TreeNode b = root.Nodes.Cast<TreeNode>().Single(n => n.Text == "乙" + u);
            d.GetSave(model(int.Parse(a.Name), "丙" + u, 1), out msg);
            dynamic edit = model(int.Parse(root.Name), "甲改" + u, 1);
            // Setting Luid on a new model turns the save into an update of 甲 under the same
            // parent.
            edit.Luid = int.Parse(a.Name);
            d.GetSave(edit, out msg);
            Assert.Equal("修改成功！", msg);
            // Getdata reloads the root's children but shows only 甲改, leaving out the inactive 乙
            // that GetFillTV listed.
            d.Getdata(tv, root.Name);
            Assert.Equal(new[] { "甲改" + u }, Texts(root.Nodes));
            tv.SelectedNode = root.Nodes[0];
            d.GetFillTV(tv, a.Name);
            TreeNode c = root.Nodes[0].Nodes.Cast<TreeNode>().Single();
            Assert.Equal("丙" + u, c.Text);
            // GetMcFuid returns the comma-separated ids of every descendant, inactive and
            // grandchild included, with a trailing comma and without the given id itself.
            string all = dll().GetMcFuid(root.Name);
            Assert.Equal(new[] { a.Name, b.Name, c.Name }.OrderBy(s => s), all.TrimEnd(',').Split(',').OrderBy(s => s));

            // the picker: its root loads the first level, a selected node its active children,
            // a double-click on a child returns it
            picker.Show();
            TreeView ptv = picker.Controls.OfType<TreeView>().Single();
            // The indexer on Nodes looks a node up by its Name key, which is the record id.
            TreeNode proot = ptv.Nodes[0].Nodes[root.Name];
            ptv.SelectedNode = proot;
            // Selecting a node in the picker loads only its active children, so 乙 is not listed.
            Assert.Equal(new[] { "甲改" + u }, Texts(proot.Nodes));
            ptv.SelectedNode = proot.Nodes[0];
            // The double-click is raised on the tree itself, and it closes the picker with OK,
            // exposing the chosen node's name and id.
            Raise(ptv, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));
            Assert.Equal(DialogResult.OK, picker.DialogResult);
            Assert.Equal("甲改" + u, ((dynamic)picker).GetName);
            Assert.Equal(a.Name, ((dynamic)picker).GetId);
            picker.Dispose();

            // Deleting removes the node and its descendants and returns the count. 甲 plus 丙 gives
            // 2, then the root plus 乙 gives 2.
            Assert.Equal(2, d.GetDelte(a.Name));
            Assert.Equal(2, d.GetDelte(root.Name));
            d.Getfs_AssetsType(tv);
            Assert.DoesNotContain("根" + u, Texts(tv.Nodes[0].Nodes));
            // With the subtree gone, there are no descendant ids left to join.
            Assert.Equal("", dll().GetMcFuid(a.Name));
        }

        [Fact]
        public void CargoareasWarehousesPositions_SaveListJoinPageDelete()
        {
            Db.Login();
            string u = Db.Unique("");
            DLLCargoarea areas = new DLLCargoarea();
            Assert.True(areas.GetSave(new MCargoarea { Lname = "货区" + u, LEnabled = true }));
            Assert.True(areas.GetSave(new MCargoarea { Lname = "停区" + u, LEnabled = false }));
            MCargoarea area = areas.GetInfo(false).Single(x => x.Lname == "货区" + u);
            MCargoarea off = areas.GetInfo(false).Single(x => x.Lname == "停区" + u);
            // GetInfo(true) lists enabled areas only, and GetInfo(false) lists all of them.
            Assert.Contains(areas.GetInfo(true), x => x.Luid == area.Luid);
            Assert.DoesNotContain(areas.GetInfo(true), x => x.Luid == off.Luid);
            area.Lprincipal = "张三";
            // Saving a model that already has a Luid updates that record.
            Assert.True(areas.GetSave(area));
            Assert.Equal("张三", areas.GetInfo(false).Single(x => x.Luid == area.Luid).Lprincipal);

            DLLWarehouse houses = new DLLWarehouse();
            Assert.True(houses.GetSave(new MWarehouse { Lname = "仓库" + u, LCuid = area.Luid, LEnabled = true }));
            Assert.True(houses.GetSave(new MWarehouse { Lname = "停库" + u, LCuid = area.Luid, LEnabled = false }));
            Assert.True(houses.GetSave(new MWarehouse { Lname = "停区库" + u, LCuid = off.Luid, LEnabled = true }));
            List<MCargoareaWarehouse> hs = houses.GetInfo().Where(x => x.Lname.EndsWith(u)).OrderBy(x => x.Lname).ToList();
            Assert.Equal(new[] { "仓库" + u, "停区库" + u, "停库" + u }, hs.Select(x => x.Lname));
            // GetInfo joins each warehouse to its area name LCname.
            Assert.Equal(new[] { "货区" + u, "停区" + u, "货区" + u }, hs.Select(x => x.LCname));
            // GetInfos() leaves out the disabled warehouse but keeps the enabled one that sits in
            // the disabled area.
            Assert.Equal(new[] { "仓库" + u, "停区库" + u }, houses.GetInfos().Where(x => x.Lname.EndsWith(u)).Select(x => x.Lname).OrderBy(s => s));
            Assert.Equal(new[] { "仓库" + u }, houses.GetInfos(area.Luid).Select(x => x.Lname));
            // Filtered by the disabled area, GetInfos returns nothing, even though that area has
            // an enabled warehouse.
            Assert.Empty(houses.GetInfos(off.Luid));
            MWarehouse house = new MWarehouse { Luid = hs[0].Luid, Lname = "仓库" + u, LCuid = area.Luid, Lprincipal = "李四", LEnabled = true };
            Assert.True(houses.GetSave(house));
            Assert.Equal("李四", houses.GetInfo().Single(x => x.Luid == house.Luid).Lprincipal);

            DLLPositions positions = new DLLPositions();
            // GetSave returns 1 for the saved record and reports the result text through msg.
            Assert.Equal(1, positions.GetSave(new MPositions { Lname = "货位甲" + u, Lno = "A" + u, LWuid = house.Luid, LEnabled = true }, out string msg));
            Assert.Equal("新增成功！", msg);
            positions.GetSave(new MPositions { Lname = "货位乙" + u, Lno = "B" + u, LWuid = house.Luid, LEnabled = false }, out msg);
            List<MPositions> all = positions.GetWarehouseHW(house.Luid, false).OrderBy(p => p.Lno).ToList();
            Assert.Equal(new[] { "A" + u, "B" + u }, all.Select(p => p.Lno));
            // The second argument of GetWarehouseHW limits the result to enabled positions. The
            // one-argument overload spans all warehouses.
            Assert.Equal(new[] { "A" + u }, positions.GetWarehouseHW(house.Luid, true).Select(p => p.Lno));
            Assert.Contains(positions.GetWarehouseHW(false), p => p.Lno == "B" + u);
            Assert.Contains(positions.GetWarehouseHW(true), p => p.Lno == "A" + u);
            Assert.DoesNotContain(positions.GetWarehouseHW(true), p => p.Lno == "B" + u);
            all[1].LrnCount = "50";
            Assert.Equal(1, positions.GetSave(all[1], out msg));
            Assert.Equal("修改成功！", msg);
            Assert.Equal("50", positions.GetInfo(all[1].Luid).LrnCount);

            ListviewitemPage page = new ListviewitemPage { pageSize = 1 };
            string where = " and u1.Lname like '%" + u + "' order by u1.Lno";
            // The where fragment also carries the order by clause. With pageSize 1 and two
            // matching positions, nMax is 2.
            positions.GetInfo(where, page, null);
            Assert.Equal(2, page.nMax);
            // The row is id as text, name, number, two empty columns, warehouse name, an empty
            // column, then the enabled flag as 是. DBNull is mapped to null for the comparison.
            Assert.Equal(new object[] { all[0].Luid.ToString(), "货位甲" + u, "A" + u, null, null, "仓库" + u, null, "是" },
                page.dataTable.Rows.Cast<DataRow>().Single().ItemArray.Select(o => o == DBNull.Value ? null : o));
            page.nCurrent = 1;
            positions.GetInfo(where, page, null);
            // The second page holds the disabled position, shown as 否.
            Assert.Equal(new[] { "货位乙" + u, "否" }, new[] { page.dataTable.Rows[0]["货位名称"], page.dataTable.Rows[0]["是否启用"] }.Select(o => o.ToString()));

            // The ids are passed as one comma-separated string, and the result counts both deleted
            // rows.
            Assert.Equal(2, positions.GetDelte(all[0].Luid + "," + all[1].Luid));
            Assert.Empty(positions.GetWarehouseHW(house.Luid, false));
            // Teardown runs in reverse of creation: positions, then warehouses, then areas.
            foreach (MCargoareaWarehouse h in hs) Assert.Equal(1, houses.GetDelte(h.Luid));
            Assert.Empty(houses.GetInfo().Where(x => x.Lname.EndsWith(u)));
            Assert.Equal(1, areas.GetDelte(area.Luid));
            Assert.Equal(1, areas.GetDelte(off.Luid));
            Assert.DoesNotContain(areas.GetInfo(false), x => x.Lname.EndsWith(u));
        }

        [Fact]
        public void DesktopHelpers_HandlesResize_SoundAndIcon()
        {
            using (Form form = new Form { ClientSize = new Size(300, 200) })
            {
                Button button = new Button { Bounds = new Rectangle(50, 40, 80, 30) };
                form.Controls.Add(button);
                // The form is shown so the button and the handles have window handles and real
                // bounds.
                form.Show();
                DLLControlHelper helper = new DLLControlHelper();
                helper.WireControl(button);
                // Clicking a wired control selects it. Eight Label handles are added to the form,
                // and the button gets the SizeAll cursor.
                Raise(button, "OnClick", EventArgs.Empty);
                Label[] handles = form.Controls.OfType<Label>().ToArray();
                Assert.Equal(8, handles.Length);
                Assert.All(handles, l => Assert.True(l.Visible));
                Assert.Same(button, helper.CONTROL);
                Assert.Equal(Cursors.SizeAll, button.Cursor);
                // The handle with TabIndex 4 is the bottom-right corner, as its bounds covering
                // the button's bottom-right point show.
                Label corner = handles.Single(l => l.TabIndex == 4);
                Assert.True(corner.Bounds.Contains(button.Right, button.Bottom));

                Raise(corner, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Raise(corner, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 30, 20, 0));
                Raise(corner, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 30, 20, 0));
                // Dragging that corner by (30, 20) grows the size from 80×30 to 110×50, and the
                // location stays at (50, 40).
                Assert.Equal(new Rectangle(50, 40, 110, 50), button.Bounds);
                Assert.True(corner.Bounds.Contains(button.Right, button.Bottom));
                Assert.All(handles, l => Assert.True(l.Visible));

                // the top-left handle keeps the opposite corner where it was
                Label topLeft = handles.Single(l => l.TabIndex == 0);
                Raise(topLeft, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Raise(topLeft, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, -10, -5, 0));
                Raise(topLeft, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, -20, -10, 0));
                Raise(topLeft, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, -20, -10, 0));
                // The final bounds follow the last offset (-20, -10) from mouse-down, not the sum
                // of both moves (-30, -15). Location 50-20, 40-10 gives (30, 30), size 110+20 by
                // 50+10 gives 130×60, and the right edge stays at 160 and the bottom at 90.
                Assert.Equal(new Rectangle(30, 30, 130, 60), button.Bounds);

                // Remove hides the handles, resets the cursor and unwires dragging. A later drag
                // on the button leaves it at (30, 30).
                helper.Remove();
                Assert.All(handles, l => Assert.False(l.Visible));
                Assert.Equal(Cursors.Default, button.Cursor);
                Raise(button, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Raise(button, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 25, 25, 0));
                Assert.Equal(new Point(30, 30), button.Location);
            }

            // the shipped placeholders, as the program finds them
            Environment.CurrentDirectory = AppConfig.AppPath;
            Assert.True(File.Exists("901068.wav"));
            ScanConfig.PlayScannedSound();
            // The test waits a second after PlayScannedSound before going on.
            Thread.Sleep(1000);
            // AppPath ends with the separator in the program's own domain, not in the test host's
            AppDomain program = AppDomain.CreateDomain("program", null, new AppDomainSetup { ApplicationBase = AppConfig.AppPath.TrimEnd('/') + "/" });
            // IconSize runs inside the new domain. Its result comes back through the domain's data
            // slots, and Size is a serializable struct.
            program.DoCallBack(IconSize);
            Assert.Equal(new Size(16, 16), program.GetData("size"));
            AppDomain.Unload(program);
        }

        /// <summary>
        /// Runs inside the second AppDomain through DoCallBack. The icon is disposed once its size
        /// has been stored.
        /// </summary>
        static void IconSize()
        {
            using (Icon icon = AppCommon.GetIcon())
                AppDomain.CurrentDomain.SetData("size", icon.Size);
        }
    }
}

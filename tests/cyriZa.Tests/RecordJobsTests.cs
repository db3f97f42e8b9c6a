/*
 * Calls DLL methods straight against the database and checks both return values and table
 * contents. It covers users, roles and rights, reader and system settings, the home-page totals
 * and due assets, templates, alarm and server logs, gate issue and return records, shipping
 * notices, and the list and delete paths of each document kind. Db.Login runs in the constructor
 * before each test. Small helpers count rows, call list methods with a fresh ListView and counter,
 * and flatten list rows to text. ListsAndDeletes runs one save, list, approve and delete sequence
 * for any document kind through the delegates passed in.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using cyriZa.Common;
using cyriZa.Controls;
using cyriZa.DAL;
using cyriZa.DLL;
using cyriZa.Model;
using Xunit;

namespace cyriZa.Tests
{
    /// <summary>
    /// Jobs of 001 that no screen calls (issue 8, items 4-8).
    /// </summary>
    public class RecordJobsTests
    {
        /// <summary>
        /// The shape shared by the document list methods: they fill the ListView passed by ref and
        /// report the number of documents through djSum.
        /// </summary>
        delegate void DocList(string where, ref ListView lv, ref int djSum);

        readonly DLLStorages storages = new DLLStorages();
        readonly WarehouseBase<MStock> stock = new WarehouseBase<MStock>("lt_stock");

        public RecordJobsTests()
        {
            Db.Login();
        }

        /// <summary>
        /// sql is a table name plus any condition, for example "lt_assetuse where Luid = 5".
        /// </summary>
        long Count(string sql)
        {
            return Convert.ToInt64(stock.GetScalar("select count(*) from " + sql));
        }

        /// <summary>
        /// docs starts at 0, so the count read after the call comes from this call only.
        /// </summary>
        static ListView List(DocList list, string where, out int docs)
        {
            ListView lv = new ListView();
            docs = 0;
            list(where, ref lv, ref docs);
            return lv;
        }

        /// <summary>
        /// SubItems[0] of a ListViewItem is the item's own text, so the array starts with it.
        /// </summary>
        static string[] Texts(ListViewItem item)
        {
            return item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
        }

        [Fact]
        public void Users_SaveEditTagNamesAndDelete()
        {
            UsersComm uc = new UsersComm();
            string a = Db.Unique("用户"), b = Db.Unique("用户");
            foreach (string name in new[] { a, b })
            {
                // The password is saved as the MD5 hash of the plain text.
                uc.SaveUser(new MUsers { Lname = name, Lrose = 1, Lpwd = AppEncryption.GetMD5Hash("123456"), LStatus = true }, out string m);
                Assert.Equal("新增成功", m);
            }
            // Each new user is found again by name in the full list to get its Luid.
            MUsers ua = uc.GetUsers().Single(u => u.Lname == a);
            MUsers ub = uc.GetUsers().Single(u => u.Lname == b);
            Assert.Equal(a, uc.GetUsers(ua.Luid).Lname);
            Assert.True(uc.GetUsers(ua.Luid).LStatus);

            ua.LRemark = "已修改";
            uc.SaveUser(ua, out string msg);
            Assert.Equal("修改成功", msg);
            Assert.Equal("已修改", uc.GetUsers(ua.Luid).LRemark);

            // The backslash in the first Ltid checks that the value is stored unchanged.
            uc.UpdateTid(ua.Luid, @"TID\" + a);
            uc.UpdateTid(ub.Luid, "TID" + b);
            Assert.Equal(@"TID\" + a, uc.GetUsers(ua.Luid).Ltid);
            // GetUserNames maps each Ltid to its user's name and leaves out NO-TID, which matches
            // no user. It joins the names with &, so [TID\a, NO-TID, TIDb] gives "a&b".
            Assert.Equal(a + "&" + b, uc.GetUserNames(new List<string> { @"TID\" + a, "NO-TID", "TID" + b }));

            // The lt_wxid row is written directly, and GetMwxes must return it.
            new WarehouseBase<Mwx>("lt_wxid").GetInsert(new Mwx { Lname = a, LwxID = "wx" + a });
            Assert.Contains(uc.GetMwxes(), w => w.Lname == a && w.LwxID == "wx" + a);

            // DeleteUsers returns 1 for each user deleted.
            Assert.Equal(1, uc.DeleteUsers(ua.Luid));
            Assert.Equal(1, uc.DeleteUsers(ub.Luid));
            Assert.DoesNotContain(uc.GetUsers(), u => u.Lname == a || u.Lname == b);
        }

        [Fact]
        public void Roles_SaveWithRightsFillAndDelete()
        {
            DLLCharacter dc = new DLLCharacter();
            string name = Db.Unique("角色");
            int id;
            using (Form form = new Form())
            {
                // Column 0 of the grid takes the module id and column 1 its name, followed by six
                // check columns. GetNames fills the first two columns and GetFillGX the checks.
                DataGridViewX grid = new DataGridViewX { AllowUserToAddRows = false };
                grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Luid" });
                grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Lnames" });
                for (int i = 0; i < 6; i++)
                    grid.Columns.Add(new DataGridViewCheckBoxColumn());
                ComboBox cb = new ComboBox();
                form.Controls.Add(grid);
                form.Controls.Add(cb);
                form.Show();

                dc.GetNames(grid);
                Assert.Equal("资产领用", grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToInt32(r.Cells[0].Value) == 27).Cells[1].Value);
                // Rights alternate by row: even rows get Lqx_in, odd rows Lqx_sh, and every row
                // gets Lqx_up and Lqx_cx.
                List<MRoses> roses = grid.Rows.Cast<DataGridViewRow>().Select(r => new MRoses
                {
                    Lcuid = Convert.ToInt32(r.Cells[0].Value), Lqx_in = r.Index % 2 == 0, Lqx_up = true, Lqx_cx = true, Lqx_sh = r.Index % 2 == 1
                }).ToList();
                // Id 0 makes GetSave add a new role, and it returns 1.
                Assert.Equal(1, dc.GetSave(name, "说明", true, 0, roses));

                // The first root of the role tree holds one node per role. Its Name is
                // "id,name,enabled,description", and the id is read from the first part.
                TreeNode node = dc.GetCharacterS(new TreeView()).Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == name);
                id = int.Parse(node.Name.Split(',')[0]);
                Assert.Equal(id + "," + name + ",True,说明", node.Name);

                // GetFillGX ticks the check columns from the saved rights. Cell 2 follows the
                // even-row pattern, cell 6 the odd-row pattern, and cell 4 must be false on every
                // row.
                dc.GetFillGX(id.ToString(), grid);
                foreach (DataGridViewRow r in grid.Rows)
                {
                    Assert.Equal(r.Index % 2 == 0, r.Cells[2].Value);
                    Assert.Equal(false, r.Cells[4].Value);
                    Assert.Equal(r.Index % 2 == 1, r.Cells[6].Value);
                }

                dc.GetCharacterName(cb);
                // GetCharacterName binds the roles to the box with their id as the value, so
                // selecting the id shows the name.
                cb.SelectedValue = id;
                Assert.Equal(name, cb.Text);
            }
            // Editing by id with one right row leaves exactly one row in lt_User_Character_Sub, so
            // the saved rights replace the old ones.
            Assert.Equal(1, dc.GetSave(name, "改", false, id, new List<MRoses> { new MRoses { Lcuid = 27, Lqx_cx = true } }));
            MCharacters m = dc.GetCharacterName(id);
            // LEnabled and LDescription are joined into one string so a single assert checks both.
            Assert.Equal("False改", m.LEnabled + m.LDescription);
            Assert.Equal(1, Count("lt_User_Character_Sub where Lcuid = " + id));
            Assert.False(string.IsNullOrEmpty(dc.GetSysConfig().LPrefix));

            Assert.Equal(1, dc.DeleteCharacter(id));
            Assert.Null(dc.GetCharacterName(id));
        }

        [Fact]
        public void Readers_SaveAndReadBackSettings()
        {
            DLLReaders r = new DLLReaders();
            // The reader, COM and system settings are shared by the whole program. They are read
            // first and put back in the finally block.
            List<MReaders> oldIp = r.GetInfo();
            MReadersCom oldCom = r.GetComInfo();
            MConfig oldCfg = new DLLCharacter().GetSysConfig();
            string x = Db.Unique("XLH");
            try
            {
                r.GetSaveIP(new List<MReaders>
                {
                    new MReaders { Lip = "192.168.1.10", Lport = "6000", Ltype = 0, Ltypes = 1, Lxlh = x, Lwz = "大门" },
                    new MReaders { Lip = "192.168.1.11", Lport = "6001", Ltype = 2, Lxlh = x + "'B", Lwz = "后门" }
                }, out string msg);
                // The second reader's Lxlh contains an apostrophe and must still be saved and
                // found again.
                Assert.Equal("保存成功！", msg);
                List<MReaders> ip = r.GetInfo();
                Assert.Equal(2, ip.Count);
                // Exactly two readers come back after saving two, so GetSaveIP replaces the whole
                // list.
                Assert.Equal("6001:2", ip.Where(i => i.Lxlh == x + "'B").Select(i => i.Lport + ":" + i.Ltype).Single());
                Assert.Equal(1, ip.Single(i => i.Lxlh == x).Ltypes);

                r.GetSaveCOM(new MReadersCom { LCOM = 3, LfBaud = 115200, LEnable = true }, out msg);
                Assert.Equal("保存成功！", msg);
                MReadersCom com = r.GetComInfo();
                Assert.Equal("3,115200,True", com.LCOM + "," + com.LfBaud + "," + com.LEnable);

                // LPrefix is kept and LISReview flipped, so the read-back differs from the start
                // whatever the flag was.
                r.GetSaveSysconfig(new MConfig { LTitle = x, LPrefix = oldCfg.LPrefix, LISReview = !oldCfg.LISReview }, out msg);
                Assert.Equal("保存成功,重新登录后起效！", msg);
                MConfig cfg = new DLLCharacter().GetSysConfig();
                Assert.Equal(x + (!oldCfg.LISReview), cfg.LTitle + cfg.LISReview);

                Assert.StartsWith("YH", r.GetLno("YH"));
                // Two calls in a row give different numbers.
                Assert.NotEqual(r.GetLno("YH"), r.GetLno("YH"));
            }
            finally
            {
                r.GetSaveIP(oldIp, out string _);
                r.GetSaveCOM(oldCom, out string _);
                r.GetSaveSysconfig(oldCfg, out string _);
            }
        }

        [Fact]
        public void Initial_DaysSumsAndDueAssets()
        {
            DLLInitial init = new DLLInitial();
            // The day window is global and is put back in finally.
            int oldDays = init.GetDay();
            try
            {
                init.UpdateDay(45);
                Assert.Equal(45, init.GetDay());
                string[] before = init.GetSum();
                DataTable dep = null, wy = null, cg = null, dq = null;
                init.GetWmsData_Count(ref dep, ref wy, ref cg, ref dq);
                long dep0 = Convert.ToInt64(dep.Rows[0][0]), wy0 = Convert.ToInt64(wy.Rows[0][0]);

                // The first asset is dated 11 months ago and the second today, each with 12 passed
                // after the date. The first is therefore due about a month from now, inside a
                // 45-day window but not a 10-day one, while the second is a year off.
                MWmsdata due = Db.NewAsset(out string[] e1, 1, DateTime.Today.AddMonths(-11).ToString("yyyy-MM-dd"), 12, 1000.5);
                MWmsdata later = Db.NewAsset(out string[] e2, 1, DateTime.Today.ToString("yyyy-MM-dd"), 12, 10);
                // Both assets are approved before the gate records are written.
                Assert.Equal("审核成功！", storages.GetChecks(true, due.Luid, 1));
                Assert.Equal("审核成功！", storages.GetChecks(true, later.Luid, 1));
                DLLNoticeUnmanned gate = new DLLNoticeUnmanned();
                // The due asset goes out through the gate and the later one comes in. A single
                // SetOutboundRecord follows both calls.
                gate.SetOutboundSql(new MOutboundrecord { LAuid = due.Luid, TID = e1[0], Lxlh = "R1", UserName = "张三" }, new List<MNoticeUnmanned>());
                gate.SetInboundSql(new MInboundrecord { LAuid = later.Luid, Ltid = e2[0], Lxlh = "R1", UserName = "张三" });
                gate.SetOutboundRecord();

                string[] after = init.GetSum();
                // Only entries 0, 1, 2 and 4 are compared, and they must grow by 1, 1, 0 and 2.
                Assert.Equal(new[] { 1, 1, 0, 2 }, new[] { 0, 1, 2, 4 }.Select(k => int.Parse(after[k]) - int.Parse(before[k])));
                Assert.Equal("0", after[2]);
                // Prefixing "0" lets double.Parse read the old sum as a number, for example "12.5"
                // becomes "012.5". The sum must grow by 1000.5 + 10 = 1010.5, the two amounts
                // passed for the new assets.
                Assert.Equal(double.Parse("0" + before[3]) + 1010.5, double.Parse(after[3]), 3);

                init.GetWmsData_Count(ref dep, ref wy, ref cg, ref dq);
                Assert.Equal(dep0 + 1, Convert.ToInt64(dep.Rows[0][0]));
                Assert.Equal(wy0 + 1, Convert.ToInt64(wy.Rows[0][0]));
                // The first value of cg must equal the new total from GetSum entry 3.
                Assert.Equal(double.Parse(after[3]), Convert.ToDouble(cg.Rows[0][0]), 3);
                // Returns an asset's DQDate from the dq table by its number, or null when the
                // asset is not listed.
                Func<string, string> dqDate = no => dq.Select("Lno = '" + no + "'").Select(d => d["DQDate"].ToString()).SingleOrDefault();
                // The expected date is the first asset's date plus 12 months.
                Assert.Equal(DateTime.Today.AddMonths(-11).AddMonths(12).ToString("yyyy-MM-dd"), dqDate(due.Lno));
                Assert.Null(dqDate(later.Lno));
                // With a 10-day window the due asset, about a month off, drops out of the list.
                init.UpdateDay(10);
                init.GetWmsData_Count(ref dep, ref wy, ref cg, ref dq);
                Assert.Null(dqDate(due.Lno));
            }
            finally
            {
                init.UpdateDay(oldDays);
            }
        }

        [Fact]
        public void Template_RenamedAndListed()
        {
            DLLTemplate t = new DLLTemplate();
            // The first template is renamed and then given its old name again at the end.
            MTemplate first = t.GetTemplates().First();
            string old = first.LName, name = Db.Unique("模板");
            t.Save(new MTemplate { Luid = first.Luid, LName = name }, out string msg);
            Assert.Equal("修改成功！", msg);
            Assert.Equal(name, t.GetTemplates().Single(x => x.Luid == first.Luid).LName);
            // An id that matches no template leaves the message empty.
            t.Save(new MTemplate { Luid = -1, LName = name }, out msg);
            Assert.Equal("", msg);
            t.Save(new MTemplate { Luid = first.Luid, LName = old }, out msg);
        }

        [Fact]
        public void AlarmLog_WrittenAndPaged()
        {
            string reason = Db.Unique("报警");
            DLLAlarmLog log = new DLLAlarmLog();
            // Each reason ends with an apostrophe and an index, so all three match the like
            // filter.
            for (int i = 0; i < 3; i++)
                log.SetAlarmLog(reason + "'" + i);
            string where = " and LReason like '" + reason + "%'";
            // Three rows at two per page give two pages: the first shows two and page 2 shows one.
            ListviewitemPage page = new ListviewitemPage { pageSize = 2 };
            log.GetInfo(where, page, null);
            Assert.Equal(3, page.nMax);
            Assert.Equal(2, page.pageCount);
            ListView lv = page.GetListView();
            Assert.Equal(new[] { "序号", "日期", "报警内容" }, lv.Columns.Cast<ColumnHeader>().Select(c => c.Text));
            Assert.Equal(2, lv.Items.Count);
            Assert.StartsWith(reason + "'", lv.Items[0].SubItems[2].Text);
            page.nCurrent = 2;
            log.GetInfo(where, page, null);
            Assert.Single(page.GetListView().Items);
            // In a SQL literal two quotes stand for one, so ''0' matches the stored reason'0.
            // Lname must be the logged-in user.
            Assert.Equal(AppConfig.UserName, new WarehouseBase<MAlarmLog>("lt_AlarmLog").GetEntity("select * from lt_AlarmLog where LReason = '" + reason + "''0'").Lname);
        }

        [Fact]
        public void TransferRecord_ListsApprovedTransfer()
        {
            MWmsdata a = Db.NewAsset(out string[] epcs);
            DLLTransfer transfer = new DLLTransfer();
            MTransfer doc = new MTransfer { LSUser = "孙八", LZYDate = AppConfig.Current_date };
            // Lines for both tags name 张三 as the previous holder.
            transfer.Save(doc, epcs.Select(e => new MTransferSub { LAuid = a.Luid, Lepc = e, LYSuser = "张三" }).ToList(), out string msg, out int id, out string _);
            DLLTransferrecord record = new DLLTransferrecord();
            string where = " and Lno = '" + a.Lno + "'";
            // Nothing is listed before approval.
            Assert.Equal(0, record.GetInfo(where, new ListviewitemPage(), null).nMax);

            Assert.Equal("审核成功！", transfer.GetChecks(id, doc, new List<MUseSave>()));
            ListviewitemPage page = record.GetInfo(where, new ListviewitemPage(), null);
            // After approval the record lists one row for each tag.
            Assert.Equal(2, page.nMax);
            ListView lv = page.GetListView();
            // Row order: document id, previous holder, new holder, asset number, asset name, a
            // column holding T-1, and the transfer date.
            Assert.Equal(new[] { id.ToString(), "张三", "孙八", a.Lno, a.Lname, "T-1", doc.LZYDate }, Texts(lv.Items[0]));
        }

        [Fact]
        public void ReturnRecordScreen_PagesThroughEveryRecord()
        {
            MWmsdata a = Db.NewAsset(out string[] epcs, 1);
            DLLNoticeUnmanned gate = new DLLNoticeUnmanned();
            // 33 records for one tag are written to check paging.
            for (int i = 0; i < 33; i++)
                gate.SetInboundSql(new MInboundrecord { LAuid = a.Luid, Ltid = epcs[0], Lxlh = "GATE", UserName = "张三" });
            gate.SetOutboundRecord();
            Form form = new cyriZa.Storage.FrmInboundrecord();
            form.Show();
            form.Controls.Find("txt_Name", true)[0].Text = a.Lno;
            ((ToolStrip)form.Controls.Find("toolStrip1", true)[0]).Items["QXCX"].PerformClick();
            ListviewitemPage page = (ListviewitemPage)form.Controls.Find("listviewitemPage1", true)[0];
            // All 33 are counted, and the first page shows 30.
            Assert.Equal(33, page.nMax);
            Assert.Equal(30, page.GetListView().Items.Count);

            ((Button)page.Controls.Find("btn_next", true)[0]).PerformClick();
            // The next page holds the other 3, and since it is the last page its next button is
            // disabled.
            Assert.Equal(3, page.GetListView().Items.Count);
            Assert.False(page.Controls.Find("btn_next", true)[0].Enabled);

            // a start date alone: every record from that day on
            form.Controls.Find("txt_date1", true)[0].Text = DateTime.Now.ToString("yyyy-MM-dd");
            ((ToolStrip)form.Controls.Find("toolStrip1", true)[0]).Items["QXCX"].PerformClick();
            Assert.Equal(33, page.nMax);
            form.Close();
        }

        [Fact]
        public void Logs_ServerTableAndDayFile()
        {
            string content = Db.Unique("内容");
            // SetServerLog writes one lt_wmsLog row carrying the logged-in user, the machine's IP
            // and the SQL.
            new AppCommon().SetServerLog(content, "select 'x'");
            MWMSLog row = new WarehouseBase<MWMSLog>("lt_wmsLog").GetEntity("select * from lt_wmsLog where LContent = '" + content + "'");
            Assert.Equal(AppConfig.UserName, row.Luser);
            Assert.Equal(AppCommon.GetIP(), row.Lip);
            // The straight quotes in the SQL are stored as ’ characters.
            Assert.Equal("select ’x’", row.Lsql);
            Assert.InRange(row.Ldate, DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));

            // the program is to ship an empty Log folder
            Directory.CreateDirectory(Path.Combine(AppConfig.AppPath, "Log"));
            // SetLog appends to a file in the Log folder named after the day, such as
            // 20240115.txt. The line holds ",测试,错误：" followed by the message.
            string message = Db.Unique("错误");
            AppCommon.SetLog(message, "测试");
            string file = Path.Combine(AppConfig.AppPath, "Log", DateTime.Now.ToString("yyyyMMdd") + ".txt");
            Assert.Contains(",测试,错误：" + message, File.ReadAllText(file));
        }

        [Fact]
        public void Gate_IssuesAgainstNoticeAndRecordsBothWays()
        {
            MWmsdata a = Db.NewAsset(out string[] epcs);
            DLLShippingNotice notice = new DLLShippingNotice();
            // One notice line asks for 2 of the asset.
            notice.Save(new MShippingNotice { LUser = AppConfig.UserID, LNewDate = AppConfig.Current_date },
                new List<MShippingNoticeSub> { new MShippingNoticeSub { LAuid = a.Luid, Lqty = 2 } }, out string msg, out string lno, out int nid);
            Assert.Equal("新增成功！", msg);
            Assert.Equal("审核成功！", notice.GetChecks(true, nid));
            MNoticeUnmanned line = Assert.Single(notice.GetNoticeUnmanned(a.Luid));
            // The approved notice line carries the notice id, asset number, user name and
            // quantity.
            Assert.Equal(new object[] { nid, a.Lno, "admin", 2 }, new object[] { line.LSuid, line.WmsNo, line.UserName, line.Lqty });

            DLLNoticeUnmanned gate = new DLLNoticeUnmanned();
            // A new tag reads with LStatus 0 before going out.
            MStockView tag = gate.GetInfo(epcs[0]);
            Assert.Equal(new object[] { a.Luid, a.Lname, 0 }, new object[] { tag.LAuid, tag.Lname, tag.LStatus });
            // The notice lines are read once and passed to each SetOutboundSql call.
            List<MNoticeUnmanned> lines = notice.GetNoticeUnmanned(a.Luid);
            foreach (string e in epcs)
                gate.SetOutboundSql(new MOutboundrecord { LAuid = a.Luid, TID = e, Lxlh = "GATE1", UserName = "张三" }, lines);
            // After the record is written both tags are at LStatus 1. The line's LYqty reaches 2,
            // and the filled notice no longer shows for the asset.
            gate.SetOutboundRecord();
            Assert.All(epcs, e => Assert.Equal(1, gate.GetInfo(e).LStatus));
            Assert.Equal(1, Count("lt_ShippingNotice_sub where LYqty = 2 and Lsuid = " + nid));
            Assert.Empty(notice.GetNoticeUnmanned(a.Luid));

            // One tag comes back in and returns to LStatus 0.
            gate.SetInboundSql(new MInboundrecord { LAuid = a.Luid, Ltid = epcs[1], Lxlh = "GATE2", UserName = "李四" });
            gate.SetOutboundRecord();
            Assert.Equal(0, gate.GetInfo(epcs[1]).LStatus);

            ListviewitemPage outs = new DLLOutboundrecord().GetInfo(" and WmsNo = '" + a.Lno + "'", new ListviewitemPage(), null);
            Assert.Equal(2, outs.nMax);
            string[] o = Texts(outs.GetListView().Items[0]);
            // In the outbound list, columns 2 to 7 run from holder to the last asset column, and
            // column 10 is the reader serial.
            Assert.Equal(new[] { "张三", a.Lno, a.Lname, "T-1", "2024-01-02", "办公" }, o.Skip(2).Take(6));
            Assert.Equal("GATE1", o[10]);
            ListviewitemPage ins = new DLLInboundrecord().GetInfo(" and WmsNo = '" + a.Lno + "'", new ListviewitemPage(), null);
            Assert.Equal(1, ins.nMax);
            string[] i = Texts(ins.GetListView().Items[0]);
            // The inbound list starts one column earlier with the EPC. The reader serial is at 9,
            // and column 10 starts with today's date.
            Assert.Equal(new[] { epcs[1], a.Lno, a.Lname, "T-1", "2024-01-02", "办公" }, i.Skip(1).Take(6));
            Assert.Equal("GATE2", i[9]);
            Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd"), i[10].Substring(0, 10));
        }

        [Fact]
        public void ShippingNotice_ListsApprovesScrapsAndDeletes()
        {
            MWmsdata a = Db.NewAsset(out string[] _, 1), b = Db.NewAsset(out string[] _, 1);
            DLLShippingNotice notice = new DLLShippingNotice();
            MShippingNotice head = new MShippingNotice { LUser = AppConfig.UserID, LNewDate = AppConfig.Current_date };
            // One line of quantity 1 for each of the two assets.
            List<MShippingNoticeSub> lines = new[] { a, b }.Select(x => new MShippingNoticeSub { LAuid = x.Luid, Lqty = 1 }).ToList();
            notice.Save(head, lines, out string msg, out string lno, out int id);
            Assert.StartsWith("LT", lno);
            // The list shows a head row with the number, then one row per line with empty text.
            // The line row's Tag is the document id, and the head row shows 待审核.
            ListView lv = List(notice.GetInfo, " and Lno = '" + lno + "'", out int docs);
            Assert.Equal(1, docs);
            Assert.Equal(new[] { lno, "" }, lv.Items.Cast<ListViewItem>().Select(x => x.Text));
            Assert.Equal(id, Convert.ToInt32(lv.Items[1].Tag));
            Assert.Contains("待审核", Texts(lv.Items[0]));

            head.Luid = id;
            head.LRemark = "改";
            // An edit with one line leaves one row in lt_ShippingNotice_sub, so the saved lines
            // replace the old ones.
            notice.Save(head, lines.Take(1).ToList(), out msg, out string _, out int _);
            Assert.Equal("修改成功！", msg);
            Assert.Equal(1, Count("lt_ShippingNotice_sub where Lsuid = " + id));
            // a quantity that is not a number is left for the save to report
            using (Form form = new cyriZa.Storage.FrmShippingNoticeAdd { Val_Luid = id })
            {
                // Putting text into the quantity cell must not throw. The using block then
                // disposes the form without saving.
                form.Show();
                ((DataGridView)form.Controls.Find("dataGridViewX1", true)[0]).Rows[0].Cells[6].Value = "一";
            }

            // Once approved, deleting and scrapping are refused, and so is editing.
            Assert.Equal("审核成功！", notice.GetChecks(true, id));
            Assert.Equal("单据已审核，不能删除！", notice.GetDelte(id.ToString()));
            Assert.Equal("报废失败，单据已审核或已报废！", notice.GetScrapped(id.ToString()));
            notice.Save(head, lines, out msg, out string _, out int _);
            Assert.Equal("修改失败，资产已审核！", msg);
            Assert.Equal("反审核成功！", notice.GetChecks(false, id));
            // Withdrawing twice fails the second time because the notice is no longer approved.
            Assert.Equal("反审核失败，单据未审核！", notice.GetChecks(false, id));

            // An empty string means success for both GetScrapped and GetDelte. A scrapped notice
            // can still be deleted.
            Assert.Equal("", notice.GetScrapped(id.ToString()));
            Assert.Contains("已报废", Texts(List(notice.GetInfo, " and Lno = '" + lno + "'", out docs).Items[0]));
            Assert.Equal("", notice.GetDelte(id.ToString()));
            // Deleting removes the head row and every line row.
            Assert.Equal(0, Count("lt_ShippingNotice where Luid = " + id) + Count("lt_ShippingNotice_sub where Lsuid = " + id));
        }

        // a document of two lines lists as one and stays once approved; a pending one goes with its lines
        void ListsAndDeletes(Func<(int, string)> save, DocList list, Func<string, string> delete, Func<int, string> approve, string subTable, string[] epcs)
        {
            (int, string) a = save();
            // One document of two lines lists as a head row plus line rows, with the document
            // counted once.
            ListView lv = List(list, " and LNo = '" + a.Item2 + "'", out int docs);
            Assert.Equal(1, docs);
            Assert.Equal(new[] { a.Item2, "" }, lv.Items.Cast<ListViewItem>().Select(x => x.Text));
            Assert.Equal(a.Item1, Convert.ToInt32(lv.Items[1].Tag));
            // Each listed row carries exactly one of the document's EPCs, and together they cover
            // all of them.
            Assert.Equal(epcs.OrderBy(e => e), lv.Items.Cast<ListViewItem>().Select(x => Texts(x).Single(t => epcs.Contains(t))).OrderBy(e => e));
            Assert.Contains("待审核", Texts(lv.Items[0]));

            // approve returns the message of that kind's GetChecks.
            Assert.Equal("审核成功！", approve(a.Item1));
            Assert.Equal("单据已审核，不能删除！", delete(a.Item1.ToString()));
            // Listing again, the second row shows 已审核.
            Assert.Contains("已审核", Texts(List(list, " and LNo = '" + a.Item2 + "'", out docs).Items[1]));

            (int, string) b = save();
            // A pending document deletes at once, leaving no list rows and no lines in its sub
            // table.
            Assert.Equal("", delete(b.Item1.ToString()));
            Assert.Empty(List(list, " and LNo = '" + b.Item2 + "'", out docs).Items);
            Assert.Equal(0, Count(subTable + " where Lsuid = " + b.Item1));
        }

        [Fact]
        public void Use_ListsScrapsDeletesAndShowsAssetsInUse()
        {
            MWmsdata a = Db.NewAsset(out string[] epcs);
            List<MUseSave> saves = epcs.Select(e => new MUseSave { EPC = e, LAuid = a.Luid }).ToList();
            DLLAssetsAdmin dll = new DLLAssetsAdmin();
            MAssetsUse doc = new MAssetsUse { LSUser = "张三", LDepID = 1, LDepName = "行政部", LFUser = "李四" };
            // Each call saves a fresh two-line use document for the same asset.
            Func<(int, string)> save = () =>
            {
                dll.Save(doc, epcs.Select(x => new MAssetsUseSub { LAuid = a.Luid, Lepc = x }).ToList(), out string msg, out int id, out string no);
                return (id, no);
            };
            ListsAndDeletes(save, dll.GetUseInfo, dll.GetDelte, id => dll.GetChecks(true, id, doc, saves), "lt_assetuse_sub", epcs);

            ListView lv = new ListView();
            // GetAdminUseInfo lists the approved tags: the EPC as item text, the asset id as Tag,
            // then the asset number and name.
            dll.GetAdminUseInfo(" and LAuid = " + a.Luid, ref lv);
            Assert.Equal(epcs.OrderBy(e => e), lv.Items.Cast<ListViewItem>().Select(x => x.Text).OrderBy(e => e));
            Assert.Equal(a.Luid, Convert.ToInt32(lv.Items[0].Tag));
            Assert.Equal(new[] { a.Lno, a.Lname }, Texts(lv.Items[0]).Skip(1).Take(2));
            Assert.Contains("正常使用", Texts(lv.Items[0]));

            (int, string) c = save();
            // Scrapping a pending document succeeds once, and the second attempt is refused.
            Assert.Equal("", dll.GetScrapped(c.Item1.ToString()));
            Assert.Equal("报废失败，单据已审核或已报废！", dll.GetScrapped(c.Item1.ToString()));
            Assert.Contains("已报废", Texts(List(dll.GetUseInfo, " and LNo = '" + c.Item2 + "'", out int docs).Items[0]));
            // A scrapped document can still be deleted.
            Assert.Equal("", dll.GetDelte(c.Item1.ToString()));
            Assert.Equal(0, Count("lt_assetuse where Luid = " + c.Item1));
        }

        [Fact]
        public void OtherKinds_ListAndDelete()
        {
            MWmsdata a = Db.NewAsset(out string[] epcs);
            List<MUseSave> saves = epcs.Select(e => new MUseSave { EPC = e, LAuid = a.Luid }).ToList();
            int id;
            string no, msg;

            // Each kind runs through the same helper with its own save, list, delete and approve
            // calls and its own sub table.
            DLLAssetsBorrow borrow = new DLLAssetsBorrow();
            ListsAndDeletes(() => { borrow.Save(new MAssetsBorrow { LJYUser = "王五" }, epcs.Select(x => new MAssetsBorrowSub { LAuid = a.Luid, Lepc = x }).ToList(), out msg, out id, out no); return (id, no); },
                borrow.GetBorrowInfo, borrow.GetDelte, i => borrow.GetChecks(true, i, saves), "lt_borrow_sub", epcs);

            DLLService service = new DLLService();
            ListsAndDeletes(() => { service.Save(new MAssetsService { LWUser = "赵六" }, epcs.Select(x => new MAssetsServiceSub { LAuid = a.Luid, Lepc = x }).ToList(), out msg, out id, out no); return (id, no); },
                service.GetServiceInfo, service.GetDelte, i => service.GetChecks(true, i, saves), "lt_service_sub", epcs);

            DLLChange change = new DLLChange();
            ListsAndDeletes(() => { change.Save(new MChange { LSUser = "钱七" }, epcs.Select(x => new MChangeSub { LAuid = a.Luid, Lepc = x }).ToList(), out msg, out id, out no); return (id, no); },
                change.GetUseInfo, change.GetDelte, i => change.GetChecks(i, "钱七", saves), "lt_change_sub", epcs);

            DLLTransfer transfer = new DLLTransfer();
            MTransfer doc = new MTransfer { LSUser = "孙八" };
            ListsAndDeletes(() => { transfer.Save(doc, epcs.Select(x => new MTransferSub { LAuid = a.Luid, Lepc = x }).ToList(), out msg, out id, out no); return (id, no); },
                transfer.GetUseInfo, transfer.GetDelte, i => transfer.GetChecks(i, doc, saves), "lt_transfer_sub", epcs);

            DLLReturn ret = new DLLReturn();
            ListsAndDeletes(() => { ret.Save(new MReturn { LTUser = "张三" }, epcs.Select(x => new MReturnSub { LAuid = a.Luid, Lepc = x }).ToList(), out msg, out id, out no); return (id, no); },
                ret.GetUseInfo, ret.GetDelte, i => ret.GetChecks(i, saves), "lt_return_sub", epcs);

            // All six kinds run on the same asset. ListsAndDeletes leaves an approved document for
            // each of them.
            DLLScrapped scrapped = new DLLScrapped();
            ListsAndDeletes(() => { scrapped.Save(new MScrapped { LBUser = "张三" }, epcs.Select(x => new MScrappedSub { LAuid = a.Luid, Lepc = x }).ToList(), out msg, out id, out no); return (id, no); },
                scrapped.GetUseInfo, scrapped.GetDelte, i => scrapped.GetChecks(i, saves), "lt_scrapped_sub", epcs);
        }
    }
}

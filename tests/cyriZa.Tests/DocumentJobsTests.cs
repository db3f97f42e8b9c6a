/*
 * Runs each document kind through saving, approval, withdrawal and, for borrow and service, return
 * or completion. After each step it checks the lt_stock rows directly. A save hands back an id and
 * a number. GetChecks with that id approves or withdraws, and saving again over an approved
 * document must be refused. ApproveUse and InUse chain use and approval, so the change, transfer,
 * return and scrap tests start from two assets already held by O'Neil. The last test updates the
 * recipient on outbound gate records found by id.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using cyriZa.Common;
using cyriZa.Controls;
using cyriZa.DAL;
using cyriZa.DLL;
using cyriZa.Model;
using Xunit;

namespace cyriZa.Tests
{
    /// <summary>
    /// The seven document kinds as the main window starts them: asset codes typed one per line,
    /// joined by FrmMain.GetEpcs, rows from DLLStorages, then the DLL calls the document forms make.
    /// </summary>
    public class DocumentJobsTests
    {
        /// <summary>
        /// GetAssetsUse returns the rows that can be issued and GetAssetsTransfer the rows in use.
        /// The tests see a code move from the first list to the second on approval and back on
        /// withdrawal.
        /// </summary>
        readonly DLLStorages storages = new DLLStorages();
        /// <summary>
        /// Reads lt_stock without going through the document classes, so the asserts see the table
        /// as the DLL left it.
        /// </summary>
        readonly WarehouseBase<MStock> stock = new WarehouseBase<MStock>("lt_stock");

        public DocumentJobsTests()
        {
            Db.Login();
        }

        MStock Stock(string epc)
        {
            // The tests pass their asset codes straight in as the Lepc value.
            return stock.GetEntity("select * from lt_stock where Lepc = '" + epc + "'");
        }

        static List<MUseSave> Saves(List<MWmsdataUse> rows)
        {
            // Reduces document rows to the asset id and EPC pairs that GetChecks and GetGHChecks
            // take.
            return rows.Select(r => new MUseSave { LAuid = r.LAuid, EPC = r.Lepc }).ToList();
        }

        static MAssetsUse UseDoc(int luid)
        {
            // Luid 0 makes Save add a new document. Passing a saved id makes it an edit, which is
            // how the tests reach the refusal on approved documents. The apostrophe in O'Neil lets
            // the later asserts check that a quoted name is stored and read back whole.
            return new MAssetsUse { Luid = luid, LLUser = "张三", LLDate = AppConfig.Current_date, LSUser = "O'Neil", LDepID = 1, LDepName = "行政部", LFUser = "李四" };
        }

        /// <summary>
        /// The screen's list after 查询 for a document number with only the start date picked (today).
        /// </summary>
        static ListView Search(Form form, string no)
        {
            // The form is shown first and then driven through its own fields and search button.
            // The list is read only after the click.
            form.Show();
            form.Controls.Find("txt_Lno", true)[0].Text = no;
            form.Controls.Find("txt_date1", true)[0].Text = AppConfig.Current_date;
            ((ToolStrip)form.Controls.Find("toolStrip1", true)[0]).Items["QXCX"].PerformClick();
            return (ListView)form.Controls.Find("lvdata", true)[0];
        }

        /// <summary>
        /// Saves and approves a 领用 document for the codes; returns its id.
        /// </summary>
        int ApproveUse(string[] codes)
        {
            // The codes become the EPC string, then the issuable rows. Those rows feed both the
            // saved lines and the pairs passed to approval.
            List<MWmsdataUse> rows = storages.GetAssetsUse(FrmMain.GetEpcs(codes));
            DLLAssetsAdmin admin = new DLLAssetsAdmin();
            admin.Save(UseDoc(0), rows.Select(r => new MAssetsUseSub { LAuid = r.LAuid, Lepc = r.Lepc }).ToList(), out string msg, out int id, out string no);
            Assert.Equal("新增成功！", msg);
            Assert.Equal("审核成功！", admin.GetChecks(true, id, UseDoc(id), Saves(rows)));
            return id;
        }

        /// <summary>
        /// Two assets in use by O'Neil (行政部), as the in-use document forms get them.
        /// </summary>
        List<MWmsdataUse> InUse(out string[] codes)
        {
            // The new codes are issued and approved here. After that they must appear in
            // GetAssetsTransfer, the list the change, transfer, return and scrap documents are
            // saved from.
            Db.NewAsset(out codes);
            ApproveUse(codes);
            List<MWmsdataUse> rows = storages.GetAssetsTransfer(FrmMain.GetEpcs(codes));
            Assert.Equal(2, rows.Count);
            Assert.All(rows, r => Assert.Equal("O'Neil", r.LSUser));
            return rows;
        }

        [Fact]
        public void Use_SavesApprovesRefusesAndWithdraws()
        {
            Db.NewAsset(out string[] codes);
            // An unknown code in the list is not returned: three codes give two rows.
            string epcs = FrmMain.GetEpcs(new[] { codes[0], codes[1], "NO-SUCH-CODE" });
            Assert.Equal(2, storages.GetAssetsUse(epcs).Count);
            // Not issued yet, so none of the codes is in use.
            Assert.Empty(storages.GetAssetsTransfer(epcs));

            int id = ApproveUse(codes);
            foreach (string c in codes)
            {
                MStock s = Stock(c);
                // Approval copies the document's holder, department name and LFUser onto every tag
                // and sets LStatus to 1.
                Assert.Equal(1, s.LStatus);
                Assert.Equal("O'Neil", s.LSUser);
                Assert.Equal("行政部", s.LSYDepName);
                Assert.Equal("李四", s.LFUser);
            }
            Assert.Empty(storages.GetAssetsUse(epcs));
            DLLAssetsAdmin admin = new DLLAssetsAdmin();
            // The edit carries an empty line list. It must be refused with a message because the
            // document is approved.
            admin.Save(UseDoc(id), new List<MAssetsUseSub>(), out string msg, out int _, out string _);
            Assert.Equal("修改失败，资产已审核！", msg);

            List<MWmsdataUse> rows = storages.GetAssetsTransfer(epcs);
            // Withdrawal sets LStatus back to 0 and clears LSUser. The two codes then show up as
            // issuable again.
            Assert.Equal("反审核成功！", admin.GetChecks(false, id, UseDoc(id), Saves(rows)));
            Assert.All(codes, c => Assert.Equal(0, Stock(c).LStatus));
            Assert.All(codes, c => Assert.Equal("", Stock(c).LSUser));
            Assert.Equal(2, storages.GetAssetsUse(epcs).Count);
        }

        [Fact]
        public void Borrow_ApprovesWithdrawsAndReturns()
        {
            Db.NewAsset(out string[] codes);
            List<MWmsdataUse> rows = storages.GetAssetsUse(FrmMain.GetEpcs(codes));
            DLLAssetsBorrow borrow = new DLLAssetsBorrow();
            // LGHDate is set alongside LJYDate. The number the save returns must start with JY.
            MAssetsBorrow doc = new MAssetsBorrow { LJYUser = "王五", LJYDate = AppConfig.Current_date, LGHDate = AppConfig.Current_date, LJYRea = "出差" };
            borrow.Save(doc, rows.Select(r => new MAssetsBorrowSub { LAuid = r.LAuid, Lepc = r.Lepc }).ToList(), out string msg, out int id, out string no);
            Assert.Equal("新增成功！", msg);
            Assert.StartsWith("JY", no);

            Assert.Equal("审核成功！", borrow.GetChecks(true, id, Saves(rows)));
            // An approved borrow sets every tag's LStatus to 2.
            Assert.All(codes, c => Assert.Equal(2, Stock(c).LStatus));
            // withdrawing a pending document leaves the assets lent under the approved one
            borrow.Save(new MAssetsBorrow { LJYUser = "王五", LJYDate = AppConfig.Current_date, LGHDate = AppConfig.Current_date }, rows.Select(r => new MAssetsBorrowSub { LAuid = r.LAuid, Lepc = r.Lepc }).ToList(), out msg, out int pending, out string _);
            // GetChecks(false) on the pending id fails.
            Assert.Equal("反审核失败！", borrow.GetChecks(false, pending, Saves(rows)));
            Assert.All(codes, c => Assert.Equal(2, Stock(c).LStatus));
            // Setting Luid makes the next Save an edit of the approved document, which must be
            // refused.
            doc.Luid = id;
            borrow.Save(doc, new List<MAssetsBorrowSub>(), out msg, out int _, out string _);
            Assert.Equal("修改失败，资产已审核！", msg);
            Assert.Equal("反审核成功！", borrow.GetChecks(false, id, Saves(rows)));
            Assert.All(codes, c => Assert.Equal(0, Stock(c).LStatus));

            // Return needs an approved document, so it is approved again first. GetGHChecks puts
            // the tags back to 0 and sets the document's LJYStatus to 2.
            Assert.Equal("审核成功！", borrow.GetChecks(true, id, Saves(rows)));
            Assert.Equal("归还成功！", borrow.GetGHChecks(id, Saves(rows)));
            Assert.All(codes, c => Assert.Equal(0, Stock(c).LStatus));
            Assert.Equal(2, System.Convert.ToInt32(stock.GetScalar("select LJYStatus from lt_borrow where Luid = " + id)));
            // A second return of the same document fails.
            Assert.Equal("归还失败，请确认是否已归还！", borrow.GetGHChecks(id, Saves(rows)));
        }

        [Fact]
        public void Service_ApprovesWithdrawsAndCompletes()
        {
            Db.NewAsset(out string[] codes);
            List<MWmsdataUse> rows = storages.GetAssetsUse(FrmMain.GetEpcs(codes));
            DLLService service = new DLLService();
            MAssetsService doc = new MAssetsService { LWUser = "赵六", LWDate = AppConfig.Current_date, LWRea = "屏幕损坏" };
            service.Save(doc, rows.Select(r => new MAssetsServiceSub { LAuid = r.LAuid, Lepc = r.Lepc }).ToList(), out string msg, out int id, out string no);
            Assert.Equal("新增成功！", msg);
            // Searching FrmAccetsService by the new number lists one row for each of the
            // document's two lines.
            using (Form form = new cyriZa.Accets.FrmAccetsService())
                Assert.Equal(2, Search(form, no).Items.Count);

            // An approved service sets LStatus to 3, and withdrawal returns it to 0.
            Assert.Equal("审核成功！", service.GetChecks(true, id, Saves(rows)));
            Assert.All(codes, c => Assert.Equal(3, Stock(c).LStatus));
            doc.Luid = id;
            service.Save(doc, new List<MAssetsServiceSub>(), out msg, out int _, out string _);
            Assert.Equal("修改失败，资产已审核！", msg);
            Assert.Equal("反审核成功！", service.GetChecks(false, id, Saves(rows)));
            Assert.All(codes, c => Assert.Equal(0, Stock(c).LStatus));

            // 维修完成 (FrmAccetsService) sends only the EPCs; the DLL puts the assets in use (1).
            Assert.Equal("审核成功！", service.GetChecks(true, id, Saves(rows)));
            service.GetGHChecks(codes.Select(c => new MUseSave { EPC = c }).ToList(), out msg);
            Assert.Equal("操作返回成功！", msg);
            Assert.All(codes, c => Assert.Equal(1, Stock(c).LStatus));
            // Completing one of the same assets again is refused, with a message containing 无法归还.
            service.GetGHChecks(new List<MUseSave> { new MUseSave { EPC = codes[0] } }, out msg);
            Assert.Contains("无法归还", msg);
        }

        [Fact]
        public void Change_ApprovesTheNewUser()
        {
            List<MWmsdataUse> rows = InUse(out string[] codes);
            DLLChange change = new DLLChange();
            MChange doc = new MChange { LSUser = "O'Brien", LBDate = AppConfig.Current_date, LReason = "换人" };
            change.Save(doc, rows.Select(r => new MChangeSub { LAuid = r.LAuid, Lepc = r.Lepc, LYSuser = r.LSUser }).ToList(), out string msg, out int id, out string no);
            Assert.Equal("新增成功！", msg);

            // Change approval takes the new holder by name and writes it onto each tag. LStatus
            // stays 1.
            Assert.Equal("审核成功！", change.GetChecks(id, "O'Brien", Saves(rows)));
            Assert.All(codes, c => Assert.Equal("O'Brien", Stock(c).LSUser));
            Assert.All(codes, c => Assert.Equal(1, Stock(c).LStatus));
            doc.Luid = id;
            change.Save(doc, new List<MChangeSub>(), out msg, out int _, out string _);
            Assert.Equal("修改失败，资产已审核！", msg);
        }

        [Fact]
        public void Transfer_ApprovesTheNewHolder()
        {
            List<MWmsdataUse> rows = InUse(out string[] codes);
            DLLTransfer transfer = new DLLTransfer();
            // Transfer approval copies holder, department id and name, and LFUser from the
            // document head onto each tag.
            MTransfer doc = new MTransfer { LSUser = "孙八", LZYDate = AppConfig.Current_date, LSYDepUid = 2, LSYDepName = "财务部", LFUser = "周九" };
            transfer.Save(doc, rows.Select(r => new MTransferSub { LAuid = r.LAuid, Lepc = r.Lepc, LYSuser = r.LSUser, LYDep = r.LSYDepName, LYFuser = r.LFUser }).ToList(), out string msg, out int id, out string no);
            Assert.Equal("新增成功！", msg);

            // GetChecks reads the new values from doc. The same object, now carrying Luid, then
            // drives the refused edit.
            doc.Luid = id;
            Assert.Equal("审核成功！", transfer.GetChecks(id, doc, Saves(rows)));
            foreach (string c in codes)
            {
                MStock s = Stock(c);
                Assert.Equal(1, s.LStatus);
                Assert.Equal("孙八", s.LSUser);
                Assert.Equal(2, s.LSYDepUid);
                Assert.Equal("财务部", s.LSYDepName);
                Assert.Equal("周九", s.LFUser);
            }
            transfer.Save(doc, new List<MTransferSub>(), out msg, out int _, out string _);
            Assert.Equal("修改失败，资产已审核！", msg);
        }

        [Fact]
        public void Return_ApprovesBackIntoStock()
        {
            List<MWmsdataUse> rows = InUse(out string[] codes);
            DLLReturn ret = new DLLReturn();
            MReturn doc = new MReturn { LTUser = "张三", LTDate = AppConfig.Current_date, LReason = "离职" };
            ret.Save(doc, rows.Select(r => new MReturnSub { LAuid = r.LAuid, Lepc = r.Lepc, LYSuser = r.LSUser, LYDep = r.LSYDepName, LYFuser = r.LFUser }).ToList(), out string msg, out int id, out string no);
            Assert.Equal("新增成功！", msg);
            using (Form form = new cyriZa.Accets.FrmAccetsReturn())
                Assert.Equal(2, Search(form, no).Items.Count);

            // Return approval sets the tags to LStatus 0 and clears their department name. The
            // assets are issuable again.
            Assert.Equal("审核成功！", ret.GetChecks(id, Saves(rows)));
            Assert.All(codes, c => Assert.Equal(0, Stock(c).LStatus));
            Assert.All(codes, c => Assert.Equal("", Stock(c).LSYDepName));
            Assert.Equal(2, storages.GetAssetsUse(FrmMain.GetEpcs(codes)).Count);
            doc.Luid = id;
            ret.Save(doc, new List<MReturnSub>(), out msg, out int _, out string _);
            Assert.Equal("修改失败，资产已审核！", msg);
        }

        [Fact]
        public void Scrap_ApprovesAsScrapped()
        {
            List<MWmsdataUse> rows = InUse(out string[] codes);
            DLLScrapped scrapped = new DLLScrapped();
            MScrapped doc = new MScrapped { LBUser = "张三", LBDate = AppConfig.Current_date, LReason = "损坏" };
            scrapped.Save(doc, rows.Select(r => new MScrappedSub { LAuid = r.LAuid, Lepc = r.Lepc, LYSuser = r.LSUser, LYDep = r.LSYDepName, LYFuser = r.LFUser }).ToList(), out string msg, out int id, out string no);
            Assert.Equal("新增成功！", msg);

            Assert.Equal("审核成功！", scrapped.GetChecks(id, Saves(rows)));
            // Scrap approval sets LStatus 4, and the assets no longer appear in GetAssetsTransfer.
            Assert.All(codes, c => Assert.Equal(4, Stock(c).LStatus));
            Assert.Empty(storages.GetAssetsTransfer(FrmMain.GetEpcs(codes)));
            doc.Luid = id;
            scrapped.Save(doc, new List<MScrappedSub>(), out msg, out int _, out string _);
            Assert.Equal("修改失败，资产已审核！", msg);
        }

        [Fact]
        public void Outbound_RecipientUpdatedOverTwoIds()
        {
            Db.NewAsset(out string[] codes);
            DLLNoticeUnmanned notice = new DLLNoticeUnmanned();
            foreach (string c in codes)
            {
                // One outbound record for each code, under the old recipient and with an empty
                // notice list.
                notice.SetOutboundSql(new MOutboundrecord { LAuid = Stock(c).LAuid, TID = c, Lxlh = "R1", UserName = "旧领用人" }, new List<MNoticeUnmanned>());
            }
            // The records are looked up by Lepc only after this call follows the SetOutboundSql
            // calls.
            notice.SetOutboundRecord();
            // ids is a comma-joined list such as "41,42", which GetUpdate takes to change several
            // records in one call.
            string ids = string.Join(",", codes.Select(c => stock.GetScalar("select Luid from lt_outboundrecord where Lepc = '" + c + "'").ToString()));

            Assert.Equal("保存成功！", new DLLOutboundrecord().GetUpdate("新领用人", ids));
            Assert.All(codes, c => Assert.Equal("新领用人", stock.GetScalar("select LUsers from lt_outboundrecord where Lepc = '" + c + "'")));
            // An id that matches no record gives the failure message instead.
            Assert.Equal("保存失败！", new DLLOutboundrecord().GetUpdate("新领用人", "0"));
            ListviewitemPage page = new DLLOutboundrecord().GetInfo(" and Lepc = '" + codes[0] + "'", new ListviewitemPage(), null);
            Assert.Equal(1, page.nMax);
            // The filter ends up with one record, and column 2 of its list row holds the new
            // recipient.
            Assert.Equal("新领用人", page.GetListView().Items[0].SubItems[2].Text);
        }
    }
}

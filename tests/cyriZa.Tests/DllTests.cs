/*
 * Checks the login, rights, RFID-tag and label-printer helpers by their visible results. xUnit
 * builds a new DllTests for each test, so the constructor's Db.Connect runs before every test.
 * Before opening the reader or the printer, the tag and printer tests set an environment variable
 * to a temp path with a GUID in its name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using cyriZa.Common;
using cyriZa.DLL;
using cyriZa.Model;
using Xunit;

namespace cyriZa.Tests
{
    public class DllTests
    {
        public DllTests()
        {
            Db.Connect();
        }

        [Fact]
        public void Login_SetsUserRoleAndConfig_OrSaysWhatIsWrong()
        {
            UsersComm users = new UsersComm();
            Db.Login();
            Assert.Equal("admin", AppConfig.UserName);
            Assert.False(string.IsNullOrEmpty(AppConfig.UserRole));
            Assert.False(string.IsNullOrEmpty(AppConfig.SysConfig.LPrefix));
            // Both failed logins must return false with a message, and the two messages differ.
            // That lets a wrong password and an unknown account be told apart.
            Assert.False(users.Login("admin", "wrong", out string msg));
            Assert.Equal("密码不正确，请重新输入", msg);
            Assert.False(users.Login("nobody", "admin", out msg));
            Assert.Equal("账户不存在，请重新输入", msg);
        }

        /// <summary>
        /// Six buttons, one for each name the test checks, all starting disabled. Any button found
        /// enabled afterwards was switched on by GetQXKZ.
        /// </summary>
        static ToolStrip Buttons()
        {
            ToolStrip ts = new ToolStrip();
            foreach (string name in new[] { "QXIN", "QXUP", "QXDE", "QXCX", "QXSH", "QXFSH" })
                ts.Items.Add(new ToolStripButton(name) { Name = name, Enabled = false });
            return ts;
        }

        [Fact]
        public void Permissions_FollowTheRole()
        {
            Db.Login();
            ToolStrip ts = Buttons();
            // After Db.Login every button must come back enabled. After Db.LoginAs below, every
            // one must stay disabled and GetQXMenu must be empty.
            AppCommon.GetQXKZ(ts, 3);
            foreach (ToolStripItem item in ts.Items)
                Assert.True(item.Enabled, item.Name);
            Assert.Contains("供应商", AppCommon.GetQXMenu());

            Db.LoginAs();
            ts = Buttons();
            AppCommon.GetQXKZ(ts, 3);
            foreach (ToolStripItem item in ts.Items)
                Assert.False(item.Enabled, item.Name);
            Assert.Empty(AppCommon.GetQXMenu());
        }

        [Fact]
        public void Tag_WrittenAndReadBack()
        {
            // The GUID gives each run a path no earlier run used. Before anything is written, the
            // first ReadEPC is expected to return an empty string.
            string tag = Path.Combine(Path.GetTempPath(), "cyriza-tag-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("CYRIZA_READER_TAG", tag);
            DLLRFIDWtiteEPCHelper reader = new DLLRFIDWtiteEPCHelper();
            Assert.Equal(0, reader.OpenComPort());
            Assert.Equal("", reader.ReadEPC(out string msg));
            Assert.Equal("写入成功", reader.WriteEPC(AppEncryption.StringToHexString("ZC202612180007")));
            // WriteEPC takes the hex form of the code, and RFIDToText turns what ReadEPC returns
            // back into the same text.
            Assert.Equal("ZC202612180007", AppEncryption.RFIDToText(reader.ReadEPC(out msg)));
            reader.CloseComPort();
        }

        [Fact]
        public void Label_IsRecordedByThePrinter()
        {
            // The printer calls are expected to be written as text to this log. Each assert below
            // looks for one call or one argument in it, and the barcode value shows inside double
            // quotes.
            string log = Path.Combine(Path.GetTempPath(), "cyriza-printer-" + Guid.NewGuid().ToString("N") + ".txt");
            Environment.SetEnvironmentVariable("CYRIZA_PRINTER_LOG", log);
            Assert.Equal(0, DLLPrinterHelper.OpenPort(9));
            DLLPrinterHelper.ZM_SetLabelWidth(60);
            DLLPrinterHelper.ZM_SetLabelHeight(40, 2);
            DLLPrinterHelper.ZM_DrawTextTrueTypeW(10, 10, 30, 0, "宋体", 1, 400, false, false, false, "A1", "资产名称：笔记本");
            DLLPrinterHelper.ZM_DrawBarcode(10, 60, 0, "1A", 2, 6, 60, 'N', "ZC0001");
            DLLPrinterHelper.ZM_PrintLabel(1, 1);
            DLLPrinterHelper.ClosePort();
            string text = File.ReadAllText(log);
            Assert.Contains("ZM_SetLabelWidth(60)", text);
            Assert.Contains("资产名称：笔记本", text);
            Assert.Contains("\"ZC0001\"", text);
            Assert.Contains("ZM_PrintLabel(1, 1)", text);
        }
    }
}

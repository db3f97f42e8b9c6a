/*
 * Tests for the cyriZa.Common helpers: encryption round trips and hashing, lookups from status
 * code to name, and writing bytes to a file.
 */
using System.IO;
using cyriZa.Common;
using Xunit;

namespace cyriZa.Tests
{
    public class CommonTests
    {
        [Fact]
        public void Encryption_RoundTripsAndHashesAndTagRule()
        {
            // One sample is non-ASCII text and one is a connection string. Each must come out
            // changed when encrypted and come back unchanged when decrypted.
            foreach (string text in new[] { "固定资产管理", "Server=127.0.0.1;Port=3406" })
            {
                string secret = AppEncryption.StrEncrypt(text);
                Assert.NotEqual(text, secret);
                Assert.Equal(text, AppEncryption.StrDecrypt(secret));
            }
            Assert.Equal(AppEncryption.GetMD5Hash("admin"), AppEncryption.GetMD5Hash("admin"));
            Assert.NotEqual(AppEncryption.GetMD5Hash("admin"), AppEncryption.GetMD5Hash("admin1"));
            // A text turned into hex and read back as a tag comes back whole here, while "UP"
            // gives "".
            Assert.Equal("ZC202612180001", AppEncryption.RFIDToText(AppEncryption.StringToHexString("ZC202612180001")));
            Assert.Equal("", AppEncryption.RFIDToText(AppEncryption.StringToHexString("UP")));
        }

        [Fact]
        public void StatusNames()
        {
            Assert.Equal("已审核", AppConfig.GetDocumentStatus("1"));
            Assert.Equal("维修中", AppConfig.GetEAssetsStatus("3"));
            Assert.Equal("借出中", AppConfig.GetBorrowStatus("1"));
            Assert.Equal("维修完成", AppConfig.GetServiceStatus("2"));
            Assert.Equal("盘点多出", AppConfig.GetInvStatus("2"));
            // This lookup works both ways: index 1 with empty text gives a name, and a name with 0
            // gives its code "2".
            Assert.Equal("摄像头", AppConfig.GetEIpStatus("", 1));
            Assert.Equal("2", AppConfig.GetEIpStatus("自动门门禁", 0));
        }

        [Fact]
        public void Bytes2File_WritesAndReplaces()
        {
            string path = Path.Combine(Path.GetTempPath(), "cyriza-bytes.bin");
            AppHelper.Bytes2File(new byte[] { 1, 2, 3 }, path);
            // The second write is shorter than the first, so the assert proves the file is
            // replaced and no bytes of the old content are left.
            AppHelper.Bytes2File(new byte[] { 9 }, path);
            Assert.Equal(new byte[] { 9 }, File.ReadAllBytes(path));
        }
    }
}

// A stand-in for the RFID reader SDK (ReaderB), written from its callers in DLLRFIDWtiteEPCHelper.cs.
// It simulates one reader with at most one tag in its field. The tag is a small file named by the
// environment variable CYRIZA_READER_TAG, holding the tag's EPC as hexadecimal text; an absent or
// empty file means no tag. Without the variable there is no reader: the port does not open.
using System;
using System.IO;

namespace ReaderB
{
    public static class StaticClassReaderB
    {
        private const int NoTag = 0xFB;
        private const int CommError = 0x30;
        private const int BadHandle = 0x37;
        private const int BadParameter = 0xFF;
        private const int Unreadable = 0xFA;

        private static int openHandle = -1;

        private static string TagFile
        {
            get { return Environment.GetEnvironmentVariable("CYRIZA_READER_TAG"); }
        }

        /// <summary>Opens the first port with a reader on it; 0 = opened.</summary>
        public static int AutoOpenComPort(ref int port, ref byte comAdr, byte baud, ref int portHandle)
        {
            if (string.IsNullOrEmpty(TagFile)) return CommError;
            port = 1;
            openHandle = 1;
            portHandle = openHandle;
            return 0;
        }

        public static int CloseSpecComPort(int port)
        {
            openHandle = -1;
            return 0;
        }

        /// <summary>Writes epcLength bytes of epc as the EPC of the tag in the field; 0 = written.</summary>
        public static int WriteEPC_G2(ref byte comAdr, byte[] password, byte[] epc, byte epcLength, ref int errorCode, int portHandle)
        {
            if (portHandle != openHandle || openHandle < 0) return BadHandle;
            if (string.IsNullOrEmpty(TagFile)) return CommError;
            if (epc == null || epc.Length < epcLength || epcLength == 0) return BadParameter;
            errorCode = 0;
            File.WriteAllText(TagFile, BitConverter.ToString(epc, 0, epcLength).Replace("-", ""));
            return 0;
        }

        /// <summary>
        /// Reads the tag in the field: its EPC bytes go to the start of epcList, totalLength is their
        /// count and cardCount the number of tags (1). Returns 1 when a tag was read, 0xFB when none, 0xFA when the tag file is not hex.
        /// </summary>
        public static int Inventory_G2(ref byte comAdr, byte adrTid, byte lenTid, byte tidFlag, byte[] epcList, ref int totalLength, ref int cardCount, int portHandle)
        {
            if (portHandle != openHandle || openHandle < 0) return BadHandle;
            totalLength = 0;
            cardCount = 0;
            string file = TagFile;
            if (string.IsNullOrEmpty(file)) return CommError;
            string hex = File.Exists(file) ? File.ReadAllText(file) : "";
            hex = string.Concat(hex.Split((char[])null, StringSplitOptions.RemoveEmptyEntries));
            if (hex.Length == 0) return NoTag;
            if (hex.Length % 2 != 0 || hex.Length / 2 > epcList.Length) return Unreadable;
            for (int i = 0; i < hex.Length / 2; i++)
            {
                if (!Uri.IsHexDigit(hex[i * 2]) || !Uri.IsHexDigit(hex[i * 2 + 1])) return Unreadable;
                epcList[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }
            totalLength = hex.Length / 2;
            cardCount = 1;
            return 1;
        }
    }
}

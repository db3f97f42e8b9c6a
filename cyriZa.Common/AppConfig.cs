/*
 * Keeps the signed-in user and system configuration in static properties shared across the
 * process, and maps numeric status codes stored as text to the Chinese member names of private
 * enums. The date properties read the clock anew on each get. Each status getter converts its
 * string with Convert.ToInt32 and passes the number to Enum.GetName, which returns null for a
 * number with no member.
 */
using cyriZa.Common;
using cyriZa.Model;
using System;

namespace cyriZa.Common
{
    public class AppConfig
    {
        public static int UserID { get; set; }
        public static string UserName { get; set; }
        public static string UserNo { get; set; }
        public static string UserRole { get; set; }
        public static MConfig SysConfig { get; set; }

        public static string Current_date
        {
            get
            {
                // HH is a 24-hour clock, so these strings sort in time order.
                return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }
        }

        public static string Current_dateN
        {
            get
            {
                return DateTime.Now.ToString("yyyy-MM-dd");
            }
        }

        public static string AppPath
        {
            get
            {
                return AppDomain.CurrentDomain.BaseDirectory;
            }
        }

        public static string ReplaceQuote(string text)
        {
            // Replaces each ASCII apostrophe with a typographic right quote, so the result holds
            // no ASCII single quote; null text throws.
            return text.Replace("'", "’");
        }

        enum EDocumentStatus
        {
            待审核 = 0,
            已审核 = 1,
            已报废 = 2
        }

        enum EAssetsStatus
        {
            在库 = 0,
            正常使用 = 1,
            已借用 = 2,
            维修中 = 3,
            已报废 = 4
        }

        enum EIpStatus
        {
            读写器 = 0,
            摄像头 = 1,
            自动门门禁 = 2
        }

        enum EBorrowStatus
        {
            待借出 = 0,
            借出中 = 1,
            已归还 = 2
        }

        enum EServiceStatus
        {
            待审核 = 0,
            维修中 = 1,
            维修完成 = 2
        }

        enum EInvStatus
        {
            未盘 = 0,
            正常盘点 = 1,
            盘点多出 = 2
        }

        public static string GetDocumentStatus(string Status)
        {
            // Convert.ToInt32 maps null to 0 and throws FormatException on non-numeric text; for
            // example "1" gives 已审核 and "7" gives null.
            return Enum.GetName(typeof(EDocumentStatus), Convert.ToInt32(Status));
        }

        public static string GetEAssetsStatus(string Status)
        {
            return Enum.GetName(typeof(EAssetsStatus), Convert.ToInt32(Status));
        }

        public static string GetEIpStatus(string Status, int Code)
        {
            string result = "";
            // Works both ways: a non-empty Status is parsed as a member name or number and
            // returned as its number, so "摄像头" gives "1"; an empty Status looks up Code instead,
            // so Code 2 gives 自动门门禁. An unknown name throws ArgumentException.
            if (Status != "")
            {
                EIpStatus eips = (EIpStatus)Enum.Parse(typeof(EIpStatus), Status);
                result = Convert.ToInt32(eips).ToString();
            }
            else
            {
                result = Enum.GetName(typeof(EIpStatus), Code);
            }
            return result;
        }


        public static string GetBorrowStatus(string Status)
        {
            return Enum.GetName(typeof(EBorrowStatus), Convert.ToInt32(Status));
        }

        public static string GetServiceStatus(string Status)
        {
            return Enum.GetName(typeof(EServiceStatus), Convert.ToInt32(Status));
        }

        public static string GetInvStatus(string Status)
        {
            return Enum.GetName(typeof(EInvStatus), Convert.ToInt32(Status));
        }
    }
}

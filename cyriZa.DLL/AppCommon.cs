/*
 * Shared static helpers for the data-layer classes: document numbers from database procedures,
 * server and file logging, per-user button and menu permissions, connection loading and escaping
 * of values placed into SQL text. Each database helper builds a fresh WarehouseBase for the table
 * it needs, so no connection state is kept here between calls. The numbering helpers return the
 * raw procedure result, which callers such as GetNo split on a comma into an id and a document
 * number. Permissions are read for AppConfig.UserID, so the logged-in user must be set before
 * GetQXKZ or GetQXMenu runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using cyriZa.Common;
using cyriZa.DAL;
using cyriZa.Model;

namespace cyriZa.DLL
{
    public class AppCommon
    {
        /// <summary>
        /// 获取公司Logo
        /// </summary>
        /// <returns></returns>
        public static Icon GetIcon()
        {
            return new Icon(AppConfig.AppPath + "logo.ico");
        }


        /// <summary>
        /// Calls the GetNumber procedure with the table name and prefix, and returns its result as
        /// is, with no splitting or checking here.
        /// </summary>
        public static String GetNumber(string TableName, string _qz)
        {
            WarehouseBase<MWMSLog> warehouseBase = new WarehouseBase<MWMSLog>("lt_wmsLog");

            string[] parameters = { "out_str,1", "Table_setName," + TableName, "Table_cln," + _qz };
            return warehouseBase.GetMysqlExecuteProc("GetNumber", parameters);
        }

        /// <summary>
        /// Takes the same parameters as GetNumber but calls GetLNoNumber. Callers split the result
        /// on a comma: the first part is the new row id and the second is the document number, for
        /// example with prefix "LY" for asset use.
        /// </summary>
        public static String GetLNoNumber(string TableName, string _qz)
        {
            WarehouseBase<MWMSLog> warehouseBase = new WarehouseBase<MWMSLog>("lt_wmsLog");

            string[] parameters = { "out_str,1", "Table_setName," + TableName, "Table_cln," + _qz };
            return warehouseBase.GetMysqlExecuteProc("GetLNoNumber", parameters);
        }

        /// <summary>
        /// Unlike the other helpers this is an instance method. The row it writes holds the local
        /// time, the user name, the IPv4 address from GetIP, the content, and the SQL text after
        /// AppConfig.ReplaceQuote.
        /// </summary>
        public void SetServerLog(string Content, string Fsql)
        {
            WarehouseBase<MWMSLog> warehouseBase = new WarehouseBase<MWMSLog>("lt_wmsLog");

            MWMSLog mWMSLog = new MWMSLog
            {
                Ldate = DateTime.Now,
                Luser = AppConfig.UserName,
                Lip = GetIP(),
                LContent = Content,
                Lsql = AppConfig.ReplaceQuote(Fsql)
            };
            warehouseBase.GetInsert(mWMSLog);
        }

        /// <summary>
        /// Appends one line per call to a file named from the yyyyMMdd form of the current time, so
        /// each day gets its own file under the Log folder.
        /// </summary>
        public static void SetLog(string msg, string name)
        {
            // Every exception is swallowed, so a failed log write never reaches the caller and
            // leaves no trace.
            try
            {
                DateTime now = DateTime.Now;
                //获取文件目录和文件名
                string path = AppConfig.AppPath + "\\Log\\" + now.ToString("yyyyMMdd") + ".txt";
                //实例化文件信息类，判断文件是否存在 不存在创建
                FileInfo fi = new FileInfo(path);
                if (!fi.Exists) { fi.Create().Close(); }
                //打开文件流
                using (FileStream fs = fi.Open(FileMode.Append, FileAccess.Write))
                {
                    //实例化StreamWriter对象。StreamWrite类可以实现对数据流写入数据
                    StreamWriter sw = new StreamWriter(fs, Encoding.UTF8);
                    // Line layout: local timestamp, the caller-supplied name, then the message
                    // after a fixed label.
                    string s = now.ToString() + "," + name + ",错误：" + msg;
                    //写入数据
                    sw.WriteLine(s);
                    //关闭sw
                    sw.Close();
                    //回收对象
                    sw.Dispose();
                }
            }
            catch { }
        }
        /// <summary>
        /// 获取IP地址
        /// </summary>
        /// <returns></returns>
        public static string GetIP()
        {
            // An empty string is returned when the host has no IPv4 address.
            string AddressIP = string.Empty;
            foreach (IPAddress _IPAddress in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
            {
                // "InterNetwork" is the IPv4 address family. The loop keeps overwriting, so when
                // the host has several IPv4 addresses the last one listed wins.
                if (_IPAddress.AddressFamily.ToString() == "InterNetwork")
                {
                    AddressIP = _IPAddress.ToString();
                }
            }
            return AddressIP;
        }
        /// <summary>
        /// 权限控制
        /// QXCSID：用户权限设置ID
        /// </summary>
        public static void GetQXKZ(ToolStrip ts, int QXCSID)
        {
            //按钮权限
            WarehouseBase<MRoses> warehouseBase = new WarehouseBase<MRoses>("lt_User_Character_Sub");

            // Joins the current user to the permission rows of their role and picks the row for
            // the screen QXCSID. The filter on u2.LnameUid drops users whose role has no row for
            // this screen.
            string sql = string.Format(@"select u2.Lqx_in,u2.Lqx_up,u2.Lqx_de,u2.Lqx_cx,u2.Lqx_sh,u2.Lqx_fsh 
                                        from lt_Users u1
                                        left join lt_User_Character_Sub u2 on u1.Lrose = u2.Lcuid
                                        where u1.Luid = {0} and u2.LnameUid = {1}", AppConfig.UserID, QXCSID);
            List<MRoses> mRoses = warehouseBase.FindList(sql);
            // With no matching row the toolbar is left untouched, so the buttons keep whatever
            // Enabled state the form gave them.
            if (mRoses.Count > 0)
            {
                // Buttons are matched by Name against the first result row only. QXSH, QXSH1 and
                // QXSH2 all follow the same audit flag Lqx_sh, and items with other names keep
                // their state.
                for (int i = 0; i < ts.Items.Count; i++)
                {
                    // The try around each item keeps one failing item from stopping the rest of
                    // the loop.
                    try
                    {
                        if (ts.Items[i].Name == "QXIN")
                        {
                            ts.Items[i].Enabled = mRoses[0].Lqx_in;
                        }
                        else if (ts.Items[i].Name == "QXUP")
                        {
                            ts.Items[i].Enabled = mRoses[0].Lqx_up;
                        }
                        else if (ts.Items[i].Name == "QXDE")
                        {
                            ts.Items[i].Enabled = mRoses[0].Lqx_de;
                        }
                        else if (ts.Items[i].Name == "QXCX")
                        {
                            ts.Items[i].Enabled = mRoses[0].Lqx_cx;
                        }
                        else if (ts.Items[i].Name == "QXSH")
                        {
                            ts.Items[i].Enabled = mRoses[0].Lqx_sh;
                        }
                        else if (ts.Items[i].Name == "QXFSH")
                        {
                            ts.Items[i].Enabled = mRoses[0].Lqx_fsh;
                        }
                        else if (ts.Items[i].Name == "QXSH1")
                        {
                            ts.Items[i].Enabled = mRoses[0].Lqx_sh;
                        }
                        else if (ts.Items[i].Name == "QXSH2")
                        {
                            ts.Items[i].Enabled = mRoses[0].Lqx_sh;
                        }
                    }
                    catch { }
                }
            }
        }
        /// <summary>
        /// 获取菜单权限
        /// 名称
        /// </summary>
        public static List<string> GetQXMenu()
        {
            // Returns an empty list when the user has no menu with the query flag set. Each entry
            // is taken from the first column, Lnames.
            List<string> mQx = new List<string>();
            WarehouseBase<MRoses> warehouseBase = new WarehouseBase<MRoses>("lt_User_Character_Sub");

            string sql = string.Format(@"select Lnames from lt_pcGetQxMenu where Luid = {0} and Lqx_cx = 1", AppConfig.UserID);
            DataTable dataTable = warehouseBase.GetDataTable(sql);
            foreach (DataRow dr in dataTable.Rows)
            {
                mQx.Add(dr[0].ToString());
            }
            return mQx;
        }
        /// <summary>
        /// 读取配置文件
        /// </summary>
        public static void SetCon()
        {
            SQLiteDBHelper.LoadCon();
        }

        /// <summary>
        /// 转义SQL字符串值
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string EscapeSql(object value)
        {
            // Convert.ToString turns null into an empty string, which is then returned unchanged.
            string s = Convert.ToString(value);
            if (string.IsNullOrEmpty(s)) return s;
            // Doubles backslashes and single quotes so the value can sit inside a quoted MySQL
            // string literal. For example, a\b'c becomes a\\b''c. The caller must still wrap the
            // result in single quotes.
            return s.Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}

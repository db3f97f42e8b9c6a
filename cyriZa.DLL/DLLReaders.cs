/*
 * Stores reader and system settings by replacing whole configuration tables and reads them back.
 * Each save method deletes every row of its table and inserts the new rows. The delete and inserts
 * go in one list to SetExecuteSqlTransaction, so the table always holds exactly the latest
 * submitted set. GetLno issues a prefixed number, and the two getters return the network readers
 * and the single serial-port reader setting.
 */
using cyriZa.Common;
using cyriZa.DAL;
using cyriZa.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace cyriZa.DLL
{
    public class DLLReaders
    {
        private readonly WarehouseBase<MReaders> warehouseBase = new WarehouseBase<MReaders>("lt_Readers");
        /// <summary>
        /// 获取编号
        /// </summary>
        /// <returns></returns>
        public string GetLno(string QZ)
        {
            // AppCommon.GetNumber returns comma-separated text. Element 1 is the number. The
            // lookup runs against lt_users with the caller's prefix QZ.
            string[] s = AppCommon.GetNumber("lt_users", QZ).Split(',');
            return s[1];
        }
        /// <summary>
        /// 保存IP设置读写器
        /// </summary>
        /// <param name="mReaders"></param>
        /// <param name="msg"></param>
        public void GetSaveIP(List<MReaders> mReaders,out string msg)
        {
            try
            {
                List<string> Sqls = new List<string>();
                // The table is emptied first, so the list passed in becomes the complete reader
                // set. An empty list leaves no readers.
                Sqls.Add("delete from lt_Readers");
                for (int i = 0; i < mReaders.Count; i++)
                {
                    // Ltype and Ltypes are written unquoted, as numbers. The text fields are
                    // escaped with SqlText.Quote.
                    string strsql = string.Format(@"insert into lt_Readers (Lip,Lport,Ltype,Ltypes,Lxlh,Lwz) values ('{0}','{1}',{2},{3},'{4}','{5}')", SqlText.Quote(mReaders[i].Lip), SqlText.Quote(mReaders[i].Lport), mReaders[i].Ltype, mReaders[i].Ltypes, SqlText.Quote(mReaders[i].Lxlh), SqlText.Quote(mReaders[i].Lwz));
                    Sqls.Add(strsql);
                }
                // The delete and all inserts run as one batch. A failure is reported through msg
                // from the catch below.
                warehouseBase.SetExecuteSqlTransaction(Sqls);
                msg = "保存成功！";
            }
            catch (Exception ex)
            {

                msg = ex.Message;
            }
        }
        /// <summary>
        /// 保存com资设置读写器
        /// </summary>
        /// <param name="mReaders"></param>
        /// <param name="msg"></param>
        public void GetSaveCOM(MReadersCom mReaders, out string msg)
        {
            try
            {
                List<string> Sqls = new List<string>();
                // lt_readersCom is kept to one row: the old row is deleted and the new one
                // inserted.
                Sqls.Add("delete from lt_readersCom");
                string strsql = string.Format(@"insert into lt_readersCom (LCOM,LfBaud,LEnable) values ('{0}','{1}',{2})", SqlText.Quote(mReaders.LCOM), SqlText.Quote(mReaders.LfBaud), mReaders.LEnable);
                Sqls.Add(strsql);
                warehouseBase.SetExecuteSqlTransaction(Sqls);
                msg = "保存成功！";
            }
            catch (Exception ex)
            {

                msg = ex.Message;
            }
        }
        /// <summary>
        /// 保存系统设置
        /// </summary>
        /// <param name="mConfig"></param>
        /// <param name="msg"></param>
        public void GetSaveSysconfig(MConfig mConfig,out string msg)
        {
            try
            {
                List<string> Sqls = new List<string>();
                Sqls.Add("delete from lt_sysconfig");
                // The system settings are also a single row replaced in one batch. The message
                // tells the user the change applies after logging in again.
                string strsql = string.Format(@"insert into lt_sysconfig (LTitle,LPrefix,LISReview) values ('{0}','{1}',{2})", SqlText.Quote(mConfig.LTitle), SqlText.Quote(mConfig.LPrefix), mConfig.LISReview);
                Sqls.Add(strsql);
                warehouseBase.SetExecuteSqlTransaction(Sqls);
                msg = "保存成功,重新登录后起效！";
            }
            catch (Exception ex)
            {

                msg = ex.Message;
            }
        }
        /// <summary>
        /// 获取IP读写器
        /// </summary>
        /// <returns></returns>
        public List<MReaders> GetInfo()
        {
            // Returns every row of lt_Readers. There is no filter.
            string strsql = "select * from lt_Readers ";
            return this.warehouseBase.FindList(strsql);
        }
        /// <summary>
        /// 获取com口读写器
        /// </summary>
        /// <returns></returns>
        public MReadersCom GetComInfo()
        {
            // Reads the whole table as one entity, which fits the one-row rule kept by GetSaveCOM.
            WarehouseBase<MReadersCom> warehouseBase = new WarehouseBase<MReadersCom>("lt_readersCom");
            string strsql = "select * from lt_readersCom ";
            return warehouseBase.GetEntity(strsql);
        }
    }
}

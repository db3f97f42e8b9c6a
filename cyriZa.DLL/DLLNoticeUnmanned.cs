/*
 * Queues the SQL for unattended RFID gate traffic and commits it in one batch. SetOutboundSql and
 * SetInboundSql only add statements to the shared Sqls list. An outbound event logs a record,
 * bumps a shipping-notice line and marks the tag's stock row as status 1. An inbound event logs a
 * record and sets the status back to 0. SetOutboundRecord must be called afterwards to run
 * everything queued in one transaction and empty the list.
 */
using cyriZa.DAL;
using cyriZa.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace cyriZa.DLL
{
    public class DLLNoticeUnmanned
    {
        private readonly WarehouseBase<MWmsdata> warehouseBase = new WarehouseBase<MWmsdata>("lt_OutboundRecord");
        private readonly WarehouseBase<MStockView> warehouseBase_view = new WarehouseBase<MStockView>("v_stock_detail");
        /// <summary>
        /// 根据标签EPC搜索返回值
        /// </summary>
        /// <param name="tid">epc号</param>
        /// <returns></returns>
        public MStockView GetInfo(string tid)
        {
            // Looks up one stock detail row by tag EPC. The value is escaped with SqlText.Quote
            // before it goes into the literal.
            string strsql =string.Format(@"select * from v_stock_detail where Lepc='{0}'",SqlText.Quote(tid));
            return warehouseBase_view.GetEntity(strsql);
        }
        /// <summary>
        /// Instance state shared by the Set*Sql methods. Statements build up here until
        /// SetOutboundRecord runs them, so events from several calls are committed together.
        /// </summary>
        private List<string> Sqls = new List<string>();
        public void SetOutboundSql(MOutboundrecord mOutboundrecord, List<MNoticeUnmanned> mNoticeUnmanneds)
        {
            string strsql = string.Format(@"insert into lt_OutboundRecord(LAuid,Lepc,Lxlh,LUsers,LDatetime) values ({0},'{1}','{2}','{3}','{4}')", mOutboundrecord.LAuid, SqlText.Quote(mOutboundrecord.TID),SqlText.Quote(mOutboundrecord.Lxlh), SqlText.Quote(mOutboundrecord.UserName),
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            Sqls.Add(strsql);
            // Only the first notice line is incremented, and only by one per outbound event. An
            // empty list skips the notice update.
            if (mNoticeUnmanneds.Count > 0)
            {
                 strsql = string.Format(@"update lt_shippingnotice_sub set LYqty = LYqty+1 where Luid = {0}", mNoticeUnmanneds[0].Luid);
                 Sqls.Add(strsql);
            }
            strsql = string.Format(@"update lt_stock set LStatus = 1 where Lepc = '{0}'", SqlText.Quote(mOutboundrecord.TID));
            Sqls.Add(strsql);
        }
        public void SetInboundSql(MInboundrecord mInboundrecord)
        {
            string strsql = string.Format(@"insert into lt_InboundRecord(LAuid,Lepc,Lxlh,LUsers,LDatetime) values ({0},'{1}','{2}','{3}','{4}')", mInboundrecord.LAuid, SqlText.Quote(mInboundrecord.Ltid),SqlText.Quote(mInboundrecord.Lxlh), SqlText.Quote(mInboundrecord.UserName),
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            Sqls.Add(strsql);
            strsql = string.Format(@"update lt_stock set LStatus = 0 where Lepc = '{0}'", SqlText.Quote(mInboundrecord.Ltid));
            Sqls.Add(strsql);
        }
        public void SetOutboundRecord()
        {
            if (Sqls.Count > 0)
            {
                // If the transaction call throws, Clear is not reached and the queued statements
                // remain for the next flush.
                this.warehouseBase.SetExecuteSqlTransaction(Sqls);
                Sqls.Clear();
            }
        }
    }
}

/*
 * Mutable holder for one outbound record; it mirrors MInboundrecord except that LSuid and TID
 * stand where Luid and Ltid are, which matters to any name-based copy.
 */
namespace cyriZa.Model
{
    /// <summary>
    /// 出库记录
    /// </summary>
    public class MOutboundrecord
    {
        public int LSuid { get; set; }
        public int LAuid { get; set; }
        public string TID { get; set; }
        public string Lxlh { get; set; }
        public string WmsNo { get; set; }
        public string WmsName { get; set; }
        public string WmsType { get; set; }
        public string UserName { get; set; }
        public string LDatetime { get; set; }
    }
}

/*
 * Holds one inbound record; Luid and LAuid are ints, while Ltid, Lxlh, the Wms-prefixed values and
 * LDatetime are all strings with no checks.
 */
namespace cyriZa.Model
{
    /// <summary>
    /// 入库记录
    /// </summary>
    public class MInboundrecord
    {
        public int Luid { get; set; }
        public int LAuid { get; set; }
        public string Ltid { get; set; }
        public string Lxlh { get; set; }
        public string WmsNo { get; set; }
        public string WmsName { get; set; }
        public string WmsType { get; set; }
        public string UserName { get; set; }
        public string LDatetime { get; set; }
    }
}

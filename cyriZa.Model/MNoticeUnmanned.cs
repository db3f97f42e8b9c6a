/*
 * Holds one notice detail joined with asset text; LAuid, Lqty and LYqty share names and int types
 * with MShippingNoticeSub, and each reads 0 until set.
 */
namespace cyriZa.Model
{
    /// <summary>
    /// 未出完的出库通知明细
    /// </summary>
    public class MNoticeUnmanned
    {
        public int Luid { get; set; }
        public int LSuid { get; set; }
        public int LAuid { get; set; }
        public string WmsNo { get; set; }
        public string WmsName { get; set; }
        public string WmsType { get; set; }
        public string UserName { get; set; }
        public int Lqty { get; set; }
        public int LYqty { get; set; }
    }
}

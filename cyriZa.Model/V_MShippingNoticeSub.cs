/*
 * Flat holder joining the LAuid, Lqty and LYqty of MShippingNoticeSub with asset text such as Lno,
 * Lname, Ltype, Pname and DQDate, which is a string.
 */
namespace cyriZa.Model
{
    /// <summary>
    /// 出库通知单明细（含资产信息）
    /// </summary>
    public class V_MShippingNoticeSub
    {
        public int LAuid { get; set; }
        public string Lno { get; set; }
        public string Lname { get; set; }
        public string Ltype { get; set; }
        public string Pname { get; set; }
        public string DQDate { set; get; }
        public int Lqty { get; set; }
        public int LYqty { get; set; }
    }
}

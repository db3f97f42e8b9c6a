/*
 * Detail row holder with int Lqty and LYqty, both 0 until set.
 */
namespace cyriZa.Model
{
    /// <summary>
    /// 出库通知单明细
    /// </summary>
    public class MShippingNoticeSub
    {
        public int Lsuid { get; set; }
        public int LAuid { get; set; }
        public int Lqty { get; set; }
        public int LYqty { get; set; }
    }
}

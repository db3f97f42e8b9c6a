/*
 * Mutable holder for one scrap form header, shaped like MReturn with LBUser and LBDate in place of
 * LTUser and LTDate.
 */
namespace cyriZa.Model
{
    /// <summary>
    /// 资产报废单
    /// </summary>
    public class MScrapped
    {
        public int Luid { get; set; }
        public string LNo { get; set; }
        public string LBUser { get; set; }
        public string LBDate { get; set; }
        public string LReason { get; set; }
        public string LRemark { get; set; }
        public string LUser { get; set; }
        public string LDate { get; set; }
    }
}

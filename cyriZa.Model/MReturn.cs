/*
 * Mutable holder for one return form header, shaped like MChange and MScrapped but with LTUser and
 * LTDate; its dates are plain strings.
 */
namespace cyriZa.Model
{
    /// <summary>
    /// 资产归还单
    /// </summary>
    public class MReturn
    {
        public int Luid { get; set; }
        public string LNo { get; set; }
        public string LTUser { get; set; }
        public string LTDate { get; set; }
        public string LReason { get; set; }
        public string LRemark { get; set; }
        public string LUser { get; set; }
        public string LDate { get; set; }
    }
}

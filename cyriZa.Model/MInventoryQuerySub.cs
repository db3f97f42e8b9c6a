/*
 * Flat holder joining the LSuid, LAuid, Lepc and LStatus of MInventorySub with asset and user
 * values; LSUser, LSYDepName and LFUser match the names used in MStock.
 */
namespace cyriZa.Model
{
    /// <summary>
    /// 盘点明细视图（含资产及使用信息）
    /// </summary>
    public class MInventoryQuerySub
    {
        public int LSuid { get; set; }
        public int LAuid { get; set; }
        public string Lepc { get; set; }
        public string Lno { get; set; }
        public string Lname { get; set; }
        public string Ltype { get; set; }
        public string LGdate { get; set; }
        public string LSUser { get; set; }
        public string LSYDepName { get; set; }
        public string LFUser { get; set; }
        public int LStatus { get; set; }
    }
}

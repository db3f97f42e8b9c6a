/*
 * Mutable holder for one transfer form header; LSUser, LSYDepUid, LSYDepName and LFUser carry the
 * same names and types as in MStock, and its dates are strings.
 */
namespace cyriZa.Model
{
    /// <summary>
    /// 资产转移单
    /// </summary>
    public class MTransfer
    {
        public int Luid { get; set; }
        public string LNo { get; set; }
        public string LSUser { get; set; }
        public string LZYDate { get; set; }
        public int LSYDepUid { get; set; }
        public string LSYDepName { get; set; }
        public string LFUser { get; set; }
        public string LRemark { get; set; }

        public string LUser { get; set; }
        public string LDate { get; set; }
    }
}

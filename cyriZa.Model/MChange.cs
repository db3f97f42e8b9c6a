/*
 * Mutable holder for one change form header; LBDate and LDate are plain strings, and LUser is
 * capitalised differently from the Luser of other forms.
 */
namespace cyriZa.Model
{
  /// <summary>
  /// 资产变更单
  /// </summary>
  public  class MChange
    {
        public int Luid { get; set; }
        public string LNo { get; set; }
        public string LSUser { get; set; }
        public string LBDate { get; set; }
        public string LReason { get; set; }
        public string LRemark { get; set; }
        public string LUser { get; set; }
        public string LDate { get; set; }
    }
}

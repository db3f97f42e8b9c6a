namespace cyriZa.Model
{
  /// <summary>
  /// Change document record. The property is LUser here but Luser in MChangeView.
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

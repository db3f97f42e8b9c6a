namespace cyriZa.Model
{
    /// <summary>
    /// Keeps LSYDepUid and LSYDepName side by side, as MStock does; neither is derived from the
    /// other.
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

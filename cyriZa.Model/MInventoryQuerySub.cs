namespace cyriZa.Model
{
    /// <summary>
    /// Extends MInventorySub's four fields with further text fields. LStatus stays an int and reads
    /// 0 when unset.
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

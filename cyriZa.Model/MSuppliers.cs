namespace cyriZa.Model
{
    /// <summary>
    /// Every field except Luid is a string, including LNewDate, so no date or contact format is
    /// enforced here.
    /// </summary>
    public class MSuppliers
    {
        public int Luid { get; set; }
        public string Lno { get; set; }
         public string Lname { get; set; }
        public string Lbuyer { get; set; }
        public string Lsource { get; set; }
        public string LContact { get; set; }
        public string LAddress{ get; set; }
        public string LRemark { get; set; }
        public string LNewUser { get; set; }
        public string LNewDate { get; set; }
    }
}

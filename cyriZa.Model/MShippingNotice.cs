namespace cyriZa.Model
{
    /// <summary>
    /// LUser is an int while LNewUser is a string, though both sit on one record.
    /// </summary>
    public class MShippingNotice
    {
        public int Luid { get; set; }
        public string Lno { get; set; }
        public string Ltype { get; set; }
        public int LUser { get; set; }
        public int LStatus { get; set; }
        public string LRemark { get; set; }
        public string LNewUser { get; set; }
        public string LNewDate { get; set; }
    }
}

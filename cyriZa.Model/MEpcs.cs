namespace cyriZa.Model
{
    /// <summary>
    /// Property names mix cases: EPC is all capitals, while Lno, Lname and Ltype use the L prefix.
    /// </summary>
    public class MEpcs
    {
        public int Luid { set; get; }
        public string EPC { set; get; }
        public string Lno { set; get; }
        public string Lname { set; get; }
        public string Ltype { get; set; }
    }
}
